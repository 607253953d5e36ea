/*
 * Pass-to-teammate variant with the finisher line-of-sight search; a given-up search drops to
 * NOTHING, which the inherited tick turns into a fresh search.
 */
using UnityEngine;


[System.Serializable]
public class AIPlayerStrategy_PassToFinisher : AIPlayerStrategy_PassToTeammate
{
	public AIPlayerStrategy_PassToFinisher (MatchControl _matchControl, int _team, int _id) : base (_matchControl, _team, _id)
	{
	}

	public override void setUsedTactics ()
	{
		find_los_tactic	= AIPlayerTactic.PWB_FIND_LOS_FOR_PASS_TO_FINISHER;
		send_pass_tactic	= AIPlayerTactic.PWB_QUICKPASS_TO_STRATEGY_TARGET_PLAYER;
		after_transport_gaveup_tactic	= AIPlayerTactic.NOTHING;
	}
}
