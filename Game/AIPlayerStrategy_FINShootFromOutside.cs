/*
 * Starts a shoot-to-best-target tactic straight away and adds no per-call logic.
 */
using UnityEngine;

[System.Serializable]
public class AIPlayerStrategy_FINShootFromOutside : AIPlayerStrategy
{
	public AIPlayerStrategy_FINShootFromOutside(MatchControl _matchControl, int _team, int _id):base(_matchControl, _team, _id)
	{}

	public override void start()
	{
		setPlayerTactic(AIPlayerTactic.PWB_SHOOT_TO_BEST_TARGET);
	}
}
