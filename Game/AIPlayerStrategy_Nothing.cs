/*
 * Starts the NOTHING tactic and adds no action logic, so the player does nothing.
 */
using UnityEngine;

[System.Serializable]
public class AIPlayerStrategy_Nothing : AIPlayerStrategy
{
	public AIPlayerStrategy_Nothing(MatchControl _matchControl, int _team, int _id):base(_matchControl, _team, _id)
	{}

	public override void start()
	{
		setPlayerTactic(AIPlayerTactic.NOTHING);
	}
}
