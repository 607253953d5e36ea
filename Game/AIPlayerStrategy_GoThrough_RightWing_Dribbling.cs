/*
 * Mirror of the left-wing variant at +team_sign. It keeps the inherited transport type and sets
 * the after-transport tactic to NOTHING.
 */
using UnityEngine;

[System.Serializable]
public class AIPlayerStrategy_GoThrough_RightWing_Dribbling : AIPlayerStrategy_PWBGotoAndDo
{
	public AIPlayerStrategy_GoThrough_RightWing_Dribbling(MatchControl _matchControl, int _team, int _id):base(_matchControl, _team, _id)
	{}

	public override void start()
	{
		base.start();

		setTransportTargetPos(
			new SimpleVector(
				team_sign * 0.85f * MatchControl.getFIELD_HALF_WIDTH(),
				team_sign * (MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y)
			),
			9
		);

		setAfterTransportTactic(AIPlayerTactic.NOTHING);
	}
}
