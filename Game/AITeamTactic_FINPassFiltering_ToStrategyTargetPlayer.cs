/*
 * Gives the AI-controlled player a quick pass to its strategy target player, then waits for the
 * pass to arrive and picks the team's next finalization step. start resets configured and step and
 * clears the player strategy and tactic. The first action call only installs the player tactic;
 * later calls go to base.action. do_action runs a small step machine: step 0 waits for the ball to
 * leave the passer, step 1 waits for the receiver and decides, and step 2 does nothing.
 */
using System;
using UnityEngine;
using MadLevelManager;

[System.Serializable]
public class AITeamTactic_FINPassFiltering_ToStrategyTargetPlayer: AITeamTactic {

	public bool configured;
	public int step;

	public AITeamTactic_FINPassFiltering_ToStrategyTargetPlayer( MatchControl _matchControl, int _team, int _id ) : base( _matchControl, _team, _id ){
	}
		
	override public void start(){
		configured = false;
		step = 0;
		getPlayerControlObject().setAiStrategy( AIPlayerControl.STRATEGY_NOTHING );
		getPlayerControlObject().setAITactic( AIPlayerControl.TACTIC_NOTHING );
	}

	override public void action(){
		// Configuration waits for the first action tick, and that tick returns without running
		// base.action.
		if( !configured ){
			configureTactic();
			configured = true;
			return;
		}
		base.action();
	}

	public virtual void configureTactic(){
		getPlayerControlObject().setAITactic( AIPlayerTactic.PWB_QUICKPASS_TO_STRATEGY_TARGET_PLAYER_IF_INSIDE_AREA_GLOBITO_SHOOT );
		getPlayerControlObject().ai_tactic.setOnNotSafePassTargetAction( AIPlayerTactic.NOT_SAFE_PASS_ACT_RESTART_FINALIZATION );
	}

	override public void do_action(){
		PlayerControl tmp_player_control = null;
		if( step == 0 ){
			// player_with_ball of -1 means nobody holds the ball, so the pass has been released.
			if( matchControl.player_with_ball == -1 ) step = 1;
			return;
		}
		if( step == 1 ){
			updateAiControlledPlayer();
			if( 
				getPlayerControlObject().playerIsAboutToCatchPass( ai_controlled_player )
				||
				ai_controlled_player.index == matchControl.player_with_ball
			){
				// The checks run in order. For example, with a half height of 50, a receiver less
				// than 25 into the attacking half goes back to pre-finalization. Otherwise, if the
				// receiver is close enough to goal, a ball falling beyond 39 means a shot, and a
				// shorter ball means penetration.
				if( ai_controlled_player.posY() * team_sign < 0.5f * MatchControl.getFIELD_HALF_HEIGHT() ) getTeamControlObject().setAiPhase( AITeamControl.PHASE_PRE_FINALIZATION );
				else
				if( 
					!AITeamTactic_FINGetCloserToGoal.pwbIsCloseEnoughToGoalToStartPenetration( 
						matchControl
						,
						ai_controlled_player
					)
				) getTeamControlObject().resetTeamAI();
				else
				if( matchControl.ball_control.trayectory_data.fall_pos.y * team_sign > MatchControl.getFIELD_HALF_HEIGHT() - 11 ) getPlayerControlObject().setAITactic( AIPlayerTactic.PWB_SHOOT_TO_BEST_TARGET_OR_IF_FREE_ENTER );
				else getTeamControlObject().setTeamAiTactic( AITeamTactic.FINALIZATION_PENETRATION_PWB );
				// Step 2 matches no branch, so the tactic stays idle until something else replaces
				// it.
				step = 2;
				return;
			}
			return;
		}
	}
}
