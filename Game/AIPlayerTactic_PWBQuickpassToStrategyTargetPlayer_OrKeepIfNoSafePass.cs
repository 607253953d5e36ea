/*
 * Changes the unsafe-pass reaction of the strategy-target quick pass: if the strategy says the
 * ball holder is not at risk the team AI is reset, otherwise the base reaction runs.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public class AIPlayerTactic_PWBQuickpassToStrategyTargetPlayer_OrKeepIfNoSafePass : AIPlayerTactic_PWBQuickpassToStrategyTargetPlayer
{

	public AIPlayerTactic_PWBQuickpassToStrategyTargetPlayer_OrKeepIfNoSafePass (MatchControl _matchControl, int _team, int _id)
		: base(_matchControl, _team, _id)
	{

	}

	public override void onNotSafePassTarget() {
		if (!matchControl.playerAI [team].ai_strategy.isPWBAtRisk ()) {
			matchControl.teamAI[team].resetTeamAI();
		} else {
			base.onNotSafePassTarget ();
		}
	}

}
