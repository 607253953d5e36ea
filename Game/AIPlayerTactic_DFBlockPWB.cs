/*
 * Defensive AI that shadows the rival ball carrier and decides when to commit to a tackle. start
 * picks an initial delay in ai_timer from game mode, difficulty and how deep the carrier is, and
 * records the defender's Y as the block floor. action counts both timers down every frame but runs
 * do_ai only once per perception interval, so decisions lag by up to MAX_PERCEPTION_DELAY. do_ai
 * moves the defender onto the carrier's path, manages the run button, and enters the pre-tackle
 * state when the timer expires or the rival is close. While in that state,
 * setTackleIntentionIfNeeded decides whether to flag an actual tackle.
 */
using UnityEngine;

[System.Serializable]
public class AIPlayerTactic_DFBlockPWB : AIPlayerTactic {

	public int block_state;
	/// <summary>
	/// BLOCKSTATE_FOLLOWING keeps its default of 0 and BLOCKSTATE_STANDING is set to 1 in the
	/// constructor, so the two states stay distinct.
	/// </summary>
	public int BLOCKSTATE_FOLLOWING;
	public int BLOCKSTATE_STANDING;
	
	public float block_pos_y;
	/// <summary>
	/// In team_sign terms block_pos.y never drops below this limit, and the limit rises to any
	/// larger block Y seen. For example, with team_sign 1 and a limit of 10, a block Y of 7 is
	/// clamped to 10, while a block Y of 12 moves the limit to 12.
	/// </summary>
	public float block_pos_y_limit;

	/// <summary>
	/// Starts at 0 on a new object, so the first action call runs do_ai at once. start does not
	/// reset it.
	/// </summary>
	public float perception_delay;
	public float MAX_PERCEPTION_DELAY;

	/// <summary>
	/// Drawn once when the pre-tackle state is entered, so the 0.1, 0.2 and 0.3 probability
	/// thresholds in setTackleIntentionIfNeeded all test the same value during one approach.
	/// </summary>
	public float tackle_intention_random_val;

	public AIPlayerTactic_DFBlockPWB( MatchControl _matchControl, int _team, int _id) : base(_matchControl, _team, _id) {
			
		BLOCKSTATE_STANDING = 1;
	
	}	

	[System.NonSerialized]
	public static int BLOCKPWB_FLAG_NO_PWB_OR_NOT_DANGEROUS = 1;
	[System.NonSerialized]
	public static int BLOCKPWB_FLAG_NO_PWB = 2;

	public override void start() {

		setMaxPereceptionDelay();

		block_state = BLOCKSTATE_FOLLOWING;
		
		updateAiControlledPlayer();
		block_pos_y_limit = ai_controlled_player.posY();

		setIsTryingToTackle(false);
	
		// The carrier counts as dangerous only when its team-signed Y is under half the field
		// half-height. The delay is 0.7 s in the tutorial charge phase or at normal difficulty and
		// above. On easier levels it is 2–3 s when the carrier's raw Y is within GOAL_AREA_SIZE_Y
		// + 5 of the -Y end, and 8–10 s otherwise.
		if (matchControl.player_with_ball != -1 && matchControl.getPlayerWithBallControl().posY() * team_sign < 0.5f * MatchControl.getFIELD_HALF_HEIGHT() ) {
        	
				if (matchControl.gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL && matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_CHARGE) {

					ai_timer = 0.7f;

        		}
        		else if (matchControl.game_difficulty >= MatchControl.DIFFICULTY_NORMAL) {

					ai_timer = 0.7f;

        		}
        		else if (matchControl.getPlayerWithBallControl().posY() < -MatchControl.getFIELD_HALF_HEIGHT() + MatchControl.GOAL_AREA_SIZE_Y + 5 ) {

					ai_timer = 2 + 1 * Random.value;

        		}
        		else {

					ai_timer = 8 + 2 * Random.value;

        		}
        
		}
		else {
			
			// No carrier, or the carrier is not yet dangerous: leave the timer unarmed so do_ai
			// arms it once a carrier exists.
			ai_flag = BLOCKPWB_FLAG_NO_PWB_OR_NOT_DANGEROUS;
		
		}

	}

	public override void action() {

		// A loose ball cancels any pending tackle intent, even between perception ticks.
		if (matchControl.player_with_ball == -1) {
			
			setIsTryingToTackle(false);
		
		}
		
		// Both countdowns run every frame. ai_timer is only read inside do_ai, so at 0.4 s
		// intervals an expired timer can wait up to 0.4 s before it is acted on.
		perception_delay -= matchControl.getDeltaTime();
		ai_timer -= matchControl.getDeltaTime();


		if (perception_delay <= 0) {
			do_ai();
			perception_delay = MAX_PERCEPTION_DELAY;
		}

	}

	public virtual void setMaxPereceptionDelay() {

		MAX_PERCEPTION_DELAY = 0.4f;

	}

	public virtual void do_ai() {

		SimpleVector block_pos = null;
		SimpleVector rival_field_pos = null;
		PlayerControl team_with_ball_controlled_player;
		
		float pre_future_position_time;

		// Look-ahead in seconds for the rival's predicted position, which is used only for the
		// X-offset run check below.
		pre_future_position_time = 0.3f;

		updateRivalControlledPlayer();
		updateAiControlledPlayer();

		team_with_ball_controlled_player = matchControl.getTeamWithBallControlledPlayer();
	

		// On easy, a carrier standing still in the normal state drains the timer by an extra half
		// frame per do_ai call, which makes the tackle come slightly sooner.
		if (matchControl.game_difficulty == MatchControl.DIFFICULTY_EASY
			&& team_with_ball_controlled_player.state_handler.estado == StateHandler.ESTADO_NORMAL
			&& !team_with_ball_controlled_player.motion_handler.isMoving()
			&& matchControl.gameControl.game_mode != GameControl.GAME_MODE_TUTORIAL) {
			
			ai_timer -= 0.5f * matchControl.getDeltaTime();

		}

		// A carrier appeared after start found none or found it harmless. The timer is armed here:
		// 1–3 s at normal difficulty or in the tutorial, 8–10 s otherwise.
		if (ai_flag == BLOCKPWB_FLAG_NO_PWB_OR_NOT_DANGEROUS && matchControl.player_with_ball != -1) {
			
			if (matchControl.game_difficulty >= MatchControl.DIFFICULTY_NORMAL || matchControl.gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL) {

				ai_timer = 1 + 2 * Random.value;

			}
			else {
			
				ai_timer = 8 + 2 * Random.value;
			
			}
	
			ai_flag = 0;
		
		}
		
		if (matchControl.player_with_ball == -1) {
			
			ai_flag = BLOCKPWB_FLAG_NO_PWB;
		
		}		
	
		// Act only while someone holds the ball, or while the loose ball is falling into this
		// team's goal area.
		if (matchControl.player_with_ball != -1 || matchControl.pointIsInsideTeamGoalArea(matchControl.ball_control.trayectory_data.fall_pos, team)) {

			// Coming back from a loose ball. If a carrier now exists, arm 2–3 s. Otherwise the
			// timer is pinned at 11 on each call while the ball stays loose.
			if (ai_flag == BLOCKPWB_FLAG_NO_PWB) {
			
				if (matchControl.player_with_ball != -1) {
	
					ai_timer = 2 + 1 * Random.value;
				
					ai_flag = 0;
				
				}
				else {
				
					ai_timer = 11;
	
				}
			
			}
			if (ai_controlled_player.tackle_handler.aICanCallTackle()) {

				// A loose ball landing in this team's goal area sends the defender straight into
				// pre-tackle to contest it, unless it is already in pre-tackle or charge.
				if (matchControl.player_with_ball == -1 && matchControl.pointIsInsideTeamGoalArea(matchControl.ball_control.trayectory_data.fall_pos, team)) {
					
					if (!matchControl.tutorialForbidsAutoTakeBall() && !ai_controlled_player.state_handler.inPreQuiteOrChargState()) {
				
						ai_controlled_player.state_handler.setState(StateHandler.ESTADO_PRE_QUITE);
					
					}
				
				}
				else if (ai_timer < 0 && ai_flag == 0 && ai_controlled_player.getDistToPlayerPow2_ByControl(team_with_ball_controlled_player) < 64 
					|| (matchControl.game_difficulty >= MatchControl.DIFFICULTY_NORMAL && ai_controlled_player.getDistToPlayerPow2_ByControl(team_with_ball_controlled_player) < 25)
						|| matchControl.gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL) {
					
					if (!matchControl.tutorialForbidsAutoTakeBall()) {
				
						ai_controlled_player.state_handler.setState(StateHandler.ESTADO_PRE_QUITE);
						tackle_intention_random_val = Random.value;
					
					}			
				}
			
			}
			// Not yet in pre-tackle or charge: keep positioning on the block point. Otherwise the
			// tackle decision is evaluated instead.
			if (!ai_controlled_player.state_handler.inPreQuiteOrChargState()) {
				
				rival_field_pos = rival_controlled_player.getFuturePosXY(pre_future_position_time);

				block_pos = ai_controlled_player.getPWBBlockPos();
			
				// Apply the ratchet described on block_pos_y_limit.
				if (block_pos.y * team_sign < block_pos_y_limit * team_sign) {
		
					block_pos.y = block_pos_y_limit;
			
				}
				else {
					
					block_pos_y_limit = block_pos.y;
				
				}			

				// Run-button logic applies in the tutorial, at normal difficulty and above, or on
				// easy when the carrier is deep (signed Y < -0.5 × half-height) or within 7 units
				// past offside_line[1 - team]. In every other case the run state is left as it
				// was.
				if (matchControl.gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL
					|| matchControl.game_difficulty >= MatchControl.DIFFICULTY_NORMAL
						|| (matchControl.game_difficulty == MatchControl.DIFFICULTY_EASY
							&& (team_with_ball_controlled_player.posY() * team_sign < - 0.5f * MatchControl.getFIELD_HALF_HEIGHT()
							 	|| team_with_ball_controlled_player.posY() * team_sign < matchControl.offside_line[1-team] * team_sign + 7  )) ) {

					// Sprint when the rival is running and the carrier moves sideways away from
					// the defender (the sign of the X gap matches the sign of speed_x), or moves
					// in -team_sign Y while already beyond the defender in that direction.
					if (rival_controlled_player.isRunning()
						&& ( (team_with_ball_controlled_player.motion_handler.speed_x != 0
							&& Mathf.Sign(team_with_ball_controlled_player.posX() - ai_controlled_player.posX()) == Mathf.Sign(team_with_ball_controlled_player.motion_handler.speed_x) )
							|| (team_with_ball_controlled_player.motion_handler.speed_y * team_sign < 0 
							&& team_with_ball_controlled_player.posY() * team_sign < ai_controlled_player.posY() * team_sign
							))) {

						setRunPressed(true);

					}
					else {

						// Farther than 5 units (25 = 5²) and more than 2 units ahead of the
						// carrier in signed Y: sprint to close in.
						if ( ai_controlled_player.getDistToPlayerPow2_ByControl(team_with_ball_controlled_player) > 25 && ai_controlled_player.posY() * team_sign > team_with_ball_controlled_player.posY() * team_sign + 2) {

							setRunPressed(true);
						
						}
						else if (Mathf.Abs(rival_field_pos.x - ai_controlled_player.posX()) > 5 || rival_controlled_player.isRunning()) {

							rival_controlled_player.posXYToTemp();
							
							if (matchControl.game_difficulty >= MatchControl.DIFFICULTY_NORMAL || matchControl.gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL) {
						
								if (ai_controlled_player.marking_data.getMarkingPressure(rival_controlled_player.temp_pos_xy) >= MarkingData.MARKING_PRESS_MID) {
								
									setRunPressed(true);
								
								}
							
							}
						
						}
						else {

							// Close and in line with a calm rival: walk.
							setRunPressed(false);

						}

					}

				}
				setTargetPos(block_pos);
				moveToTargetPos();
			
			}
			else {
			
				// Already in pre-tackle or charge, so decide whether to flag an actual tackle.
				setTackleIntentionIfNeeded();
				
			}	
		
		}

	}

	public virtual void setTackleIntentionIfNeeded() {

		// Tutorial phases before the basic-controls end phase never flag a tackle.
		if (matchControl.gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL 
			&& matchControl.tutorial_phase != MatchControl.TUTORIAL_PHASE_BASIC_CONTROLS_END 
			&& matchControl.tutorial_phase != MatchControl.TUTORIAL_PHASE_END) {
		
			return;
		
		}

		if (matchControl.game_difficulty <= MatchControl.DIFFICULTY_VERY_EASY) {
			
			// Very easy: tackle on a 10% draw, and only if the team is not ahead by 2 or more. For
			// example, at 2–1 the check is 2 < 3 and it proceeds, while at 3–1 the check is 3 < 3
			// and it stops.
			if (matchControl.score[team] < matchControl.score[1-team] + 2  && tackle_intention_random_val < 0.1f) {
							
				setIsTryingToTackle(true);
			
			}
		
		}
		else  {
			
			rival_controlled_player.posXYToTemp();

			// Exactly mid pressure while holding a yellow card: hold off entirely.
			if (ai_controlled_player.marking_data.getMarkingPressure(rival_controlled_player.temp_pos_xy) == MarkingData.MARKING_PRESS_MID
				&& ai_controlled_player.card == PlayerControl.YELLOW_CARD) {
				
				return;
				
			}			
			
			if (matchControl.game_difficulty >= MatchControl.DIFFICULTY_NORMAL && ai_controlled_player.card != PlayerControl.YELLOW_CARD) {
			
				// Both branches require the rival's signed Y, in the rival's own direction, to
				// exceed half the field half-height. The first tackles when the defender's
				// defense, plus the first special tackle bonus if one exists, is below the rival's
				// dribbling. Neither branch returns, so later checks may also set the flag.
				if (rival_controlled_player.posY() * rival_controlled_player.teamSign() > 0.5f * MatchControl.getFIELD_HALF_HEIGHT()
					&& (ai_controlled_player.player_stats_control.special_tackles.Length == 0 && ai_controlled_player.player_stats_control.defenseSkill() < rival_controlled_player.player_stats_control.dribblingSkill()
					|| ai_controlled_player.player_stats_control.special_tackles.Length > 0 && ai_controlled_player.player_stats_control.defenseSkill() + ai_controlled_player.player_stats_control.special_tackles[0].simple_skill_bonus< rival_controlled_player.player_stats_control.dribblingSkill())){

					setIsTryingToTackle(true);
				
				}
                else if (rival_controlled_player.posY() * rival_controlled_player.teamSign() > 0.5f * MatchControl.getFIELD_HALF_HEIGHT()
					&& Mathf.Abs(rival_controlled_player.posX()) < MatchControl.GOAL_AREA_HALF_SIZE_X
					&& rival_controlled_player.player_stats_control.special_shoots_ground.Length > 0
					&& rival_controlled_player.player_stats_control.isAtMaxMoral()
					&& (ai_controlled_player.player_stats_control.special_tackles.Length <= 0 || !ai_controlled_player.player_stats_control.isAtMaxMoral()
					|| ai_controlled_player.player_stats_control.defenseSkill() + ai_controlled_player.player_stats_control.special_tackles[0].simple_skill_bonus >= rival_controlled_player.player_stats_control.shootSkill()
					+ rival_controlled_player.player_stats_control.special_shoots_ground[0].simple_skill_bonus + 0.25f)){
					
					setIsTryingToTackle(true);
				
				}

			}
		
			rival_controlled_player.posXYToTemp();
			
			// Below mid marking pressure no further checks are made, though an earlier branch may
			// already have flagged the tackle.
			if (ai_controlled_player.marking_data.getMarkingPressure(rival_controlled_player.temp_pos_xy) < MarkingData.MARKING_PRESS_MID) {
				
				return;
				
			}
			
			// Fills the duel projection on the shared player-control object. The dribbling, shoot
			// and pass results read below come from this call.
			getPlayerControlObject().t_duel_proyection_data.setPlayers(ai_controlled_player, rival_controlled_player);
			getPlayerControlObject().t_duel_proyection_data.calcDFProyection();
	
			if (matchControl.game_difficulty >= MatchControl.DIFFICULTY_NORMAL && matchControl.player_with_ball != -1) {
				
				// Tied, or leading by exactly one, with this team's index-0 player beaten: tackle
				// immediately.
				if (matchControl.score[team] == matchControl.score[1-team] || matchControl.score[team] - 1 == matchControl.score[1-team] ) {
					
					if (ownGKDefeated()) {
			
						setIsTryingToTackle(true);
		
						return;
			
					}
				}
			
			}

			if (ai_controlled_player.card == PlayerControl.YELLOW_CARD) {
				
				return;
				
			}
			else if (matchControl.pointIsInsideTeamGoalArea(rival_controlled_player.posX(), rival_controlled_player.posY(), team)
			 	|| rival_controlled_player.posY() * ai_controlled_player.teamSign() < matchControl.offside_line[ai_controlled_player.team] * ai_controlled_player.teamSign() + 2 ) {

						if (matchControl.game_difficulty >= MatchControl.DIFFICULTY_NORMAL
						&& (getPlayerControlObject().t_duel_proyection_data.dribbling_duel_result < 0
						|| getPlayerControlObject().t_duel_proyection_data.shoot_duel_result < 0)) {
							if (tackle_intention_random_val < 0.3f) {
								setIsTryingToTackle(true);
							}
						}

			}
			else if (rival_controlled_player.posY() * team_sign < - MatchControl.getFIELD_HALF_HEIGHT() + MatchControl.GOAL_AREA_SIZE_Y + 5 ) {

						if (matchControl.game_difficulty >= MatchControl.DIFFICULTY_NORMAL
						&& (getPlayerControlObject().t_duel_proyection_data.dribbling_duel_result < 0
						|| getPlayerControlObject().t_duel_proyection_data.pass_duel_result < 0)
						&& (rival_controlled_player.posY() * ai_controlled_player.teamSign() < matchControl.offside_line[ai_controlled_player.team] * ai_controlled_player.teamSign() + 2 
						|| tackle_intention_random_val < 0.3f)) {

							setIsTryingToTackle(true);

						}

			}
			else if (rival_controlled_player.posY() * team_sign < 0.5f * MatchControl.getFIELD_HALF_HEIGHT() ) {

						if ((matchControl.game_difficulty >= MatchControl.DIFFICULTY_NORMAL && getPlayerControlObject().t_duel_proyection_data.dribbling_duel_result < 0
						|| getPlayerControlObject().t_duel_proyection_data.shoot_duel_result < 0
						&& getPlayerControlObject().t_duel_proyection_data.df_proyec_pwb_can_use_special_shoot)
						&& tackle_intention_random_val < 0.3f) {

							setIsTryingToTackle(true);

						}

			}
			else if (rival_controlled_player.posY() * team_sign < 0 ) {

						if (matchControl.game_difficulty >= MatchControl.DIFFICULTY_NORMAL
						&& getPlayerControlObject().t_duel_proyection_data.dribbling_duel_result < 0
						&& tackle_intention_random_val < 0.2f) {

							setIsTryingToTackle(true);

						}

			}			
		}	
	}
	
	/// <summary>
	/// Takes the team's player at index 0. It counts as beaten if it was contacted or is getting up
	/// after a deflected save.
	/// </summary>
	public virtual bool ownGKDefeated() {
		PlayerControl gk_control = null;

		gk_control = matchControl.getPlayerFromTeam(team, 0);
		
		bool got_defeated = gk_control.state_handler.state_post_contacted;
		if (!got_defeated) {
			got_defeated = (gk_control.state_handler.estado == StateHandler.ESTADO_ATAJADA_GETUP_DEFLECTED);
		}
		
		return got_defeated;
		
	}	
	
}
