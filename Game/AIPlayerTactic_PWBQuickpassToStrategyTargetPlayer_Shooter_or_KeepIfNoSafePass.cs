/*
 * Keep-if-no-safe-pass strategy-target quick pass with needToGoForHiPass fixed to false, so only
 * the unsafe-pass reaction differs from the plain pass.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public class AIPlayerTactic_PWBQuickpassToStrategyTargetPlayer_Shooter_or_KeepIfNoSafePass : AIPlayerTactic_PWBQuickpassToStrategyTargetPlayer_OrKeepIfNoSafePass
{

	public AIPlayerTactic_PWBQuickpassToStrategyTargetPlayer_Shooter_or_KeepIfNoSafePass (MatchControl _matchControl, int _team, int _id)
		: base(_matchControl, _team, _id)
	{

	}

	public override bool needToGoForHiPass() {
		return false;
	}

}
