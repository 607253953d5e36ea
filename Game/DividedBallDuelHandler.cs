/*
 * Runs the duel for a loose ball between both teams while enabled. Each action call first puts
 * quick-pass receivers into pre-catch. It then resolves a notified low-bounce winner, or, on a
 * low-bounce trajectory, periodically picks each team's closest player to the ball's predicted
 * spot and makes them the controlled duelist, or calls solve once the time to resolution runs out.
 * terminate resets every player's divided action handler and disables the handler.
 */
using UnityEngine;

[System.Serializable]
public class DividedBallDuelHandler
{
    /// <summary>
    /// Squared distance (3*3 = 9), compared against getDistToRefPosPow2 values so no square root is
    /// needed.
    /// </summary>
    static public float OUT_OF_RANGE_ENTER_DUEL_RESOLUTION_DIST_POW2 = 3 * 3;
    static public float ENTER_DUEL_NOT_IDLE_BONUS = 0.1f;

	private MatchControl matchControl;

	private TrayectoryData trayectory_data;
	
	static public int STATE_DISABLED 		= 0;
	static public int STATE_ENABLED			= 1;
	
	static public float LOW_BOUNCE_SCAN_MAX_DELAY	= 0.66f;
	   
	//INSTANCE   FIELDS
	public int state;
	public bool solved;

	/// <summary>
	/// action treats -1 as no winner yet; any other value is a player index read by
	/// solve_LowBounce.
	/// </summary>
	public int low_bounce_winner;//falling deflect/chest winner is the 1st one in the divinding power scene  ; collect it in this var for low_decision
	public float low_bounce_scan_delay;

////////////////////////////////////////////////////////////////
//INITIAL METHODS
////////////////////////////////////////////////////////////////
public DividedBallDuelHandler(MatchControl _matchControl) {
    matchControl = _matchControl;
    state = STATE_DISABLED;
}

////////////////////////////////////////////////////////////////
//METHODS D EJECUCION
////////////////////////////////////////////////////////////////

public virtual void  action(){	

    if(state == STATE_ENABLED){
		alertQuickPassReceptor_IfNeeded(0);
		alertQuickPassReceptor_IfNeeded(1);
		
	  if(low_bounce_winner != -1)	solve_LowBounce(); 
      else if(matchControl.ball_control.trayectory_data.mode == TrayectoryData.MODE_LOW_BOUNCE) 	findLowBounceDuelingPlayers();
      else if(getCurrentTimeToDuelResolution() <= 0 && !solved)  solve();
    }


}

//-------------------------------
// start
//-------------------------------
public virtual void start(){
	Debug.Log("=====  ALERTA: DIVIDED BALL DUEL HANDLER. START() ==== ");
}

//-------------------------------
// Find Dueling Players to a given Trayectory
//-------------------------------
public virtual void findLowBounceDuelingPlayers(){
	var g=0;
	PlayerControl player = null;
	PlayerControl twb_controlled =null;
	PlayerControl twxb_controlled = null;
	Vector3 ball_target_pos = new Vector3();	

	var i = -1;
	
	// A ball holder already exists, so the duel ends and the holder becomes its team's controlled
	// player.
	if(matchControl.player_with_ball != -1) {
		Debug.Log("FIXING BAD-STARTED DUEL ");
		terminate();
		
		if(matchControl.getTeamWithBallControlledPlayerIndex() != matchControl.player_with_ball)	matchControl.setControlledPlayer(matchControl.team_with_ball, matchControl.player_with_ball);
		return;
	} 

	// The countdown runs only while the ball rolls and the delay is positive. The scan happens on
	// the frame it reaches zero or below, then the delay resets to 0.66; at 60 fps that is about
	// 40 frames.
	if(!matchControl.ball_control.parabolic_motion_control.isRolling() || low_bounce_scan_delay <= 0)	return; 
	low_bounce_scan_delay -= matchControl.getDeltaTime();
	if(low_bounce_scan_delay > 0)	return;
	
	ball_target_pos = matchControl.ball_control.trayectory_data.getBallFuturePos(LOW_BOUNCE_SCAN_MAX_DELAY);
	
	// The player at index 11*team, the first of the team without the ball, is excluded from the
	// closest-player search along with the ball holder.
	twxb_controlled = matchControl.getPlayer(11*matchControl.getTeamWithoutBall());

	for(g = 0; g <2; g++) {
		i =GameUtils.getClosestPlayerIndexFromRefPos_NormalState(matchControl, g, SimpleVector.fromVector3XYH(ball_target_pos), new int[]{twxb_controlled.index, matchControl.player_with_ball});
		
		// A result of -1 means no candidate for that team, so its control is left unchanged.
		if(i != -1){
			player =	matchControl.getPlayer(i);

			player.divided_action_handler.start(matchControl.ball_control.trayectory_data.getHeightID_FromCurrentMode());
		
			twb_controlled = matchControl.getTeamControlledPlayer(player.team);
		
			// If the chosen player is not already controlled, the previous controlled player drops
			// its duel and waits unless it holds the ball, and that team's shoot data is cleared
			// before control switches.
			if(twb_controlled.index != player.index){
				twb_controlled.divided_action_handler.terminate();
				if(twb_controlled.index != matchControl.player_with_ball)	
					twb_controlled.state_handler.setState(StateHandler.ESTADO_WAIT_A_SEC);
				matchControl.clearShootData(player.team);
			}

			matchControl.setControlledPlayer(player.team, player.index);
		}
	}

	low_bounce_scan_delay = LOW_BOUNCE_SCAN_MAX_DELAY;

}

public virtual void notifyLowBounceWinner(int _winner_index){
	low_bounce_winner = _winner_index;
}

public virtual void solve_LowBounce(){
	PlayerControl[] twxb_dueling_players;
	PlayerControl winner;
	
	winner = matchControl.getPlayer(low_bounce_winner);
	// The team with the ball is set before getTWxBDuelingPlayers runs, so the losers are gathered
	// from the winner's opponents.
	matchControl.setTeamWithBall(winner.team);

	twxb_dueling_players = getTWxBDuelingPlayers();
	setDuelingPlayersStates_TWBWins(winner, twxb_dueling_players);
	
	terminate();
}

public virtual void gkSolve(){
	do_solve(false);
}

public virtual void solve(){
	do_solve(true);
}

//-----------------------------------------
// do_solve
//----------------------------------------
public virtual void do_solve(bool _terminate_if_twxb_looses){
}//end do_solve

//simple method
public virtual PlayerControl[] getTWxBDuelingPlayers(){
	PlayerControl player = null;
	var h = 0;
	UnityScript.Lang.Array dueling_players_list = null;
	
	dueling_players_list = new UnityScript.Lang.Array();

	h = matchControl.getTeamWithoutBall();
	for(var p = 0; p < 11; p++)	{
		player = matchControl.getPlayerFromTeam(h, p);
		// Players whose divided action is disabled are skipped, and out-of-range players 3 or more
		// units from their final point are left out; nearer out-of-range players still count.
		if(player.divided_action_handler.state != DividedActionHandler.STATE_DISABLED) //if the first one is a falling winner , the other is not set to enabled in the scan, so I have to provide this check
			if(!(player.divided_action_handler.range_mode == DividedActionHandler.OUT_OF_RANGE
				&& player.getDistToRefPosPow2_SimpleVector(player.divided_action_handler.final_point) >= OUT_OF_RANGE_ENTER_DUEL_RESOLUTION_DIST_POW2)){//avoids that repeated OUT_OF_RANGE players solve the play. If they are near ball they can do it
				dueling_players_list.Add(player);
			}
	}//end foor p
	
	// The result can be empty if no rival qualifies.
	return dueling_players_list.ToBuiltin(typeof(PlayerControl)) as PlayerControl[];
}

public virtual void setDuelingPlayersStates_TWxBWins(PlayerControl twb_controlled_player, PlayerControl[] twxb_dueling_players, int best_rival_i){

	// best_rival_i must be a valid index into twxb_dueling_players; every other entry in the array
	// ends with a team win.
	Debug.Log("TWxB team WINS p: " + twxb_dueling_players[best_rival_i].index);
	twxb_dueling_players[best_rival_i].divided_action_handler.terminate_win();
	for(var p=0; p < twxb_dueling_players.Length; p++)	if(p != best_rival_i)	twxb_dueling_players[p].divided_action_handler.terminate_teamwin();
	
	//if twb_controlled is too far away of its DividedAction.final_point, its state is already back to normal so no need to terminate	
	if(!(twb_controlled_player.getDistToRefPosPow2_SimpleVector(twb_controlled_player.divided_action_handler.final_point) >= OUT_OF_RANGE_ENTER_DUEL_RESOLUTION_DIST_POW2))
		twb_controlled_player.divided_action_handler.terminate_lose();

	// Shoot data for both teams is cleared once the duel result is applied.
	matchControl.clearShootData(0);
	matchControl.clearShootData(1);

}

public virtual void setDuelingPlayersStates_TWBWins(PlayerControl twb_controlled_player, PlayerControl[] twxb_dueling_players){

	Debug.Log("TWB team WINS p: " + twb_controlled_player.index);
	twb_controlled_player.divided_action_handler.terminate_win();
	for(var i=0; i < twxb_dueling_players.Length; i++){
		twxb_dueling_players[i].divided_action_handler.terminate_lose();
	}
}

public virtual void terminate(){
	int g;
	int p;
	
	for(g = 0; g <2; g++) {
		for(p = 0; p < 11; p++) {
			// Every one of the 22 players has its divided action terminated, whether or not it was
			// dueling.
			matchControl.getPlayerFromTeam(g, p).divided_action_handler.terminate();
		}
	}
	state = STATE_DISABLED;
}

public virtual void restart_ifEnabled(){
		if(state == STATE_ENABLED){
			terminate();
			start();
		}
}

/// <summary>
/// Time left before players must act, found as the time to the falling contact point minus the
/// player contact time; 1.2 - 0.4 gives 0.8, and a value of 0 or less triggers solve in action.
/// </summary>
public virtual float getCurrentTimeToDuelResolution(){
	float _time_to_calcular;

	trayectory_data = matchControl.ball_control.trayectory_data;
	_time_to_calcular = trayectory_data.getCurrentTimeToFallingContactPos() - trayectory_data.getPlayerContactTime_FromCurrentMode();
	
	return _time_to_calcular;
}

public virtual void alertQuickPassReceptor_IfNeeded(int _team){
	if(matchControl.quick_pass_count[_team] > 0)	alertQuickPassReceptor(_team);
}

public virtual void alertQuickPassReceptor(int _team){
	PlayerControl receptor = null;
	QuickPassData qp_data = null;
	
	qp_data = matchControl.getCurrentQuickPass(_team);
	receptor = qp_data.receptor_control;
	
	// Only a receiver in the normal state is switched, so calling this every frame does not
	// restart an ongoing catch.
	if(receptor.state_handler.estado == StateHandler.ESTADO_NORMAL)receptor.state_handler.setState(StateHandler.ESTADO_PRE_CATCH_QUICK_PASS);
}

}//end class
