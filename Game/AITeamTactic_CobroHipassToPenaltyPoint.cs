/// <summary>
/// Tactic whose start hook is empty, so constructing it sets no player strategy.
/// </summary>
[System.Serializable]
public class AITeamTactic_CobroHipassToPenaltyPoint : AITeamTactic
{
	public AITeamTactic_CobroHipassToPenaltyPoint( MatchControl _matchControl, int _team, int _id ) : base( _matchControl, _team, _id )
	{
	}

	public override void start()
	{
	}
}
