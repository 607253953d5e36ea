/*
 * Picks a receptor and sends a quick pass from the computer-controlled ball holder. start passes
 * at once when the team strategy already has a default transport target. Otherwise it looks for a
 * receptor in three steps: the teammate nearest a point six units along the passer's facing, then
 * teammates in a box around the passer, then teammates around the line behind the passer. In that
 * case the pass is left to action. sendDefensiveQuickPass turns the chosen index into a strategy
 * target and a pass position, then sends the pass or calls onNotSafePassTarget.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public class AIPlayerTactic_PWBQuickpassDefensiveInmediate : AIPlayerTactic
{
	/// <summary>
	/// Set by start or handlePossibleTargets_NotFound and read by sendDefensiveQuickPass, so start
	/// must run before action.
	/// </summary>
	public int receptor_player_index;
	public PlayerControl receptor_control;
	public SimpleVector pass_target;


	public AIPlayerTactic_PWBQuickpassDefensiveInmediate (MatchControl _matchControl, int _team, int _id)
		: base(_matchControl, _team, _id)
	{

	}

	public override void start ()
	{
		bool found_players;
		bool is_target_ok;
		float target_linea_global;
		float target_linea_ypos;
		bool is_last_linea;
		float y_inc;
		SimpleVector possible_receptor_pos;
		Rect found_players_rect;
		PlayerControl possible_receptor;

		updateAiControlledPlayer ();

		// Flags the default data as the one in use and the translated data as not, so unless later
		// calls change the flags, sendDefensiveQuickPass takes the pass position from the default
		// data.
		getPlayerControlObject ().possible_target_player_data_default.setUpdated(true);
		getPlayerControlObject ().possible_target_player_data_translated.setUpdated(false);

		// With a strategy target the pass goes out now, and because the state becomes STATE_DONE,
		// action does not send it a second time.
		if (matchControl.playerAI [team].ai_strategy.findDefaultTransportPassTarget ()) {
			receptor_player_index = getPlayerControlObject ().ai_strategy.target_player_control.index;

			sendDefensiveQuickPass ();
			setState (STATE_DONE);

		} else {

		getPlayerControlObject ().possible_target_player_data_translated.setUpdated(false);

		found_players = false;
		is_target_ok = false;

		// Aliases the shared static scratch vector rather than creating one; it is reused at the
		// line step and handed to handlePossibleTargets_NotFound.
		possible_receptor_pos = GameUtils.temp_simple_vector;

		ai_controlled_player.assignPosXY (possible_receptor_pos);
		possible_receptor_pos.add (
			GameUtils.SimpleVectorFromDirAnglesMagnitude (
				(int)ai_controlled_player.anglesXY.x, (int)ai_controlled_player.anglesXY.y, 
				6));

		// Excludes the passer and index 11 * team, the first slot of this team's eleven (0 for
		// team 0, 11 for team 1), from the search.
		matchControl.clearExceptList ();
		matchControl.except_list[0] = ai_controlled_player.index;
		matchControl.except_list [1] = 11 * team;

		receptor_player_index = GameUtils.getCloserPlayerIndexToRefPos (matchControl, team, possible_receptor_pos, 
			0,
			true, matchControl.except_list,
			StateHandler.ESTADO_SEND_QUICK_PASS_R
		);
		possible_receptor = matchControl.getPlayer (receptor_player_index);

		Debug.Log("to: " + possible_receptor.index);

		possible_receptor.posXYToTemp();

		getPlayerControlObject ().possible_target_player_data_default.setup (possible_receptor, possible_receptor.temp_pos_xy);
		getPlayerControlObject ().possible_target_player_data_default.calcData ();

		// The assignment stores the check in is_target_ok; a near, free receptor ends the search
		// here.
		if (is_target_ok = getPlayerControlObject().possible_target_player_data_default.isNearFreeNoTranslatedTarget ()) {
			found_players = true;
		}
			

		if (!is_target_ok) {

			// Second step: a box centred on the passer, 1.2 half widths wide and 0.8 half heights
			// tall; with a half width of 30 and the passer at x 10 it spans x from -8 to 28.
			found_players_rect = new Rect (ai_controlled_player.posX() - 0.6f*MatchControl.getFIELD_HALF_WIDTH(), 
				ai_controlled_player.posY() - 0.4f*MatchControl.getFIELD_HALF_HEIGHT(),
				1.2f*MatchControl.getFIELD_HALF_WIDTH(), 0.8f*MatchControl.getFIELD_HALF_HEIGHT());

			matchControl.clearExceptList ();
			matchControl.except_list[0] = ai_controlled_player.index;
			matchControl.except_list [1] = 11 * team;

			getPlayerControlObject().possible_target_players_count = GameUtils.getPlayersInsideRect_Controls(matchControl, team, found_players_rect, 
				true, matchControl.except_list, 
				getPlayerControlObject().possible_target_players_list);


			if (getPlayerControlObject().possible_target_players_count > 0) {

				getPlayerControlObject ().buildPossibleTargetPlayersData ();
				getPlayerControlObject ().buildLessBlockedTargetPlayersData_Strict_IfPossible ();
				getPlayerControlObject().setDefaultTargetPlayerDataFromBestLestBlocked(
					getPlayerControlObject().getBestLessBlockedTargetPlayerDataIndex()
				);


				receptor_player_index = getPlayerControlObject ().possible_target_player_data_default.receptor_player_control.index;
				found_players = true;
			}

			if (!found_players) {

				if (ai_controlled_player.linea_global == -1) {
					target_linea_global = matchControl.getLineaGlobalIndex(team, 0); //the def line
				} else {
					target_linea_global = matchControl.prev_linea[ai_controlled_player.linea_global];
				}

				if (target_linea_global == -1) {
					target_linea_global = ai_controlled_player.linea_global;
				}

				target_linea_ypos = matchControl.lineaY [(int)target_linea_global];

				if (matchControl.num_jugadores_linea[(int)target_linea_global] == matchControl.getLineaGlobalIndex(team, 1)) {
					is_last_linea = true;
				} else {
					is_last_linea = false;
				}

				// Moves the reference point onto the target line while keeping the passer's x; a
				// passer at y 10 and a line at y -5 give y_inc -15 and a point at y -5.
				y_inc = target_linea_ypos - ai_controlled_player.posY ();

				ai_controlled_player.assignPosXY (possible_receptor_pos);
				possible_receptor_pos.add (0, y_inc);

				float rect_width = 1.6f * MatchControl.getFIELD_HALF_WIDTH ();
				float rect_height = 10f;

				// For the last line the band is centred between the previous line and the target
				// line and grows by their distance; lines at 20 and 0 give centre 10 and height
				// 30, covering y -5 to 25.
				if (is_last_linea) {
					possible_receptor_pos.y = 0.5f * (matchControl.getPrevLineaYPos((int)target_linea_global) + target_linea_ypos);
					rect_height += Mathf.Abs (matchControl.getPrevLineaYPos((int)target_linea_global) - target_linea_ypos);
				}

				found_players_rect = new Rect (possible_receptor_pos.x - 0.5f*rect_width, possible_receptor_pos.y - 0.5f * rect_height,
					rect_width, rect_height);

				matchControl.clearExceptList ();
				matchControl.except_list[0] = ai_controlled_player.index;
				matchControl.except_list [1] = 11 * team;

				getPlayerControlObject().possible_target_players_count = GameUtils.getPlayersInsideRect_Controls(matchControl, team, found_players_rect, 
					true, matchControl.except_list, 
					getPlayerControlObject().possible_target_players_list);


				// With nobody in the band, handlePossibleTargets_NotFound picks the receptor by
				// base position, and its default data is set up again here and computed with
				// calcData.
				if (getPlayerControlObject().possible_target_players_count == 0) {

					handlePossibleTargets_NotFound (possible_receptor_pos);

					possible_receptor = matchControl.getPlayer (receptor_player_index);
					possible_receptor.posXYToTemp();
					getPlayerControlObject ().possible_target_player_data_default.setup (possible_receptor, possible_receptor.temp_pos_xy);
					getPlayerControlObject ().possible_target_player_data_default.calcData ();
				}



				else {

					getPlayerControlObject().buildPossibleTargetPlayersData ();
					getPlayerControlObject().buildLessBlockedTargetPlayersData ();
					getPlayerControlObject().setDefaultTargetPlayerDataFromBestLestBlocked(
						getPlayerControlObject().getBestLessBlockedTargetPlayerDataIndex()
					);

					receptor_player_index = getPlayerControlObject().possible_target_player_data_default.receptor_player_control.index;
				}
			}

		}

	}


	} //START

	public override void action ()
	{
		if (state != STATE_DONE) {
			sendDefensiveQuickPass ();
			setState (STATE_DONE);
		}

		// While a lob pass is loose and not deflected, the team switches to the tactic that goes
		// for the high pass.
		if (matchControl.player_with_ball == -1 && !matchControl.ball_control.deflected
			&& matchControl.ball_control.is_quick_pass_globito) {
			matchControl.playerAI [team].setAITactic (AIPlayerTactic.TWB_GOFOR_HIPASS);
		}
	}

	public virtual void sendDefensiveQuickPass() {

		bool use_last_chance;
		int chance_selection_index;

		receptor_control = matchControl.getPlayer (receptor_player_index);

		if (!getPlayerControlObject ().has_last_chance_target_player) {
			use_last_chance = true;
			chance_selection_index = receptor_player_index;
		
			getPlayerControlObject ().findLastChanceTargetPlayerData (use_last_chance, chance_selection_index);
		}

		getPlayerControlObject ().ai_strategy.setTargetPlayer (receptor_control);

		// Pass position priority: translated data if flagged updated, then default data if flagged
		// updated, else derived from the target player.
		if (getPlayerControlObject().possible_target_player_data_translated.updated) {
			getPlayerControlObject ().ai_strategy.setTransportPassTargetPos (
				getPlayerControlObject ().possible_target_player_data_translated.pass_target_pos);
		} else if (getPlayerControlObject().possible_target_player_data_default.updated) {
			getPlayerControlObject ().ai_strategy.setTransportPassTargetPos (
				getPlayerControlObject ().possible_target_player_data_default.pass_target_pos);
		} else {
			getPlayerControlObject ().ai_strategy.setTransportPassTargetPos_FromTargetPlayer ();
		}

		pass_target = getPassTarget ();
		receptor_control = getPlayerControlObject ().ai_strategy.target_player_control;

		if (isSafePassTarget()) {
			doSendPass ();
		} else {
			onNotSafePassTarget ();
		}

	}

	public virtual void doSendPass() {
		QuickPassData quick_pass_data;

		quick_pass_data = new QuickPassData(receptor_control, pass_target);

		matchControl.addQuickPass (team, quick_pass_data);

	}

	/// <summary>
	/// Default targets count as safe; a translated target counts only when its translation
	/// succeeded.
	/// </summary>
	public virtual bool isSafePassTarget() {	
		return !getPlayerControlObject ().possible_target_player_data_translated.updated || 
			getPlayerControlObject ().possible_target_player_data_translated.isSuccessfullTranslation ();
	}

	public virtual void onNotSafePassTarget() {

		updateAiControlledPlayer ();
		ai_controlled_player.posXYToTemp ();

		// A passer inside the other team's goal area drops the team tactic and shoots; anywhere
		// else the unsafe pass is sent anyway.
		if (matchControl.pointIsInsideTeamGoalArea(ai_controlled_player.temp_pos_xy, 1 - team)) {

			matchControl.teamAI[team].setTeamAiTactic(AITeamTactic.NOTHING);
			matchControl.playerAI [team].setAITactic (AIPlayerTactic.PWB_SHOOT_TO_BEST_TARGET);


		} else {

			doSendPass ();

		}



	}

	/// <summary>
	/// Fallback receptor: the teammate whose base position is closest to the reference point,
	/// searched again without the ball holder if it is the ball holder. It sets up the default data
	/// but leaves calcData to the caller.
	/// </summary>
	public virtual void handlePossibleTargets_NotFound(SimpleVector _pass_target_ref_pos) {
		receptor_player_index = matchControl.getCloserTeammateBasePosToRefPos_Index(team, _pass_target_ref_pos);

		if (receptor_player_index == matchControl.player_with_ball) {
			matchControl.clearExceptList ();
			matchControl.except_list[0] = matchControl.player_with_ball;
			matchControl.except_list [1] = 11 * team;
			
			receptor_player_index = GameUtils.getCloserPlayerIndexToRefPos (matchControl, team, _pass_target_ref_pos, 
				(int)team_sign,
				true, matchControl.except_list,
				StateHandler.ESTADO_SEND_QUICK_PASS_R
			);
		}

		PlayerControl receptor = matchControl.players [receptor_player_index];

		receptor.posXYToTemp ();
		getPlayerControlObject ().possible_target_player_data_default.setup (receptor, receptor.temp_pos_xy);

	}


}
