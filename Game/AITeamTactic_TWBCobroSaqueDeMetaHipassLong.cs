/*
 * start is overridden with an empty body, so starting this tactic installs no player strategy.
 */
using System;
using UnityEngine;
using MadLevelManager;

[System.Serializable]
public class AITeamTactic_TWBCobroSaqueDeMetaHipassLong: AITeamTactic {
	public AITeamTactic_TWBCobroSaqueDeMetaHipassLong( MatchControl _matchControl, int _team, int _id ) : base( _matchControl, _team, _id ){
	}

	override public void start(){

	}
}
