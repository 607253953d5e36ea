/*
 * Strategy whose start sets the team tactic to PR_PASE_A_BANDA_TRESCUARTOS; the mediocampo variant
 * inherits this start unchanged.
 */
using System;
using UnityEngine;

[System.Serializable]
public class AITeamStrategy_PRPaseABandaTresCuartos : AITeamStrategy
{
	public AITeamStrategy_PRPaseABandaTresCuartos(MatchControl _matchControl, int _team, int _id) : base(_matchControl, _team, _id)
	{
		
	}

	public override void start() 
	{
		setTeamTactic(AITeamTactic.PR_PASE_A_BANDA_TRESCUARTOS);
	}
}
