/*
 * Overrides only start and never forces the strategy. An attached ball means a goalkeeper hand
 * pass to a side defender; otherwise an immediate quick pass to a wing midfielder. The inherited
 * do_action re-runs this start every tick until the post-recover strategy finishes.
 */
using System;
using UnityEngine;
using MadLevelManager;

[System.Serializable]
public class AITeamTactic_PRQuickpassToSideDefender_Inmediate: AITeamTactic_PRQuickpassToSideMidfielder_Inmediate {
	
	public AITeamTactic_PRQuickpassToSideDefender_Inmediate( MatchControl _matchControl, int _team, int _id ) : base( _matchControl, _team, _id ){

	}

	override public void start(){
		if( matchControl.ball_control.isAttached() ) setPlayerStrategy( AIPlayerStrategy.GK_HAND_QUICKPASS_TO_SIDE_DEFENDER );
		else setPlayerStrategy( AIPlayerStrategy.PWB_QUICKPASS_TO_TEAMMATE_WING_MIDFIELDER_INMEDIATE );
	}
}
