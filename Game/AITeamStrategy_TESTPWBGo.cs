/*
 * Sets TEST_PWB_GO from action rather than start, so the tactic is applied again on every action
 * call.
 */
using System;
using UnityEngine;

[System.Serializable]
public class AITeamStrategy_TESTPWBGo : AITeamStrategy
{
	public AITeamStrategy_TESTPWBGo(MatchControl _matchControl, int _team, int _id) : base(_matchControl, _team, _id)
	{
		
	}

	public override void action() 
	{
		setTeamTactic(AITeamTactic.TEST_PWB_GO);
	}
}
