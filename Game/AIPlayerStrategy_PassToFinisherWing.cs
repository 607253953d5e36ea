/*
 * Pass-to-teammate variant with the wing finisher search; this override skips the base setter, so
 * after_transport_gaveup_tactic keeps its earlier value.
 */
using UnityEngine;


[System.Serializable]
public class AIPlayerStrategy_PassToFinisherWing : AIPlayerStrategy_PassToTeammate
{
	public AIPlayerStrategy_PassToFinisherWing (MatchControl _matchControl, int _team, int _id) : base (_matchControl, _team, _id)
	{
	}

	public override void setUsedTactics ()
	{
		find_los_tactic	= AIPlayerTactic.PWB_FIND_LOS_FOR_PASS_TO_FINISHER_WING;
		send_pass_tactic	= AIPlayerTactic.PWB_QUICKPASS_TO_STRATEGY_TARGET_PLAYER;
	}
}
