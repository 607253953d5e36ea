/*
 * Strategy whose only behaviour is starting the PWB_TEST tactic on its player; it overrides
 * nothing else.
 */
using UnityEngine;


// solo para testear
[System.Serializable]
public class AIPlayerStrategy_PWBTestGo : AIPlayerStrategy
{
	public AIPlayerStrategy_PWBTestGo (MatchControl _matchControl, int _team, int _id) : base (_matchControl, _team, _id)
	{
	}

	public override void start ()
	{
		setPlayerTactic (AIPlayerTactic.PWB_TEST);
	}	
}
