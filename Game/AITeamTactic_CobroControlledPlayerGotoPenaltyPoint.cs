/// <summary>
/// When constructed, sets the team's player AI strategy to
/// COBRO_CONTROLLED_PLAYER_GOTO_PENALTY_POINT; all per-tick behaviour comes from the base class.
/// </summary>
[System.Serializable]
public class AITeamTactic_CobroControlledPlayerGotoPenaltyPoint : AITeamTactic
{
	public AITeamTactic_CobroControlledPlayerGotoPenaltyPoint( MatchControl _matchControl, int _team, int _id ) : base( _matchControl, _team, _id )
	{
	}
	
	public override void start()
	{
		setPlayerStrategy(AIPlayerStrategy.COBRO_CONTROLLED_PLAYER_GOTO_PENALTY_POINT);
	}
	
	
}
