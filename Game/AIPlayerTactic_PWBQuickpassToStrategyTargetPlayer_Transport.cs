/*
 * Quick pass to the strategy's target player in which an unsafe target never leads to a pass:
 * onNotSafePassTarget only resets the team AI.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public class AIPlayerTactic_PWBQuickpassToStrategyTargetPlayer_Transport : AIPlayerTactic_STUBQuickpassToPlayer
{

	public AIPlayerTactic_PWBQuickpassToStrategyTargetPlayer_Transport (MatchControl _matchControl, int _team, int _id)
		: base(_matchControl, _team, _id)
	{

	}

	//from base class
	public override PlayerControl getReceptorControl() {
		return getPlayerControlObject().ai_strategy.getTargetPlayerControl ();
	}

	public override void onNotSafePassTarget() {
		matchControl.teamAI[team].resetTeamAI();
	}
}
