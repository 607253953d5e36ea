/*
 * Holds the per-team state and shared helpers of a football AI tactic, and builds the concrete
 * tactic subclass for an integer ID in getAIPlayerTactic. A tactic steers its team's controlled
 * player by turning target_pos into -1/0/1 axis intentions, and it picks pass destinations in
 * getPassTarget. That method can fall back from a translated pass to a less-blocked alternative
 * receptor, a last-chance receptor or a long pass under pressure. All of these read and write the
 * single AIPlayerControl that matchControl.playerAI holds for the team: its default and translated
 * PossibleTargetPlayerData, its candidate lists and its last-chance fields.
 */
using UnityEngine;

[System.Serializable]
public class AIPlayerTactic {

	/// <summary>
	/// Tactic ID from the constant table below, passed through unchanged by the factory.
	/// switchToUnderPressureLongPass reads it to exclude pared and shooter tactics from the
	/// long-pass fallback.
	/// </summary>
	public int id;
	/// <summary>
	/// Team index used with team_sign (0 or 1). It also indexes matchControl.teamAI, playerAI and
	/// user_interface, and 1 - team addresses the other side.
	/// </summary>
	public int team;
	/// <summary>
	/// Computed as 1 - 2*team, so +1 for team 0 and -1 for team 1. Multiplying a Y coordinate by it
	/// mirrors the field, so one threshold comparison serves both teams.
	/// </summary>
	public float team_sign;
	public float ai_timer;
	public int ai_flag;
	/// <summary>
	/// Cache of the team's controlled player, filled by updateAiControlledPlayer.
	/// moveToTargetPos_Running, moveToTargetPos_Walking, switchToUnderPressureLongPass and
	/// addUnderPressureTargets read it without refreshing it, so a caller must have refreshed it
	/// first.
	/// </summary>
	public PlayerControl ai_controlled_player;
	/// <summary>
	/// Filled by updateRivalControlledPlayer from the other team's controlled player (index 1 -
	/// team).
	/// </summary>
	public PlayerControl rival_controlled_player;
	/// <summary>
	/// Only assigned when some player has the ball. With matchControl.player_with_ball at -1 it
	/// keeps whatever player it held before.
	/// </summary>
	public PlayerControl player_with_ball_control;
	public PlayerControl menacing_rival;
	/// <summary>
	/// When false, getPassTarget never tries switchToUnderPressureLongPass. The constructor sets it
	/// to true.
	/// </summary>
	public bool allow_under_pressure_long_pass;
	/// <summary>
	/// Destination used by moveToTargetPos. It is allocated once in the constructor and overwritten
	/// in place by setTargetPos, so the object itself is never replaced.
	/// </summary>
	public SimpleVector target_pos;
	/// <summary>
	/// Can only become true through setTryToRun, and only at difficulty DIFFICULTY_EASY or above.
	/// </summary>
	public bool try_to_run;
	/// <summary>
	/// Takes a STATE_* value and starts as STATE_WORKING.
	/// </summary>
	public int state;
	public bool evade_forward;

	// --- evadir ---
	public PlayerControl closest_rival;
	public PlayerControl main_rival;
	/// <summary>
	/// The _pow2 fields hold squared distances, so compare them against squared thresholds.
	/// </summary>
	public float pwb_to_closest_rival_dist_pow2;
	public float pwb_to_main_rival_dist_pow2;
	public bool need_to_evade_rivals;
	public int evade_tactic;
	/// <summary>
	/// EVADE_TACTIC_NOTHING has no initializer, so it is 0, which is also the default value of
	/// evade_tactic. The other EVADE_TACTIC_* values start at 1.
	/// </summary>
	[System.NonSerialized]
    public static int EVADE_TACTIC_NOTHING;
	public int debug_num_rivals_to_evade;
	public float delay_to_start_evading;
	public float delay_to_send_pass;
	//--------------

	// para moverse ---
	public int evade_intention_x;
	public int evade_intention_y;
	// ----------------

	// control de cuantos frames lleva la tactica en no poder llevar a termino su objetivo
	public float gave_up_time;
	public bool has_gave_up_time;
	// ----

	// comportamiento del pase fallido a un jugador destino no seguro
	public int on_not_safe_pass_target_action;
	/// <summary>
	/// NOT_SAFE_PASS_ACT_IGNORE has no initializer, so it is 0, the same as the default of
	/// on_not_safe_pass_target_action. The other two actions are 1 and 3.
	/// </summary>
	[System.NonSerialized]
    public static int NOT_SAFE_PASS_ACT_IGNORE;
	[System.NonSerialized]
    public static int NOT_SAFE_PASS_ACT_RESTART_FINALIZATION = 1;
	[System.NonSerialized]
    public static int NOT_SAFE_PASS_ACT_SHOOT_TO_GOAL = 3;
	// ----

	public int banda_alert;
	public bool found_los;
    //------

	public bool debug = true;

	/// <summary>
	/// Shared match state. Every position, line, team and player query in this class goes through
	/// it. It is protected so subclasses can use it.
	/// </summary>
	protected MatchControl matchControl;

	// do_getBestLessBlockedTargetPlayerDataIndex: buscar solo en indexes_list o en toda la lista
	[System.NonSerialized]
    public static bool USE_INDEXES_LIST = true;
	[System.NonSerialized]
    public static bool NO_USE_INDEXES_LIST = false;

	// IDs de las tacticas
	[System.NonSerialized]
    public static int NOTHING = -1;

	/// <summary>
	/// Each tactic ID must stay distinct from every other. The factory tests them in a single
	/// if-chain, so a duplicate value would always resolve to the first matching branch.
	/// </summary>
	[System.NonSerialized]
    public static int DF_PREPARE_TO_BLOCK_PWB = 1;
	[System.NonSerialized]
    public static int DF_BLOCK_PWB_AVOID_CONTACT = 10;
	[System.NonSerialized]
    public static int DF_BLOCK_PWB = 20;
	[System.NonSerialized]
    public static int DF_DEFLECT_RIVAL_HIPASS = 25;
	[System.NonSerialized]
    public static int DF_GOTO_FIELD_POS = 30;
	[System.NonSerialized]
    public static int DF_GOTO_FIELD_POS_RANDOM = 35;
	[System.NonSerialized]
    public static int DF_GOTO_STRATEGY_TARGET_POS = 40;

	[System.NonSerialized]
    public static int TWB_GOFOR_HIPASS = 100;
	[System.NonSerialized]
    public static int TWB_GO_FOR_DEFLECTED_GROUND_PASS = 101;

	[System.NonSerialized]
    public static int COBRO_QUICKPASS_TO_CONTROLLED_PLAYER = 1012;

	[System.NonSerialized]
    public static int FINALIZATION_CROSSCENTER_AND_SHOOT = 2150;

	[System.NonSerialized]
    public static int PWB_FIND_LOS_FOR_PASS_TO_TEAMMATE = 2500;
	[System.NonSerialized]
    public static int PWB_FIND_LOS_FOR_PASS_TO_FINISHER = 2501;
	[System.NonSerialized]
    public static int PWB_FIND_LOS_FOR_PASS_TO_FINISHER_FILTERED = 2502;
	[System.NonSerialized]
    public static int PWB_FIND_LOS_FOR_PASS_TO_FINISHER_WING = 2503;
	[System.NonSerialized]
    public static int PWB_QUICKPASS_TO_STRATEGY_TARGET_PLAYER = 2510;
	/// <summary>
	/// The factory builds the same class for this ID as for
	/// PWB_QUICKPASS_TO_STRATEGY_TARGET_PLAYER. Only the stored id tells the two apart.
	/// </summary>
	[System.NonSerialized]
    public static int PWB_QUICKPASS_TO_STRATEGY_TARGET_PLAYER_TRANSPORT = 2520;
	[System.NonSerialized]
    public static int PWB_QUICKPASS_TO_STRATEGY_TARGET_PLAYER_OR_KEEP_IF_NO_SAFE_PASS = 2515;
	[System.NonSerialized]
    public static int PWB_QUICKPASS_TO_STRATEGY_TARGET_PLAYER_SHOOTER = 2530;
	[System.NonSerialized]
    public static int PWB_QUICKPASS_TO_STRATEGY_TARGET_PLAYER_SHOOTER_OR_KEEP_IF_NO_SAFE_PASS = 2535;
	[System.NonSerialized]
    public static int PWB_QUICKPASS_TO_STRATEGY_TARGET_PLAYER_IF_INSIDE_AREA_GLOBITO_SHOOT = 2540;
	[System.NonSerialized]
    public static int PWB_PARED_TO_STRATEGY_TARGET_PLAYER = 2545;
	[System.NonSerialized]
    public static int PWB_PARED_FIND_TARGET = 2550;
	[System.NonSerialized]
    public static int PWB_QUICKPASS_DEFENSIVE_INMEDIATE = 2560;
	[System.NonSerialized]
    public static int PWB_TRANSFER_BALL_POSESION = 2570;


	[System.NonSerialized]
    public static int PWB_GOTO_STRATEGY_TARGET_POINT = 3010;
	[System.NonSerialized]
    public static int TWB_CONTROLLED_PLAYER_GOTO_STRATEGY_TARGET_POINT = 3015;

	[System.NonSerialized]
    public static int PWB_RECOVER_DEFLECTED_BALL = 3050;
	[System.NonSerialized]
    public static int PWB_QUICKPASS_TO_SIDE_DEFENDER = 4010;
	[System.NonSerialized]
    public static int PWB_QUICKPASS_TO_TEAMMATE_SAMELINE_WING = 4011;
	[System.NonSerialized]
    public static int PWB_QUICKPASS_TO_TEAMMATE_MIDFIELDER_WING = 4012;
	[System.NonSerialized]
    public static int PWB_QUICKPASS_TO_PENALTY_POINT = 4032;
	[System.NonSerialized]
    public static int TWB_COBRO_SAQUE_DE_META_QUICKPASS_LONG = 4033;

	[System.NonSerialized]
    public static int PWB_SHOOT_TO_BEST_TARGET = 5000;
	[System.NonSerialized]
    public static int PWB_SHOOT_TO_BEST_TARGET_OR_IF_FREE_ENTER = 5010;

	/// <summary>
	/// Maps to AIPlayerTactic_PWBTestGo in the factory.
	/// </summary>
	[System.NonSerialized]
    public static int PWB_TEST = 10000;

	/// <summary>
	/// Like NOTHING, DONE makes the factory build AIPlayerTactic_Nothing.
	/// </summary>
	[System.NonSerialized]
    public static int DONE = 20000;
	// -----------------

	// Estados posibles
	[System.NonSerialized]
    public static int STATE_WORKING = 1;
	[System.NonSerialized]
    public static int STATE_DONE = 2;
	[System.NonSerialized]
    public static int STATE_GAVE_UP = 3;
	// -----------------

	// Tacticas para evadir
	[System.NonSerialized]
    public static int EVADE_TACTIC_LET_CHASING_RIVAL_GO_FORWARD = 1;
	[System.NonSerialized]
    public static int EVADE_TACTIC_FLEE_FROM_RUNNING_RIVAL = 2;
	[System.NonSerialized]
    public static int EVADE_TACTIC_DRIBBLE_THROUGH = 3;
	[System.NonSerialized]
    public static int EVADE_TACTIC_AVOID_BEEING_MOVED_AWAY = 4;
	// -----------------

	public AIPlayerTactic ( MatchControl _matchControl , int _team , int _id ){
		// matchControl, team and id must be set before start() runs at the end of this
		// constructor, because subclass overrides of start() may use them.
		matchControl = _matchControl;

		team = _team;
		id = _id;

		// Example: team 0 gives 1 - 0 = 1, and team 1 gives 1 - 2 = -1.
		team_sign = 1 - ( 2 * team );
		// This is the only allocation of target_pos. setTargetPos writes into this object with
		// Set.
		target_pos = new SimpleVector ();
		try_to_run = false;
		// By default the long pass under pressure is allowed as a fallback in getPassTarget.
		allow_under_pressure_long_pass = true;
		state = STATE_WORKING;

		// start() is virtual, so the subclass override runs here, before the subclass's own
		// constructor body. That override only sees fields assigned above or by field
		// initializers.
		start ();
	}

	/// <summary>
	/// Initialisation hook for subclasses; empty in the base.
	/// </summary>
	public virtual void start (){

	}

	/// <summary>
	/// Per-step behaviour that concrete tactics override; the base version does nothing.
	/// </summary>
	public virtual void action (){

	}

	/// <summary>
	/// Returns the team-level AI for this tactic's team.
	/// </summary>
	public virtual AITeamControl getTeamControlObject (){
		return matchControl.teamAI [team];
	}

	/// <summary>
	/// Returns the AIPlayerControl for this tactic's team: playerAI is indexed by team, so it is
	/// one object per team. Each call re-reads the array, so the pass helpers below all share this
	/// one object's lists and data.
	/// </summary>
	public virtual AIPlayerControl getPlayerControlObject (){
		return matchControl.playerAI [team];
	}

	/// <summary>
	/// The result is stored in rival_controlled_player and the return value is always null, so
	/// callers read the field.
	/// </summary>
	public virtual PlayerControl updateRivalControlledPlayer (){
		rival_controlled_player = matchControl.getTeamControlledPlayer ( 1 - team );

		return null;
	}

	/// <summary>
	/// The result is stored in ai_controlled_player and the return value is always null, so callers
	/// read the field.
	/// </summary>
	public virtual PlayerControl updateAiControlledPlayer (){
		ai_controlled_player = matchControl.getTeamControlledPlayer ( team );

		return null;
	}

	/// <summary>
	/// The return value is always null; the outcome is in player_with_ball_control, which is left
	/// unchanged when nobody has the ball.
	/// </summary>
	public virtual PlayerControl updatePlayerWithBallControl (){
		if ( matchControl.player_with_ball != -1 )
			player_with_ball_control = matchControl.getPlayerWithBallControl ();

		return null;
	}

	public virtual void setMenacingRival ( PlayerControl _rival ){
		menacing_rival = _rival;
	}
	/// <summary>
	/// Copies the two components into the existing target_pos instead of keeping a reference to the
	/// argument.
	/// </summary>
	public virtual void setTargetPos ( SimpleVector _target_pos ){
		setTargetPos ( _target_pos.x , _target_pos.y );
	}

	public virtual void setTargetPos ( float _target_pos_x , float _target_pos_y ){
		target_pos.Set ( _target_pos_x , _target_pos_y );
	}

	/// <summary>
	/// Below DIFFICULTY_EASY the flag is forced to false whatever is passed in.
	/// </summary>
	public virtual void setTryToRun ( bool _try ){
		if ( matchControl.game_difficulty >= MatchControl.DIFFICULTY_EASY )
			try_to_run = _try;
		else
			try_to_run = false;

		// Run is pressed only when the flag ends up true. Passing false clears the flag but never
		// releases run on the player control.
		if ( try_to_run )
			setRunPressed ( true );
	}

	public virtual void setState ( int _state ){
		state = _state;
	}

	/// <summary>
	/// Worked example with a half width of 30: X = 25 exceeds 24 and gives 1, X = -25 is below -24
	/// and gives -1, and X = -20 gives 0.
	/// </summary>
	public virtual void updateBandaAlert (){
		updateAiControlledPlayer ();

		if ( ai_controlled_player.posX () > MatchControl.getFIELD_HALF_WIDTH () - 6 )
			banda_alert = 1;
		else if ( ai_controlled_player.posX () < -MatchControl.getFIELD_HALF_WIDTH () + 6 )
			banda_alert = -1;
		else
			banda_alert = 0;
	}

	/// <summary>
	/// Picks running or walking steering each call. In the running case the intention is computed
	/// from a predicted position, with a wider dead band.
	/// </summary>
	public virtual void moveToTargetPos (){
		updateAiControlledPlayer ();

		// Outside the normal or stop-ball dribbling states the method returns without calling
		// setIntentionX/Y, so the previous intentions stay in effect.
		if ( !ai_controlled_player.ball_dribbling_handler.isEstadoNormalOrStopBall () )
			return;
		
		// Run steering is used when the player already runs or when run is pressed on the team
		// control, for example after setTryToRun(true).
		if ( ai_controlled_player.isRunning () || getPlayerControlObject ().runPressed )
			moveToTargetPos_Running ();
		else
			moveToTargetPos_Walking ();
	}

	/// <summary>
	/// Steers from where the player will be after move_time at the current speed, so it eases off
	/// before arriving. Example with ERROR_DIST_RUNNING = 2: x = 10, speed_x = 4 and move_time =
	/// 0.5 predict x = 12. With target 11 the range 9..13 contains 12, so the X intention becomes
	/// 0.
	/// </summary>
	public virtual void moveToTargetPos_Running (){
		SimpleVector player_pos = null;
		// GameUtils.temp_simple_vector is a shared scratch vector that
		// switchToUnderPressureLongPass also overwrites. Its value is only meaningful within this
		// method.
		player_pos = GameUtils.temp_simple_vector;
		ai_controlled_player.assignPosXY ( player_pos );
		// assignPosXY writes the current position into the scratch vector, and this line shifts it
		// by speed times move_time to get the predicted position.
		player_pos.add ( ai_controlled_player.motion_handler.speed_x * ai_controlled_player.motion_handler.angular_motion_handler.move_time , ai_controlled_player.motion_handler.speed_y * ai_controlled_player.motion_handler.angular_motion_handler.move_time );

		// Each axis gets +1 when the target lies beyond the dead band in the positive direction,
		// -1 in the negative direction, and 0 inside the band.
		if ( player_pos.x < target_pos.x - AIPlayerStrategy.ERROR_DIST_RUNNING )
			setIntentionX ( 1 );
		else if ( player_pos.x > target_pos.x + AIPlayerStrategy.ERROR_DIST_RUNNING )
			setIntentionX ( -1 );
		else
			setIntentionX ( 0 );
		
		if ( player_pos.y < target_pos.y - AIPlayerStrategy.ERROR_DIST_RUNNING )
			setIntentionY ( 1 );
		else if ( player_pos.y > target_pos.y + AIPlayerStrategy.ERROR_DIST_RUNNING )
			setIntentionY ( -1 );
		else
			setIntentionY ( 0 );
	}

	/// <summary>
	/// Same axis rule as the running case, but measured from the current position with the narrower
	/// ERROR_DIST, and without a predicted position.
	/// </summary>
	public virtual void moveToTargetPos_Walking (){
		if ( target_pos.x > ai_controlled_player.posX () + AIPlayerStrategy.ERROR_DIST )
			setIntentionX ( 1 );
		else if ( target_pos.x < ai_controlled_player.posX () - AIPlayerStrategy.ERROR_DIST )
			setIntentionX ( -1 );
		else
			setIntentionX ( 0 );
		
		if ( target_pos.y > ai_controlled_player.posY () + AIPlayerStrategy.ERROR_DIST )
			setIntentionY ( 1 );
		else if ( target_pos.y < ai_controlled_player.posY () - AIPlayerStrategy.ERROR_DIST )
			setIntentionY ( -1 );
		else
			setIntentionY ( 0 );
	}

	/// <summary>
	/// Movement intentions go to the team's AIPlayerControl, not directly to a PlayerControl.
	/// </summary>
	public virtual void setIntentionX ( int _intention_x ){
		getPlayerControlObject ().setIntentionX ( _intention_x );
	}

	public virtual void setIntentionY ( int _intention_y ){
		getPlayerControlObject ().setIntentionY ( _intention_y );
	}

	public virtual void setRunPressed ( bool _pressed ){
		getPlayerControlObject ().setRunPressed ( _pressed );
	}

	/// <summary>
	/// Unlike the other input helpers, this writes the flag on the team's user_interface entry.
	/// </summary>
	public virtual void setIsTryingToTackle ( bool _try ){
		matchControl.user_interface [team].is_trying_to_tackle = _try;
	}

	// retorna la posicion donde debe ir el pase : filtrado y traducido
	public virtual SimpleVector getPassTarget (){
		// Shorthand that allows the under-pressure long pass as a fallback.
		return getPassTarget ( true );
	}

	// retorna la posicion donde debe ir el pase : filtrado y traducido
	public virtual SimpleVector getPassTarget ( bool _try_under_pressure_pass ){
		SimpleVector result = null;
		SimpleVector translated_pos = null;
		SimpleVector original_pass_target_pos = null;
		PlayerControl spare_receptor_player_control = null;
		int translation_mode;
		int alternative_target_player_list_index;

		translation_mode = 0;
		alternative_target_player_list_index = -1;

		// Read up front: this strategy target is returned whenever no translation is needed or no
		// default pass data is marked updated.
		original_pass_target_pos = getPlayerControlObject ().ai_strategy.getTransportPassTargetPos ();

		// The first branch that applies wins: cached translated data, then default data that may
		// need translating, then the plain strategy target.
		if ( getPlayerControlObject ().possible_target_player_data_translated.updated ){ // ya la yarda de la traslacion ya esta hecha, se retorna esa
			result = getPlayerControlObject ().possible_target_player_data_translated.pass_target_pos.clone ();
		} else if ( getPlayerControlObject ().possible_target_player_data_default.updated ){

			// calcular el modo de traslacion necesario segun los bloqueadores y/o marcadores
			if ( !getPlayerControlObject ().possible_target_player_data_default.is_quick_pass_globito ){
				// Mode priority: any close blocker selects AVOID_BLOCKERS; otherwise any marker
				// selects AVOID_MARKERS; otherwise USE_FW_SPACE is chosen when there are no far
				// blockers and either the strategy is aggressive or the receptor is more than 9
				// units behind its line's Y. Example for team 1: line Y 20 and receptor Y 32 give
				// -32 < -29, so the receptor counts as behind. Globito passes always use
				// TRANSLATE_TO_QUICK_PASS_GLOBITO_DIST.
				if ( getPlayerControlObject ().possible_target_player_data_default.getCloseBlockersFoundCount () > 0 )
					translation_mode = PossibleTargetPlayerData.TRANSLATE_AVOID_BLOCKERS;
				else if ( getPlayerControlObject ().possible_target_player_data_default.getTotalMarkersFoundCount () > 0 )
					translation_mode = PossibleTargetPlayerData.TRANSLATE_AVOID_MARKERS;
				else if ( ( getPlayerControlObject ().ai_strategy.is_aggressive_strat 
							|| 
							(
							 ( getPlayerControlObject ().possible_target_player_data_default.receptor_player_control.posY () * team_sign )
							 < ( matchControl.lineaY [ getPlayerControlObject ().possible_target_player_data_default.receptor_player_control.linea_global ] * team_sign - 9 )
							)
						  ) 
						  && getPlayerControlObject ().possible_target_player_data_default.far_blocking_players_count == 0
						)
					translation_mode = PossibleTargetPlayerData.TRANSLATE_USE_FW_SPACE;
					
			} else
				translation_mode = PossibleTargetPlayerData.TRANSLATE_TO_QUICK_PASS_GLOBITO_DIST;

			// The translated data starts as a copy of the default data and is then shifted
			// relative to the refreshed controlled player.
			if ( translation_mode != 0 ){ // si translation_mode es 0 significa que no hay necesidad de traslacion o quizas estan marcados y la traduccion no tiene sentido
				updateAiControlledPlayer ();
				getPlayerControlObject ().possible_target_player_data_translated.setupClone ( getPlayerControlObject ().possible_target_player_data_default );
				getPlayerControlObject ().possible_target_player_data_translated.translatePassTarget ( ai_controlled_player , translation_mode );

				// Marking the translated data as updated lets later calls return it from the first
				// branch without recomputing.
				if ( getPlayerControlObject ().possible_target_player_data_translated.isSuccessfullTranslation () ){
					getPlayerControlObject ().possible_target_player_data_translated.setUpdated ( true );
					result = getPlayerControlObject ().possible_target_player_data_translated.pass_target_pos.clone ();
				} else {
					// Fallback order after a failed translation: a less-blocked alternative
					// receptor; the last-chance receptor unless its pass is a backward globito;
					// the under-pressure long pass; the last-chance receptor even if backward; and
					// finally the failed translation itself.
					alternative_target_player_list_index = calcAlternativeTargetPlayerListIndex ();

					if ( alternative_target_player_list_index != -1 ){
						// The switch marks the default data updated and the translated data not
						// updated, so the recursive call repeats mode selection for the new
						// receptor. Recursion is bounded: each alternative switch shortens the
						// less-blocked list by one, and each last-chance switch clears
						// has_last_chance_target_player.
						switchToAlternativeTargetPlayer ( alternative_target_player_list_index );
						result = getPassTarget ();
					} else if ( canReplaceFailedTranslationWithLastChanceTargetPlayer () &&  !lastChanceTargetPlayerIsBackGlobito () ){
						switchToLastChanceTargetPlayer ();
						result = getPassTarget ();
					} else {
						bool success_under_pressure_pass;

						// Both the argument and the field must allow it.
						if ( _try_under_pressure_pass && allow_under_pressure_long_pass )
							success_under_pressure_pass = switchToUnderPressureLongPass ();
						else
							success_under_pressure_pass = false;

						// Reached only when the long pass was not committed.
						if ( !success_under_pressure_pass && canReplaceFailedTranslationWithLastChanceTargetPlayer () ){
							switchToLastChanceTargetPlayer ();
							// Passing false stops the recursive call from trying the long pass
							// again.
							result = getPassTarget ( false );
						} else {
							// Reached when the long pass succeeded, in which case the translated
							// data already holds the long-pass receptor. Also reached when no
							// fallback applies, in which case the unsuccessful translation is kept
							// and marked updated.
							getPlayerControlObject ().possible_target_player_data_translated.setUpdated ( true );
							result = getPlayerControlObject ().possible_target_player_data_translated.pass_target_pos.clone ();
						}
					}
				}
			} else { // player status sin cambios
				// Mode 0 means no translation is needed, so the strategy target is used.
				result = original_pass_target_pos.clone ();
			}
		} else { // player status sin cambios
			// No default pass data is updated, so the strategy target is used.
			result = original_pass_target_pos.clone ();
		}

		return result;
	}

	/// <summary>
	/// True only when all three hold: a last-chance player exists; the strategy's current target is
	/// not that same player (a null target counts as different); and the translated trajectory
	/// result is TTR_INTERCEPTABLE.
	/// </summary>
	public virtual bool canReplaceFailedTranslationWithLastChanceTargetPlayer (){
		bool result;

		result = getPlayerControlObject ().has_last_chance_target_player;

		if ( result ){
			// A null target_player_control short-circuits to true before .index is read.
			result = ( getPlayerControlObject ().ai_strategy.target_player_control == null 
			   			||
			   			! ( getPlayerControlObject ().ai_strategy.target_player_control.index == getPlayerControlObject ().last_chance_target_player.index )
			         );
		}
		
		if ( result ){
			result = getPlayerControlObject ().possible_target_player_data_translated.current_test_trayectory_result == PossibleTargetPlayerData.TTR_INTERCEPTABLE; // este chequeo va despues por un asunto de eficiencia : es mejor hacer antes los chequeos mas inmediatos
		}
		
		return result;
	}

	/// <summary>
	/// True only when the last-chance entry is a globito whose pass target lies more than 10 units
	/// behind the ball in the team's Y direction.
	/// </summary>
	public virtual bool lastChanceTargetPlayerIsBackGlobito (){
		bool result;

		result = getPlayerControlObject ().possible_target_players_data_list [ getPlayerControlObject ().last_chance_target_list_index ].is_quick_pass_globito;

		if ( result ){
			// Example for team 0: ball Y 20 and pass target Y 8 give -12 < -10, so true. A target
			// at Y 12 gives -8, so false.
			result = ( ( getPlayerControlObject ().possible_target_players_data_list [ getPlayerControlObject ().last_chance_target_list_index ].pass_target_pos.y - matchControl.ball_control.posY () ) * team_sign ) < -10;
		}

		return result;
	}

	/// <summary>
	/// Passes when the target is no more than 3 units behind the nearer of the controlled player
	/// and the rival team's offside line.
	/// </summary>
	public virtual bool targetPlayerIsYLocatedForPassFiltering ( PlayerControl _target_player ){
		updateAiControlledPlayer ();
		return _target_player.posY () * team_sign > Mathf.Min ( ai_controlled_player.posY () * team_sign , matchControl.offside_line [ 1 - team ] * team_sign ) - 3;
	}

	/// <summary>
	/// Same test as canReplaceFailedTranslationWithLastChanceTargetPlayer, plus the Y-location
	/// check on the last-chance receptor.
	/// </summary>
	public virtual bool canReplaceFailedTranslationWithLastChanceTargetPlayer_PassFilteringMode (){
		bool result;

		result = canReplaceFailedTranslationWithLastChanceTargetPlayer ();

		if ( result ){
			result = targetPlayerIsYLocatedForPassFiltering ( getPlayerControlObject ().possible_target_players_data_list [ getPlayerControlObject ().last_chance_target_list_index ].receptor_player_control );
		}

		return result;
	}

	/// <summary>
	/// Rebuilds the candidate list, scores each candidate for a long pass to one shared aim point,
	/// and commits a receptor when one is good enough. Committing writes the translated data and
	/// the strategy target and returns true. A false return leaves both untouched, but
	/// possible_target_players_list, its count and data_list entries may already be overwritten.
	/// </summary>
	public virtual bool switchToUnderPressureLongPass (){
		SimpleVector passTarget_simple = null;
		PlayerControl test_player;
		int spare_receptor_list_index;
		float spare_dist_to_spare_player;
		float dist_to_best_spare_player;
		int list_index;

		spare_receptor_list_index = -1;
		spare_dist_to_spare_player = 0;

		// For the pared and shooter tactics listed here nothing is built,
		// spare_receptor_list_index stays -1, and the method returns false.
		if ( id != PWB_PARED_TO_STRATEGY_TARGET_PLAYER
			 &&
			 id != PWB_PARED_FIND_TARGET
			 &&
			 id != PWB_QUICKPASS_TO_STRATEGY_TARGET_PLAYER_SHOOTER
			 &&
			 id != PWB_QUICKPASS_TO_STRATEGY_TARGET_PLAYER_IF_INSIDE_AREA_GLOBITO_SHOOT
			){

			// The aim X crosses to the other side of the ball: ball X 10 with half width 30 gives
			// 10 - 30 = -20. Unity's Mathf.Sign(0) is 1, so a ball at X 0 aims at -30 before
			// clamping.
			passTarget_simple = new SimpleVector ();

			if ( matchControl.ball_control.posY () * team_sign > 0.5f * MatchControl.getFIELD_HALF_HEIGHT () )
				passTarget_simple.Set ( matchControl.ball_control.posX () + -Mathf.Sign ( matchControl.ball_control.posX () ) * MatchControl.getFIELD_HALF_WIDTH () , matchControl.ball_control.posY () + 5 * team_sign );
			else
				passTarget_simple.Set ( matchControl.ball_control.posX () + -Mathf.Sign ( matchControl.ball_control.posX () ) * MatchControl.getFIELD_HALF_WIDTH () , matchControl.getLineaYPosByLocalIndex ( team , 4 ) + 5 * team_sign );

			// Keeps the aim point at least 5 units inside the side edge. Example: ball X 2 gives
			// -28, which is clamped to -25 with half width 30.
			if ( Mathf.Abs ( passTarget_simple.x ) > MatchControl.getFIELD_HALF_WIDTH () - 5 )
				passTarget_simple.x = Mathf.Sign ( passTarget_simple.x ) * ( MatchControl.getFIELD_HALF_WIDTH () - 5 );

			// Order of insertion matters: the first candidate that passes the strict test wins,
			// and later ones only win ties by scoring strictly better. Midfielders come first, and
			// forwards come before defenders in pre-finalization or finalization, or when the
			// player is beyond two-thirds of the half height.
			getPlayerControlObject ().possible_target_players_count = 0;

			addMFUnderPressureTargets ( passTarget_simple );

			if ( matchControl.teamAI [ team ].ai_phase == AITeamControl.PHASE_PRE_FINALIZATION || matchControl.teamAI [ team ].ai_phase == AITeamControl.PHASE_FINALIZATION || ai_controlled_player.posY () * team_sign > 0.666f * MatchControl.getFIELD_HALF_HEIGHT () )
				addFWUnderPressureTargets ( passTarget_simple );

			addDFUnderPressureTargets ( passTarget_simple );

			if ( matchControl.teamAI [ team ].ai_phase != AITeamControl.PHASE_PRE_FINALIZATION && matchControl.teamAI [ team ].ai_phase != AITeamControl.PHASE_FINALIZATION && ai_controlled_player.posY () * team_sign < 0.666f * MatchControl.getFIELD_HALF_HEIGHT () )
				addFWUnderPressureTargets ( passTarget_simple );

			if ( getPlayerControlObject ().possible_target_players_count == 0 ){ // si no hay target disponibles , que obligadamente se retorne la pelota hacia atras .. 
				// Every other case with an empty candidate list returns false immediately.
				if ( ( ai_controlled_player.linea <= 1 || ai_controlled_player.posY () * team_sign <= - 0.5f * MatchControl.getFIELD_HALF_HEIGHT () )
					 && ! getPlayerControlObject ().has_last_chance_target_player ){
					// Builds an exclusion list of global indices 11*team + local index. The loop
					// stops at the first player whose linea exceeds 1, so only that leading run of
					// players is excluded.
					matchControl.clearExceptList ();

					list_index = 0;
					while ( matchControl.getPlayerFromTeam ( team , list_index ).linea <= 1 ){
						matchControl.except_list [ list_index ] = 11 * team + list_index;
						list_index++;
					}

					GameUtils.temp_simple_vector.Set ( -Mathf.Sign ( ai_controlled_player.posX () ) * MatchControl.getFIELD_HALF_WIDTH () , matchControl.getLineaYPosByLocalIndex ( team , 4 ) + 5 * team_sign );
					getPlayerControlObject ().possible_target_players_list [ 0 ] = GameUtils.getCloserPlayerControlToRefPos ( matchControl , team , GameUtils.temp_simple_vector , 0 , true , matchControl.except_list , -1 );

					// No such teammate means no long pass, so the method returns false.
					if ( getPlayerControlObject ().possible_target_players_list [ 0 ] == null )
						return 0 != 0;

					getPlayerControlObject ().possible_target_players_count = 1;
				} else
					return 0 != 0;
			}
		
			// data_list entries are filled at the same index as their player in
			// possible_target_players_list.
			list_index = 0;
			while ( list_index < getPlayerControlObject ().possible_target_players_count ){
				GameUtils.temp_simple_vector.setOrientationFromStartPosToEndPos ( matchControl.ball_control.posX () , matchControl.ball_control.posY () , getPlayerControlObject ().possible_target_players_list [ list_index ].posX () , getPlayerControlObject ().possible_target_players_list [ list_index ].posY () );

				// Candidates are skipped when the orientation from the ball to them has a y equal
				// to -team_sign, which points straight back in the team's direction.
				if ( GameUtils.temp_simple_vector.y != - team_sign ){
					// Every candidate is scored against the same aim point, passTarget_simple,
					// rather than its own position.
					getPlayerControlObject ().possible_target_players_data_list [ list_index ].setup ( getPlayerControlObject ().possible_target_players_list [ list_index ] , passTarget_simple );
					getPlayerControlObject ().possible_target_players_data_list [ list_index ].calcData ();

					// Immediate acceptance needs zero close blockers and an interception risk
					// below 10. The loop then returns at once, so later candidates are never
					// scored.
					if ( getPlayerControlObject ().possible_target_players_data_list [ list_index ].getCloseBlockersFoundCount () == 0 
						 && 
						 getPlayerControlObject ().possible_target_players_data_list [ list_index ].interception_risk < 10 
					   ){
						getPlayerControlObject ().possible_target_player_data_translated.setupClone ( getPlayerControlObject ().possible_target_players_data_list [ list_index ] );
						getPlayerControlObject ().ai_strategy.setTargetPlayer ( getPlayerControlObject ().possible_target_players_list [ list_index ] );
						getPlayerControlObject ().possible_target_player_data_translated.setUpdated ( true );
						return 1 != 0;
					} else if ( spare_receptor_list_index == -1
								||
								( getPlayerControlObject ().possible_target_players_data_list [ list_index ].getCloseBlockersFoundCount () < getPlayerControlObject ().possible_target_players_data_list [ spare_receptor_list_index ].getCloseBlockersFoundCount ()  
								  					 ||
													 ( 
													  (getPlayerControlObject ().possible_target_players_data_list [ list_index ].getCloseBlockersFoundCount () == getPlayerControlObject ().possible_target_players_data_list [ spare_receptor_list_index ].getCloseBlockersFoundCount ())
														&&
														(
														  getPlayerControlObject ().possible_target_players_data_list [ list_index ].interception_risk
														  <
														  getPlayerControlObject ().possible_target_players_data_list [ spare_receptor_list_index ].interception_risk
														)
													  )
								  				)
								) 
							  {
						// A candidate replaces the current spare when it has fewer close blockers,
						// or equal blockers and lower risk. The first scored candidate always
						// becomes the spare.
						spare_receptor_list_index = list_index;
						// The spare distance is how far the pass's Y length is from half the half
						// height. With half height 50, a target 30 or 20 ahead of the ball both
						// score 5.
						spare_dist_to_spare_player = Mathf.Abs ( Mathf.Abs ( getPlayerControlObject ().possible_target_players_data_list [ list_index ].pass_target_pos.y - matchControl.ball_control.posY () ) - 0.5f * MatchControl.getFIELD_HALF_HEIGHT () );
					} else if ( getPlayerControlObject ().possible_target_players_data_list [ list_index ].getCloseBlockersFoundCount () == getPlayerControlObject ().possible_target_players_data_list [ spare_receptor_list_index ].getCloseBlockersFoundCount ()
							   		&&
									getPlayerControlObject ().possible_target_players_data_list [ list_index ].interception_risk == getPlayerControlObject ().possible_target_players_data_list [ spare_receptor_list_index ].interception_risk
							   )
					{
						// On a full tie of blockers and risk, the candidate whose pass length is
						// closer to half the half height wins.
						dist_to_best_spare_player = Mathf.Abs ( Mathf.Abs ( getPlayerControlObject ().possible_target_players_data_list [ list_index ].pass_target_pos.y - matchControl.ball_control.posY () ) - 0.5f * MatchControl.getFIELD_HALF_HEIGHT () );

						// The comparison is strict, so the earlier-listed candidate keeps the spot
						// on an equal distance.
						if ( spare_receptor_list_index == -1 || dist_to_best_spare_player < spare_dist_to_spare_player ){
							spare_receptor_list_index = list_index;
							spare_dist_to_spare_player = dist_to_best_spare_player;
						}
					}
				}

				list_index++;
			}
		}

		if ( spare_receptor_list_index != -1 ){
			if ( getPlayerControlObject ().possible_target_players_data_list [ spare_receptor_list_index ].getCloseBlockersFoundCount () == 0 
			     ||
				 ( 
				  ! getPlayerControlObject ().has_last_chance_target_player 
				  && 
				  ( 
				   ai_controlled_player.posY () * team_sign < matchControl.getLineaYPosByLocalIndex ( team , 1 ) + 3 
				   ||
				   ai_controlled_player.posY () * team_sign < - 0.5f * MatchControl.getFIELD_HALF_HEIGHT () 
				   ||
				   Random.value < 0.3f
				  )
				 )
			   ){
					// Commits the spare the same way as the immediate acceptance above.
					getPlayerControlObject ().possible_target_player_data_translated.setupClone ( getPlayerControlObject ().possible_target_players_data_list [ spare_receptor_list_index ] );
					getPlayerControlObject ().ai_strategy.setTargetPlayer ( getPlayerControlObject ().possible_target_players_list [ spare_receptor_list_index ] );
					getPlayerControlObject ().possible_target_player_data_translated.setUpdated ( true );
					return 1 != 0;
			}
		}

		// No receptor committed, so the method returns false.
		return 0 != 0;
	}

	public virtual void addMFUnderPressureTargets ( SimpleVector long_pass_target ){
		int first_test_player_index;
		int num_test_players;
		PlayerControl player;

		first_test_player_index = matchControl.first_line_player [ matchControl.getLineaGlobalIndex ( team , 1 ) ] + matchControl.num_jugadores_linea [ matchControl.getLineaGlobalIndex ( team , 1 ) ];
		num_test_players = matchControl.num_jugadores_linea [ matchControl.getLineaGlobalIndex ( team , 2 ) ] + matchControl.num_jugadores_linea [ matchControl.getLineaGlobalIndex ( team , 3 ) ] + matchControl.num_jugadores_linea [ matchControl.getLineaGlobalIndex ( team , 4 ) ];

		addUnderPressureTargets ( first_test_player_index , num_test_players , long_pass_target );
	}

	public virtual void addDFUnderPressureTargets ( SimpleVector long_pass_target ){
		int first_test_player_index;
		int num_test_players;
		PlayerControl player;

		// Example: team 1 starts at 11*1 + 1 = 12.
		first_test_player_index = 11 * team + 1;
		num_test_players = matchControl.num_jugadores_linea [ matchControl.getLineaGlobalIndex ( team , 0 ) ] + matchControl.num_jugadores_linea [ matchControl.getLineaGlobalIndex ( team , 1 ) ];

		addUnderPressureTargets ( first_test_player_index , num_test_players , long_pass_target );
	}

	public virtual void addFWUnderPressureTargets ( SimpleVector long_pass_target ){
		int first_test_player_index;
		int num_test_players;
		PlayerControl player;

		if ( matchControl.num_jugadores_linea [ matchControl.getLineaGlobalIndex ( team , 5 ) ] != 0 )
			first_test_player_index = matchControl.first_line_player [ matchControl.getLineaGlobalIndex ( team , 5 ) ];
		else
			first_test_player_index = matchControl.first_line_player [ matchControl.getLineaGlobalIndex ( team , 6 ) ];
		num_test_players = matchControl.num_jugadores_linea [ matchControl.getLineaGlobalIndex ( team , 5 ) ] + matchControl.num_jugadores_linea [ matchControl.getLineaGlobalIndex ( team , 6 ) ];

		addUnderPressureTargets ( first_test_player_index , num_test_players , long_pass_target );
	}

	/// <summary>
	/// Appends qualifying players from a contiguous index range to the team's candidate list, in a
	/// scan order chosen by the side the controlled player is on.
	/// </summary>
	public virtual void addUnderPressureTargets ( int _first_test_player_index , int _num_test_players , SimpleVector long_pass_target ){
		PlayerControl player = null;
		int left_sign;
		float dist_pow2;
		int i;

		// Mathf.Sign returns 1 for 0, so X = 0 counts as the positive side.
		left_sign = (int) Mathf.Sign ( ai_controlled_player.posX () );
		i = 0;
		while ( i < _num_test_players ){
			// A negative product scans the range upward; any other value scans it downward. Since
			// earlier candidates win in switchToUnderPressureLongPass, this decides which end of
			// each line is preferred.
			if ( left_sign * team_sign < 0 )
				player = matchControl.players [ _first_test_player_index + i ];
			else
				player = matchControl.players [ _first_test_player_index + _num_test_players - 1 - i ];

			// Red-carded players are skipped, and so is the receptor whose translation just
			// failed.
			if ( player.card != PlayerControl.RED_CARD && player.index != getPlayerControlObject ().possible_target_player_data_translated.receptor_player_control.index  ){
				dist_pow2 = ai_controlled_player.getDistToPlayerPow2_ByControl ( player );

				// A candidate must be farther than MAX_QUICK_PASS_LOW_DIST + 2 (compared as
				// squares) and no more than 9 units behind the controlled player. Example with MAX
				// = 20: the distance must exceed 22.
				if ( dist_pow2 > Mathf.Pow ( PassData.MAX_QUICK_PASS_LOW_DIST + 2 , 2 )
					 && ( ( player.posY () * team_sign ) > ( ai_controlled_player.posY () * team_sign ) - 9 )
				   ){
					getPlayerControlObject ().possible_target_players_list [ getPlayerControlObject ().possible_target_players_count ] = player;
					getPlayerControlObject ().possible_target_players_count = getPlayerControlObject ().possible_target_players_count + 1;
				}
			}

			i++;
		}
	}

	/// <summary>
	/// Returns the first index in the less-blocked list whose receptor is neither the receptor in
	/// the translated data nor the last-chance player. Returns -1 when no entry qualifies or the
	/// list is empty.
	/// </summary>
	public virtual int calcAlternativeTargetPlayerListIndex (){
		// nueva funcion llamada a ser un nuevo inicio de pase para PossibleTargetPlayerData.TRANSLATE_AVOID_MARKERS (que hasta ahora hacia canReplaceTargetPlayerWithInitialTargetPlayer cambio el target player por el blocked_list_index 0 y tambien para PossibleTargetPlayerData.TRANSLATE_AVOID_BLOCKERS)

		int default_receptor_index;
		int last_chance_receptor_index;

		default_receptor_index = getPlayerControlObject ().possible_target_player_data_translated.receptor_player_control.index;

		if ( getPlayerControlObject ().has_last_chance_target_player )
			last_chance_receptor_index = getPlayerControlObject ().last_chance_target_player.index;
		else
			last_chance_receptor_index = -1;

		int success_list_index;
		PlayerControl tested_candidate;

		success_list_index = -1;
		// The loop condition ends the search as soon as one index is found.
		for ( int i=0 ; i < getPlayerControlObject ().less_blocked_target_players_data_count && success_list_index == -1 ; i++ ){
			tested_candidate = getPlayerControlObject ().less_blocked_target_players_data_list [ i ].receptor_player_control;

			// With no last-chance player the sentinel -1 matches no real index, so only the
			// default receptor is excluded.
			if ( tested_candidate.index != default_receptor_index && tested_candidate.index != last_chance_receptor_index ){
				success_list_index = i;
			}
		}

		return success_list_index;
	}


	/// <summary>
	/// Makes the chosen less-blocked entry the new default pass data and strategy target, then
	/// removes it from the candidate list.
	/// </summary>
	public virtual void switchToAlternativeTargetPlayer ( int _alternative_target_player_list_index ){
		getPlayerControlObject ().possible_target_player_data_default.setupClone ( getPlayerControlObject ().less_blocked_target_players_data_list [ _alternative_target_player_list_index ] );
		getPlayerControlObject ().ai_strategy.setTargetPlayer ( getPlayerControlObject ().possible_target_player_data_default.receptor_player_control );
		getPlayerControlObject ().ai_strategy.setTransportPassTargetPos_FromTargetPlayer ();
		getPlayerControlObject ().possible_target_player_data_default.setUpdated ( true );
		// Clearing the translated flag makes the next getPassTarget pick a translation mode for
		// the new receptor.
		getPlayerControlObject ().possible_target_player_data_translated.setUpdated ( false );

		// shift to remove the winner from the candidates list
		int i;

		// Shifts later entries down by copying contents. Example: with count 4 and index 1,
		// entries 2 and 3 move to 1 and 2 and count becomes 3. The stale last slot lies beyond the
		// count.
		i = _alternative_target_player_list_index;
		while ( i < getPlayerControlObject ().less_blocked_target_players_data_count - 1 ){
			getPlayerControlObject ().less_blocked_target_players_data_list [ i ].setupClone ( getPlayerControlObject ().less_blocked_target_players_data_list [ i + 1 ] );
			i++;
		}
		
		// The list shrinks by one on every switch, which bounds the recursion in getPassTarget.
		getPlayerControlObject ().less_blocked_target_players_data_count--;
	}

	/// <summary>
	/// Makes the last-chance player the strategy target and loads its stored pass data as the
	/// default.
	/// </summary>
	public virtual void switchToLastChanceTargetPlayer (){
		getPlayerControlObject ().ai_strategy.setTargetPlayer ( getPlayerControlObject ().last_chance_target_player );
		getPlayerControlObject ().ai_strategy.setTransportPassTargetPos_FromTargetPlayer ();

		// como en este caso se asume que el target ya estaba probado , se utiliza el default
		getPlayerControlObject ().possible_target_player_data_default.setupClone ( getPlayerControlObject ().possible_target_players_data_list [ getPlayerControlObject ().last_chance_target_list_index ] );
		// Default marked updated and translated not updated, so the next getPassTarget
		// re-evaluates translation for this receptor.
		getPlayerControlObject ().possible_target_player_data_default.setUpdated ( true );
		getPlayerControlObject ().possible_target_player_data_translated.setUpdated ( false );	
		// The last-chance player can be used only once until something sets this flag again.
		getPlayerControlObject ().has_last_chance_target_player = false;
	}

	public virtual void setOnNotSafePassTargetAction ( int _action ){
		on_not_safe_pass_target_action = _action;
	}

	// fabrica de tacticas
	public static AIPlayerTactic getAIPlayerTactic ( MatchControl _matchControl , int _team , int _tactic_id ){
		// Each ID is matched in an if-chain and passed on to the instance's id field. That lets
		// classes shared by two IDs tell them apart.
		AIPlayerTactic result;

		// NOTHING and DONE both produce AIPlayerTactic_Nothing.
		if ( _tactic_id == NOTHING || _tactic_id == DONE )
			result = new AIPlayerTactic_Nothing ( _matchControl , _team , _tactic_id );
		else if ( _tactic_id == AIPlayerTactic.TWB_GOFOR_HIPASS )
			result = new AIPlayerTactic_TWBGoForHiPass ( _matchControl , _team , _tactic_id );
		else if ( _tactic_id == AIPlayerTactic.TWB_GO_FOR_DEFLECTED_GROUND_PASS )
			result = new AIPlayerTactic_TWBGoForDeflectedGroundPass ( _matchControl , _team , _tactic_id );
		else if ( _tactic_id == AIPlayerTactic.COBRO_QUICKPASS_TO_CONTROLLED_PLAYER )
			result = new AIPlayerTactic_CobroQuickpassToControlledPlayer ( _matchControl , _team , _tactic_id );
		else if ( _tactic_id == AIPlayerTactic.FINALIZATION_CROSSCENTER_AND_SHOOT )
			result = new AIPlayerTactic_FINCrosscenterAndShoot ( _matchControl , _team , _tactic_id );
		else if ( _tactic_id == AIPlayerTactic.PWB_SHOOT_TO_BEST_TARGET )
			result = new AIPlayerTactic_PWBShootToBestTarget ( _matchControl , _team , _tactic_id );
		else if ( _tactic_id == AIPlayerTactic.PWB_SHOOT_TO_BEST_TARGET_OR_IF_FREE_ENTER )
			result = new AIPlayerTactic_PWBShootToBestTarget_OrIfFreeEnter ( _matchControl , _team , _tactic_id );
		else if ( _tactic_id == AIPlayerTactic.PWB_TEST )
			result = new AIPlayerTactic_PWBTestGo ( _matchControl , _team , _tactic_id );
			else if ( _tactic_id == AIPlayerTactic.PWB_FIND_LOS_FOR_PASS_TO_TEAMMATE )
				result = new AIPlayerTactic_PWBFindLOSForPassToTeammate ( _matchControl , _team , _tactic_id );
			else if ( _tactic_id == AIPlayerTactic.PWB_FIND_LOS_FOR_PASS_TO_FINISHER )
				result = new AIPlayerTactic_PWBFindLOSForPassToFinisher ( _matchControl , _team , _tactic_id );
			else if ( _tactic_id == AIPlayerTactic.PWB_FIND_LOS_FOR_PASS_TO_FINISHER_FILTERED )
				result = new AIPlayerTactic_PWBFindLOSForPassToFinisherFiltered ( _matchControl , _team , _tactic_id );
			else if ( _tactic_id == AIPlayerTactic.PWB_FIND_LOS_FOR_PASS_TO_FINISHER_WING )
				result = new AIPlayerTactic_PWBFindLOSForPassToFinisherWing ( _matchControl , _team , _tactic_id );
			else if ( _tactic_id == AIPlayerTactic.PWB_QUICKPASS_TO_STRATEGY_TARGET_PLAYER )
				result = new AIPlayerTactic_PWBQuickpassToStrategyTargetPlayer ( _matchControl , _team , _tactic_id );
			else if ( _tactic_id == AIPlayerTactic.PWB_QUICKPASS_TO_STRATEGY_TARGET_PLAYER_OR_KEEP_IF_NO_SAFE_PASS )
				result = new AIPlayerTactic_PWBQuickpassToStrategyTargetPlayer_OrKeepIfNoSafePass ( _matchControl , _team , _tactic_id );
			else if ( _tactic_id == AIPlayerTactic.PWB_QUICKPASS_TO_STRATEGY_TARGET_PLAYER_TRANSPORT )
				result = new AIPlayerTactic_PWBQuickpassToStrategyTargetPlayer ( _matchControl , _team , _tactic_id );
			else if ( _tactic_id == AIPlayerTactic.PWB_QUICKPASS_TO_STRATEGY_TARGET_PLAYER_SHOOTER )
				result = new AIPlayerTactic_PWBQuickpassToStrategyTargetPlayer_Shooter ( _matchControl , _team , _tactic_id );
			else if ( _tactic_id == AIPlayerTactic.PWB_QUICKPASS_TO_STRATEGY_TARGET_PLAYER_SHOOTER_OR_KEEP_IF_NO_SAFE_PASS )
				result = new AIPlayerTactic_PWBQuickpassToStrategyTargetPlayer_Shooter_or_KeepIfNoSafePass ( _matchControl , _team , _tactic_id );
			else if ( _tactic_id == AIPlayerTactic.PWB_QUICKPASS_TO_STRATEGY_TARGET_PLAYER_IF_INSIDE_AREA_GLOBITO_SHOOT )
				result = new AIPlayerTactic_PWBQuickpassToStrategyTargetPlayer_IfInsideAreaGlobito_Shoot ( _matchControl , _team , _tactic_id );
			else if ( _tactic_id == AIPlayerTactic.PWB_PARED_TO_STRATEGY_TARGET_PLAYER )
				result = new AIPlayerTactic_PWBParedToStrategyTargetPlayer ( _matchControl , _team , _tactic_id );
			else if ( _tactic_id == AIPlayerTactic.PWB_PARED_FIND_TARGET )
				result = new AIPlayerTactic_PWBPared_FindTarget ( _matchControl , _team , _tactic_id );
			else if ( _tactic_id == AIPlayerTactic.PWB_QUICKPASS_DEFENSIVE_INMEDIATE )
				result = new AIPlayerTactic_PWBQuickpassDefensiveInmediate ( _matchControl , _team , _tactic_id );
			else if ( _tactic_id == AIPlayerTactic.PWB_TRANSFER_BALL_POSESION )
				result = new AIPlayerTactic_PWBTransferBallPosesion ( _matchControl , _team , _tactic_id );
		else if ( _tactic_id == AIPlayerTactic.PWB_RECOVER_DEFLECTED_BALL )
			result = new AIPlayerTactic_PWBRecoverDeflectedBall ( _matchControl , _team , _tactic_id );
		else if ( _tactic_id == AIPlayerTactic.PWB_GOTO_STRATEGY_TARGET_POINT )
			result = new AIPlayerTactic_PWBGotoStrategyTarget ( _matchControl , _team , _tactic_id );
		else if ( _tactic_id == AIPlayerTactic.TWB_CONTROLLED_PLAYER_GOTO_STRATEGY_TARGET_POINT )
			result = new AIPlayerTactic_TWBControlledPlayerGotoStrategyTarget ( _matchControl , _team , _tactic_id );
		else if ( _tactic_id == AIPlayerTactic.PWB_QUICKPASS_TO_SIDE_DEFENDER )
			result = new AIPlayerTactic_PWBQuickpassToSideDefender ( _matchControl , _team , _tactic_id );
		else if ( _tactic_id == AIPlayerTactic.PWB_QUICKPASS_TO_TEAMMATE_SAMELINE_WING )
			result = new AIPlayerTactic_PWBQuickpassToTeammateSamelineWing ( _matchControl , _team , _tactic_id );
		else if ( _tactic_id == AIPlayerTactic.PWB_QUICKPASS_TO_TEAMMATE_MIDFIELDER_WING )
			result = new AIPlayerTactic_PWBQuickpassToTeammateMidfielderWing ( _matchControl , _team , _tactic_id );
		else if ( _tactic_id == AIPlayerTactic.PWB_QUICKPASS_TO_PENALTY_POINT )
			result = new AIPlayerTactic_PWBQuickpassToPenaltyPoint ( _matchControl , _team , _tactic_id );
		else if ( _tactic_id == AIPlayerTactic.TWB_COBRO_SAQUE_DE_META_QUICKPASS_LONG )
			result = new AIPlayerTactic_TWBCobroSaqueDeMetaQuickpassLong ( _matchControl , _team , _tactic_id );
		else if ( _tactic_id == AIPlayerTactic.DF_PREPARE_TO_BLOCK_PWB )
			result = new AIPlayerTactic_DFPrepareToBlockPWB ( _matchControl , _team , _tactic_id );
		else if ( _tactic_id == AIPlayerTactic.DF_BLOCK_PWB )
			result = new AIPlayerTactic_DFBlockPWB ( _matchControl , _team , _tactic_id );
		else if ( _tactic_id == AIPlayerTactic.DF_BLOCK_PWB_AVOID_CONTACT )
			result = new AIPlayerTactic_DFBlockPWB_AvoidContact ( _matchControl , _team , _tactic_id );
		else if ( _tactic_id == AIPlayerTactic.DF_DEFLECT_RIVAL_HIPASS )
			result = new AIPlayerTactic_DFDeflectRivalHipass ( _matchControl , _team , _tactic_id );
		else if ( _tactic_id == AIPlayerTactic.DF_GOTO_FIELD_POS )
			result = new AIPlayerTactic_DFGotoFieldPos ( _matchControl , _team , _tactic_id );
		else if ( _tactic_id == AIPlayerTactic.DF_GOTO_FIELD_POS_RANDOM )
			result = new AIPlayerTactic_DFGotoFieldPos_Random ( _matchControl , _team , _tactic_id );
		else if ( _tactic_id == AIPlayerTactic.DF_GOTO_STRATEGY_TARGET_POS )
			result = new AIPlayerTactic_DFGotoStrategyTargetPos ( _matchControl , _team , _tactic_id );
		else
			result = null;

		// Returns null for any ID the chain does not list, so callers must handle a null tactic.
		return result;
	}
}
