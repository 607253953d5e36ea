/*
 * Drives a ball-carrying AI player through the rival defence toward goal. start() picks a target
 * point and clamps its x, then sets the go-to-target-point tactic with forward evasion and running
 * enabled. action() runs repeatedly: it restarts the strategy when a pass or one-two tactic has
 * ended, and while the player is going to the point it chooses between a one-two, a filtering
 * pass, a shot, a new target point or a team switch to pass filtering. trying_to_dribble_gk and
 * delay_to_try_ball_transfer carry decisions from one call to the next and are only reset by
 * start() or by these branches.
 */
using UnityEngine;

[System.Serializable]
public class AIPlayerStrategy_FINPenetration : AIPlayerStrategy
{
	/// <summary>
	/// Three-state flag. start() resets it to UNDEFINED, and calcTryingToDribbleGK() sets it once
	/// per start. While it is YES, the shoot and definition branches in action() are skipped.
	/// </summary>
	public int trying_to_dribble_gk;
	/// <summary>
	/// Has no initializer, so it is 0, the same as the default of a new int field.
	/// </summary>
	[System.NonSerialized] public static int TRY_TO_DRIBBLE_GK_UNDEFINED;
	[System.NonSerialized] public static int TRY_TO_DRIBBLE_GK_YES       = 1;
	[System.NonSerialized] public static int TRY_TO_DRIBBLE_GK_NO        = 2;

	/// <summary>
	/// Countdown in seconds, reduced by delta time in action(). A failed transfer attempt sets it
	/// to 1, which blocks the next attempt for about one second.
	/// </summary>
	public float delay_to_try_ball_transfer;

	public AIPlayerStrategy_FINPenetration(MatchControl _matchControl, int _team, int _id):base(_matchControl, _team, _id)
	{}

	public override void start()
	{
		// Reset here so that calcTryingToDribbleGK() can run again after a restart.
		trying_to_dribble_gk = TRY_TO_DRIBBLE_GK_UNDEFINED;
		updateAiControlledPlayer();
		// A player catching or about to catch a translated quick pass while moving sideways keeps
		// going the way it moves. Any other player is placed by the side of the field it stands
		// on.
		if((ai_controlled_player.state_handler.estado == StateHandler.ESTADO_CATCH_QUICK_PASS_TRANSLATED || ai_controlled_player.state_handler.next_estado == StateHandler.ESTADO_CATCH_QUICK_PASS_TRANSLATED) &&
		   ai_controlled_player.motion_handler.speed_x != 0)
			setTargetPos_TranslatedReceptorPlayer();
		else
			setTargetPos_StandingPlayer();

		// Must follow target placement, because both placement methods can push x beyond the small
		// goal area width.
		checkTargetPosLimits();
		setPlayerTactic(AIPlayerTactic.PWB_GOTO_STRATEGY_TARGET_POINT);
		getPlayerControlObject().ai_tactic.evade_forward = true;
		getPlayerControlObject().ai_tactic.setTryToRun(true);

		setRunToRivalSpaces(true);
	}

	/// <summary>
	/// Places the target 6 units further along the current x motion, at 0.8 penalty-point distances
	/// from the attacked goal line, mirrored by team_sign. Example: speed_x &lt; 0 and posX 3 gives
	/// x = -3.
	/// </summary>
	virtual public void setTargetPos_TranslatedReceptorPlayer()
	{
		SimpleVector pos = null;
		pos = GameUtils.temp_simple_vector;
		ai_controlled_player.assignPosXY(pos);

		if(ai_controlled_player.motion_handler.speed_x < 0)
			setTargetPos(
				ai_controlled_player.posX() - 6,
				team_sign * (MatchControl.getFIELD_HALF_HEIGHT() - 0.8f * MatchControl.PENALTY_POINT_DIST_TO_GOAL)
			);
		else
			setTargetPos(
				ai_controlled_player.posX() + 6,
				team_sign * (MatchControl.getFIELD_HALF_HEIGHT() - 0.8f * MatchControl.PENALTY_POINT_DIST_TO_GOAL)
			);
	}

	/// <summary>
	/// Moves the target 6 units toward the centre line: posX 4 gives -2 and posX -4 gives 2.
	/// Because the test uses pos.x &gt; 0, a player at exactly x = 0 goes +6.
	/// </summary>
	virtual public void setTargetPos_StandingPlayer()
	{
		SimpleVector pos = null;
		pos = GameUtils.temp_simple_vector;
		ai_controlled_player.assignPosXY(pos);

		if(pos.x > 0)
			setTargetPos(
				ai_controlled_player.posX() - 6,
				team_sign * (MatchControl.getFIELD_HALF_HEIGHT() - 0.8f * MatchControl.PENALTY_POINT_DIST_TO_GOAL)
			);
		else
			setTargetPos(
				ai_controlled_player.posX() + 6,
				team_sign * (MatchControl.getFIELD_HALF_HEIGHT() - 0.8f * MatchControl.PENALTY_POINT_DIST_TO_GOAL)
			);
	}

	/// <summary>
	/// Clamps only x into ±SMALL_GOAL_AREA_HALF_SIZE_X and leaves y untouched.
	/// </summary>
	virtual public void checkTargetPosLimits()
	{
		if(target_pos.x > MatchControl.SMALL_GOAL_AREA_HALF_SIZE_X)
			target_pos.x = MatchControl.SMALL_GOAL_AREA_HALF_SIZE_X;
		else if(target_pos.x < -MatchControl.SMALL_GOAL_AREA_HALF_SIZE_X)
			target_pos.x = -MatchControl.SMALL_GOAL_AREA_HALF_SIZE_X;
	}

	public override void action()
	{
		SimpleVector ball_ref_pos = null;
		PlayerControl player = null;

		updateAiControlledPlayer();

		ball_ref_pos = matchControl.getBallRefPos();
		// Rival player 0 is the one whose gk_going_for_ball flag and states are tested below.
		player = matchControl.getPlayerFromTeam(1 - team, 0);

		if(getCurrentPlayerTacticId() == AIPlayerTactic.PWB_TRANSFER_BALL_POSESION || getCurrentPlayerTacticId() == AIPlayerTactic.PWB_QUICKPASS_DEFENSIVE_INMEDIATE)
		{
			// A pass or defensive quick-pass tactic restarts the strategy once the team's
			// quick-pass count is 0 and no player holds the ball.
			if(matchControl.quick_pass_count[team] == 0 && matchControl.player_with_ball == -1)
				start();
		}
		else if(getPlayerControlObject().ai_tactic.id == AIPlayerTactic.PWB_PARED_TO_STRATEGY_TARGET_PLAYER)
		{
			// Restarts the strategy as soon as the one-two tactic leaves STATE_WORKING, whether it
			// succeeded or not.
			if(getPlayerControlObject().ai_tactic.state != AIPlayerTactic.STATE_WORKING)
				start();
		}
		else if(getCurrentPlayerTacticId() == AIPlayerTactic.PWB_GOTO_STRATEGY_TARGET_POINT)
		{
			if(delay_to_try_ball_transfer > 0)
				delay_to_try_ball_transfer -= matchControl.getDeltaTime();
			
			if(matchControl.game_difficulty >= MatchControl.DIFFICULTY_EASY)
			{
				// Tries a ball transfer only when all of these hold: the rival controlled player
				// is in ESTADO_PRE_QUITE within 6 units (squared distance < 36); this player is
				// short of the goal-area line and not offside; the dribbling duel is projected as
				// lost; and the delay has run out.
				if(
						 matchControl.getTeamWithoutBallControlledPlayer().state_handler.estado == StateHandler.ESTADO_PRE_QUITE &&
						 ai_controlled_player.posY()*team_sign < MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y &&
						!ai_controlled_player.inOffsidePosition() &&
						 matchControl.getTeamWithoutBallControlledPlayer().getDistToPlayerPow2_ByControl(ai_controlled_player) < 36 &&
						 getPlayerControlObject().duel_proyection_data[0].dribbling_duel_result < 0 &&
						 delay_to_try_ball_transfer <= 0
				)
				{
					tryParedTactic();

					// tryParedTactic() switched the tactic, so nothing else is decided this call.
					if(getPlayerControlObject().ai_tactic.id != AIPlayerTactic.PWB_GOTO_STRATEGY_TARGET_POINT)
						return;

					// A filtering pass is only considered when the player is still behind the
					// penalty point distance, or wide at 1.5 small-area half widths or more.
					if(ai_controlled_player.posY()*team_sign <= MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.PENALTY_POINT_DIST_TO_GOAL ||
					   Mathf.Abs(ai_controlled_player.posX()) >= 1.5f*MatchControl.SMALL_GOAL_AREA_HALF_SIZE_X)
					{
						// Rivals are found before possible targets, and both must be ready before
						// possible_target_players_count is read.
						matchControl.teamAI[team].findFinalizationRivals_Sorted();
						matchControl.teamAI[team].findFinalizationPossibleTargets();
						if(matchControl.playerAI[team].possible_target_players_count > 0)
						{
							matchControl.playerAI[team].buildPossibleTargetPlayersData(AIPlayerControl.BPTP_MODE_BREAK_DF_LINES);
							getPlayerControlObject().buildLessBlockedTargetPlayersData();
							getPlayerControlObject().setDefaultTargetPlayerDataFromBestLestBlocked(getPlayerControlObject().getBestLessBlockedTargetPlayerDataIndex_PreferFW_GroundFinisher());
							getPlayerControlObject().possible_target_player_data_translated.setUpdated(false);

							if(getPlayerControlObject().possible_target_player_data_default.getCloseBlockersFoundCount() == 0)
							if(matchControl.pointIsInsideTeamGoalArea(getPlayerControlObject().possible_target_player_data_default.pass_target_pos, 1 - team) ||
							   getPlayerControlObject().possible_target_player_data_default.pass_target_pos.y * team_sign
							   > matchControl.offside_line[1 - team]*team_sign - 2.5f)
							{
								getPlayerControlObject().possible_target_player_data_translated.setupClone(getPlayerControlObject().possible_target_player_data_default);
								getPlayerControlObject().possible_target_player_data_translated.setUpdated(true);
								getTeamControlObject().setTeamAiTactic(AITeamTactic.FINALIZATION_PASS_FILTERING_TO_STRATEGY_TARGET_PLAYER);
								getPlayerControlObject().ai_strategy.setTargetPlayer(getPlayerControlObject().possible_target_player_data_translated.receptor_player_control);
								return;
							}
							
							// With no clear pass, one more one-two is tried. If that also fails,
							// further attempts wait 1 second.
							tryParedTactic();
							if(getPlayerControlObject().ai_tactic.id == AIPlayerTactic.PWB_GOTO_STRATEGY_TARGET_POINT)
								delay_to_try_ball_transfer = 1;
						}
						else
							delay_to_try_ball_transfer = 1;
					}
				}
			}

			if(getPlayerControlObject().ai_tactic.id == AIPlayerTactic.PWB_GOTO_STRATEGY_TARGET_POINT)
			{
				// The dribble-or-shoot choice is computed only once, when rival player 0 first
				// goes for the ball.
				if(player.field_location_handler.gk_going_for_ball && trying_to_dribble_gk == TRY_TO_DRIBBLE_GK_UNDEFINED)
					calcTryingToDribbleGK();

				// Shoots early when a rival charging player entered its state less than 1 second
				// ago and the dribble duel is projected as lost.
				if(matchControl.game_difficulty >= MatchControl.DIFFICULTY_EASY &&
				   matchControl.twxbHasChargingPlayer() &&
				   matchControl.charging_player.state_handler.estado_time < 1 &&
				   getPlayerControlObject().duel_proyection_data[0].dribbling_duel_result < 0
				)
					startDefinitionTactic();
				else if(player.state_handler.isInBadState() ||
				        player.state_handler.inTackleFailedState() ||
				        player.state_handler.inAtajadaFailedState() ||
				        player.posY() * team_sign < ai_controlled_player.posY() * team_sign)
				{
					// A rival player 0 in a bad or failed state, or standing behind the attacker
					// in y, leaves an open shot.
					if(!getPlayerControlObject().inShootTactic())
						setPlayerTactic(AIPlayerTactic.PWB_SHOOT_TO_BEST_TARGET);
				}
				else if(trying_to_dribble_gk != TRY_TO_DRIBBLE_GK_YES)
				{
					// Shoots at once against an advancing rival player 0 when this player has
					// maximum morale and a ground special shot, or when a charging rival makes
					// shooting win and dribbling lose.
					if(player.field_location_handler.gk_going_for_ball && 
					   ((ai_controlled_player.player_stats_control.isAtMaxMoral() && ai_controlled_player.player_stats_control.special_shoots_ground.Length > 0) ||
						(matchControl.twxbHasChargingPlayer() &&
						 getPlayerControlObject().duel_proyection_data[0].shoot_duel_result >= 0 &&
						 getPlayerControlObject().duel_proyection_data[0].dribbling_duel_result < 0
						 )
					    )
					)
					{
						if(!getPlayerControlObject().inShootTactic())
							setPlayerTactic(AIPlayerTactic.PWB_SHOOT_TO_BEST_TARGET);
					}
					else if(
						player.field_location_handler.gk_going_for_ball &&
						ball_ref_pos.y*team_sign > MatchControl.getFIELD_HALF_HEIGHT() - 14  &&
						Mathf.Abs(ball_ref_pos.x) < 15
					)
						startDefinitionTactic();
					else if(
						ball_ref_pos.y*team_sign > MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.SMALL_GOAL_AREA_SIZE_Y
						&& ball_ref_pos.y*team_sign > matchControl.offside_line[1 - team]*team_sign + 5
						&& Mathf.Abs(ball_ref_pos.x) > 10
					)
						setTargetPos(5 * Mathf.Sign(ai_controlled_player.posX()), team_sign*(MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.SMALL_GOAL_AREA_SIZE_Y));
					else if((ball_ref_pos.y*team_sign > MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.PENALTY_POINT_DIST_TO_GOAL - 2 &&
					         ball_ref_pos.y*team_sign > matchControl.offside_line[1 - team]*team_sign - 3 &&
					         Mathf.Abs(ball_ref_pos.x) < MatchControl.HALF_GOAL_WIDTH
						   ) ||
					        (ball_ref_pos.y*team_sign > MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.PENALTY_POINT_DIST_TO_GOAL &&
							 Mathf.Abs(ball_ref_pos.x) < MatchControl.SMALL_GOAL_AREA_HALF_SIZE_X
						    ) ||
					        (ball_ref_pos.y*team_sign > MatchControl.getFIELD_HALF_HEIGHT() - 8 &&
					         ball_ref_pos.y*team_sign < MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.SMALL_GOAL_AREA_SIZE_Y &&
					         Mathf.Abs(ball_ref_pos.x) < 15
						   ) ||
					        (player.field_location_handler.gk_going_for_ball &&
					         Mathf.Abs(player.posY() - ball_ref_pos.y) < 6
						   )
					)
						startDefinitionTactic();
					else if(getCurrentPlayerTacticState() == AIPlayerTactic.STATE_GAVE_UP)
					{
						if(matchControl.game_difficulty >= MatchControl.DIFFICULTY_EASY)
							setPlayerTactic(AIPlayerTactic.PWB_TRANSFER_BALL_POSESION);
						else
							setPlayerTactic(AIPlayerTactic.PWB_QUICKPASS_DEFENSIVE_INMEDIATE);
					}
				}				
			}
			
			// Applied last, to whatever branch left the tactic unchanged: a ball close to the goal
			// line but wide hands control to the team's pass filtering.
			if(getPlayerControlObject().ai_tactic.id == AIPlayerTactic.PWB_GOTO_STRATEGY_TARGET_POINT && needToSwitchToPassFiltering(ball_ref_pos))
				getTeamControlObject().setTeamAiTactic(AITeamTactic.FINALIZATION_PASS_FILTERING_FIND_TARGET);
		}
	}

	/// <summary>
	/// Bonuses are counted only at maximum morale. The shoot bonus is skipped when the first ground
	/// special's condition is CONDITION_OUT_OF_RIVAL_AREA. The default is NO. YES needs a higher
	/// dribbling than shoot total and a projected dribble result more than 0.025 above
	/// GK_SALIDA_TACKLE_BONUS, and the target is then set to x = 0, 2 units past the field half
	/// height.
	/// </summary>
	virtual public void calcTryingToDribbleGK()
	{
		float shoot_bonus = 0;
		float dribbling_bonus = 0;

		if(ai_controlled_player.player_stats_control.isAtMaxMoral())
		{
			if(ai_controlled_player.player_stats_control.special_shoots_ground.Length > 0 && ai_controlled_player.player_stats_control.special_shoots_ground[0].condition != PowerData.CONDITION_OUT_OF_RIVAL_AREA)
				shoot_bonus =  ai_controlled_player.player_stats_control.special_shoots_ground[0].getSimpleSkillBonus(matchControl);
			if(ai_controlled_player.player_stats_control.special_dribbling.Length > 0)
				dribbling_bonus = ai_controlled_player.player_stats_control.special_dribbling[0].getSimpleSkillBonus(matchControl);
		}

		trying_to_dribble_gk = TRY_TO_DRIBBLE_GK_NO;
		if(ai_controlled_player.player_stats_control.dribbling + dribbling_bonus > ai_controlled_player.player_stats_control.shoot + shoot_bonus)
		{
			getPlayerControlObject().t_duel_proyection_data.setPlayers(ai_controlled_player, matchControl.getPlayerFromTeam(1 - team, 0), false);
			getPlayerControlObject().t_duel_proyection_data.calcPWBProyection(DuelProyectionData.PWB_INTENTION_DRIBBLING);
			if(getPlayerControlObject().t_duel_proyection_data.dribbling_duel_result - PowerData.GK_SALIDA_TACKLE_BONUS > 0.025f)
			{
				trying_to_dribble_gk = TRY_TO_DRIBBLE_GK_YES;
				setTargetPos(0, team_sign * (MatchControl.getFIELD_HALF_HEIGHT() + 2));
			}
		}
	}

	/// <summary>
	/// True only when the ball is within 6 units of the attacked end and |x| ≥ 12. Example: x = 13
	/// passes and x = 11 fails.
	/// </summary>
	virtual public bool needToSwitchToPassFiltering(SimpleVector _ball_ref_pos)
	{
		bool result = _ball_ref_pos.y * team_sign > MatchControl.getFIELD_HALF_HEIGHT() - 6;
		if(result)
		{ result = Mathf.Abs(_ball_ref_pos.x) >= 12; }
		
		return result;
	}

	/// <summary>
	/// Overridable hook that every definition branch goes through. The base version just shoots
	/// unless a shoot tactic is already running.
	/// </summary>
	virtual public void startDefinitionTactic()
	{
		if(!getPlayerControlObject().inShootTactic())
			setPlayerTactic(AIPlayerTactic.PWB_SHOOT_TO_BEST_TARGET);
	}

	virtual public void tryParedTactic()
	{
		// findParedPassTarget() is evaluated only when the player is more than 2 units behind the
		// rival offside line, because && short-circuits.
		if(ai_controlled_player.posY()*team_sign < matchControl.offside_line[1 - team]*team_sign - 2 &&
		   findParedPassTarget()
		)
			setPlayerTactic(AIPlayerTactic.PWB_PARED_TO_STRATEGY_TARGET_PLAYER);
	}
}
