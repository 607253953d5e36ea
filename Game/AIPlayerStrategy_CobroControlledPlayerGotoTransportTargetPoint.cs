/*
 * Set-piece strategy that sets the controlled-player goto-target tactic and fixes the transport
 * target at the AI-controlled player's current position.
 */
using UnityEngine;

[System.Serializable]
public class AIPlayerStrategy_CobroControlledPlayerGotoTransportTargetPoint:AIPlayerStrategy
{

	public AIPlayerStrategy_CobroControlledPlayerGotoTransportTargetPoint (MatchControl _matchControl,int _team,int _id):base(_matchControl,_team,_id)
	{

	}


	public override void start ()
	{
		base.start ();
		setPlayerTactic (AIPlayerTactic.TWB_CONTROLLED_PLAYER_GOTO_STRATEGY_TARGET_POINT);
		// Refreshes ai_controlled_player before its position is read on the next line.
		updateAiControlledPlayer ();
		setTransportTargetPos (ai_controlled_player.posX(), ai_controlled_player.posY(),4f);
	}



}
