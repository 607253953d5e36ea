/*
 * Same sequence as the plain quick pass, but the target is the penalty point. After a 1 to 2.5
 * second delay the controlled player heads there. The quick pass to the penalty point follows once
 * a second 1.5 to 3 second timer runs out or the player stops moving.
 */
using UnityEngine;

[System.Serializable]
public class AITeamStrategy_TWBCobroQuickpassToPenaltyPoint : AITeamStrategy
{
	public AITeamStrategy_TWBCobroQuickpassToPenaltyPoint(MatchControl _matchControl, int _team, int _id) : base(_matchControl, _team, _id)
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
				setTeamTactic( AITeamTactic.COBRO_CONTROLLED_PLAYER_GOTO_PENALTY_POINT );
				ai_timer = Random.Range(1.5f, 3);
			}
		}
		else if( getCurrentTeamTacticId() == AITeamTactic.COBRO_CONTROLLED_PLAYER_GOTO_PENALTY_POINT )
		{
			updateAiControlledPlayer();
			
			ai_timer -= matchControl.getDeltaTime();
			
			if( ai_timer < 0 || ai_controlled_player.motion_handler.isMoving() == false )
			{
				setTeamTactic( AITeamTactic.COBRO_QUICKPASS_TO_PENALTY_POINT );
			}
		}
	}
}
