/*
 * Strategy whose start sets the team tactic to PR_SALIR_POR_LA_BANDA; it overrides nothing else.
 */
using System;
using UnityEngine;

[System.Serializable]
public class AITeamStrategy_PRSalirPorLaBanda : AITeamStrategy
{
	public AITeamStrategy_PRSalirPorLaBanda(MatchControl _matchControl, int _team, int _id) : base(_matchControl, _team, _id)
	{
		
	}

	public override void start()
	{
		setTeamTactic(AITeamTactic.PR_SALIR_POR_LA_BANDA);
	}
}
