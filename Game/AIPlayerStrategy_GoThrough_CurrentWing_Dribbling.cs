/*
 * Sends the player along the wing it currently stands on, to 0.85 of the half width on the rival
 * goal-area line, using pass-type transport. action() moves to STATE_AFTER_TRANSPORT once the
 * transport is done and the running tactic equals the gave-up tactic.
 */
using UnityEngine;

[System.Serializable]
public class AIPlayerStrategy_GoThrough_CurrentWing_Dribbling : AIPlayerStrategy_PWBGotoAndDo
{
	public AIPlayerStrategy_GoThrough_CurrentWing_Dribbling(MatchControl _matchControl, int _team, int _id):base(_matchControl, _team, _id)
	{}

	public override void start()
	{
		base.start();
		
		updateAiControlledPlayer();

		setTransportType(TRANSPORT_TYPE_PASS);
		setTransportTargetPos(
			new SimpleVector(
				Mathf.Sign(ai_controlled_player.posX()) * 0.85f * MatchControl.getFIELD_HALF_WIDTH(),
				team_sign * (MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y)
			),
			9
		);
	}

	public override void action()
	{
		base.action();

		if(transport_state == STATE_TRANSPORT_DONE && getCurrentPlayerTacticId() == after_transport_gaveup_tactic)
			setTransportState(STATE_AFTER_TRANSPORT);
	}
}
