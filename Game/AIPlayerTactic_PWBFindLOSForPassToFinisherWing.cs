/*
 * Moves the default pass target 4 units past the target player along Y in the team_sign direction
 * and logs it; for example, a target at (3, 20) with team_sign 1 gives (3, 24).
 */
using System;
using UnityEngine;

[Serializable]
public class AIPlayerTactic_PWBFindLOSForPassToFinisherWing : AIPlayerTactic_PWBFindLOSForPassToFinisher {
	public AIPlayerTactic_PWBFindLOSForPassToFinisherWing (MatchControl _matchControl, int _team, int _id): base(_matchControl, _team, _id)	{
	}
	
	override public SimpleVector getDefaultTransportPassTargetPos()	{
		PlayerControl target_player;
		SimpleVector target_pos;
		
		target_player = getPassTargetPlayer();
		
		target_pos = new SimpleVector(target_player.posX(),	target_player.posY() + (4 * team_sign));
		
		Debug.Log("PASS TO FINISHER WING POS: " + target_pos.x + ", " + target_pos.y);
		
		return target_pos;
	}
}
