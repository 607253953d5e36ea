/*
 * Same walk to the base field position, but adds marking_data's marking translation and random
 * field-position translation after the base sets the target.
 */
using UnityEngine;
using System;

[Serializable]
public class AIPlayerTactic_DFGotoFieldPos_Random : AIPlayerTactic_DFGotoFieldPos {

	public AIPlayerTactic_DFGotoFieldPos_Random (MatchControl _matchControl,int _team,int _id) : base(_matchControl,_team,_id) {

	}
	
	public override void setAiControlledPlayerTargetPos() {
		
		base.setAiControlledPlayerTargetPos();
		
		target_pos.add(ai_controlled_player.marking_data.marking_translation);
		target_pos.add(ai_controlled_player.marking_data.field_pos_rnd_translation);
		
	}
	
}
