/*
 * Starting this tactic just sets the player strategy to nothing; there is no per-tick override.
 */
using System;
using UnityEngine;
using MadLevelManager;

[System.Serializable]
public class AITeamTactic_Nothing: AITeamTactic {

	public AITeamTactic_Nothing( MatchControl _matchControl, int _team, int _id ) : base( _matchControl, _team, _id ){
	}

	override public void start(){ setPlayerStrategy( AIPlayerControl.STRATEGY_NOTHING ); }
}
