/*
 * Strategy that overrides only start, where it sets the team tactic to NOTHING.
 */
using System;
using UnityEngine;

[System.Serializable]
public class AITeamStrategy_Nothing : AITeamStrategy
{
	public AITeamStrategy_Nothing(MatchControl _matchControl, int _team, int _id) : base(_matchControl, _team, _id)
	{

	}
	
	public override void start()
	{
		setTeamTactic( AITeamTactic.NOTHING );
	}
}
