/*
 * Chooses the first pass after kickoff. It builds a reference point at x = 7 ×
 * GameUtils.RandomPlusOrMinus() and y = -7 × team_sign, which lies behind the ball for the
 * attacking team. It then takes the closest teammate, excluding the passer and index 11 × team.
 * That player is recorded as the translated possible target, and the pass is immediate.
 */
using System;
using UnityEngine;
using MadLevelManager;

[System.Serializable]
public class AITeamTactic_TWBPostKickoff_FirstPass: AITeamTactic_STUBPass {
	
	public AITeamTactic_TWBPostKickoff_FirstPass( MatchControl _matchControl, int _team, int _id ) : base( _matchControl, _team, _id ){
	}

	override public void setPassParams(){
		PlayerControl tmp_target_player = null;
		// A new vector is made for each call, so later use of the shared temporary vector cannot
		// change the recorded reference point.
		pass_target_ref_pos = new SimpleVector( 
			7 * GameUtils.RandomPlusOrMinus()
			,
			-7 * team_sign
		);
		matchControl.clearExceptList();
		matchControl.except_list[ 0 ] = ai_controlled_player.index;
		matchControl.except_list[ 1 ] = 11 * team;
		pass_target_player_index = GameUtils.getCloserPlayerIndexToRefPos( 
			matchControl 
			, 
			team 
			,
			pass_target_ref_pos
			, 
			0
			, 
			false
			,
			matchControl.except_list
			, 
			-1 
		);
		// The returned index is used directly into players, so it must be a valid player index.
		tmp_target_player = matchControl.players[ pass_target_player_index ];
		tmp_target_player.posXYToTemp();
		// The target data is marked updated right after setup, so readers see the new target.
		getPlayerControlObject().possible_target_player_data_translated.setup( tmp_target_player, pass_target_ref_pos );
		getPlayerControlObject().possible_target_player_data_translated.setUpdated( true );
		inmediate_pass = true;
	}
}
