/*
 * Strategy whose start sets the team tactic to PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE; nothing
 * else is overridden.
 */
using System;
using UnityEngine;

[System.Serializable]
public class AITeamStrategy_PRE_FINMoveToFirstMFLine : AITeamStrategy
{
	public AITeamStrategy_PRE_FINMoveToFirstMFLine(MatchControl _matchControl, int _team, int _id) : base(_matchControl, _team, _id)
	{
		
	}

	public override void start()
	{
		setTeamTactic( AITeamTactic.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE );
	}
}
