/// <summary>
/// Selects the DF_PROTECT_CORNER team tactic from start, so the base constructor applies it on
/// creation.
/// </summary>
[System.Serializable]
public class AITeamStrategy_DFProtectCorner : AITeamStrategy
{
    public AITeamStrategy_DFProtectCorner(MatchControl _matchControl, int _team, int _id)
        : base(_matchControl, _team, _id)
    {

    }

    public override void start()
    {
		setTeamTactic(AITeamTactic.DF_PROTECT_CORNER);
    }
}
