/*
 * On start, asks the penalty duel handler to pick this team's side at random, then sets the team
 * tactic to NOTHING.
 */
using System;
using UnityEngine;

[System.Serializable]
public class AITeamStrategy_Penalty : AITeamStrategy
{
	public AITeamStrategy_Penalty(MatchControl _matchControl, int _team, int _id) : base(_matchControl, _team, _id)
	{
		
	}

	public override void start()
	{
		matchControl.penalty_duel_handler.selectSide_Random(team);
		setTeamTactic( AITeamTactic.NOTHING );
	}
}
