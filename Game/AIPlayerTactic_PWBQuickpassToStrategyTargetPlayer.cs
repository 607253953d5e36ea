/*
 * Overrides the receptor choice to return the player the team strategy currently targets, leaving
 * the other quick-pass steps to the base class.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public class AIPlayerTactic_PWBQuickpassToStrategyTargetPlayer : AIPlayerTactic_STUBQuickpassToPlayer
{

	public AIPlayerTactic_PWBQuickpassToStrategyTargetPlayer (MatchControl _matchControl, int _team, int _id)
		: base(_matchControl, _team, _id)
	{

	}

	//from base class
	public override PlayerControl getReceptorControl() {

		return getPlayerControlObject().ai_strategy.getTargetPlayerControl ();

	}


}
