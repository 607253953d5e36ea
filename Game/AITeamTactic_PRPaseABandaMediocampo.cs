/*
 * Declares no members of its own, so it behaves exactly like
 * AITeamTactic_PRQuickpassToSideMidfielder_Inmediate through AITeamTactic_PRPaseABandaTresCuartos.
 */
using System;
using UnityEngine;
using MadLevelManager;

[System.Serializable]
public class AITeamTactic_PRPaseABandaMediocampo: AITeamTactic_PRPaseABandaTresCuartos {
	
	public AITeamTactic_PRPaseABandaMediocampo( MatchControl _matchControl, int _team, int _id ) : base( _matchControl, _team, _id ){
	}
}
