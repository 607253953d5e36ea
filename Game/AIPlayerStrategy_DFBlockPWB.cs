/*
 * Defensive strategy that switches the team's controlled player between blocking the ball carrier,
 * preparing to block and chasing a loose ball, and decides when to put that player into the
 * pre-tackle state (ESTADO_PRE_QUITE). start stores the tactic from getBlockTactic, which
 * subclasses override to change the tactic used throughout. On each call, action first checks the
 * tackle triggers and then picks the next tactic from the ball state and the current tactic. Each
 * pre-tackle trigger is skipped while tutorialForbidsAutoTakeBall returns true.
 */
using UnityEngine;


[System.Serializable]
public class AIPlayerStrategy_DFBlockPWB:AIPlayerStrategy
{

	/// <summary>
	/// Tactic id taken from getBlockTactic at start; action compares the current tactic against it
	/// and falls back to it.
	/// </summary>
	public int block_tactic;

	public AIPlayerStrategy_DFBlockPWB (MatchControl _matchControl,int _team,int _id):base(_matchControl,_team,_id)
	{
		
	}


	public override void start ()
	{
		block_tactic = getBlockTactic ();
		setPlayerTactic (block_tactic);
	}


	public override void action ()
	{
		PlayerControl player_with_ball_controlled_player=null;
		PlayerControl controlled_player=null;
		float f;
		player_with_ball_controlled_player = matchControl.getTeamWithBallControlledPlayer ();
		controlled_player = matchControl.getTeamControlledPlayer (team);
		// rival_controlled_player is a shared field, refreshed here for team 1 - team and read
		// again in the prepare-to-block branch below.
		rival_controlled_player = matchControl.getTeamControlledPlayer (1 - team);


		// Tackle triggers are checked only while some player holds the ball and the controlled
		// player's tackle handler allows an AI tackle.
		if (matchControl.player_with_ball != -1 && controlled_player.tackle_handler.aICanCallTackle ()) {
			if (matchControl.player_with_ball == -1) {
				getPlayerControlObject ().t_duel_proyection_data.setPlayers (controlled_player, player_with_ball_controlled_player);
				getPlayerControlObject ().t_duel_proyection_data.calcDFProyection ();
			}

			if (matchControl.player_with_ball == -1 && !matchControl.ball_control.parabolic_motion_control.isFlying () && matchControl.pointIsInsideTeamGoalArea (matchControl.ball_control.trayectory_data.fall_pos, team)) {
				if (!matchControl.tutorialForbidsAutoTakeBall ()) {
					controlled_player.state_handler.setState (StateHandler.ESTADO_PRE_QUITE);
				}
			} else if (matchControl.game_difficulty >= MatchControl.DIFFICULTY_NORMAL && matchControl.player_with_ball == -1 && !matchControl.ball_control.parabolic_motion_control.isFlying () && player_with_ball_controlled_player.getDistToPlayerPow2_ByControl (controlled_player) < 64f && (getPlayerControlObject ().t_duel_proyection_data.dribbling_duel_result > 0 || (controlled_player.posY () * team_sign < player_with_ball_controlled_player.posY () * team_sign + 1))) {

				if (!matchControl.tutorialForbidsAutoTakeBall ()) {
					controlled_player.state_handler.setState (StateHandler.ESTADO_PRE_QUITE);
				}
			} else if (matchControl.player_with_ball == -1 ) {
				setPlayerTactic (getBlockTactic ());

			} else if (player_with_ball_controlled_player.posY () * team_sign < -MatchControl.getFIELD_HALF_HEIGHT () + MatchControl.GOAL_AREA_SIZE_Y + 2) {

				// The carrier is within GOAL_AREA_SIZE_Y + 2 of this team's goal line, so the
				// tackle starts at once.
				if (!matchControl.tutorialForbidsAutoTakeBall ()) {
					controlled_player.state_handler.setState (StateHandler.ESTADO_PRE_QUITE);
				}

			} else if (matchControl.game_difficulty >= MatchControl.DIFFICULTY_NORMAL && player_with_ball_controlled_player.posY () * team_sign < -0.5f * MatchControl.getFIELD_HALF_HEIGHT () || (player_with_ball_controlled_player.posY () * team_sign < matchControl.offside_line [team] * team_sign + 4 || player_with_ball_controlled_player.posY () * team_sign < -MatchControl.getFIELD_HALF_HEIGHT () + MatchControl.GOAL_AREA_SIZE_Y + 4)) {
				// Charges only a carrier in normal or turning state who is running with intention
				// and facing this team's goal (anglesXY.y equal to -team_sign), and only if the
				// carrier is less than 5 units further along team_sign than the defender; e.g.
				// team_sign 1, defender at y = -20, carrier at -16: -16 < -15, so the tackle
				// starts.
				if (player_with_ball_controlled_player.state_handler.inEstadoNormalOrTurning () && player_with_ball_controlled_player.isRunning () && player_with_ball_controlled_player.runIntention && player_with_ball_controlled_player.anglesXY.y == -team_sign) {
					if (player_with_ball_controlled_player.posY () * team_sign < controlled_player.posY () * team_sign + 5 && !matchControl.tutorialForbidsAutoTakeBall ()) {
						controlled_player.state_handler.setState (StateHandler.ESTADO_PRE_QUITE);
					}
				}
			}
		}


		// A lob quick pass is in the air and no one holds the ball. A ground-height reception
		// means going for the deflected pass. Otherwise the team with the ball goes for the high
		// pass and the other team tries to deflect it.
		if (matchControl.player_with_ball == -1 && matchControl.ball_control.is_quick_pass_globito) {
			if (controlled_player.reception_data.height_id == ReceptionData.HEIGHT_ID_GROUND) {
				setPlayerTactic (AIPlayerTactic.TWB_GO_FOR_DEFLECTED_GROUND_PASS);
			} else {
				
				if (matchControl.team_with_ball == team) {
					setPlayerTactic (AIPlayerTactic.TWB_GOFOR_HIPASS);
				} else {
					setPlayerTactic (AIPlayerTactic.DF_DEFLECT_RIVAL_HIPASS);
				}
			}
		} else if (matchControl.ball_control.isAttached () && matchControl.cobro != MatchControl.COBRO_SAQUE_DE_BANDA) {
			// While the ball is attached for any set piece other than a throw-in, the player
			// drifts to a random field position; the next branch restores block_tactic once the
			// ball is released.
			setPlayerTactic (AIPlayerTactic.DF_GOTO_FIELD_POS_RANDOM);
		} else if (getCurrentPlayerTacticId () == AIPlayerTactic.DF_GOTO_FIELD_POS_RANDOM && !matchControl.ball_control.isAttached ()) {
			// Ends the random drift as soon as the ball is no longer attached.
			setPlayerTactic (block_tactic);
		} else if (matchControl.player_with_ball != -1 && getCurrentPlayerTacticId () == AIPlayerTactic.DF_DEFLECT_RIVAL_HIPASS) {
			// Once someone holds the ball again after a deflection attempt, the player moves to
			// prepare-to-block first.
			setPlayerTactic (AIPlayerTactic.DF_PREPARE_TO_BLOCK_PWB);
		} else if (getCurrentPlayerTacticId () == AIPlayerTactic.DF_PREPARE_TO_BLOCK_PWB) {

			// An AI-controlled team goes back to blocking as soon as its player is in pre-tackle
			// or charge state.
			if (matchControl.user_interface [team].controlled_by == UserInterface.CONTROL_AI && controlled_player.state_handler.inPreQuiteOrChargState ()) {
				setPlayerTactic (getBlockTactic());
			} else if (matchControl.user_interface [team].controlled_by == UserInterface.CONTROL_AI && !(rival_controlled_player.posY () * controlled_player.teamSign () <= 0.5f * MatchControl.getFIELD_HALF_HEIGHT () - MatchControl.PENALTY_POINT_DIST_TO_GOAL) && !(Mathf.Abs(rival_controlled_player.posX())>=MatchControl.GOAL_AREA_HALF_SIZE_X)) {
				// This runs when the rival controlled player's y × team sign exceeds 0.5 × half
				// height − penalty distance and its |x| is under GOAL_AREA_HALF_SIZE_X.
				setPlayerTactic (getBlockTactic ());
			} else {
				// Any other case waits until the player reaches its tactic target: 2.25 is 1.5
				// squared, matching the Pow2 distance.
				f = controlled_player.getDistToRefPosPow2_SimpleVector (getPlayerControlObject ().ai_tactic.target_pos);
				if (f < 2.25f) {
					setPlayerTactic (getBlockTactic());
				}
			}

		} else if (getCurrentPlayerTacticId () == block_tactic) {

			// While blocking, if the defender is further along team_sign than the carrier, the
			// carrier is between it and its own goal, so the defender drops back to
			// prepare-to-block; an AI team's player already in pre-tackle or charge state is left
			// alone.
			if (controlled_player.posY () * team_sign > player_with_ball_controlled_player.posY () * team_sign) {
				if (matchControl.user_interface [team].controlled_by != UserInterface.CONTROL_AI || !controlled_player.state_handler.inPreQuiteOrChargState ()) {
					setPlayerTactic (AIPlayerTactic.DF_PREPARE_TO_BLOCK_PWB);
				}
			}


		} else if (getCurrentPlayerTacticId () == AIPlayerTactic.DF_BLOCK_PWB_AVOID_CONTACT && player_with_ball_controlled_player.posY () * team_sign < -0.5f * MatchControl.getFIELD_HALF_HEIGHT ()) {
			// From the avoid-contact tactic, applies the getBlockTactic result again once the
			// carrier is past the midpoint of this team's half.
			setPlayerTactic (getBlockTactic());
		}

	}


	/// <summary>
	/// Hook for subclasses: returns the block tactic id used by start and action; the base returns
	/// DF_BLOCK_PWB.
	/// </summary>
	public virtual int getBlockTactic(){
		return AIPlayerTactic.DF_BLOCK_PWB;
	}
}
