/*
 * Drives the AI ball carrier for a tutorial by dribbling with no transport target until do_action
 * sets one. In TUTORIAL_PHASE_HEADUP_TWXB the target is near the far end line, and one quick pass
 * from player 17 to player 18 is queued. This happens once player 17 has the ball and is either
 * within 6 units of team 0's controlled player or the timer has fallen below 5. In other phases,
 * whenever the timer reaches 0 and a non-goalkeeper has the ball, a new target is chosen and the
 * timer restarts.
 */
using System;
using UnityEngine;

[System.Serializable]
public class AITeamTactic_TutorialPWBGo : AITeamTactic
{
	/// <summary>
	/// Index 0 to 2 of the last chosen stop point, set to 0 whenever the team-0 player is far away.
	/// </summary>
	public int stop_pos;

	[NonSerialized]
	public static float DEFAULT_TIME_INTERVAL = 10;

	public AITeamTactic_TutorialPWBGo(MatchControl _matchControl, int _team, int _id)
		: base(_matchControl, _team, _id)
	{
	}

	public override void start()
	{
		setPlayerStrategy_Force(AIPlayerStrategy.PWB_GOTO_AND_DO);
		getPlayerControlObject().ai_strategy.setTransportType(AIPlayerStrategy.TRANSPORT_TYPE_DRIBBLING);
		getPlayerControlObject().ai_strategy.setTransportMaxTime(1000);
		getPlayerControlObject().ai_strategy.has_transport_target_pos = false;
		getPlayerControlObject().ai_strategy.setAfterTransportGaveUpTactic(AIPlayerStrategy.NOTHING);
		if (matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_HEADUP_TWXB)
		{
			// In the headup phase the timer starts at 10; otherwise it starts at 0, so the first
			// retarget happens on the first eligible frame.
			ai_timer = DEFAULT_TIME_INTERVAL;
		}
		else
		{
			ai_timer = 0;
		}
	}

	public override void do_action()
	{
		PlayerControl playerControl;
		QuickPassData quickPassData;
		SimpleVector simpleVector;
		int newStopPos;
		if (matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_HEADUP_TWXB)
		{
			playerControl = matchControl.getTeamControlledPlayer(0);
			getPlayerControlObject().ai_strategy.transport_target_pos.Set(-0.75f * Mathf.Sign(playerControl.posX()) * MatchControl.getFIELD_HALF_WIDTH(), MatchControl.getFIELD_HALF_HEIGHT() - 5);
			ai_timer -= matchControl.getDeltaTime();
			// Goes on only when player 17 is within 6 units of the team-0 player (squared 36) or
			// the timer is below 5.
			if (!(matchControl.players[17].getDistToPlayerPow2_ByControl(playerControl) < 36) && ai_timer >= 5)
			{
				return;
			}
			if (matchControl.player_with_ball != 17)
			{
				return;
			}
			// Adds the pass only while quick_pass_count[1] is zero.
			if (matchControl.quick_pass_count[1] != 0)
			{
				return;
			}
			simpleVector = new SimpleVector();
			matchControl.players[18].assignPosXY(simpleVector);
			quickPassData = new QuickPassData(matchControl.players[18], simpleVector);
			matchControl.addQuickPass(1, quickPassData);
		}
		else
		{
			if (!(ai_timer > 0) && matchControl.player_with_ball != -1 && !matchControl.getPlayerWithBallControl().isGK())
			{
				updateAiControlledPlayer();
				playerControl = matchControl.getTeamControlledPlayer(0);
				getPlayerControlObject().ai_strategy.has_transport_target_pos = true;
				// Beyond 9 units (squared 81), the target goes to 0.75 of the half-width on the
				// side opposite the team-0 player, halfway up the half-height.
				if (!(playerControl.getDistToPlayerPow2_ByControl(ai_controlled_player) <= 81))
				{
					getPlayerControlObject().ai_strategy.transport_target_pos.Set(-0.75f * Mathf.Sign(playerControl.posX()) * MatchControl.getFIELD_HALF_WIDTH(), 0.5f * MatchControl.getFIELD_HALF_HEIGHT());
					stop_pos = 0;
				}
				else
				{
					// UnityEngine.Random.value can return 1, which gives 3, so the loop rejects 3
					// as well as the previous stop. With stop_pos 1, it draws until it gets 0 or
					// 2.
					newStopPos = (int)(3 * UnityEngine.Random.value);
					while (newStopPos == 3 || newStopPos == stop_pos)
					{
						newStopPos = (int)(3 * UnityEngine.Random.value);
					}
					stop_pos = newStopPos;
					if (stop_pos == 0)
					{
						getPlayerControlObject().ai_strategy.transport_target_pos.Set(Mathf.Sign(ai_controlled_player.posX()) * (0.75f * MatchControl.getFIELD_HALF_WIDTH()), 0.5f * MatchControl.getFIELD_HALF_HEIGHT());
					}
					else
					{
						if (stop_pos == 1)
						{
							getPlayerControlObject().ai_strategy.transport_target_pos.Set(Mathf.Sign(ai_controlled_player.posX()) * (0.75f * MatchControl.getFIELD_HALF_WIDTH() - 5), 0.5f * MatchControl.getFIELD_HALF_HEIGHT() + 5);
						}
						else
						{
							getPlayerControlObject().ai_strategy.transport_target_pos.Set(Mathf.Sign(ai_controlled_player.posX()) * (0.75f * MatchControl.getFIELD_HALF_WIDTH() - 10), 0.5f * MatchControl.getFIELD_HALF_HEIGHT() - 5);
						}
					}
				}
				// Restarting the timer spaces retargets DEFAULT_TIME_INTERVAL time units apart in
				// getDeltaTime terms.
				ai_timer = DEFAULT_TIME_INTERVAL;
				getPlayerControlObject().ai_strategy.setTransportMaxTime(1000);
			}
			else
			{
				ai_timer -= matchControl.getDeltaTime();
			}
		}
	}
}
