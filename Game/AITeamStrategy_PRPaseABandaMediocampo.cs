/*
 * Adds nothing to its base strategy, so starting it sets the PR_PASE_A_BANDA_TRESCUARTOS team
 * tactic through the inherited start.
 */
using System;
using UnityEngine;

[System.Serializable]
public class AITeamStrategy_PRPaseABandaMediocampo : AITeamStrategy_PRPaseABandaTresCuartos
{
	public AITeamStrategy_PRPaseABandaMediocampo(MatchControl _matchControl, int _team, int _id) : base(_matchControl, _team, _id)
	{
		
	}
}
