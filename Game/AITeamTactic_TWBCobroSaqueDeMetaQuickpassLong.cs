/*
 * Starting this tactic installs the goal-kick long quick-pass player strategy; per-tick behaviour
 * is left to the base class.
 */
using System;
using UnityEngine;
using MadLevelManager;

[System.Serializable]
public class AITeamTactic_TWBCobroSaqueDeMetaQuickpassLong: AITeamTactic {
	public AITeamTactic_TWBCobroSaqueDeMetaQuickpassLong( MatchControl _matchControl, int _team, int _id ) : base( _matchControl, _team, _id ){
	}

	override public void start( ){
		setPlayerStrategy( AIPlayerStrategy.TWB_COBRO_SAQUE_DE_META_QUICKPASS_LONG );
	}
}
