/// <summary>
/// When constructed, sets the team's player AI strategy to COBRO_QUICKPASS_TO_CONTROLLED_PLAYER;
/// everything else is inherited unchanged.
/// </summary>
[System.Serializable]
public class AITeamTactic_CobroQuickpassToControlledPlayer : AITeamTactic
{
	public AITeamTactic_CobroQuickpassToControlledPlayer( MatchControl _matchControl, int _team, int _id ) : base( _matchControl, _team, _id )
	{
	}
	
	public override void start()
	{
		setPlayerStrategy(AIPlayerStrategy.COBRO_QUICKPASS_TO_CONTROLLED_PLAYER);
	}
	
	
}
