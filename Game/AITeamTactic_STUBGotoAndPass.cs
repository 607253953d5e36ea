/*
 * Base for pass tactics. start refreshes the AI player, lets a subclass fill the pass fields
 * through setPassParams, and marks the tactic working. It installs no player strategy itself.
 * do_action marks it done once pass_target_player_index holds the ball.
 */
using System;
using UnityEngine;
using MadLevelManager;

[System.Serializable]
public class AITeamTactic_STUBGotoAndPass: AITeamTactic {
	/// <summary>
	/// Must be set by setPassParams. Left unset, it keeps the int default 0, so the done test waits
	/// for player 0.
	/// </summary>
	public int pass_target_player_index;
	public SimpleVector pass_target_ref_pos;
	public bool inmediate_pass;
	
	public AITeamTactic_STUBGotoAndPass( MatchControl _matchControl, int _team, int _id ) : base( _matchControl, _team, _id ){
	}
	
	override public void start (){
		updateAiControlledPlayer();
		setPassParams();
		setState( STATE_WORKING );
	}

	override public void do_action (){
		updateAiControlledPlayer();
		// A loose ball never completes the tactic.
		if( matchControl.player_with_ball != -1 && pass_target_player_index == matchControl.player_with_ball ){
			setState( AITeamTactic.STATE_DONE );
		}
	}
	
	public virtual void setPassParams(){
		
	}
}
