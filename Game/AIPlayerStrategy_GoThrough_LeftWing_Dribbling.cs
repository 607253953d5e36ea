/*
 * Fixed-side version of the wing transport: x is -team_sign times 0.85 of the half width, reaching
 * the rival goal-area line with pass-type transport.
 */
using UnityEngine;

[System.Serializable]
public class AIPlayerStrategy_GoThrough_LeftWing_Dribbling : AIPlayerStrategy_PWBGotoAndDo
{
	public AIPlayerStrategy_GoThrough_LeftWing_Dribbling(MatchControl _matchControl, int _team, int _id):base(_matchControl, _team, _id)
	{}

	public override void start()
	{
		base.start();

		setTransportType(TRANSPORT_TYPE_PASS);
		setTransportTargetPos(
			new SimpleVector(
				-team_sign * 0.85f * MatchControl.getFIELD_HALF_WIDTH(),
				team_sign * (MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y)
			),
			9
		);
	}
}
