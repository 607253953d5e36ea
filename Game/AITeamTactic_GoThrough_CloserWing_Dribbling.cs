using System;
using UnityEngine;
using MadLevelManager;

[System.Serializable]
public class AITeamTactic_GoThrough_CloserWing_Dribbling: AITeamTactic {
	public AITeamTactic_GoThrough_CloserWing_Dribbling( MatchControl _matchControl, int _team, int _id ) : base( _matchControl, _team, _id ){
	}

	/// <summary>
	/// The wing is chosen by the player's side relative to the attack direction.
	/// </summary>
	override public void start(){
		PlayerControl tmp_ai_controlled_player;
		tmp_ai_controlled_player = getAiControlledPlayer();
		// posX × team_sign above 0 picks the right wing; zero or below picks the left. For
		// example, team_sign -1 and x 5 give -5, so the left wing.
		if( tmp_ai_controlled_player.posX() * team_sign > 0 ) setPlayerStrategy( AIPlayerStrategy.PWB_GOTHROUGH_RIGHT_WING_DRIBBLING );
		else setPlayerStrategy( AIPlayerStrategy.PWB_GOTHROUGH_LEFT_WING_DRIBBLING );
	}
}
