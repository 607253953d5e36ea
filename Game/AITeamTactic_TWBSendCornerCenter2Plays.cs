/*
 * Runs a two-play corner routine in which a support pass comes first and a final pass to the
 * corner receptor follows. configureTactic kicks the corner toward a receptor, gives control of
 * that receptor to the AI and sends it toward a point near the box. It then starts step 1. In
 * do_action, once the receptor arrives or stops nearby, the tactic tries a support pass. If that
 * pass is confirmed, it waits for the ball to leave the kicker (step 21) and then to be held again
 * (step 3) before it sends the final pass. If no support pass is possible, it sends the final pass
 * at once. Other steps go to the base diagonal-center tactic.
 */
using System;
using UnityEngine;

[System.Serializable]
public class AITeamTactic_TWBSendCornerCenter2Plays : AITeamTactic_FINDiagonalCenter
{
	/// <summary>
	/// Taken from the translated pass data right after the kick call in configureTactic, and read
	/// by every later step, so configureTactic must run before do_action.
	/// </summary>
	public PlayerControl corner_receptor;

	public AITeamTactic_TWBSendCornerCenter2Plays(MatchControl _matchControl, int _team, int _id)
		: base(_matchControl, _team, _id)
	{
	}

	public override void configureTactic()
	{
		setPlayerStrategy(AIPlayerStrategy.COBRO_CONTROLLED_PLAYER_GOTO_TRANSPORT_TARGET_POINT);
		// The argument is the opposite sign of the ball's X, so a corner taken from x > 0 passes
		// -1.
		getPlayerControlObject().sendCornerKickCenter(-Mathf.Sign(matchControl.ball_control.posX()));
		corner_receptor          = matchControl.playerAI[team].possible_target_player_data_translated.receptor_player_control;
		// The target is 8 units across from the ball's side, and 4 units farther from the end line
		// than the goal-area depth. With the ball at x > 0 and team_sign 1, it is (-8, H -
		// GOAL_AREA_SIZE_Y - 4).
		matchControl.playerAI[team].ai_strategy.setTargetPos(-8 * Mathf.Sign(matchControl.ball_control.posX()), team_sign * (MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y - 4));
		// The receptor becomes the controlled player, so the GOTO strategy set above is the one
		// that walks it to the target.
		matchControl.setControlledPlayer(corner_receptor.team, corner_receptor.index);
		setStep(1);
	}

	public override void do_action()
	{
		bool supportPassSent;
		if (step == 1)
		{
			updateAiControlledPlayer();
			// The receptor counts as arrived when its squared distance is below 2.25 (within 1.5
			// units). It also counts when it has no movement intention and is within 4 units
			// (squared 16). A receptor that stops farther away keeps step 1 waiting.
			if (corner_receptor.getDistToRefPosPow2_SimpleVector(matchControl.playerAI[team].ai_strategy.target_pos) < 2.25f || corner_receptor.intentionX == 0 && corner_receptor.intentionY == 0 && !(corner_receptor.getDistToRefPosPow2_SimpleVector(matchControl.playerAI[team].ai_strategy.target_pos) >= 16))
			{
				supportPassSent = sendSupportPass();
				if (supportPassSent)
				{
					setStep(2);
				}
				else
				{
					sendFinalPass();
					setStep(4);
				}
			}
		}
		else
		{
			if (step == 2)
			{
				// Step 2 waits until no player holds the ball (-1), which happens once the support
				// pass has left the kicker.
				if (matchControl.player_with_ball == -1)
				{
					setStep(21);
				}
			}
			else
			{
				if (step == 21)
				{
					updateAiControlledPlayer();
					// Step 21 waits until some player holds the ball again, then step 3 sends the
					// final pass.
					if (matchControl.player_with_ball != -1)
					{
						setStep(3);
					}
				}
				else
				{
					if (step != 3)
					{
						base.do_action();
					}
					else
					{
						sendFinalPass();
						setStep(4);
					}
				}
			}
		}
	}

	/// <summary>
	/// Tries up to three support passes in order and confirms the first one whose calcData finds
	/// zero close blockers. Returns false if all three are blocked.
	/// </summary>
	public virtual bool sendSupportPass()
	{
		PlayerControl playerControl;
		int playerIndex;
		SimpleVector simpleVector;
		SimpleVector simpleVector2;
		matchControl.clearExceptList();
		// Keeps index 11 * team + 11 (22 for team 1) and the current ball holder out of the
		// nearest-player searches below.
		matchControl.except_list[0] = 11 * team + 11;
		matchControl.except_list[1] = matchControl.player_with_ball;
		simpleVector                = GameUtils.temp_simple_vector;
		simpleVector2               = GameUtils.temp_simple_vector2;
		// First reference point: on the touchline on the ball's side, halfway up the half-height.
		// With the ball at x > 0 and team_sign 1, it is (W, 0.5H).
		simpleVector.Set(Mathf.Sign(matchControl.ball_control.posX()) * MatchControl.getFIELD_HALF_WIDTH(), team_sign * 0.5f * MatchControl.getFIELD_HALF_HEIGHT());
		playerIndex   = GameUtils.getCloserPlayerIndexToRefPos(matchControl, matchControl.getTeamWithBall(), simpleVector, 0, false, matchControl.except_list, -1);
		playerControl = matchControl.players[playerIndex];
		// The pass goes to a point 4 units inside the touchline, and 4 units beyond goal-area
		// depth from the end line.
		simpleVector2.Set(Mathf.Sign(matchControl.ball_control.posX()) * (MatchControl.getFIELD_HALF_WIDTH() - 4), team_sign * (MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y - 4));
		getPlayerControlObject().possible_target_player_data_default.setup(playerControl, simpleVector2);
		getPlayerControlObject().possible_target_player_data_default.calcData();
		if (getPlayerControlObject().possible_target_player_data_default.getCloseBlockersFoundCount() == 0)
		{
			confirmPass(playerControl);
			return true;
		}
		// Second try: the reference moves to the corner itself, so a different teammate may be
		// picked.
		simpleVector.Set(Mathf.Sign(matchControl.ball_control.posX()) * MatchControl.getFIELD_HALF_WIDTH(), team_sign * MatchControl.getFIELD_HALF_HEIGHT());
		playerIndex   = GameUtils.getCloserPlayerIndexToRefPos(matchControl, matchControl.getTeamWithBall(), simpleVector, 0, false, matchControl.except_list, -1);
		playerControl = matchControl.players[playerIndex];
		simpleVector2.Set(Mathf.Sign(matchControl.ball_control.posX()) * (MatchControl.getFIELD_HALF_WIDTH() - 4), team_sign * (MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y));
		// These three lines place the target 4.5 units from the player toward the aim point. For a
		// player at (30, 40) and an aim point of (30, 45), the difference (0, 5) scales to (0,
		// 4.5), giving (30, 44.5).
		simpleVector2.Set(simpleVector2.x - playerControl.posX(), simpleVector2.y - playerControl.posY());
		simpleVector2.setMagnitude(4.5f);
		simpleVector2.add(playerControl.posX(), playerControl.posY());
		getPlayerControlObject().possible_target_player_data_default.setup(playerControl, simpleVector2);
		getPlayerControlObject().possible_target_player_data_default.calcData();
		if (getPlayerControlObject().possible_target_player_data_default.getCloseBlockersFoundCount() == 0)
		{
			confirmPass(playerControl);
			return true;
		}
		// Third try keeps the same player and leads him 4.5 units toward a point 4 beyond the
		// goal-area half-width, 4 units from the end line.
		simpleVector2.Set(Mathf.Sign(matchControl.ball_control.posX()) * (MatchControl.GOAL_AREA_HALF_SIZE_X + 4), team_sign * (MatchControl.getFIELD_HALF_HEIGHT() - 4));
		simpleVector2.Set(simpleVector2.x - playerControl.posX(), simpleVector2.y - playerControl.posY());
		simpleVector2.setMagnitude(4.5f);
		simpleVector2.add(playerControl.posX(), playerControl.posY());
		getPlayerControlObject().possible_target_player_data_default.setup(playerControl, simpleVector2);
		getPlayerControlObject().possible_target_player_data_default.calcData();
		if (getPlayerControlObject().possible_target_player_data_default.getCloseBlockersFoundCount() == 0)
		{
			confirmPass(playerControl);
			return true;
		}
		// On false, do_action skips the support play and sends the final pass directly.
		return false;
	}

	/// <summary>
	/// Must follow a calcData on the default data for this player, because that result is copied
	/// into the translated data and flagged as updated.
	/// </summary>
	public virtual void confirmPass(PlayerControl _support_player_control)
	{
		setPlayerStrategy(AIPlayerStrategy.PASS_TO_TEAMMATE_INMEDIATE);
		matchControl.playerAI[team].ai_strategy.setTargetPlayer(_support_player_control);
		getPlayerControlObject().possible_target_player_data_translated.setupClone(getPlayerControlObject().possible_target_player_data_default);
		getPlayerControlObject().possible_target_player_data_translated.setUpdated(true);
	}

	public virtual void sendFinalPass()
	{
		SimpleVector simpleVector;
		simpleVector = GameUtils.temp_simple_vector;
		setPlayerStrategy(AIPlayerStrategy.PASS_TO_SHOOTER_INMEDIATE);
		matchControl.playerAI[team].ai_strategy.setTargetPlayer(corner_receptor);
		// The target side follows the receptor's X, not the ball's. A receptor at x = -3 gives x =
		// -7.5, at SMALL_GOAL_AREA_SIZE_Y + 2.5 from the end line.
		simpleVector.Set(Mathf.Sign(corner_receptor.posX()) * 7.5f, team_sign * (MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.SMALL_GOAL_AREA_SIZE_Y - 2.5f));
		getPlayerControlObject().possible_target_player_data_translated.setup(corner_receptor, simpleVector);
		getPlayerControlObject().possible_target_player_data_translated.setUpdated(true);
	}
}
