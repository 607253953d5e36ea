/*
 * Reuses the parent's start and its deferred configuration, but replaces the step machine. When
 * the strategy's target player is the AI-controlled player and that player holds the ball or is
 * about to catch it, the team tactic is cleared and the finalization strategy is restarted.
 */
using System;
using UnityEngine;
using MadLevelManager;

[System.Serializable]
public class AITeamTactic_FINPassToStrategy_RestartFin: AITeamTactic_FINPassFiltering_ToStrategyTargetPlayer {

	public AITeamTactic_FINPassToStrategy_RestartFin( MatchControl _matchControl, int _team, int _id ) : base( _matchControl, _team, _id ){
	}
		
	override public void do_action(){
		// The null check keeps the index read from running when no target player is set.
		if(
			getPlayerControlObject().ai_strategy.target_player_control != null
			&&
			getPlayerControlObject().ai_strategy.target_player_control.index == ai_controlled_player.index
		){
			if(
				getPlayerControlObject().playerIsAboutToCatchPass( ai_controlled_player )
				||
				ai_controlled_player.index == matchControl.player_with_ball
			){
				Debug.Log("ai player == PWB => RESTART ");
				// The team tactic is cleared before the strategy restart.
				getTeamControlObject().setTeamAiTactic( AITeamTactic.NOTHING );
				getTeamControlObject().setTeamAIStrategy( AITeamStrategy.FINALIZATION, true );
				return;
			}
			return;
		}
	}
}
