/*
 * Overrides only start, installing the wing-midfielder quick pass instead of the same-line pass.
 * The tick loop, which re-calls start until the post-recover strategy finishes, is inherited. The
 * strategy is forced only while the team's player tactic is chasing a high pass or a deflected
 * ground pass, or deflecting a rival high pass.
 */
using System;
using UnityEngine;
using MadLevelManager;

[System.Serializable]
public class AITeamTactic_TWBQuickpassToSideMidfielder: AITeamTactic_TWBQuickpassToSideDefender {
	
	public AITeamTactic_TWBQuickpassToSideMidfielder( MatchControl _matchControl, int _team, int _id ) : base( _matchControl, _team, _id ){
	}
	
	override public void start(){
		if( 
			matchControl.playerAI[ team ].ai_tactic.id == AIPlayerTactic.TWB_GOFOR_HIPASS 
			||
			matchControl.playerAI[ team ].ai_tactic.id == AIPlayerTactic.TWB_GO_FOR_DEFLECTED_GROUND_PASS 
			||
			matchControl.playerAI[ team ].ai_tactic.id == AIPlayerTactic.DF_DEFLECT_RIVAL_HIPASS
		){
			// An attached ball still means a goalkeeper hand pass to a side defender, checked
			// before the midfielder pass.
			if( matchControl.ball_control.isAttached() ) setPlayerStrategy_Force( AIPlayerStrategy.GK_HAND_QUICKPASS_TO_SIDE_DEFENDER );
			else setPlayerStrategy_Force( AIPlayerStrategy.PWB_QUICKPASS_TO_TEAMMATE_WING_MIDFIELDER );
			return;
		}
		if( matchControl.ball_control.isAttached() ) setPlayerStrategy( AIPlayerStrategy.GK_HAND_QUICKPASS_TO_SIDE_DEFENDER );
		else setPlayerStrategy( AIPlayerStrategy.PWB_QUICKPASS_TO_TEAMMATE_WING_MIDFIELDER );
	}
}
