/*
 * Starting this tactic installs the free-kick shoot player strategy; there is no per-tick
 * override.
 */
using System;
using UnityEngine;
using MadLevelManager;

[System.Serializable]
public class AITeamTactic_TWBCobroTiroLibreShoot: AITeamTactic {
	public AITeamTactic_TWBCobroTiroLibreShoot( MatchControl _matchControl, int _team, int _id ) : base( _matchControl, _team, _id ){
	}

	override public void start( ){
		setPlayerStrategy( AIPlayerStrategy.TWB_COBRO_TIRO_LIBRE_SHOOT );
	}
}
