/// <summary>
/// Selects the DF_BLOCK_PWB_AVOID_CONTACT team tactic from start, so constructing this strategy is
/// enough to apply it.
/// </summary>
[System.Serializable]
public class AITeamStrategy_DFBlockPWB_AvoidContact : AITeamStrategy
{
    public AITeamStrategy_DFBlockPWB_AvoidContact(MatchControl _matchControl, int _team, int _id)
        : base(_matchControl, _team, _id)
    {

    }

    public override void start()
    {
		setTeamTactic(AITeamTactic.DF_BLOCK_PWB_AVOID_CONTACT);
    }
}
