/*
 * On each action, copies the player control's debug_intention into the tactic's X and Y
 * intentions, truncating each component toward zero.
 */
using System;

[Serializable]
public class AIPlayerTactic_PWBTestGo : AIPlayerTactic
{
	public AIPlayerTactic_PWBTestGo(MatchControl _matchControl, int _team, int _id) : base(_matchControl, _team, _id)
    {
	}
	
	public override void  action()
	{
		this.setIntentionX((int) this.getPlayerControlObject().debug_intention.x);
		this.setIntentionY((int) this.getPlayerControlObject().debug_intention.y);
	}
}
