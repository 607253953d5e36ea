/*
 * Takes a corner kick and lets the AI move the receptor into space. The receptor's support handler
 * follows the future pass target toward an unmarking point. A helper teammate near the goal area
 * is made the controlled player and sent close to the goal line. do_action stays in step 3 until
 * the receptor reaches the point or stops near it. It then switches to an immediate pass to the
 * receptor, and later steps go to the base diagonal-center tactic.
 */
using System;
using UnityEngine;

[System.Serializable]
public class AITeamTactic_TWBSendCornerCenterInmediate : AITeamTactic_FINDiagonalCenter
{
	public PlayerControl corner_receptor;

	/// <summary>
	/// Built fresh in each configureTactic and used as both the support target and the arrival
	/// reference in do_action.
	/// </summary>
	public SimpleVector corner_receptor_unmarking_pos;

	public AITeamTactic_TWBSendCornerCenterInmediate(MatchControl _matchControl, int _team, int _id)
		: base(_matchControl, _team, _id)
	{
	}

	public override void configureTactic()
	{
		PlayerControl playerControl;
		int helperIndex;
		SimpleVector simpleVector;
		bool controlReceptor;
		bool moveHelperPlayer;
		// As set here, the NOTHING branch and the support-handler branch run, and the helper
		// branch runs too.
		controlReceptor = false;
		moveHelperPlayer = true;
		if (controlReceptor)
		{
			setPlayerStrategy(AIPlayerStrategy.COBRO_CONTROLLED_PLAYER_GOTO_TRANSPORT_TARGET_POINT);
		}
		else
		{
			setPlayerStrategy(AIPlayerStrategy.NOTHING);
			setPlayerTactic(AIPlayerTactic.NOTHING);
		}
		getPlayerControlObject().sendCornerKickCenter();
		corner_receptor        = matchControl.playerAI[team].possible_target_player_data_translated.receptor_player_control;
		corner_receptor_unmarking_pos = new SimpleVector();
		// The receptor gets a central point 1.5 units outside the penalty-spot distance if the
		// pass target is on the ball's side, or if the receptor already is. Otherwise the point is
		// 11.09 across on the far side and 4.59 deeper. With the ball at x > 0, a far-side target
		// and a far-side receptor, the point is (-11.09, team_sign * (H -
		// PENALTY_POINT_DIST_TO_GOAL - 6.09)).
		if (Mathf.Sign(matchControl.playerAI[team].possible_target_player_data_translated.pass_target_pos.x) == Mathf.Sign(matchControl.ball_control.posX()))
		{
			corner_receptor_unmarking_pos.Set(0, team_sign * (MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.PENALTY_POINT_DIST_TO_GOAL - 1.5f));
		}
		else
		{
			if (Mathf.Sign(matchControl.ball_control.posX()) == Mathf.Sign(corner_receptor.posX()))
			{
				corner_receptor_unmarking_pos.Set(0, team_sign * (MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.PENALTY_POINT_DIST_TO_GOAL - 1.5f));
			}
			else
			{
				corner_receptor_unmarking_pos.Set(-11.09f * Mathf.Sign(matchControl.ball_control.posX()), team_sign * (MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.PENALTY_POINT_DIST_TO_GOAL - 1.5f - 4.59f));
			}
		}
		if (controlReceptor)
		{
			matchControl.playerAI[team].ai_strategy.setTargetPos(corner_receptor_unmarking_pos);
			matchControl.setControlledPlayer(corner_receptor.team, corner_receptor.index);
		}
		else
		{
			corner_receptor.support_handler.setSupportMode(SupportHandler.MODE_TWB_AI_FOLLOW_FUTURE_PASS_TARGET, corner_receptor_unmarking_pos);
			if (moveHelperPlayer)
			{
				simpleVector = GameUtils.temp_simple_vector;
				// The reference point is a quarter goal-area width toward the ball and half the
				// goal-area depth from the end line. Each coordinate is shifted by 4 times a
				// GameUtils.RandomPlusOrMinus() result.
				simpleVector.Set(Mathf.Sign(matchControl.ball_control.posX()) * 0.5f * MatchControl.GOAL_AREA_HALF_SIZE_X + 4 * GameUtils.RandomPlusOrMinus(), team_sign * (MatchControl.getFIELD_HALF_HEIGHT() - 0.5f * MatchControl.GOAL_AREA_SIZE_Y + 4 * GameUtils.RandomPlusOrMinus()));
				matchControl.clearExceptList();
				matchControl.except_list[0] = corner_receptor.index;
				// The receptor is excluded, and a -1 result leaves no helper and keeps the current
				// controlled player.
				helperIndex = GameUtils.getCloserPlayerIndexToRefPos(matchControl, matchControl.getTeamWithBall(), simpleVector, 0, true, matchControl.except_list, -1);
				if (helperIndex != -1)
				{
					playerControl = matchControl.players[helperIndex];
					matchControl.setControlledPlayer(playerControl.team, playerControl.index);
					setPlayerStrategy(AIPlayerStrategy.COBRO_CONTROLLED_PLAYER_GOTO_TRANSPORT_TARGET_POINT);
					// The helper heads to 2 units inside the goal-area half-width on the ball's
					// side, 3 units from the end line.
					matchControl.playerAI[team].ai_strategy.setTargetPos(Mathf.Sign(matchControl.ball_control.posX()) * (MatchControl.GOAL_AREA_HALF_SIZE_X - 2), team_sign * (MatchControl.getFIELD_HALF_HEIGHT() - 3));
				}
			}
		}
		setStep(3);
	}

	public override void do_action()
	{
		if (step == 3)
		{
			updateAiControlledPlayer();
			// Keeps waiting while the receptor is more than 1.5 units away and is either still
			// moving or 4 or more units away. This is the same arrival test used by the two-play
			// corner tactic.
			if (!(corner_receptor.getDistToRefPosPow2_SimpleVector(corner_receptor_unmarking_pos) < 2.25f) && (corner_receptor.intentionX != 0 || corner_receptor.intentionY != 0 || corner_receptor.getDistToRefPosPow2_SimpleVector(corner_receptor_unmarking_pos) >= 16))
			{
				return;
			}
			setPlayerStrategy(AIPlayerStrategy.PASS_TO_SHOOTER_INMEDIATE);
			matchControl.playerAI[team].ai_strategy.setTargetPlayer(corner_receptor);
			setStep(4);
		}
		else
		{
			base.do_action();
		}
	}
}
