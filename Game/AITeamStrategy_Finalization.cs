/*
 * Chooses how the AI team that has the ball will try to finish an attack, then hands that choice
 * to the team tactic layer. start clears configured and resets the team and player AI layers to
 * NOTHING. After that, action runs on each call until configured is true, but it only does work
 * when the controlled player carries the ball and is ready for a field scan. How far that player
 * is from the rival goal decides which select_ method runs. That method fills finalization_tactic,
 * and for some tactics finisher_player or finalization_target_pos, using the player AI's default
 * and translated target-player data as shared scratch state.
 */
using UnityEngine;

[System.Serializable]
public class AITeamStrategy_Finalization : AITeamStrategy
{
	/// <summary>
	/// Receiver picked by the select_ methods; action passes it to the player strategy as target
	/// for the center and pass tactics.
	/// </summary>
	public PlayerControl finisher_player;
	/// <summary>
	/// Built by the select_ methods from detail_Y, converted back to field orientation with
	/// team_sign, and from getFarShootPosX; action sends it to setTransportTargetPos with 4.
	/// </summary>
	public SimpleVector finalization_target_pos; // use only for FINALIZATION_SHOOT_FROM_OUTSIDE
	/// <summary>
	/// AITeamTactic constant written by the select_ methods and read back by action once the
	/// selection returns.
	/// </summary>
	public int finalization_tactic;
	public int rivals_found_count;
	/// <summary>
	/// Stops action from choosing again once a tactic has been applied; start sets it back to false
	/// so each new activation makes a fresh choice.
	/// </summary>
	public bool configured;

	public AITeamStrategy_Finalization(MatchControl _matchControl, int _team, int _id) : base(_matchControl, _team, _id)
	{
		
	}

	public override void start()
	{
		getPlayerControlObject().t_duel_proyection_data.changeOutcomeDifficultyError();

		// Reset here so the next action calls run the selection again rather than returning at the
		// first check.
		configured = false;
		matchControl.teamAI[team].setTeamAiTactic(AITeamTactic.NOTHING);
		matchControl.playerAI[team].setAITactic(AIPlayerStrategy.NOTHING);
		matchControl.playerAI[team].setAiStrategy(AIPlayerTactic.NOTHING);
	}

	public override void action()
	{
		PlayerControl _auxPlayerControl = null;

		// Once a tactic has been applied, later calls do nothing until start runs again.
		if( configured == true ) return;

		// Refreshes ai_controlled_player before its index is compared with the ball carrier below.
		updateAiControlledPlayer();

		if( matchControl.player_with_ball != ai_controlled_player.index ) // solo el portador del balon tiene permitido configurar la finalizacion de su equipo
		{
			return;
		}

		// Returning before configured is set means the same checks run again on the next call,
		// until the player is ready.
		if( ai_controlled_player.isReadyForAIFieldScan() == false )
		{
			return;
		}
	
		// esta lejos de la portería rival
		if( ai_controlled_player.posY() * team_sign < AITeamTactic_FINGetCloserToGoal.getCloserToGoalTargetY(matchControl) - 2 )
		{
			select_FarOutsideArea_FinalizationTeamTactic();
		}
		else // estas frente a la portería rival
		{
			if( ai_controlled_player.isReadyForAIFieldScan() == false )
			{
				return;
			}
			
			select_FrontGoal_OutsideArea_FinalizationTeamTactic();
		}
		
		setTeamTactic(finalization_tactic);

		// The three pass and center tactics all aim at finisher_player; the outside shot uses
		// finalization_target_pos instead.
		if( finalization_tactic == AITeamTactic.FINALIZATION_LATERAL_CENTER_WITH_STRATEGY_TARGET_PLAYER )
		{
			getPlayerControlObject().ai_strategy.setTargetPlayer(finisher_player);
		}
		
		if( finalization_tactic == AITeamTactic.FINALIZATION_PASS_FILTERING_TO_STRATEGY_TARGET_PLAYER )
		{
			getPlayerControlObject().ai_strategy.setTargetPlayer(finisher_player);
		}

		if( finalization_tactic == AITeamTactic.FINALIZATION_PASS_TO_STRATEGY_TARGET_PLAYER_AND_RESTART_FIN )
		{
			getPlayerControlObject().ai_strategy.setTargetPlayer(finisher_player);
		}
			
		if( finalization_tactic == AITeamTactic.FINALIZATION_SHOOT_FROM_OUTSIDE )
		{
			getPlayerControlObject().ai_strategy.setTransportTargetPos(finalization_target_pos, 4);
		}
	
		configured = true;
	}

	/// <summary>
	/// Returns 0 on every path; the real result is left in finalization_tactic, finisher_player and
	/// the player AI's target data. A player on the wing first tries a pass or lateral center
	/// toward wing targets. If that finds nothing, or the player is central, it searches for a
	/// line-breaking pass and falls back to FINALIZATION_GET_CLOSER_TO_GOAL.
	/// </summary>
	public virtual int select_FarOutsideArea_FinalizationTeamTactic() // usado cuando estas lejos de la portería rival
	{
		float detail_Y;
		int detail_rivals_found_count;

		if( Mathf.Abs(ai_controlled_player.posX()) > WING_STRATEGY_LIMIT_X ) // estas en banda
		{
			// The sign of the carrier's X picks which wing's targets are searched.
			getTeamControlObject().findFinalizationPossibleTargetsWing((int)Mathf.Sign(ai_controlled_player.posX()));

			if( getPlayerControlObject().possible_target_players_count > 0 )
			{
				getPlayerControlObject().buildPossibleTargetPlayersData(AIPlayerControl.BPTP_MODE_BREAK_DF_LINES_WING);
				
				// A last-chance target whose pass is not a quick pass globito is cloned into the
				// translated data and used at once as a filtering pass; the flag is cleared once
				// it is consumed.
				getPlayerControlObject().frontGoalFreeFinisherToLastChancePlayer_IfAvailable();
				if( getPlayerControlObject().has_last_chance_target_player == true && getPlayerControlObject().possible_target_players_data_list[getPlayerControlObject().last_chance_target_list_index].is_quick_pass_globito == false )
				{
					getPlayerControlObject().possible_target_player_data_translated.setupClone(getPlayerControlObject().possible_target_players_data_list[getPlayerControlObject().last_chance_target_list_index]);
					getPlayerControlObject().possible_target_player_data_translated.setUpdated(true);
					finisher_player = getPlayerControlObject().last_chance_target_player;
					getPlayerControlObject().has_last_chance_target_player = false;
					finalization_tactic = AITeamTactic.FINALIZATION_PASS_FILTERING_TO_STRATEGY_TARGET_PLAYER;
					return 0;
				}
				else
				{
					// Otherwise only wing targets are kept and ranked by how blocked their passes
					// are.
					getPlayerControlObject().discardNotWingPossibleTargets();
					getPlayerControlObject().buildLessBlockedTargetPlayersData();
					
					if( getPlayerControlObject().less_blocked_target_players_data_count > 0 )
					{
						// A last-chance target still beyond the wing limit becomes the default
						// data and the center target, with the translated data marked not updated.
						if( getPlayerControlObject().has_last_chance_target_player == true && Mathf.Abs(getPlayerControlObject().last_chance_target_player.posX()) > WING_STRATEGY_LIMIT_X )
						{
							getPlayerControlObject().possible_target_player_data_default.setupClone(getPlayerControlObject().possible_target_players_data_list[getPlayerControlObject().last_chance_target_list_index]);
							getPlayerControlObject().possible_target_player_data_default.setUpdated(true);
							getPlayerControlObject().possible_target_player_data_translated.setUpdated(false);
							finisher_player = getPlayerControlObject().last_chance_target_player;
							getPlayerControlObject().has_last_chance_target_player = false;
							finalization_tactic = AITeamTactic.FINALIZATION_LATERAL_CENTER_WITH_STRATEGY_TARGET_PLAYER;
							return 0;
						}
						
						// The least blocked target, preferring midfielders, becomes the default
						// and is cloned into the translated data as a starting point.
						getPlayerControlObject().setDefaultTargetPlayerDataFromBestLestBlocked(getPlayerControlObject().getBestLessBlockedTargetPlayerDataIndex_PreferMF());
						
						getPlayerControlObject().possible_target_player_data_translated.setupClone(getPlayerControlObject().possible_target_player_data_default);
						getPlayerControlObject().possible_target_player_data_translated.setUpdated(false);
						
						// With no close blockers the receiver's own position is kept and he gets
						// the lateral center.
						if( getPlayerControlObject().possible_target_player_data_translated.getCloseBlockersFoundCount() == 0 )
						{
							getPlayerControlObject().possible_target_player_data_translated.setUpdated(true);
							finisher_player = getPlayerControlObject().possible_target_player_data_translated.receptor_player_control;
							finalization_tactic = AITeamTactic.FINALIZATION_LATERAL_CENTER_WITH_STRATEGY_TARGET_PLAYER;
							return 0;
						}
						
						// Otherwise the pass target is moved into forward space; if that
						// translation fails, the code falls through to the central search below.
						getPlayerControlObject().possible_target_player_data_translated.translatePassTarget(ai_controlled_player, PossibleTargetPlayerData.TRANSLATE_USE_FW_SPACE);
						if( getPlayerControlObject().possible_target_player_data_translated.isSuccessfullTranslation() == true )
						{
							getPlayerControlObject().possible_target_player_data_translated.setUpdated(true);
							finisher_player = getPlayerControlObject().possible_target_player_data_translated.receptor_player_control;
							finalization_tactic = AITeamTactic.FINALIZATION_LATERAL_CENTER_WITH_STRATEGY_TARGET_PLAYER;
							return 0;
						}
					}
				}
			}
		}
		
		// A carrier exactly at WING_STRATEGY_LIMIT_X skips the wing block above and only enters
		// here when possible_target_players_data_count is 0.
		if( Mathf.Abs(ai_controlled_player.posX()) < WING_STRATEGY_LIMIT_X || getPlayerControlObject().possible_target_players_data_count == 0 ) // estas en centro
		{
			detail_Y = 14;
				
			// Finalization rivals are gathered with 14 as the distance before the targets are
			// rebuilt in line-breaking mode.
			detail_rivals_found_count = getTeamControlObject().findFinalizationRivals_Sorted(detail_Y);
			
			getTeamControlObject().findFinalizationPossibleTargets();
			getPlayerControlObject().buildPossibleTargetPlayersData(AIPlayerControl.BPTP_MODE_BREAK_DF_LINES);
		}
		else
		{
			// Wing targets built above are reused, with their tactical discard flags cleared.
			getPlayerControlObject().clearTacticallyDiscardedFlags();
		}
			
		if( getPlayerControlObject().possible_target_players_count > 0 )
		{
			getPlayerControlObject().buildLessBlockedTargetPlayersData();
			
			// The least blocked target, now preferring a forward who finishes on the ground,
			// becomes the default and the finisher.
			getPlayerControlObject().setDefaultTargetPlayerDataFromBestLestBlocked(getPlayerControlObject().getBestLessBlockedTargetPlayerDataIndex_PreferFW_GroundFinisher());

			finisher_player = getPlayerControlObject().possible_target_player_data_default.receptor_player_control;
			
			// A direct filtering pass needs no close blockers and a target either inside the rival
			// goal area or within 4 units of the rival offside line. For team_sign 1 and an
			// offside line at 40, a target at y 37 qualifies because 37 > 36.
			if( getPlayerControlObject().possible_target_player_data_default.getCloseBlockersFoundCount() == 0 && ( matchControl.pointIsInsideTeamGoalArea(getPlayerControlObject().possible_target_player_data_default.pass_target_pos, (1-team)) || getPlayerControlObject().possible_target_player_data_default.pass_target_pos.y * team_sign > matchControl.offside_line[(1-team)] * team_sign - 4 ) )
			{
				getPlayerControlObject().possible_target_player_data_translated.setupClone(getPlayerControlObject().possible_target_player_data_default);
				getPlayerControlObject().possible_target_player_data_translated.setUpdated(true);
				finalization_tactic = AITeamTactic.FINALIZATION_PASS_FILTERING_TO_STRATEGY_TARGET_PLAYER;
			}
			else
			{
				// Otherwise the target is moved into space beyond the defensive lines; if that
				// fails the carrier just moves closer to goal.
				getPlayerControlObject().possible_target_player_data_translated.setupClone(getPlayerControlObject().possible_target_player_data_default);
				getPlayerControlObject().possible_target_player_data_translated.translatePassTarget(ai_controlled_player, PossibleTargetPlayerData.TRANSLATE_USE_FW_SPACE_BREAK_LINES);
				if( getPlayerControlObject().possible_target_player_data_translated.isSuccessfullTranslation() == true )
				{
					getPlayerControlObject().possible_target_player_data_translated.setUpdated(true);
					finalization_tactic = AITeamTactic.FINALIZATION_PASS_FILTERING_TO_STRATEGY_TARGET_PLAYER;
				}
				else
				{
					finalization_tactic = AITeamTactic.FINALIZATION_GET_CLOSER_TO_GOAL;
				}
			}
		}
		else
		{
			finalization_tactic = AITeamTactic.FINALIZATION_GET_CLOSER_TO_GOAL;
		}

		return 0;
	}

	/// <summary>
	/// Returns 0 and leaves its choice in finalization_tactic. It scans the finalization rivals,
	/// and the loop ends early once all three flags are false. Only dribbling_rival_not_found
	/// decides between penetrating with the ball and a lateral center.
	/// </summary>
	public virtual int select_SideGoal_OutsideArea_FinalizationTeamTactic() // usado cuando estas en banda frente a la portería rival
	{
		PlayerControl _auxPlayerControl = null;
		
		bool superior_rival_not_found;
		bool dribbling_rival_not_found;
		bool pwb_duel_is_profitable;
		float detail_Y;
		float aux_o;
		SimpleVector aux_dir = null;
		int i;

		getTeamControlObject().findFinalizationRivals();

		superior_rival_not_found = true;
		dribbling_rival_not_found = true;
		pwb_duel_is_profitable = true;
		aux_o = Mathf.Sign(ai_controlled_player.posX());
		aux_dir = GameUtils.temp_simple_vector;
			
		// Reference depth is GOAL_AREA_SIZE_Y + 5 short of FIELD_HALF_HEIGHT, or the carrier's own
		// depth if he is already past it. With 50 and 6 that gives 39, and a carrier at depth 42
		// uses 42.
		detail_Y = (MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y - 5);
		if( ai_controlled_player.posY() * team_sign > detail_Y )
		{
			detail_Y = ai_controlled_player.posY() * team_sign;
		}

		for (i = 0; i < matchControl.playerAI[team].found_players_count && (superior_rival_not_found == true || dribbling_rival_not_found == true || pwb_duel_is_profitable == true); i++)
		{
			_auxPlayerControl = matchControl.playerAI[team].found_players_list[i];

			// Only rivals blocking the goal get a duel projection, with the carrier set as the
			// player with the ball.
			if( ai_controlled_player.rivalPlayerIsBlockingGoal(_auxPlayerControl) )
			{
				matchControl.playerAI[team].t_duel_proyection_data.setPlayers(ai_controlled_player, _auxPlayerControl, false);
				matchControl.playerAI[team].t_duel_proyection_data.updateAsPWB();
	
				// A rival that wins both the projected dribble and the projected shot (both
				// results negative) counts as a dribbling rival.
				if( matchControl.playerAI[team].t_duel_proyection_data.dribbling_duel_result < 0 && matchControl.playerAI[team].t_duel_proyection_data.shoot_duel_result < 0 )
				{
					dribbling_rival_not_found = false;
				}

				// A blocking rival more than 1.5 units nearer the reference depth than the carrier
				// clears the pwb_duel_is_profitable flag.
				if( Mathf.Abs(_auxPlayerControl.posY() - detail_Y) - 1.5f < Mathf.Abs(ai_controlled_player.posY() - detail_Y) )
				{
					pwb_duel_is_profitable = false;
				}
			}

			// A rival whose direction from the carrier matches teamSign in Y and either matches
			// the carrier's side in X or is 0 there clears superior_rival_not_found.
			aux_dir.setOrientationFromStartPosToEndPos(ai_controlled_player.posX(), ai_controlled_player.posY(), _auxPlayerControl.posX(), _auxPlayerControl.posY());
			if( aux_dir.y == ai_controlled_player.teamSign() )
			{
				if( aux_dir.x == aux_o || aux_dir.x == 0 )
				{
					superior_rival_not_found = false;
				}
			}
		} // end for rivales

		if( dribbling_rival_not_found == true )
		{
			// && binds tighter than ||, so this is true when the player is at max moral with a
			// special ground shot, or when shoot is at least default_level + 21 (71 for a default
			// of 50).
			if( ai_controlled_player.player_stats_control.isAtMaxMoral() == true && ai_controlled_player.player_stats_control.special_shoots_ground.Length > 0 || ai_controlled_player.player_stats_control.shoot >= ai_controlled_player.player_stats_control.default_level + 21 ) // nivel alto o maxima moral en shoot
			{
				finalization_tactic = AITeamTactic.FINALIZATION_PENETRATION_PWB;
			}
			else // nivel bajo o media/baja moral en shoot
			{
				finalization_tactic = AITeamTactic.FINALIZATION_LATERAL_CENTER;
			}
		}
		else
		{
			finalization_tactic = AITeamTactic.FINALIZATION_LATERAL_CENTER;
		}

		return 0;
	}

	/// <summary>
	/// Returns 0 and leaves its choice in finalization_tactic. The options are tried in order: a
	/// lateral center from the wing, a random outside shot at very easy difficulty, an outside
	/// special ground shot, then penetration for a strong shooter. Failing those, it tries a pass
	/// to the best target, with penetration, a diagonal center or an outside shot as fallbacks.
	/// </summary>
	public virtual int select_FrontGoal_OutsideArea_FinalizationTeamTactic() // usado cuando estas frente por frente a la portería rival
	{
		PlayerControl _auxPlayerControl = null;
		
		float detail_Y;
		bool shooter_rival_not_found;
		bool superior_and_dribbling_rival_not_found;
		bool pwb_duel_is_profitable;
		PlayerControl main_rival_control = null;
		float precalc_max_dribbling_duel_luck;
		int check_index;
		int close_fin_rivals_count;

		superior_and_dribbling_rival_not_found = true;
		shooter_rival_not_found = true;
		// Fills the possible targets now; their count gates the pass search further down.
		getTeamControlObject().findFinalizationPossibleTargets();
		
		detail_Y = (MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y - 5);
		if( ai_controlled_player.posY() * team_sign > detail_Y )
		{
			detail_Y = ai_controlled_player.posY() * team_sign;
		}
		
		// Rivals are gathered within 14; when none are found, both flags keep the value true.
		float precalc_controlled_close_fin_dist = 14;
		close_fin_rivals_count = getTeamControlObject().findFinalizationRivals_Sorted(precalc_controlled_close_fin_dist);
		if( close_fin_rivals_count == 0 )
		{
			shooter_rival_not_found = true;
			superior_and_dribbling_rival_not_found = true;
		}
		else
		{
			// When this call returns true, both flags keep their initial true values. When it
			// returns false, the superior flag stays true only for a max-moral player with a
			// special ground shot.
			pwb_duel_is_profitable = getTeamControlObject().isTotallySuperiorRivalInFinalizationRivals(ai_controlled_player, close_fin_rivals_count);
			if( pwb_duel_is_profitable == false )
			{
				shooter_rival_not_found = true;
				if( ai_controlled_player.player_stats_control.isAtMaxMoral() == true && ai_controlled_player.player_stats_control.special_shoots_ground.Length > 0 )
				{
					superior_and_dribbling_rival_not_found = true;
				}
				else
				{
					superior_and_dribbling_rival_not_found = false;
				}
			}
		}
	
		if( Mathf.Abs(ai_controlled_player.posX()) > WING_STRATEGY_LIMIT_X && shooter_rival_not_found == true ) // estas en banda
		{
			finalization_tactic = AITeamTactic.FINALIZATION_LATERAL_CENTER_WITH_PWB;
		}
		else if( matchControl.game_difficulty <= MatchControl.DIFFICULTY_VERY_EASY && Random.value < 0.25f ) // safe low level raison
		{
			// detail_Y is a team-relative depth, so it is multiplied by team_sign to get a field Y
			// before the target is built.
			detail_Y = detail_Y * team_sign;
			finalization_target_pos = new SimpleVector(getFarShootPosX(detail_Y), detail_Y);
			finalization_tactic = AITeamTactic.FINALIZATION_SHOOT_FROM_OUTSIDE;
		}
		else if( superior_and_dribbling_rival_not_found == true && ai_controlled_player.player_stats_control.isAtMaxMoral() == true && ai_controlled_player.player_stats_control.special_shoots_ground.Length > 0 && ai_controlled_player.player_stats_control.special_shoots_ground[0].condition == PowerData.CONDITION_OUT_OF_RIVAL_AREA && matchControl.pointIsInsideTeamGoalArea_SoftBorders(matchControl.ball_control.posX(), matchControl.ball_control.posY(), matchControl.getTeamWithoutBall()) == false && detail_Y < MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y )
		{
			detail_Y = detail_Y * team_sign;
			finalization_target_pos = new SimpleVector(getFarShootPosX(detail_Y), detail_Y);
			finalization_tactic = AITeamTactic.FINALIZATION_SHOOT_FROM_OUTSIDE;
		}
		else
		{
			// Same grouping as before: (max moral and a special ground shot) or shoot at least
			// default_level + 21.
			if( shooter_rival_not_found == true && ( ai_controlled_player.player_stats_control.isAtMaxMoral() == true && ai_controlled_player.player_stats_control.special_shoots_ground.Length > 0 || ai_controlled_player.player_stats_control.shoot >= ai_controlled_player.player_stats_control.default_level + 21 ) ) // nivel alto o maxima moral en shoot
			{
				finalization_tactic = AITeamTactic.FINALIZATION_PENETRATION_PWB;
			}
			else  // nivel bajo o media/baja moral en shoot
			{
				if( getPlayerControlObject().possible_target_players_count > 0 )
				{
					getPlayerControlObject().buildPossibleTargetPlayersData(AIPlayerControl.BPTP_MODE_BREAK_DF_LINES);
					
					getPlayerControlObject().buildLessBlockedTargetPlayersData();
					
					getPlayerControlObject().setDefaultTargetPlayerDataFromBestLestBlocked(getPlayerControlObject().getBestLessBlockedTargetPlayerDataIndex_PreferFW_GroundFinisher());
					
					// The translated data starts out not updated, so a stale translation is not
					// used unless one of the branches below marks it again.
					getPlayerControlObject().possible_target_player_data_translated.setUpdated(false);
					
					finisher_player = getPlayerControlObject().possible_target_player_data_default.receptor_player_control;
					
					// A pass is chosen if a dribbling rival was found, or if the target shoots
					// better by more than 0.05 and is no more than 3 units behind the carrier, or
					// if the target has a max-moral special ground shot usable at the pass point.
					// Example: skills 0.66 against 0.60, and depth 25 against the carrier's 27,
					// pass because 25 > 24.
					if( superior_and_dribbling_rival_not_found == false || finisher_player.player_stats_control.shootSkill() > ai_controlled_player.player_stats_control.shootSkill() + 0.05f && finisher_player.posY() * team_sign > ai_controlled_player.posY() * team_sign - 3 || finisher_player.player_stats_control.isAtMaxMoral() == true && finisher_player.player_stats_control.special_shoots_ground.Length > 0 && (finisher_player.player_stats_control.special_shoots_ground[0].condition != PowerData.CONDITION_OUT_OF_RIVAL_AREA || matchControl.pointIsInsideTeamGoalArea_SoftBorders(getPlayerControlObject().possible_target_player_data_default.pass_target_pos, matchControl.getTeamWithoutBall()) == false) )
					{
						if( getPlayerControlObject().possible_target_player_data_default.getCloseBlockersFoundCount() == 0 )
						{
							getPlayerControlObject().possible_target_player_data_translated.setupClone(getPlayerControlObject().possible_target_player_data_default);
							getPlayerControlObject().possible_target_player_data_translated.setUpdated(true);
							finalization_tactic = AITeamTactic.FINALIZATION_PASS_FILTERING_TO_STRATEGY_TARGET_PLAYER;
						}
						else
						{
							getPlayerControlObject().possible_target_player_data_translated.setupClone(getPlayerControlObject().possible_target_player_data_default);
							// A translation is kept only if it succeeds and its target lies more
							// than 1 unit beyond the receiver's depth, so the ball goes into space
							// ahead of him.
							getPlayerControlObject().possible_target_player_data_translated.translatePassTarget(ai_controlled_player, PossibleTargetPlayerData.TRANSLATE_USE_FW_SPACE_BREAK_LINES);
							
							if( getPlayerControlObject().possible_target_player_data_translated.isSuccessfullTranslation() == true && getPlayerControlObject().possible_target_player_data_translated.pass_target_pos.y * team_sign > getPlayerControlObject().possible_target_player_data_translated.receptor_player_control.posY() * team_sign + 1 )
							{
								getPlayerControlObject().possible_target_player_data_translated.setUpdated(true);
								finalization_tactic = AITeamTactic.FINALIZATION_PASS_FILTERING_TO_STRATEGY_TARGET_PLAYER;
							}
							else
							{
								// When allowed, the last-chance target replaces the failed
								// translation and becomes the default data; its flag is cleared
								// once used.
								if( getPlayerControlObject().ai_tactic.canReplaceFailedTranslationWithLastChanceTargetPlayer_PassFilteringMode() == true )
								{
									getPlayerControlObject().possible_target_player_data_default.setupClone(getPlayerControlObject().possible_target_players_data_list[getPlayerControlObject().last_chance_target_list_index]);
									getPlayerControlObject().possible_target_player_data_default.setUpdated(true);
									getPlayerControlObject().possible_target_player_data_translated.setUpdated(false);
									finisher_player = getPlayerControlObject().last_chance_target_player;
									getPlayerControlObject().has_last_chance_target_player = false;
									finalization_tactic = AITeamTactic.FINALIZATION_PASS_FILTERING_TO_STRATEGY_TARGET_PLAYER;
								}
								else
								{
									// A successful translation that is not far enough ahead still
									// serves for a pass-and-restart. It needs the receiver placed
									// right in Y for filtering, or both rival flags to be false.
									if( getPlayerControlObject().possible_target_player_data_translated.isSuccessfullTranslation() == true && ( getPlayerControlObject().ai_tactic.targetPlayerIsYLocatedForPassFiltering(getPlayerControlObject().possible_target_player_data_translated.receptor_player_control) || ( shooter_rival_not_found == false && superior_and_dribbling_rival_not_found == false ) ) )
									{
										getPlayerControlObject().possible_target_player_data_translated.setUpdated(true);
										finisher_player = getPlayerControlObject().possible_target_player_data_translated.receptor_player_control;
										finalization_tactic = AITeamTactic.FINALIZATION_PASS_TO_STRATEGY_TARGET_PLAYER_AND_RESTART_FIN;
									}
									else
									{
										// Fallback: penetrate with the ball if no shooter rival
										// was found; otherwise a diagonal center at EASY
										// difficulty or higher, and below that an outside shot.
										if( shooter_rival_not_found == true )
										{
											finalization_tactic = AITeamTactic.FINALIZATION_PENETRATION_PWB;
										}
										else
										{
											if( matchControl.game_difficulty >= MatchControl.DIFFICULTY_EASY ) // safe high level raison
											{
												finalization_tactic = AITeamTactic.FINALIZATION_DIAGONAL_CENTER;
											}
											else // safe low level raison
											{
												detail_Y = detail_Y * team_sign;
												finalization_target_pos = new SimpleVector(getFarShootPosX(detail_Y), detail_Y);
												finalization_tactic = AITeamTactic.FINALIZATION_SHOOT_FROM_OUTSIDE;
											}
										}
									}
								}
							}
						}
					}
					else
					{
						// Same fallback as above, used when no target qualified for a pass.
						if( shooter_rival_not_found == true )
						{
							finalization_tactic = AITeamTactic.FINALIZATION_PENETRATION_PWB;
						}
						else
						{
							if( matchControl.game_difficulty >= MatchControl.DIFFICULTY_EASY ) // safe high level raison
							{
								finalization_tactic = AITeamTactic.FINALIZATION_DIAGONAL_CENTER;
							}
							else // safe low level raison
							{
								detail_Y = detail_Y * team_sign;
								finalization_target_pos = new SimpleVector(getFarShootPosX(detail_Y), detail_Y);
								finalization_tactic = AITeamTactic.FINALIZATION_SHOOT_FROM_OUTSIDE;
							}
						}
					}
				}
				else
				{
					// Same fallback again, for when findFinalizationPossibleTargets found no
					// targets.
					if( shooter_rival_not_found == true )
					{
						finalization_tactic = AITeamTactic.FINALIZATION_PENETRATION_PWB;
					}
					else
					{
						if( matchControl.game_difficulty >= MatchControl.DIFFICULTY_EASY ) // safe high level raison
						{
							finalization_tactic = AITeamTactic.FINALIZATION_DIAGONAL_CENTER;
						}
						else // safe low level raison
						{
							detail_Y = detail_Y * team_sign;
							finalization_target_pos = new SimpleVector(getFarShootPosX(detail_Y), detail_Y);
							finalization_tactic = AITeamTactic.FINALIZATION_SHOOT_FROM_OUTSIDE;
						}
					}
				}
			}
		}

		return 0;
	}

	/// <summary>
	/// Keeps the carrier's X when 2·|x| is less than the depth still left (FIELD_HALF_HEIGHT minus
	/// his depth). Otherwise X moves toward the center by the Y distance to the shot depth. With
	/// half height 50, x 20, y 30 and team_sign 1: 40 &lt; 20 fails, so with a target at 39 the
	/// result is 20 − 9 = 11. Nothing limits the result, so a distance larger than |x| carries X
	/// past the center.
	/// </summary>
	public virtual float getFarShootPosX(float _far_shoot_pos_y)
	{
		float deltaY;
		float coorX;

		if( 2 * Mathf.Abs(ai_controlled_player.posX()) < MatchControl.getFIELD_HALF_HEIGHT() - ai_controlled_player.posY() * team_sign )
		{
			coorX = ai_controlled_player.posX();
		}
		else
		{
			deltaY = Mathf.Abs(ai_controlled_player.posY() - _far_shoot_pos_y);
			coorX = ai_controlled_player.posX() + (-Mathf.Sign(ai_controlled_player.posX()) * Mathf.Abs(deltaY));
		}
		
		return coorX;
	}
}
