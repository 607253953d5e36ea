/*
 * Moves the AI-controlled player toward a target computed every frame, by default its
 * field_location_handler base position. Subclasses override setAiControlledPlayerTargetPos to
 * change only the target.
 */
using UnityEngine;
using System;

[Serializable]
public class AIPlayerTactic_DFGotoFieldPos : AIPlayerTactic {

	public AIPlayerTactic_DFGotoFieldPos (MatchControl _matchControl,int _team,int _id) : base(_matchControl,_team,_id) {

	}

	public override void action() {
		
		updateAiControlledPlayer();
		
		setAiControlledPlayerTargetPos();
		
		moveToTargetPos();
		
	}
	
	public virtual void setAiControlledPlayerTargetPos() {
		
		setTargetPos(ai_controlled_player.field_location_handler.base_field_pos_x, ai_controlled_player.field_location_handler.base_field_pos_y);
		
	}
	
}
