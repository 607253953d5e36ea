/*
 * Same as the mortal-pass penetration strategy except for a standing player, whose target point is
 * sent 6 units outward toward its own touchline instead of toward the centre, clamped 4 units
 * inside the field half width.
 */
using UnityEngine;

[System.Serializable]
public class AIPlayerStrategy_FINPenetrationSide_MortalPass : AIPlayerStrategy_FINPenetration_MortalPass
{
	public AIPlayerStrategy_FINPenetrationSide_MortalPass(MatchControl _matchControl, int _team, int _id):base(_matchControl, _team, _id)
	{}

	public override void setTargetPos_StandingPlayer()
	{
		SimpleVector pos = null;
		pos = GameUtils.temp_simple_vector;
		ai_controlled_player.assignPosXY(pos);

		if(pos.x > 0)
		{
			setTargetPos(
				ai_controlled_player.posX() + 6,
				team_sign * (MatchControl.getFIELD_HALF_HEIGHT() - 0.8f * MatchControl.PENALTY_POINT_DIST_TO_GOAL)
			);

			// Example: posX = half width - 3 gives half width + 3, which is clamped back to half
			// width - 4.
			if(target_pos.x > MatchControl.getFIELD_HALF_WIDTH()-4)
				target_pos.x = MatchControl.getFIELD_HALF_WIDTH()-4;
		}
		else
		{
			setTargetPos(
				ai_controlled_player.posX() - 6,
				team_sign * (MatchControl.getFIELD_HALF_HEIGHT() - 0.8f * MatchControl.PENALTY_POINT_DIST_TO_GOAL)
			);

			if(target_pos.x < -MatchControl.getFIELD_HALF_WIDTH()+4)
				target_pos.x = -MatchControl.getFIELD_HALF_WIDTH()+4;
		}
	}
}
