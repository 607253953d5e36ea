/*
 * Sets up a shot from outside the area once, at start. It forces the go-and-do strategy, runs into
 * rival spaces, and uses the shoot transport type with a transport max time of 1000. Per-tick
 * behaviour comes from the base class.
 */
using System;
using UnityEngine;
using MadLevelManager;

[System.Serializable]
public class AITeamTactic_FINShootFromOutside: AITeamTactic {

	public AITeamTactic_FINShootFromOutside( MatchControl _matchControl, int _team, int _id ) : base( _matchControl, _team, _id ){
	}

	override public void start(){
		setPlayerStrategy_Force( AIPlayerStrategy.PWB_GOTO_AND_DO );
		getPlayerControlObject().ai_strategy.setRunToRivalSpaces( true );
		getPlayerControlObject().ai_strategy.setTransportType( AIPlayerStrategy.TRANSPORT_TYPE_SHOOT );
		getPlayerControlObject().ai_strategy.setTransportMaxTime( 1000 );
	}
}
