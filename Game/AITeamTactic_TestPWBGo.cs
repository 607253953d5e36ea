/*
 * Sets the team's player strategy to AIPlayerControl.STRATEGY_PWB_TEST when started and adds
 * nothing per frame.
 */
using System;
using UnityEngine;

[System.Serializable]
public class AITeamTactic_TestPWBGo : AITeamTactic
{
	public AITeamTactic_TestPWBGo(MatchControl _matchControl, int _team, int _id)
		: base(_matchControl, _team, _id)
	{
	}

	public override void start()
	{
		setPlayerStrategy(AIPlayerControl.STRATEGY_PWB_TEST);
	}
}
