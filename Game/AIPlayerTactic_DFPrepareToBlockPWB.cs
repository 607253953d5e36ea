/*
 * Moves the defender onto the rival controlled player's path before a tackle. Each frame the
 * marking point is either the support handler's support_pos, in MODE_TWxB_BLOCK_PWB_MAIN, or a
 * point BLOCK_PWB_PATH_Y_DIST from the rival in -team_sign Y, with a sidestep when close. The run
 * button is managed only when start found the team controlled by AI; otherwise the run state is
 * left untouched.
 */
using UnityEngine;
using System;

[Serializable]
public class AIPlayerTactic_DFPrepareToBlockPWB : AIPlayerTactic {

	public bool attack_rival;

	public SimpleVector marking_pos;

	public AIPlayerTactic_DFPrepareToBlockPWB( MatchControl _matchControl, int _team, int _id) : base(_matchControl, _team, _id) {

		marking_pos = new SimpleVector();

	}

	public override void start() {

		if (matchControl.user_interface[team].controlled_by == UserInterface.CONTROL_AI) {
		
			attack_rival = true;
			
		}
		else {
		
			attack_rival = false;
			
		}

	}

	public override void action() {
		
		float future_pos_x;
		
		updateRivalControlledPlayer();
		updateAiControlledPlayer();

		if (ai_controlled_player.support_handler.mode == SupportHandler.MODE_TWxB_BLOCK_PWB_MAIN) {
			
			marking_pos.Set(ai_controlled_player.support_handler.support_pos);
			
		}
		else {

			marking_pos.Set(rival_controlled_player.posX(), rival_controlled_player.posY() - team_sign * AIPlayerStrategy.BLOCK_PWB_PATH_Y_DIST);
			
			// Applies when the defender is not more than TOO_CLOSE_TO_BLOCK_PATH_Y_DIST behind the
			// rival in signed Y.
			if (ai_controlled_player.posY() * team_sign > (rival_controlled_player.posY() - AIPlayerStrategy.TOO_CLOSE_TO_BLOCK_PATH_Y_DIST * team_sign) * team_sign ) {
			
				future_pos_x = rival_controlled_player.posX() + GameUtils.floatToBinValue(rival_controlled_player.motion_handler.speed_x);
				
				// The marking X is placed 2 units from the rival's predicted X, on the same side
				// as the defender. For example, a predicted X of 3 with the defender at 4 gives 5.
				if ( Mathf.Abs(future_pos_x - ai_controlled_player.posX()) < 1.5f ) {
				
					if (future_pos_x < ai_controlled_player.posX()) {
			
						marking_pos.x = future_pos_x + 2; 
				
					}
					else {
				
						marking_pos.x = future_pos_x - 2;

					}		
				}
			}			
	
		}	
	
		if (attack_rival) {
			
			if (rival_controlled_player.isRunning()
				&& ( (rival_controlled_player.motion_handler.speed_x != 0
					&& Mathf.Sign(rival_controlled_player.posX() - ai_controlled_player.posX()) == Mathf.Sign(rival_controlled_player.motion_handler.speed_x) )
					|| (rival_controlled_player.motion_handler.speed_y * team_sign < 0 
					&& rival_controlled_player.posY() * team_sign < ai_controlled_player.posY() * team_sign
					))) {

				setRunPressed(true);

			}
			else {

				// Same run rules as the block tactic: sprint when farther than 5 units and more
				// than 2 ahead. If the marking point is more than 5 units away in X or 8 in Y, or
				// the rival runs, run only under at least mid pressure.
				if ( ai_controlled_player.getDistToPlayerPow2_ByControl(rival_controlled_player) > 25 && ai_controlled_player.posY() * team_sign > rival_controlled_player.posY() * team_sign + 2) {

					setRunPressed(true);
				
				}
				else if (Mathf.Abs(marking_pos.x - ai_controlled_player.posX()) > 5
					|| Mathf.Abs(marking_pos.y - ai_controlled_player.posY()) > 8
						|| rival_controlled_player.isRunning()) {
					
					if (ai_controlled_player.marking_data.getMarkingPressure(marking_pos) >= MarkingData.MARKING_PRESS_MID) {
					
						setRunPressed(true);
					
					}
					else {
					
						setRunPressed(false);
						
					}
					
				}
				else {

					setRunPressed(false);

				}

			}
		}
				
		setTargetPos(marking_pos);
		moveToTargetPos();

	}
	
	/// <summary>
	/// True only while someone holds the ball and the cached defender is within 3 units of the
	/// cached rival (9 = 3²). Both come from the last update.
	/// </summary>
	public virtual bool defenderIsNearRival() {
		
		float dist_to_rival;
	
		if (matchControl.player_with_ball == -1){
			
			return false;
			
		}
		
		dist_to_rival = ai_controlled_player
		.getDistToPlayerPow2_ByControl(rival_controlled_player);
		if (dist_to_rival < 9){
			
			return true;
			
		}else{
			
			return false;
		}
			
	}
	
}
