/*
 * A penetration variant in which the ball holder, or the AI player when the ball is loose, is
 * always the finisher. It does no finisher search and sets no pass strategy. The countdown is a
 * flat 8 with no random extra. When it expires, the inherited do_action calls this override again,
 * which picks the same holder and restarts the timer.
 */
using System;
using UnityEngine;
using MadLevelManager;

[System.Serializable]
public class AITeamTactic_FINPenetrationPWB: AITeamTactic_FINPenetration {

	public AITeamTactic_FINPenetrationPWB( MatchControl _matchControl, int _team, int _id ) : base( _matchControl, _team, _id ){
	}

	override public void start(){ base.start(); }

	override public void setFinisherAndPlayerStrategy(){
		updateAiControlledPlayer();
		if( matchControl.player_with_ball != -1 ) strategy_start_pwb_index = matchControl.player_with_ball;
		else strategy_start_pwb_index = ai_controlled_player.index;
		finisher_player_index = strategy_start_pwb_index;
		setPlayerStrategy( FINISH_STRATEGY );
		// The timer is set directly, without the random extra the base adds when it switches to
		// finishing.
		ai_timer = change_finisher_max_time;
	}

	override public void setStrategies(){
		FINISH_STRATEGY = AIPlayerStrategy.FINALIZATION_PENETRATION;
	}

	override public void setChangeFinisherMaxTime(){ change_finisher_max_time = 8; }
}
