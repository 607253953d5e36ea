/*
 * Picks a pass target for AITeamTactic_STUBPass: the team's player closest to a point 8 units
 * ahead of the AI player in the attack direction.
 */
using System;
using UnityEngine;
using MadLevelManager;

[System.Serializable]
public class AITeamTactic_TWBPassToCurrentZoneEnd: AITeamTactic_STUBPass {
	
	public AITeamTactic_TWBPassToCurrentZoneEnd( MatchControl _matchControl, int _team, int _id ) : base( _matchControl, _team, _id ){
	}
	
	override public void setPassParams(){
		SimpleVector tmp_sv = null;
		tmp_sv = GameUtils.temp_simple_vector;
		ai_controlled_player.assignPosXY( tmp_sv );
		// For example, a player at (3, -10) with team_sign -1 gives a reference point of (3, -18).
		// The shared temporary vector is overwritten here.
		tmp_sv.add( 0, team_sign * 8 );
		matchControl.clearExceptList();
		matchControl.except_list[ 0 ] = ai_controlled_player.index;
		// Excludes player index 11 × team as well as the passer: 0 for team 0, and 11 for team 1.
		matchControl.except_list[ 1 ] = 11 * team;
		pass_target_player_index = GameUtils.getCloserPlayerIndexToRefPos( 
			matchControl 
			, 
			team 
			,
			tmp_sv
			,
			(int)team_sign
			, 
			true
			,
			matchControl.except_list
			, 
			StateHandler.ESTADO_SEND_QUICK_PASS_R 
		);
		// A non-immediate pass, so STUBPass forces the plain pass strategy.
		inmediate_pass = false;
	}
}
