/*
 * Declares no members, so starting and ticking use only the base AITeamTactic behaviour.
 */
using System;
using UnityEngine;
using MadLevelManager;

[System.Serializable]
public class AITeamTactic_TWBPostKickoff_Wait: AITeamTactic {
	
	public AITeamTactic_TWBPostKickoff_Wait( MatchControl _matchControl, int _team, int _id ) : base( _matchControl, _team, _id ){
	}
}
