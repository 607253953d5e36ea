/// <summary>
/// Team strategy that selects the DF_BLOCK_PWB team tactic in start, which the base constructor
/// runs.
/// </summary>
[System.Serializable]
public class AITeamStrategy_DFBlockPWB : AITeamStrategy
{
    public AITeamStrategy_DFBlockPWB(MatchControl _matchControl, int _team, int _id)
        : base(_matchControl, _team, _id)
    {

    }

    public override void start()
    {
		setTeamTactic(AITeamTactic.DF_BLOCK_PWB);
    }
}
