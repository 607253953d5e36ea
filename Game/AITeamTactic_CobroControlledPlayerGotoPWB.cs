/// <summary>
/// Only action: when constructed, gives the team's player AI the COBRO_CONTROLLED_PLAYER_GOTO_PWB
/// strategy; per-tick behaviour is inherited.
/// </summary>
[System.Serializable]
public class AITeamTactic_CobroControlledPlayerGotoPWB : AITeamTactic
{
	public AITeamTactic_CobroControlledPlayerGotoPWB( MatchControl _matchControl, int _team, int _id ) : base( _matchControl, _team, _id )
	{
	}
	
	public override void start()
	{
		setPlayerStrategy(AIPlayerStrategy.COBRO_CONTROLLED_PLAYER_GOTO_PWB);
	}
	
	
}
