/*
 * Finisher pass target without a rival search. It aims 1.5 units from the target toward X = 0 and
 * 6 units ahead in team_sign Y, then logs the point. For example, a target at (-4, 10) with
 * team_sign 1 gives (-2.5, 16). Because Mathf.Sign(0) is 1, a target at X = 0 gives X = -1.5.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class AIPlayerTactic_PWBFindLOSForPassToFinisherFiltered : AIPlayerTactic_PWBFindLOSForPassToFinisher {

	public AIPlayerTactic_PWBFindLOSForPassToFinisherFiltered( MatchControl _matchControl, int _team, int _id) : base(_matchControl, _team, _id) {
	
	}

	public override SimpleVector getDefaultTransportPassTargetPos() {
	
		PlayerControl passtarget;
		SimpleVector pass_pos;
		
		passtarget = getPassTargetPlayer();
		
		pass_pos = new SimpleVector(passtarget.posX() - 1.5f * Mathf.Sign(passtarget.posX()), passtarget.posY() + 6 * team_sign);
		
		Debug.Log("PASS TO FINISHER POS: " + pass_pos.x + ", " + pass_pos.y);

		return pass_pos;

	}
	
}
