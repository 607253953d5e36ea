/*
 * Keeps the team tactic in step with the player strategy's transport state. When a transport pass
 * has finished, it may play a one-two ("pared") return pass to the last passer. pared_state
 * becomes POSSIBLE while transport runs. It is cleared when the ball is flagged
 * is_quick_pass_globito or deflected, and set to DONE after a return pass. It is set back to
 * POSSIBLE whenever a player holds the ball again.
 */
using System;
using UnityEngine;

[System.Serializable]
public class AITeamTactic_TWBTransport : AITeamTactic
{
	public int pared_state;

	/// <summary>
	/// Has no initializer, so it is 0, the value start() assigns.
	/// </summary>
	[NonSerialized]
	public static int PARED_STATE_NOT_ENABLED;

	[NonSerialized]
	public static int PARED_STATE_POSSIBLE = 1;

	[NonSerialized]
	public static int PARED_STATE_DONE = 2;

	public AITeamTactic_TWBTransport(MatchControl _matchControl, int _team, int _id)
		: base(_matchControl, _team, _id)
	{
	}

	public override void start()
	{
		transportStrategyToTeamTactic();
		pared_state = PARED_STATE_NOT_ENABLED;
	}

	public override void do_action()
	{
		if (pared_state != PARED_STATE_POSSIBLE && getCurrentPlayerStrategyTransportState() == AIPlayerStrategy.STATE_TRANSPORT)
		{
			pared_state = PARED_STATE_POSSIBLE;
		}
		// Everything below runs only once the transport state is STATE_TRANSPORT_DONE.
		if (getCurrentPlayerStrategyTransportState() != AIPlayerStrategy.STATE_TRANSPORT_DONE)
		{
			return;
		}
		if (matchControl.ball_control.is_quick_pass_globito || matchControl.ball_control.deflected)
		{
			pared_state = PARED_STATE_NOT_ENABLED;
		}
		// The return pass needs all of these: difficulty at NORMAL or above, state POSSIBLE, and a
		// loose ball. The receiver must not be a forward, must be within 12 units of the last
		// passer (squared 144) and must be about to catch the pass. The passer must also be free.
		if (matchControl.game_difficulty >= MatchControl.DIFFICULTY_NORMAL && pared_state == PARED_STATE_POSSIBLE && matchControl.player_with_ball == -1 && !matchControl.getTeamWithBallControlledPlayer().isForward() && !(matchControl.getTeamWithBallControlledPlayer().getDistToPlayerPow2_ByControl(matchControl.last_pass_sender) >= 144) && getPlayerControlObject().playerIsAboutToCatchPass(matchControl.getTeamWithBallControlledPlayer()) && lastPassSenderIsFreeForPared())
		{
			sendTransportParedReturnPass();
			pared_state = PARED_STATE_DONE;
		}
		if (matchControl.player_with_ball != -1)
		{
			transportStrategyToTeamTactic();
			// DONE therefore lasts only while the ball is loose, and each new possession re-arms
			// the one-two.
			pared_state = PARED_STATE_POSSIBLE;
		}
	}

	/// <summary>
	/// Aims 4 units past the last passer in the team's direction. If the untranslated target is
	/// free, it quick-passes there using the default data. Otherwise it clones the data, translates
	/// it with TRANSLATE_USE_FW_SPACE, and passes only if the translation succeeds; else it does
	/// nothing.
	/// </summary>
	public virtual void sendTransportParedReturnPass()
	{
		matchControl.last_pass_sender.posXYToTemp();
		// With the sender at y = 20 and team_sign -1, the target y is 16.
		matchControl.last_pass_sender.temp_pos_xy.y = matchControl.last_pass_sender.temp_pos_xy.y + 4 * team_sign;
		getPlayerControlObject().possible_target_player_data_default.setup(matchControl.last_pass_sender, matchControl.last_pass_sender.temp_pos_xy);
		getPlayerControlObject().possible_target_player_data_default.calcData();
		if (getPlayerControlObject().possible_target_player_data_default.isFreeNoTranslatedTarget())
		{
			getPlayerControlObject().setAITactic(AIPlayerTactic.PWB_QUICKPASS_TO_STRATEGY_TARGET_PLAYER_TRANSPORT, true);
			getPlayerControlObject().ai_strategy.setTargetPlayer(getPlayerControlObject().possible_target_player_data_default.receptor_player_control);
			getPlayerControlObject().ai_strategy.setTransportPassTargetPos(getPlayerControlObject().possible_target_player_data_default.pass_target_pos);
			getPlayerControlObject().possible_target_player_data_default.setUpdated(true);
			getPlayerControlObject().possible_target_player_data_translated.setUpdated(false);
		}
		else
		{
			getPlayerControlObject().possible_target_player_data_translated.setupClone(getPlayerControlObject().possible_target_player_data_default);
			getPlayerControlObject().possible_target_player_data_translated.translatePassTarget(matchControl.getTeamWithBallControlledPlayer(), PossibleTargetPlayerData.TRANSLATE_USE_FW_SPACE);
			if (getPlayerControlObject().possible_target_player_data_translated.isSuccessfullTranslation())
			{
				getPlayerControlObject().setAITactic(AIPlayerTactic.PWB_QUICKPASS_TO_STRATEGY_TARGET_PLAYER_TRANSPORT, true);
				getPlayerControlObject().ai_strategy.setTargetPlayer(getPlayerControlObject().possible_target_player_data_translated.receptor_player_control);
				getPlayerControlObject().ai_strategy.setTransportPassTargetPos(getPlayerControlObject().possible_target_player_data_translated.pass_target_pos);
				getPlayerControlObject().possible_target_player_data_translated.setUpdated(true);
			}
		}
	}

	/// <summary>
	/// Scans the 11 opposing slots and skips red-carded players. The passer is not free if any
	/// opponent within 10 units (squared 100) has an orientation from the passer exactly equal to
	/// (0, team_sign).
	/// </summary>
	public virtual bool lastPassSenderIsFreeForPared()
	{
		PlayerControl playerControl;
		SimpleVector simpleVector;
		float distPow2;
		int i;
		simpleVector = GameUtils.temp_simple_vector;
		for (i = 0; i < 11; i++)
		{
			playerControl = matchControl.getPlayerFromTeam(1 - team, i);
			if (playerControl.card != PlayerControl.RED_CARD)
			{
				distPow2 = matchControl.last_pass_sender.getDistToPlayerPow2_ByControl(playerControl);
				if (!(distPow2 >= 100))
				{
					simpleVector.setOrientationFromStartPosToEndPos(matchControl.last_pass_sender.posX(), matchControl.last_pass_sender.posY(), playerControl.posX(), playerControl.posY());
					if (simpleVector.y == team_sign && simpleVector.x == 0)
					{
						return false;
					}
				}
			}
		}
		return true;
	}
}
