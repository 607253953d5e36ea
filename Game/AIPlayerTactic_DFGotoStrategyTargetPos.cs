/*
 * Sends the AI-controlled player to the team strategy's current target_pos instead of its base
 * position, reusing the parent's movement step.
 */
using UnityEngine;
using System;

[Serializable]
public class AIPlayerTactic_DFGotoStrategyTargetPos : AIPlayerTactic_DFGotoFieldPos {

	public AIPlayerTactic_DFGotoStrategyTargetPos (MatchControl _matchControl,int _team,int _id) : base(_matchControl,_team,_id) {

	}
	
	public override void setAiControlledPlayerTargetPos(){
		
		target_pos.Set(matchControl.playerAI[team].ai_strategy.target_pos);
		
	}

}
