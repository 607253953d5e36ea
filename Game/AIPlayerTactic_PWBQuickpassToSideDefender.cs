using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public class AIPlayerTactic_PWBQuickpassToSideDefender : AIPlayerTactic_STUBQuickpassToPlayer
{

	public AIPlayerTactic_PWBQuickpassToSideDefender (MatchControl _matchControl, int _team, int _id)
		: base(_matchControl, _team, _id)
	{

	}

	//from base class
	public override PlayerControl getReceptorControl() {


		PlayerControl receptor_control;
	

		// A product at or below zero picks the first player; with team_sign -1 and target x 5 the
		// product is -5, so the first.
		if ((team_sign * getPlayerControlObject().ai_strategy.target_pos.x) <= 0) {
			receptor_control = matchControl.getFirstLinePlayer_Control (matchControl.getLineaGlobalIndex(team, 1));
		} else {
			receptor_control = matchControl.getLastLinePlayer_Control (matchControl.getLineaGlobalIndex(team, 1));
		}

		return receptor_control;

	}


}
