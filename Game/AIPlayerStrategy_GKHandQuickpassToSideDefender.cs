/*
 * Carries the ball to a point 1.5 half goal widths out on the player's side, 0.75 goal-area depths
 * from its own goal line (negative team_sign), and uses XY target mode. After transport it
 * quick-passes to a side defender.
 */
using UnityEngine;

[System.Serializable]
public class AIPlayerStrategy_GKHandQuickpassToSideDefender : AIPlayerStrategy_PWBGotoAndDo
{
	public AIPlayerStrategy_GKHandQuickpassToSideDefender(MatchControl _matchControl, int _team, int _id):base(_matchControl, _team, _id)
	{}

	public override void start()
	{
		base.start();
		
		updateAiControlledPlayer();

		setTransportTargetPos(
			new SimpleVector(
				Mathf.Sign(ai_controlled_player.posX()) * 1.5f * MatchControl.HALF_GOAL_WIDTH,
				-team_sign * (MatchControl.getFIELD_HALF_HEIGHT() - 0.75f * MatchControl.GOAL_AREA_SIZE_Y)
			),
			2.25f
		);

		setAfterTransportTactic(AIPlayerTactic.PWB_QUICKPASS_TO_SIDE_DEFENDER);
		setTransportTargetMode(TRANSPORT_TARGET_MODE_XY);
	}
}
