/*
 * Declares no members of its own, so it behaves exactly like
 * AITeamTactic_PRQuickpassToSideMidfielder_Inmediate.
 */
using System;
using UnityEngine;
using MadLevelManager;

[System.Serializable]
public class AITeamTactic_PRSalirPorLaBanda: AITeamTactic_PRQuickpassToSideMidfielder_Inmediate {
	
	public AITeamTactic_PRSalirPorLaBanda( MatchControl _matchControl, int _team, int _id ) : base( _matchControl, _team, _id ){
	}
}
