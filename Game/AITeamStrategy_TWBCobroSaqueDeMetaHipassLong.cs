/*
 * Goal kick: start sets NOTHING with a 1 to 2.5 second delay. In action, each time the countdown
 * drops below zero the timer is redrawn between 1.5 and 3 seconds, and the team tactic stays at
 * NOTHING.
 */
using UnityEngine;

[System.Serializable]
public class AITeamStrategy_TWBCobroSaqueDeMetaHipassLong : AITeamStrategy
{
	public AITeamStrategy_TWBCobroSaqueDeMetaHipassLong(MatchControl _matchControl, int _team, int _id) : base(_matchControl, _team, _id)
	{
		
	}

	public override void start()
	{
		setTeamTactic( AITeamTactic.NOTHING );
		ai_timer = Random.Range(1, 2.5f);
	}

	public override void action() 
	{
		if( getCurrentTeamTacticId() == AITeamTactic.NOTHING )
		{
			ai_timer -= matchControl.getDeltaTime();
			
			if( ai_timer < 0 )
			{
				ai_timer = Random.Range(1.5f, 3);
			}
		}
	}
}
