/*
 * Corner kick: start sets NOTHING and a random delay of 1 to 2.5 seconds. action counts that delay
 * down with the match delta time. Once it is negative, action picks the two-play center three
 * times in ten on average and the immediate center otherwise. Leaving NOTHING means the choice is
 * made once.
 */
using UnityEngine;

[System.Serializable]
public class AITeamStrategy_TWBCobroCornerCenterToBetterShooter : AITeamStrategy
{
	public AITeamStrategy_TWBCobroCornerCenterToBetterShooter(MatchControl _matchControl, int _team, int _id) : base(_matchControl, _team, _id)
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
				if( Random.value < 0.3f )
				{
					setTeamTactic( AITeamTactic.TWB_SEND_CORNER_CENTER_2PLAYS );
				}
				else
				{
					setTeamTactic( AITeamTactic.TWB_SEND_CORNER_CENTER_INMEDIATE );
				}
			}
		}
	}
}
