/*
 * Picks the attacking team's AI strategy: if the ball is not yet within PENALTY_POINT_DIST_TO_GOAL
 * + 1 of the rival end line and the way forward is free, a penetration strategy is set; otherwise
 * the inherited shooting configure runs. Both tests read the ball position that MatchControl
 * writes into the shared GameUtils.temp_simple_vector.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class AIPlayerTactic_PWBShootToBestTarget_OrIfFreeEnter : AIPlayerTactic_PWBShootToBestTarget
{
	public AIPlayerTactic_PWBShootToBestTarget_OrIfFreeEnter(MatchControl _matchControl, int _team, int _id) : base(_matchControl, _team, _id)
	{
	}
	
	public override void  configure()
	{
		SimpleVector ball_ref_pos = (SimpleVector) null;
		ball_ref_pos = GameUtils.temp_simple_vector;
		this.matchControl.assignBallRefPos(ball_ref_pos);
		this.updateAiControlledPlayer();
		// Si la bola no está (casi) en la portería rival y hay espacio libre ejecutamos este backup, en caso contrario igual que el PWBShoot.
		if (!(ball_ref_pos.y * (float) this.team_sign >= (float) MatchControl.getFIELD_HALF_HEIGHT() - (float) MatchControl.PENALTY_POINT_DIST_TO_GOAL - (float) 1) && this.pwbIsFreeToGetCloserToGoal(ball_ref_pos))
		{
			// Passing must not exceed both dribbling and shooting, so pass 7, dribbling 5 and
			// shoot 6 fail and give the mortal-pass variant; the Length check guards the read of
			// index 0.
			if (this.ai_controlled_player.player_stats_control.isAtMaxMoral() && this.ai_controlled_player.player_stats_control.special_shoots_ground.Length > 0 && this.ai_controlled_player.player_stats_control.special_shoots_ground[0].condition != PowerData.CONDITION_OUT_OF_RIVAL_AREA && (this.ai_controlled_player.player_stats_control.pass <= this.ai_controlled_player.player_stats_control.dribbling || !(this.ai_controlled_player.player_stats_control.pass > this.ai_controlled_player.player_stats_control.shoot)))
			{
				this.getPlayerControlObject().setAiStrategy(AIPlayerStrategy.FINALIZATION_PENETRATION);
			} else
			{
				this.getPlayerControlObject().setAiStrategy(AIPlayerStrategy.FINALIZATION_PENETRATION_MORTAL_PASS);
			}
		} else
		{
			base.configure();
		}
	}
	
	public virtual bool pwbIsFreeToGetCloserToGoal(SimpleVector _ball_ref_pos)
	{
		int team_without_ball_player = default(int);
		int index = default(int);
		// Returns true at once when the rival offside line lies more than 3.5 units behind the
		// ball in this team's attacking direction.
		if (!((this.matchControl.offside_line[(1 - this.team)] * (float) this.team_sign) >= (_ball_ref_pos.y - (float) 3.5f)))
		{
			return true;
		}
		team_without_ball_player = this.matchControl.getTeamWithoutBallControlledPlayerIndex();
		if (this.matchControl.player_with_ball != -1 || Boo.Lang.Runtime.RuntimeServices.EqualityOperator((object)this.matchControl.players[team_without_ball_player].reception_data.range_mode, (object)ReceptionData.OUT_OF_RANGE))
		{
			this.matchControl.clearExceptList();
			// Excludes index 11*(1-team), which is 11 for team 0 and 0 for team 1. While the ball
			// is loose, the defending team's controlled player is excluded as well.
			this.matchControl.except_list[(0)] = (11 * (1 - this.team));
			if (this.matchControl.player_with_ball == -1)
			{
				this.matchControl.except_list[(1)] = team_without_ball_player;
			} 
			index = GameUtils.getClosestPlayerIndexFromRefPos_NormalState(this.matchControl, 1-(int)this.team, _ball_ref_pos, this.matchControl.except_list);
			// The distance is squared, so the way counts as free when the closest remaining rival
			// is more than 5 units from the ball. A loose ball within that defender's reach skips
			// this test and returns false.
			if (!((this.matchControl.players[index].getDistToRefPosPow2_SimpleVector(_ball_ref_pos) <= (float) 25)))
			{
				return true;
			}
		}
		return false;
	}
}
