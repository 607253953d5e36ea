using System;
using UnityEngine;
using MadLevelManager;

[System.Serializable]
public class AITeamTactic_STUBPass: AITeamTactic {
	public int pass_target_player_index;
	public SimpleVector pass_target_ref_pos;
	public bool inmediate_pass;
	
	public AITeamTactic_STUBPass( MatchControl _matchControl, int _team, int _id ) : base( _matchControl, _team, _id ){
	}
	
	/// <summary>
	/// setPassParams must run first, because the strategy choice and the target read inmediate_pass
	/// and pass_target_player_index.
	/// </summary>
	override public void start (){
		updateAiControlledPlayer();
		setPassParams();
		// Both branches force the strategy, so the pass replaces any running one.
		if( inmediate_pass ) setPlayerStrategy_Force( AIPlayerStrategy.PASS_TO_TEAMMATE_INMEDIATE );
		else setPlayerStrategy_Force( AIPlayerStrategy.PASS_TO_TEAMMATE );
		matchControl.playerAI[ team ].ai_strategy.setTargetPlayer( pass_target_player_index );
		matchControl.playerAI[ team ].ai_strategy.setTransportPassTargetPos_FromTargetPlayer();
		setState( AITeamTactic.STATE_WORKING );
	}

	override public void do_action (){
		updateAiControlledPlayer();
		// The target is read from the player strategy, not from pass_target_player_index. The
		// tactic is done when whoever the strategy targets holds the ball.
		if(
			matchControl.player_with_ball != -1 
			&& 
			matchControl.playerAI[ team ].ai_strategy.target_player_control.index == matchControl.player_with_ball 
		){
			setState( AITeamTactic.STATE_DONE );
		}
	}
	
	/// <summary>
	/// Hook for subclasses; in this class it leaves the pass fields at their defaults.
	/// </summary>
	public virtual void setPassParams(){
		
	}
}
