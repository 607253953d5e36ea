/*
 * Defines the numeric state ids and frame-based timing constants for a player state machine, and
 * the accessors and transitions that move a state handler between those ids. Each id is used as a
 * direct index into the per-state tables estado_time_list, estado_contact_time_list and
 * estado_contact_pos_list. setState copies the new state's table entries into the running fields
 * and resets every per-state flag, freezing and tactical persistence. swapState only re-bases the
 * running timers onto another id. changeToNextState follows next_estado, carrying any overrun time
 * forward, and otherwise falls back to a pending post_estado.
 */
using UnityEngine;
using System;

public partial class StateHandler {

	/// <summary>
	/// Any non-zero value makes isTacticalPersistentState true, so both levels count as persistent
	/// there. setState puts the field back to TACTICAL_PERSISTENCE_DISABLED on every full state
	/// change.
	/// </summary>
	[NonSerialized] public static int TACTICAL_PERSISTENCE_ENABLED = 1;
	[NonSerialized] public static int TACTICAL_PERSISTENCE_ENABLED_AS_HANDICAP = 2;

	/// <summary>
	/// One frame of about 1/24 s; the durations below are whole frame counts times this value, so 7
	/// frames gives 0.29162 s. Static initializers in one file run in textual order, so this must
	/// stay above the fields that multiply it, or they would read 0.
	/// </summary>
	[NonSerialized] public static float FRAME_TIME = 0.04166f;

	[NonSerialized] public static float AIR_STATE_CONTACT_TIME = 7*FRAME_TIME;
	[NonSerialized] public static float ATAJADA_CONTACT_TIME = 7*FRAME_TIME;
	/// <summary>
	/// Takes the value ATAJADA_CONTACT_TIME has when the class initializes; assigning
	/// ATAJADA_CONTACT_TIME later does not change this field.
	/// </summary>
	[NonSerialized] public static float INTERCEPTION_CONTACT_TIME = ATAJADA_CONTACT_TIME;
	[NonSerialized] public static float TACKLE_CONTACT_TIME = 6*FRAME_TIME;
	/// <summary>
	/// The t²/2 term for the 6-frame tackle contact: 0.24996 squared is 0.06248, halved is about
	/// 0.03124. It is computed once at initialization and does not follow later changes to
	/// TACKLE_CONTACT_TIME.
	/// </summary>
	[NonSerialized] public static float TACKLE_CONTACT_TIME_POW2_HALF = TACKLE_CONTACT_TIME*TACKLE_CONTACT_TIME/2;
	/// <summary>
	/// 18 frames, about 0.74988 s, which is longer than the 8-frame quick pass contact time below.
	/// </summary>
	[NonSerialized] public static float CATCH_QUICK_PASS_TOTAL_TIME = 18*FRAME_TIME;
	[NonSerialized] public static float QUICK_PASS_CONTACT_TIME = 8*FRAME_TIME;

	/// <summary>
	/// Reach distances measured against ball positions in the save states; these are plain floats
	/// and are not derived from FRAME_TIME.
	/// </summary>
	[NonSerialized] public static float ATAJADA_MED_GK_ARM_LENGTH = 1.06f;
	[NonSerialized] public static float ATAJADA_HEIGHT_GK_ARM_LENGTH = 0.85f;
	[NonSerialized] public static float ATAJADA_HEIGHT_PLUS_SIDE_ARM_LENGTH = 0.78f;
	[NonSerialized] public static float ATAJADA_CLOSE_RANGE_SIDE_ARM_LENGTH = 1.2f;

	[NonSerialized] public static float INTERCEPTION_LOW_LENGTH = 0.65f;
	[NonSerialized] public static float INTERCEPTION_MID_LENGTH = 0.77f;

	/// <summary>
	/// A time window of 8 frames (about 0.333 s) paired with a distance range of 0.54.
	/// </summary>
	[NonSerialized] public static float LOW_BOUNCE_COMPATIBLE_CATCH_STATE_TIME = 8*FRAME_TIME;
	[NonSerialized] public static float LOW_BOUNCE_COMPATIBLE_CATCH_STATE_RANGE = 0.54f;

	/// <summary>
	/// 12 frames of slowdown after a tackle, and 22 extra frames (about 0.917 s) added to a get-up.
	/// </summary>
	[NonSerialized] public static float TACKLE_SLOWDOWN_TIME = 12*FRAME_TIME;
	[NonSerialized] public static float GETUP_ADDITIONAL_TIME = 22*FRAME_TIME;

	
	/// <summary>
	/// State ids begin here. Every id is used as a raw index into the per-state tables, so each one
	/// must be a valid index there, and two states sharing a number would also share timings and
	/// contact position.
	/// </summary>
	[NonSerialized] public static int ESTADO_MINI_DRIBLE_RUNNING_SLOWDOWN_NO_BALL = 1;
	[NonSerialized] public static int ESTADO_MINI_DRIBLE_RUNNING_SLOWDOWN_STOP_BALL = 2;
	[NonSerialized] public static int ESTADO_MINI_DRIBLE_STOP_BALL = 3;

	[NonSerialized] public static int ESTADO_WAITING_FOR_KICKOFF = 5;

	[NonSerialized] public static int ESTADO_PRE_CATCH_QUICK_PASS = 6;
	[NonSerialized] public static int ESTADO_PRE_CATCH_KICKOFF = 7;
	[NonSerialized] public static int ESTADO_PRE_CATCH_QUICK_PASS_LOW_SPEED = 8;
	[NonSerialized] public static int ESTADO_PRE_CATCH_QUICK_PASS_TRANSLATED = 9;

	[NonSerialized] public static int ESTADO_CATCH_QUICK_PASS_GK_HANDS = 15;
	[NonSerialized] public static int ESTADO_CATCH_QUICK_PASS_R = 16;
	[NonSerialized] public static int ESTADO_CATCH_QUICK_PASS_L = 17;
	[NonSerialized] public static int ESTADO_CATCH_QUICK_PASS_TRANSLATED = 18;
	[NonSerialized] public static int ESTADO_CATCH_QUICK_PASS_LOW_TO_MID = 20;
	[NonSerialized] public static int ESTADO_CATCH_QUICK_PASS_PECHO = 21;
	[NonSerialized] public static int ESTADO_CATCH_QUICK_PASS_PECHO_TRANSLATED = 22;
	

	[NonSerialized] public static int ESTADO_SEND_QUICK_PASS_R = 25;

	[NonSerialized] public static int ESTADO_GK_PASS_HAND_LOW = 30;
	[NonSerialized] public static int ESTADO_GK_PASS_HAND_HI = 31;
	[NonSerialized] public static int ESTADO_GK_PASS_HAND_LONG = 32;
	
	[NonSerialized] public static int ESTADO_SHOOT_R = 35;
	[NonSerialized] public static int ESTADO_CATCH_QUICK_PASS_VOLEA = 36;
	[NonSerialized] public static int ESTADO_SEND_QUICK_PASS_CABEZAZO = 37;

	[NonSerialized] public static int ESTADO_SHOOT_CABEZAZO = 45;
	[NonSerialized] public static int ESTADO_SHOOT_CABEZAZO_PALOMITA = 46;
	[NonSerialized] public static int ESTADO_SHOOT_TIJERA = 47;
	[NonSerialized] public static int ESTADO_SHOOT_CHILENA = 48;
	

	[NonSerialized] public static int ESTADO_GK_BALL_TO_GROUND = 50;

	[NonSerialized] public static int ESTADO_ATAJADA_GETUP_BALLHAND = 51;
	[NonSerialized] public static int ESTADO_ATAJADA_GETUP_DEFLECTED = 52;

	[NonSerialized] public static int ESTADO_PLAYER_GETUP = 53;

	[NonSerialized] public static int ESTADO_RUNNING_TURN_UP_R = 55;
	[NonSerialized] public static int ESTADO_RUNNING_TURN_UP_L = 56;

	[NonSerialized] public static int ESTADO_MINI_DRIBLE_PUSH_FW = 69;
	[NonSerialized] public static int ESTADO_MINI_DRIBLE_45_UP_R = 70;
	[NonSerialized] public static int ESTADO_MINI_DRIBLE_45_UP_L = 71;
	[NonSerialized] public static int ESTADO_MINI_DRIBLE_90_UP_R = 72;
	[NonSerialized] public static int ESTADO_MINI_DRIBLE_90_UP_L = 73;
	[NonSerialized] public static int ESTADO_MINI_DRIBLE_135_UP_R = 74;
	[NonSerialized] public static int ESTADO_MINI_DRIBLE_135_UP_L = 75;
	[NonSerialized] public static int ESTADO_MINI_DRIBLE_180_UP_R = 76;
	[NonSerialized] public static int ESTADO_MINI_DRIBLE_180_UP_L = 77;


	[NonSerialized] public static int ESTADO_MINI_DRIBLE_RUNNING_45_UP_R = 80;
	[NonSerialized] public static int ESTADO_MINI_DRIBLE_RUNNING_45_UP_L = 81;
	[NonSerialized] public static int ESTADO_MINI_DRIBLE_RUNNING_90_UP_R = 82;
	[NonSerialized] public static int ESTADO_MINI_DRIBLE_RUNNING_90_UP_L = 83;
	
	[NonSerialized] public static int ESTADO_MINI_DRIBLE_PRE_PASS_R = 90;
	[NonSerialized] public static int ESTADO_MINI_DRIBLE_PRE_PASS_L = 91;

	[NonSerialized] public static int ESTADO_MINI_DRIBLE_START_RUN= 100;
	

	[NonSerialized] public static int ESTADO_MINI_DRIBLE_START_RUN_45_UP_R = 110;
	[NonSerialized] public static int ESTADO_MINI_DRIBLE_START_RUN_45_UP_L = 111;
	[NonSerialized] public static int ESTADO_MINI_DRIBLE_START_RUN_90_UP_R = 112;
	[NonSerialized] public static int ESTADO_MINI_DRIBLE_START_RUN_90_UP_L = 113;
	[NonSerialized] public static int ESTADO_MINI_DRIBLE_START_RUN_135_UP_R = 114;
	[NonSerialized] public static int ESTADO_MINI_DRIBLE_START_RUN_135_UP_L = 115;
	[NonSerialized] public static int ESTADO_MINI_DRIBLE_START_RUN_180_UP_R = 116;
	[NonSerialized] public static int ESTADO_MINI_DRIBLE_START_RUN_180_UP_L = 117;
	

	[NonSerialized] public static int ESTADO_ATAJADA_DESESPERADA_R = 130;
	[NonSerialized] public static int ESTADO_ATAJADA_DESESPERADA_L = 131;
	[NonSerialized] public static int ESTADO_ATAJADA_HI_C = 132;
	[NonSerialized] public static int ESTADO_ATAJADA_MED_R = 133;
	[NonSerialized] public static int ESTADO_ATAJADA_MED_L = 134;
	[NonSerialized] public static int ESTADO_ATAJADA_MED_C = 135;
	[NonSerialized] public static int ESTADO_ATAJADA_LOW_C = 136;
	[NonSerialized] public static int ESTADO_ATAJADA_LOW_GROUND_C = 137;
	[NonSerialized] public static int ESTADO_ATAJADA_HI_SUPER = 138;
	[NonSerialized] public static int ESTADO_ATAJADA_HI_SUPER_R = 139;
	[NonSerialized] public static int ESTADO_ATAJADA_HI_SUPER_L = 140;


	[NonSerialized] public static int ESTADO_ATAJADA_CLOSE_RANGE_R = 151;
	[NonSerialized] public static int ESTADO_ATAJADA_CLOSE_RANGE_L = 152;
	

	[NonSerialized] public static int ESTADO_PRE_ATAJADA_R = 155;
	[NonSerialized] public static int ESTADO_PRE_ATAJADA_L = 156;
	[NonSerialized] public static int ESTADO_PRE_ATAJADA_EASY_R = 157;
	[NonSerialized] public static int ESTADO_PRE_ATAJADA_EASY_L = 158;

	[NonSerialized] public static int ESTADO_PRE_INTERCEPTION = 160;

	[NonSerialized] public static int ESTADO_ANTICIPATION_LOW_R = 161;
	[NonSerialized] public static int ESTADO_ANTICIPATION_LOW_L = 162;
	[NonSerialized] public static int ESTADO_INTERCEPTION_LOW_R = 163;
	[NonSerialized] public static int ESTADO_INTERCEPTION_LOW_L = 164;

	[NonSerialized] public static int ESTADO_INTERCEPTION_GLOBITO_CLOSE_RANGE = 165;

	[NonSerialized] public static int ESTADO_CATCH_DEFLECTED_PASS_GROUND = 166;
	[NonSerialized] public static int ESTADO_CATCH_DEFLECTED_PASS_LOW_TO_MID = 167;
	
	[NonSerialized] public static int ESTADO_INTERCEPTION_PECHO = 168;

	[NonSerialized] public static int ESTADO_INTERCEPTION_HANDS_LOW_GK = 169;
	[NonSerialized] public static int ESTADO_INTERCEPTION_HANDS_MED_GK = 170;
	

	[NonSerialized] public static int ESTADO_INTERCEPTION_HANDS_SUPERHI_GK = 180;

	[NonSerialized] public static int ESTADO_FOLLOW_DEFLECTED_INTERCEPTION = 181;
	[NonSerialized] public static int ESTADO_CATCH_DEFLECTED_INTERCEPTION = 182;
	
	[NonSerialized] public static int ESTADO_SEND_QUICK_PASS_INTERCEPTION_CABEZAZO = 183;
	[NonSerialized] public static int ESTADO_SEND_QUICK_PASS_INTERCEPTION_GROUND = 184;
	[NonSerialized] public static int ESTADO_SEND_QUICK_PASS_INTERCEPTION_GROUND_BACK = 185;

	[NonSerialized] public static int ESTADO_BARRERA_STANDING = 186;
	[NonSerialized] public static int ESTADO_BARRERA_JUMP = 187;
	[NonSerialized] public static int ESTADO_BARRERA_JUMP_FAILED = 188;
	

	[NonSerialized] public static int ESTADO_PRE_QUITE = 200;

	[NonSerialized] public static int ESTADO_PRE_QUITE_CARGA_R = 201;
	[NonSerialized] public static int ESTADO_PRE_QUITE_CARGA_L = 202;

	[NonSerialized] public static int ESTADO_PRE_TACKLE = 203;

	[NonSerialized] public static int ESTADO_AUTO_QUITE_R = 204;
	[NonSerialized] public static int ESTADO_AUTO_QUITE_FAILED = 205;
	[NonSerialized] public static int ESTADO_TACKLE_R = 206;

	[NonSerialized] public static int ESTADO_SALIDA_GK_R = 207;
	[NonSerialized] public static int ESTADO_SALIDA_GK_L = 208;
	[NonSerialized] public static int ESTADO_SALIDA_GK_ATAJADA_L = 209;
	[NonSerialized] public static int ESTADO_SALIDA_GK_ATAJADA_R = 210;

	[NonSerialized] public static int ESTADO_DRIBLE_AUTO_ROLL_R = 220;
	[NonSerialized] public static int ESTADO_DRIBLE_AUTO_ROLL_L = 221;

	[NonSerialized] public static int ESTADO_DRIBLE_SKILL_SAQUE_R = 223;
	[NonSerialized] public static int ESTADO_DRIBLE_SKILL_SAQUE_L = 224;

	[NonSerialized] public static int ESTADO_DRIBLE_SKILL_BICI = 225;
	[NonSerialized] public static int ESTADO_DRIBLE_SKILL_ROULETTE = 226;
	[NonSerialized] public static int ESTADO_DRIBLE_SKILL_FAKE_SHOOT = 227;
	[NonSerialized] public static int ESTADO_DRIBLE_SKILL_RABONA = 228;
	[NonSerialized] public static int ESTADO_DRIBLE_SKILL_SOMBRERITO = 229;
	[NonSerialized] public static int ESTADO_DRIBLE_SKILL_AUTOPASE = 230;

	[NonSerialized] public static int ESTADO_DESEQUILIBRADO_QUITE = 240;

	[NonSerialized] public static int ESTADO_DESEQUILIBRADO_POST_CARGA_R = 241;
	[NonSerialized] public static int ESTADO_DESEQUILIBRADO_POST_CARGA_L = 242;

	[NonSerialized] public static int ESTADO_WAIT_A_SEC = 244;
	[NonSerialized] public static int ESTADO_WAIT_A_SEC_SHORT = 245;

	[NonSerialized] public static int ESTADO_DESEQUILIBRADO_QUITE_FAILED = 246;
	[NonSerialized] public static int ESTADO_TACKLED = 247;
	[NonSerialized] public static int ESTADO_TACKLED_FOUL = 248;
	[NonSerialized] public static int ESTADO_TACKLED_FOUL_LOOP = 249;

	
	[NonSerialized] public static int ESTADO_POST_BARRIDA_FAILED = 260;
	[NonSerialized] public static int ESTADO_POST_QUITE_FAILED = 262;

	[NonSerialized] public static int ESTADO_FACE_DOWN_GETUP = 263;

	[NonSerialized] public static int ESTADO_POST_SUCCESSFULL_ACTION = 265;
	

	[NonSerialized] public static int ESTADO_COBRO_PRE_STANDING = 270;
	[NonSerialized] public static int ESTADO_COBRO_PRE_RUNNING_TO_BALL = 271;
	[NonSerialized] public static int ESTADO_SAQUE_DE_BANDA_PRE = 275;
	[NonSerialized] public static int ESTADO_SAQUE_DE_BANDA_LANZA = 276;

	[NonSerialized] public static int ESTADO_CELEBRA_SECOND = 280;
	[NonSerialized] public static int ESTADO_CELEBRA_SECOND_CINEMATIC = 281;
	[NonSerialized] public static int ESTADO_CELEBRA_SECOND_STAND = 282;

	[NonSerialized] public static int ESTADO_CELEBRA_MAIN_EXIT_GOAL = 283;
	[NonSerialized] public static int ESTADO_CELEBRA_MAIN_01 = 284;
	[NonSerialized] public static int ESTADO_CELEBRA_MAIN_CINEMATIC = 285;
	[NonSerialized] public static int ESTADO_CELEBRA_MAIN_KNEE = 286;
	[NonSerialized] public static int ESTADO_CELEBRA_MAIN_OPEN_ARMS = 287;
	[NonSerialized] public static int ESTADO_CELEBRA_MAIN_AIR_PUNCH = 288;
	[NonSerialized] public static int ESTADO_CELEBRA_MAIN_HALFMOON = 289;

	[NonSerialized] public static int ESTADO_TARJETA_AMARILLA_CINEMATIC_01 = 300;
	[NonSerialized] public static int ESTADO_TARJETA_ROJA_CINEMATIC_01 = 301;

	[NonSerialized] public static int ESTADO_DEPRESSED_01 = 315;

	[NonSerialized] public static int ESTADO_CAMBIO_PRE_OUT_CINEMATIC = 316;
	[NonSerialized] public static int ESTADO_CAMBIO_IN_CINEMATIC = 317;
	[NonSerialized] public static int ESTADO_CAMBIO_OUT_CINEMATIC = 318;

	[NonSerialized] public static int ESTADO_DROP_BALL_FREE_KICK_CINEMATIC = 319;

	[NonSerialized] public static int ESTADO_FREE_KICK_WALK_CINEMATIC = 330;
	[NonSerialized] public static int ESTADO_FREE_KICK_WALK_BACK_CINEMATIC = 331;
	[NonSerialized] public static int ESTADO_PENALTY_WALK_CINEMATIC = 332;

	[NonSerialized] public static int ESTADO_ENTER_MATCH_WALK_CINEMATIC = 333;
	[NonSerialized] public static int ESTADO_ENTER_MATCH_STAND_CINEMATIC = 334;

	[NonSerialized] public static int ESTADO_ENDGAME_CELEBRA = 340;
	[NonSerialized] public static int ESTADO_ENDGAME_CELEBRA_TRIBUNA = 341;
	[NonSerialized] public static int ESTADO_ENDGAME_MIDTIME = 342;
	[NonSerialized] public static int ESTADO_ENDGAME_TRISTE = 343;
	[NonSerialized] public static int ESTADO_ENDGAME_CAMPEON_COPA = 344;
	[NonSerialized] public static int ESTADO_ENDGAME_CAMPEON_FREE = 345;
	
	[NonSerialized] public static int ESTADO_SEND_PASS_LOW_A = 360;
	[NonSerialized] public static int ESTADO_SEND_PASS_LOW_B = 361;
	[NonSerialized] public static int ESTADO_SEND_PASS_KICKOFF = 362;

	[NonSerialized] public static int ESTADO_SEND_PASS_LOW_B_LONG = 363;
	[NonSerialized] public static int ESTADO_SEND_PASS_LOW_B_LONG_CUTBALL = 364;

	[NonSerialized] public static int ESTADO_SEND_PASS_LOW_B_CONTACT = 365;
	[NonSerialized] public static int ESTADO_SEND_PASS_LOW_B_CONTACT_FAILED = 366;
	[NonSerialized] public static int ESTADO_SEND_PASS_LOW_B_CONTACT_FOR_CUTBALL = 367;

	[NonSerialized] public static int ESTADO_RECIBE_GROUND_STAND_R = 380;
	[NonSerialized] public static int ESTADO_RECIBE_GROUND_STAND_L = 381;
	[NonSerialized] public static int ESTADO_PRE_RECIBE_KICKOFF = 382;
	[NonSerialized] public static int ESTADO_RECIBE_KICKOFF = 383;

	[NonSerialized] public static int ESTADO_RECIBE_GROUND_RUNNING = 384;
	[NonSerialized] public static int ESTADO_RECIBE_GROUND_RUNNING_EXTERN = 385;
	
	[NonSerialized] public static int ESTADO_AUTO_STAND = 390;


	[NonSerialized] public static int ESTADO_AUTO_BLOCKINGSTAND = 391;
	[NonSerialized] public static int ESTADO_AUTO_BLOCKINGSTAND_NO_BLENDING = 392;
	[NonSerialized] public static int ESTADO_AUTO_BLOCKINGWALK_R_NO_BLENDING = 393;
	[NonSerialized] public static int ESTADO_AUTO_BLOCKINGWALK_L_NO_BLENDING = 394;
	[NonSerialized] public static int ESTADO_AUTO_BLOCKINGWALK_R = 395;
	[NonSerialized] public static int ESTADO_AUTO_BLOCKINGWALK_L = 396;
	[NonSerialized] public static int ESTADO_AUTO_BLOCKINGWALK_BACK = 397;
	[NonSerialized] public static int ESTADO_AUTO_BLOCKINGRUN_R = 398;
	[NonSerialized] public static int ESTADO_AUTO_BLOCKINGRUN_L = 399;
	[NonSerialized] public static int ESTADO_AUTO_BLOCKINGRUN_R_TO_WALK_L = 410;
	[NonSerialized] public static int ESTADO_AUTO_BLOCKINGRUN_L_TO_WALK_R = 411;
	[NonSerialized] public static int ESTADO_AUTO_STAND_TO_BLOCK = 412;




	[NonSerialized] public static int ESTADO_TACKLE = 421;
	[NonSerialized] public static int ESTADO_TACKLE_FAILED = 422;

	[NonSerialized] public static int ESTADO_QUITE_BACK = 431;
	[NonSerialized] public static int ESTADO_QUITE_BACK_FAILED = 432;
	[NonSerialized] public static int ESTADO_QUITE_BACK_FAILED_TOO_FAR = 433;

	[NonSerialized] public static int ESTADO_CUTBALL_LOW = 440;
	[NonSerialized] public static int ESTADO_CUTBALL_LOW_FAILED = 441;

	/// <summary>
	/// These ids lack the ESTADO_ prefix but belong to the same numeric range and index the same
	/// tables.
	/// </summary>
	[NonSerialized] public static int MINI_DRIBLE_180_QUICK_R = 442;
	[NonSerialized] public static int MINI_DRIBLE_180_QUICK_L = 443;

	[NonSerialized] public static int POST_CATCH_DEFLECT_PASS = 450;
	[NonSerialized] public static int POST_INTERCEPT_DEFLECT_PASS = 451;
	

	/// <summary>
	/// 500 sits above the highest id shown (451), which leaves room for new ids up to 499.
	/// </summary>
	[NonSerialized] public static int NUM_ESTADOS= 500;


	/// <summary>
	/// Reads the nominal duration for any id straight from the table, not the remaining estado_time
	/// of the running state. An id outside the table throws.
	/// </summary>
	public virtual float getTimeForState(int _state) {
		return estado_time_list[_state];
	}
	
	/// <summary>
	/// Returns the table duration of the current estado. This can differ from estado_time once
	/// swapState or changeToNextState has adjusted it.
	/// </summary>
	public virtual float getTimeForCurrentState() {
		return estado_time_list[estado];
	}

	/// <summary>
	/// Gives the table contact time for the given id, independent of the running
	/// estado_contact_time.
	/// </summary>
	public virtual float getContactTimeForState(int _state) {
		return estado_contact_time_list[_state];
	}
	
	public virtual float getContactTimeForCurrentState() {
		return estado_contact_time_list[estado];
	}
	
	/// <summary>
	/// Returns the table contact position for the current estado. setState copies the same entry
	/// into estado_contact_pos.
	/// </summary>
	public virtual Vector3 getContactPosForCurrentState() {
		return estado_contact_pos_list[estado];
	}

	public virtual Vector3 getContactPosForState(int _state) {
		return estado_contact_pos_list[_state];
	}
	
	/// <summary>
	/// Sets time_increasing without checking state_frozen, unlike clearTimeIncreasing.
	/// </summary>
	public virtual void setTimeIncreasing(float _time) {
		time_increasing = _time;
	}
	
	public virtual void clearTimeIncreasing() {
		// A frozen state keeps its accumulated time_increasing. setState unfreezes, so clearing
		// takes effect again after the next full state change.
		if(!state_frozen) time_increasing = 0;
	}
	
	public virtual void setStateFrozen(bool _frozen) {
		state_frozen = _frozen;
	}
	
	/// <summary>
	/// Freezes only when some tactical persistence level is set. setState clears both, so call this
	/// after setState and setTacticalPersistence.
	/// </summary>
	public virtual void setStateFrozen_IfTacticalPersistent() {
		if(tactical_persistence!=0) state_frozen = true;
	}

	/// <summary>
	/// 0 disables persistence; TACTICAL_PERSISTENCE_ENABLED and _AS_HANDICAP are the non-zero
	/// levels.
	/// </summary>
	public virtual void setTacticalPersistence(int _persistance) {
		tactical_persistence = _persistance;
	}
	
	public virtual bool isTacticalPersistentState() {
		return (tactical_persistence!=0);
	}

	
	/// <summary>
	/// Advances to next_estado. The remaining time of the outgoing state is saved first, because
	/// setState overwrites estado_time with the new table value.
	/// </summary>
	public virtual void changeToNextState() {
		float _aux_estado_time = estado_time;
		setState(next_estado);

		// A negative leftover means the old state overran its duration. The overrun is taken off
		// the new state: with -0.02 left and a new table time of 0.5, estado_time becomes 0.48.
		// This carry happens only when the new state is not ESTADO_NORMAL.
		if(estado!=ESTADO_NORMAL) {
			if(_aux_estado_time<0) estado_time += _aux_estado_time;
		} else {
			// Reaching ESTADO_NORMAL with a post_estado queued jumps straight to that state
			// instead, and no overrun is carried. post_estado is reset after the switch so it
			// fires only once.
			if(post_estado!=ESTADO_NORMAL) { 
				setState(post_estado);
				post_estado = ESTADO_NORMAL;
			}	
		}
	}
	


	/// <summary>
	/// enableCollisionsForCurrentState_IfNeeded runs while estado still holds the outgoing state.
	/// The three-argument overload skips this call, so going through it directly bypasses that
	/// collision step.
	/// </summary>
	public virtual void setState(int _state) {
		enableCollisionsForCurrentState_IfNeeded();
		setState(_state,false,true);
	}

	public virtual void setState(int _state, bool _mirror_anim, bool _blend_anim) {
		// After the match has ended (cobro is COBRO_FIN_PARTIDO) and the handler is already in an
		// end-game state, only the two champion states can replace it. Every other request returns
		// here and leaves all fields untouched.
		if(matchControl.cobro==MatchControl.COBRO_FIN_PARTIDO && 
				isInEndGameState() &&
				_state!=ESTADO_ENDGAME_CAMPEON_COPA && 
				_state!=ESTADO_ENDGAME_CAMPEON_FREE
			) return;

		estado = _state;

		// Clears any queued successor, so a next_estado set before this call is dropped.
		setNextState(ESTADO_NORMAL);

		// Loads the new state's nominal contact time, duration and contact position from the
		// tables. The running timers start from the full table values here.
		estado_contact_time = estado_contact_time_list[estado];
		estado_time = estado_time_list[estado];
		estado_contact_pos = estado_contact_pos_list[estado];

		// Contact, post-contact and end flags start false for each new state, even when the id
		// equals the old one.
		state_contacted = false;
		state_post_contacted = false;
		state_ended = false;

		// Freezing and persistence never survive a full state change. Callers that need them must
		// apply them after this call.
		state_frozen = false;
		tactical_persistence = TACTICAL_PERSISTENCE_DISABLED;

		// Records the player's intention and angles at the moment the state begins, so they can
		// later be compared against the live values.
		start_intentionX = player_control.intentionX;
		start_intentionY = player_control.intentionY;

		start_angle.Set(player_control.anglesXY);

		// Resets the per-state scratch flag before configureState runs.
		extra_flag = 0;

		// Runs last so the state-specific setup sees the fully reset fields and can override any
		// of them.
		configureState();
	}

	/// <summary>
	/// Changes the id in place without resetting contact flags, freezing, persistence or the start
	/// intention. It also runs neither the end-game guard nor configureState.
	/// </summary>
	public virtual void swapState(int _new_state) {
		setNextState(ESTADO_NORMAL);
		
		// Shifts the running timers by the difference between the two table entries, so elapsed
		// time is kept. With 0.3 s left of a 0.5 s state, swapping to a 0.7 s state leaves 0.5 s.
		// Both lines read the old estado, so they must come before the assignment below.
		estado_contact_time += estado_contact_time_list[_new_state] - estado_contact_time_list[estado];
		estado_time += estado_time_list[_new_state] - estado_time_list[estado];
		
		// Only the end flag is cleared, so a state that had finished can run again with its
		// re-based time. state_contacted is left unchanged.
		state_ended = false;
		
		estado = _new_state;
	}

}
