/*
 * Chooses a quick-pass receptor on the passer's wing. getReceptorControl takes the strategy's
 * default transport target when one exists. Otherwise it splits this team's players into wing
 * candidates (isInFieldPosition) and others outside their own goal area, and ranks the wing
 * candidates by blockers. It falls back to the others, or to switchToUnderPressureLongPass, when
 * there are no wing candidates or the best one is not acceptable.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public class AIPlayerTactic_PWBQuickpassToTeammateSamelineWing : AIPlayerTactic_STUBQuickpassToPlayer
{

	public AIPlayerTactic_PWBQuickpassToTeammateSamelineWing (MatchControl _matchControl, int _team, int _id)
		: base(_matchControl, _team, _id)
	{

	}

	//from base class
	public override PlayerControl getReceptorControl() {

		PlayerControl possible_receptor;
		PlayerControl receptor_control = null;
		int best_chance_index;
		bool is_player_in_zone_check_ok = false;
		bool is_target_ok;
		int num_found_players;
		int i;

		updateAiControlledPlayer ();

		// With a strategy target the receptor comes from the translated data when flagged updated,
		// else from the default data, and the flags are left as they are.
		if (matchControl.playerAI [team].ai_strategy.findDefaultTransportPassTarget ()) {

			if (matchControl.playerAI [team].possible_target_player_data_translated.updated) {
				receptor_control = matchControl.playerAI [team].possible_target_player_data_translated.receptor_player_control;
			} else {
				receptor_control = matchControl.playerAI [team].possible_target_player_data_default.receptor_player_control;
			}

			return receptor_control;
		}



		num_found_players = 0;

		getPlayerControlObject ().possible_target_players_count = 0;

		// Visits slots 11 * team + 1 to 11 * team + 10, so team 1 checks 12 to 21; the team's
		// first slot and the passer are skipped.
		for (i = 11 * team + 1; i < 11 * team + 11; i++) {

			if (i != ai_controlled_player.index) {
				possible_receptor = matchControl.players [i];

				if (isInFieldPosition (possible_receptor)) {
				
					getPlayerControlObject().possible_target_players_list [getPlayerControlObject().possible_target_players_count] = possible_receptor; 
					getPlayerControlObject().possible_target_players_count++;
				
				} else {
				
					// Players off the wing are kept as fallbacks unless they stand in their own
					// goal area.
					if (!isInsideOwnGoalArea (possible_receptor)) {
						getPlayerControlObject ().found_players_list [num_found_players] = possible_receptor;
						num_found_players++;
					}
				
				}

			}

		}


				if (getPlayerControlObject ().possible_target_players_count > 0) {

					getPlayerControlObject().dimishCentralDFTargetsChanceIfNeeded ();
					buildLessBlockedTargetPlayersData ();
					best_chance_index = getPlayerControlObject().getBestLessBlockedTargetPlayerDataIndex();

					getPlayerControlObject().setDefaultTargetPlayerDataFromBestLestBlocked(
						best_chance_index
					);

					receptor_control = getPlayerControlObject().possible_target_player_data_default.receptor_player_control;
				}
				
				// Falls back when no wing candidate exists, or at EASY or above when the best one
				// is not acceptable; the || keeps the check from running on an empty list.
				if (getPlayerControlObject().possible_target_players_count == 0 ||
					(matchControl.game_difficulty >= MatchControl.DIFFICULTY_EASY && !getPlayerControlObject().possible_target_player_data_default.isAcceptableNoTranslatedTarget())
				) {

					// Remembers the empty wing list, which lets the fallback win on blocker count
					// alone below.
					if (getPlayerControlObject().possible_target_players_count == 0) is_player_in_zone_check_ok = true;

					getPlayerControlObject().possible_target_players_count = 0;

					for (i = 0; i < num_found_players; i++) {

						possible_receptor = getPlayerControlObject().found_players_list [i];

							getPlayerControlObject().possible_target_players_list [getPlayerControlObject().possible_target_players_count] = possible_receptor; 
							getPlayerControlObject().possible_target_players_count++;

					}

					if (getPlayerControlObject().possible_target_players_count > 0) {

						buildLessBlockedTargetPlayersData ();
						best_chance_index = getPlayerControlObject ().getBestLessBlockedTargetPlayerDataIndex ();
						getPlayerControlObject ().possible_target_player_data_translated.setupClone(
							getPlayerControlObject().less_blocked_target_players_data_list[best_chance_index]
						);

						// The fallback, held in the translated data, replaces the default if there
						// was no wing candidate and it has no more blockers, or if
						// isNoTranslatedBetterThan says so.
						if ((is_player_in_zone_check_ok && getPlayerControlObject ().possible_target_player_data_translated.getTotalBlockersFoundCount () <= 
							getPlayerControlObject ().possible_target_player_data_default.getTotalBlockersFoundCount ()) 
							|| getPlayerControlObject().possible_target_player_data_translated.isNoTranslatedBetterThan(
							getPlayerControlObject().possible_target_player_data_default
							)) {
						
							getPlayerControlObject().setDefaultTargetPlayerDataFromBestLestBlocked(
								best_chance_index
							);

							receptor_control = getPlayerControlObject().possible_target_player_data_default.receptor_player_control;
						
						} else {
						
							 // Otherwise a long pass under pressure is tried; on success its
							 // receptor is copied into the default data, on failure
							 // receptor_control keeps the wing choice.
							 is_target_ok = switchToUnderPressureLongPass();
						
						    if (is_target_ok) {

								receptor_control = getPlayerControlObject().possible_target_player_data_translated.receptor_player_control;

								getPlayerControlObject().possible_target_player_data_default.setupClone(
									getPlayerControlObject().possible_target_player_data_translated
								);

							}


						}


					}

				}


				// Past the early return the default data ends flagged in use and the translated
				// data not; receptor_control is still null if both lists were empty.
				getPlayerControlObject ().possible_target_player_data_default.setUpdated (true);
				getPlayerControlObject ().possible_target_player_data_translated.setUpdated (false);

		return receptor_control;

	} //method STUB_QuickPassToPlayer.getReceptorControl






	/// <summary>
	/// Forwards' chances are lowered unless the passer is a forward, and the strict build is used
	/// where possible.
	/// </summary>
	public virtual void buildLessBlockedTargetPlayersData() {//for lateral TacWBMs

		getPlayerControlObject().buildPossibleTargetPlayersData ();

		if (!ai_controlled_player.isForward ()) {
			getPlayerControlObject ().dimishFWTargetsChanceIfNeeded ();
		}

		getPlayerControlObject().buildLessBlockedTargetPlayersData_Strict_IfPossible ();

	}


	/// <summary>
	/// A passer for which isGK and isDefender are both false rejects central defenders; otherwise
	/// forwards are rejected.
	/// </summary>
	public virtual bool isInTeamPosition(PlayerControl _possible_receptor) {//for lateral TacWBMs

		if (!ai_controlled_player.isGK () && !ai_controlled_player.isDefender ()) {
			return !_possible_receptor.isCentralDefender ();
		} else {
			return !_possible_receptor.isForward ();
		}

	}

	public virtual bool isInFieldPosition(PlayerControl _possible_receptor) {
		
		// Rejects receptors more than 2 units behind along team_sign, or within 3 units on both
		// axes; team_sign 1 and passer y 10 reject a receptor at y 7, since 7 < 8.
		if (((team_sign * _possible_receptor.posY ()) < (team_sign * ai_controlled_player.posY ()) - 2) ||
			(Mathf.Abs (_possible_receptor.posX () - ai_controlled_player.posX ()) < 3
				&& Mathf.Abs (_possible_receptor.posY () - ai_controlled_player.posY ()) < 3)) {
	
			return false;
	
		} else {
	
			// Keeps the passer's wing: for passer x > 0 the receptor needs x beyond half the field
			// half width, or to be a lateral player with x > 0; left side mirrors, and a passer at
			// x 0 accepts nobody.
			if (ai_controlled_player.posX () > 0) {
				if (_possible_receptor.posX () <= 0.5f * MatchControl.getFIELD_HALF_WIDTH () &&
					!(_possible_receptor.isLateralPlayer () && _possible_receptor.posX() > 0)) {
	
					return false;
	
				} else {
					return true;
				}
			} else if (ai_controlled_player.posX () < 0) {
	
				if (_possible_receptor.posX () >= -0.5f * MatchControl.getFIELD_HALF_WIDTH () 
					&& !(_possible_receptor.isLateralPlayer () && _possible_receptor.posX() < 0)) {
	
					return false;
	
				} else {
					return true;
				}
	
			} else {
				return false;
			}
	
		}
	
	}

	/// <summary>
	/// Tests the receptor's own team area; posXYToTemp overwrites its temp_pos_xy.
	/// </summary>
	public virtual bool isInsideOwnGoalArea (PlayerControl _possible_receptor)
	{
		_possible_receptor.posXYToTemp ();

		return matchControl.pointIsInsideTeamGoalArea (_possible_receptor.temp_pos_xy, _possible_receptor.team);

	}


}
