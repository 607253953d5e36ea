/// <summary>
/// Selects the DF_GOTO_FIELD_POS_RANDOM team tactic from start, which runs inside the base
/// AITeamStrategy constructor.
/// </summary>
[System.Serializable]
public class AITeamStrategy_DFGotoFieldPos_Random : AITeamStrategy
{
    public AITeamStrategy_DFGotoFieldPos_Random(MatchControl _matchControl, int _team, int _id)
        : base(_matchControl, _team, _id)
    {

    }

    public override void start()
    {
		setTeamTactic(AITeamTactic.DF_GOTO_FIELD_POS_RANDOM);
    }
}
