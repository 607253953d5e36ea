/*
 * Pre-finalization tactic that moves the ball forward by transport, preferring passes to the first
 * midfield line. Each tick, do_action refreshes the AI player. When readyForFinalization holds it
 * switches the team to finalization; otherwise it re-issues the transport once the previous one is
 * done and someone holds the ball.
 */
using System;
using UnityEngine;
using MadLevelManager;

[System.Serializable]
public class AITeamTactic_PRE_FINMoveToFirstMFLine: AITeamTactic {
	
	
	public AITeamTactic_PRE_FINMoveToFirstMFLine( MatchControl _matchControl, int _team, int _id ) : base( _matchControl, _team, _id ){
	}
	
	override public void start(){
		
		transportStrategyToTeamTactic();
		getPlayerControlObject().ai_strategy.setTransportType( AIPlayerStrategy.TRANSPORT_TYPE_PASS_PREF_FIRST_MF_LINE );
	}

	override public void do_action (){
		updateAiControlledPlayer();
		if( readyForFinalization() ) getTeamControlObject().setAiPhase( AITeamControl.PHASE_FINALIZATION );
		else
		if( 
			getCurrentPlayerStrategyTransportState() == AIPlayerStrategy.STATE_TRANSPORT_DONE 
			&& 
			matchControl.player_with_ball != -1 
		){
			// Unlike start, this re-issue does not set the transport type again.
			transportStrategyToTeamTactic();
		}
	}

	/// <summary>
	/// Requires all three conditions: the AI player holds the ball, it has reached the
	/// pre-finalization line, and it is past half of the half height minus the goal area. For
	/// example, with 50 and 6 the limit is 22. The line test is the complement of FINPenetration's
	/// fall-back check.
	/// </summary>
	public virtual bool readyForFinalization(){
		bool ret = ai_controlled_player.index == matchControl.player_with_ball;
		if( ret ){
			ret = ai_controlled_player.linea >= AITeamControl.FINISH_PRE_FINALIZATION_PWB_LINE;
		}
		if( ret ){
			ret = ai_controlled_player.posY() * team_sign > 0.5f * ( MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y );
		}
		return ret;
	}

}
