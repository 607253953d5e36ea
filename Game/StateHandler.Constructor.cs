/*
 * Fills the per-state tables of a player state handler and links the handler to its player, to the
 * match controller found on the main camera, and to that controller's ball controller. Three
 * arrays sized NUM_ESTADOS are indexed by the ESTADO_ constants: estado_time_list holds a total
 * duration per state, estado_contact_time_list a contact time, and estado_contact_pos_list a
 * contact position. Most times are frame counts multiplied by FRAME_TIME; others are flat values.
 * Many entries copy an earlier entry, so the copied entry must be set before its copies. The total
 * table reads the contact table in two places, so the contact block must run first, and any slot
 * never assigned stays zero.
 */
using UnityEngine;

public partial class StateHandler
{
    #region CONSTRUCTOR

    /// <summary>
    /// _player_control is only stored here. None of the table values below depend on it.
    /// </summary>
    public StateHandler (PlayerControl _player_control)
    {
		//Seteo inicial

        estado = ESTADO_NORMAL;
        // Together with estado just above, all three state fields begin as ESTADO_NORMAL.
        next_estado = ESTADO_NORMAL;
        post_estado = ESTADO_NORMAL;
        // Each handler gets its own SimpleVector instance for start_angle.
        start_angle = new SimpleVector();
        // Each table has one slot per state. Every ESTADO_ constant used below must be below
        // NUM_ESTADOS, or the assignment throws IndexOutOfRangeException. A new float array starts
        // at 0, so a state that is never assigned here reports 0 for that time.
        estado_time_list = new float[NUM_ESTADOS];
		estado_contact_time_list = new float[NUM_ESTADOS];
		// Vector3 is a struct, so unassigned slots hold (0,0,0). Some states, such as
		// ESTADO_SEND_QUICK_PASS_INTERCEPTION_GROUND, are still given that zero vector explicitly.
		estado_contact_pos_list = new Vector3[NUM_ESTADOS];
		player_control = _player_control;
		// Needs Camera.main to exist and to carry a MatchControl component. Camera.main is null
		// when no camera is tagged MainCamera, and the string-based GetComponent with the as cast
		// yields null when the component is absent. In either case the getBallControl call on the
		// next line throws NullReferenceException.
		matchControl = (Camera.main.GetComponent("MatchControl") as MatchControl);
		// Only the reference returned now is copied into the field, so reassigning the match
		// controller's ball later is not reflected in ball_control.
		ball_control = matchControl.getBallControl();
		// Vector3 is a value type, so this is simply the zero vector.
		temp_vector3 = new Vector3();

        /********************************** NORMAL ACTION *********************************/

		// ********************************************************************************************************************
        // * LOS ESTADOS ESTAN AGRUpDOS POR DISTANCIA AL CONTACTO DE LA BOLA, ASI QUE TRATA DE AGRUPAR CADA NUEVO ESTADO POR SU *
        // * TIEMPO DE CONTACTO DENTRO DE LOS BLOQUES DISPONIBLES                                                              *
        // ********************************************************************************************************************

		estado_contact_time_list[ ESTADO_MINI_DRIBLE_STOP_BALL  ] = 3 * FRAME_TIME;
		// ESTADO_MINI_DRIBLE_STOP_BALL just above touches at 3 frames. This 8-frame value is then
		// copied by the twelve turn entries that follow and by the four START_RUN 135/180 entries
		// further down, so editing this literal retimes all sixteen.
		estado_contact_time_list[ ESTADO_MINI_DRIBLE_45_UP_R ] = 8 * FRAME_TIME;
		estado_contact_time_list[ ESTADO_MINI_DRIBLE_45_UP_L ] = estado_contact_time_list[ ESTADO_MINI_DRIBLE_45_UP_R ];
		estado_contact_time_list[ ESTADO_MINI_DRIBLE_90_UP_R ] = estado_contact_time_list[ ESTADO_MINI_DRIBLE_45_UP_R ];
		estado_contact_time_list[ ESTADO_MINI_DRIBLE_90_UP_L ] = estado_contact_time_list[ ESTADO_MINI_DRIBLE_45_UP_R ];
		estado_contact_time_list[ ESTADO_MINI_DRIBLE_135_UP_R ] = estado_contact_time_list[ ESTADO_MINI_DRIBLE_45_UP_R ];
		estado_contact_time_list[ ESTADO_MINI_DRIBLE_135_UP_L ] = estado_contact_time_list[ ESTADO_MINI_DRIBLE_45_UP_R ];
		estado_contact_time_list[ ESTADO_MINI_DRIBLE_180_UP_R ] = estado_contact_time_list[ ESTADO_MINI_DRIBLE_45_UP_R ];
		estado_contact_time_list[ ESTADO_MINI_DRIBLE_180_UP_L ] = estado_contact_time_list[ ESTADO_MINI_DRIBLE_45_UP_R ];
		estado_contact_time_list[ ESTADO_MINI_DRIBLE_PUSH_FW ] = estado_contact_time_list[ ESTADO_MINI_DRIBLE_45_UP_R ];
		estado_contact_time_list[ ESTADO_MINI_DRIBLE_RUNNING_45_UP_R ] = estado_contact_time_list[ ESTADO_MINI_DRIBLE_45_UP_R ];
        estado_contact_time_list[ESTADO_MINI_DRIBLE_RUNNING_45_UP_L] = estado_contact_time_list[ESTADO_MINI_DRIBLE_45_UP_R];
        estado_contact_time_list[ESTADO_MINI_DRIBLE_RUNNING_90_UP_R] = estado_contact_time_list[ESTADO_MINI_DRIBLE_45_UP_R];
        estado_contact_time_list[ESTADO_MINI_DRIBLE_RUNNING_90_UP_L] = estado_contact_time_list[ESTADO_MINI_DRIBLE_45_UP_R];

        // Pre-pass touches come at 4 frames. The left entry copies the right one, so the two sides
        // cannot drift apart.
        estado_contact_time_list[ ESTADO_MINI_DRIBLE_PRE_PASS_R ] = 4 * FRAME_TIME;
		estado_contact_time_list[ ESTADO_MINI_DRIBLE_PRE_PASS_L ] = estado_contact_time_list[ ESTADO_MINI_DRIBLE_PRE_PASS_R ];

		// The plain start-run touch is at 5 frames, and its 45 and 90 degree variants copy it.
		estado_contact_time_list[ESTADO_MINI_DRIBLE_START_RUN] = 5 * FRAME_TIME;
		estado_contact_time_list[ ESTADO_MINI_DRIBLE_START_RUN_45_UP_R ] = estado_contact_time_list[ ESTADO_MINI_DRIBLE_START_RUN ];
		estado_contact_time_list[ ESTADO_MINI_DRIBLE_START_RUN_45_UP_L ] = estado_contact_time_list[ ESTADO_MINI_DRIBLE_START_RUN ];
		estado_contact_time_list[ ESTADO_MINI_DRIBLE_START_RUN_90_UP_R ] = estado_contact_time_list[ ESTADO_MINI_DRIBLE_START_RUN ];
		estado_contact_time_list[ ESTADO_MINI_DRIBLE_START_RUN_90_UP_L ] = estado_contact_time_list[ ESTADO_MINI_DRIBLE_START_RUN ];
		// The 135 and 180 degree start-run variants do not copy ESTADO_MINI_DRIBLE_START_RUN. They
		// take the 8-frame ESTADO_MINI_DRIBLE_45_UP_R value instead, so editing the start-run time
		// leaves these four unchanged.
		estado_contact_time_list[ ESTADO_MINI_DRIBLE_START_RUN_135_UP_R ] = estado_contact_time_list[ ESTADO_MINI_DRIBLE_45_UP_R ];
		estado_contact_time_list[ ESTADO_MINI_DRIBLE_START_RUN_135_UP_L ] = estado_contact_time_list[ ESTADO_MINI_DRIBLE_45_UP_R ];
		estado_contact_time_list[ ESTADO_MINI_DRIBLE_START_RUN_180_UP_R ] = estado_contact_time_list[ ESTADO_MINI_DRIBLE_45_UP_R ];
		estado_contact_time_list[ ESTADO_MINI_DRIBLE_START_RUN_180_UP_L ] = estado_contact_time_list[ ESTADO_MINI_DRIBLE_45_UP_R ];


		// Auto-roll and the saque skill both touch at 7 frames, and each left variant copies its
		// right one.
		estado_contact_time_list[ ESTADO_DRIBLE_AUTO_ROLL_R ] = 7 * FRAME_TIME;
		estado_contact_time_list[ ESTADO_DRIBLE_AUTO_ROLL_L ] = estado_contact_time_list[ ESTADO_DRIBLE_AUTO_ROLL_R ];
		estado_contact_time_list[ ESTADO_DRIBLE_SKILL_SAQUE_R ] = 7 * FRAME_TIME;
		estado_contact_time_list[ ESTADO_DRIBLE_SKILL_SAQUE_L ] = estado_contact_time_list[ ESTADO_DRIBLE_SKILL_SAQUE_R ];
		// Skill moves use their own literal frame counts, from 9 frames for the autopase up to 20
		// for the bici. Each pairs with a longer total in the time table; for example, the bici
		// touches at 20 of 26 frames and the roulette at 16 of 27.
		estado_contact_time_list[ ESTADO_DRIBLE_SKILL_BICI ] = 20 * FRAME_TIME;
		estado_contact_time_list[ ESTADO_DRIBLE_SKILL_ROULETTE ] = 16 * FRAME_TIME;
		estado_contact_time_list[ ESTADO_DRIBLE_SKILL_FAKE_SHOOT ] = 17 * FRAME_TIME;
		estado_contact_time_list[ ESTADO_DRIBLE_SKILL_RABONA ] = 12 * FRAME_TIME;
		estado_contact_time_list[ ESTADO_DRIBLE_SKILL_SOMBRERITO ] = 10 * FRAME_TIME;
		estado_contact_time_list[ ESTADO_DRIBLE_SKILL_AUTOPASE ] = 9 * FRAME_TIME;
		estado_contact_time_list[ ESTADO_AUTO_QUITE_FAILED ] = 13 * FRAME_TIME;
		// Auto-quite, the right tackle and both goalkeeper salida states share
		// TACKLE_CONTACT_TIME, so all four are retuned through that one constant.
		estado_contact_time_list[ ESTADO_AUTO_QUITE_R ] = TACKLE_CONTACT_TIME;
		estado_contact_time_list[ ESTADO_TACKLE_R ] = TACKLE_CONTACT_TIME;
		estado_contact_time_list[ ESTADO_SALIDA_GK_R ] = TACKLE_CONTACT_TIME;
		estado_contact_time_list[ ESTADO_SALIDA_GK_L ] = TACKLE_CONTACT_TIME;
		// The unbalanced-quite entry is 21 frames, and its total in the time table is read
		// straight from this contact entry, so the two values are equal. Both post-charge entries
		// use 15 frames against a 30-frame total.
		estado_contact_time_list[ ESTADO_DESEQUILIBRADO_QUITE ] = 21 * FRAME_TIME;
		estado_contact_time_list[ ESTADO_DESEQUILIBRADO_POST_CARGA_R ] = 15 * FRAME_TIME;
		estado_contact_time_list[ ESTADO_DESEQUILIBRADO_POST_CARGA_L ] = 15 * FRAME_TIME;

		/********************************** TACKLED ACTION *********************************/
		estado_contact_time_list[ ESTADO_TACKLED ] = 61 * FRAME_TIME;
		// ESTADO_TACKLED just above is 61 frames, and its total later adds half of
		// ESTADO_WAIT_A_SEC on top. The foul variant is 40 frames against a 51-frame total.
		estado_contact_time_list[ ESTADO_TACKLED_FOUL ] = 40 * FRAME_TIME;
		// This is a plain value rather than a frame count. The post-barrida total adds
		// GETUP_ADDITIONAL_TIME to it, and ESTADO_POST_QUITE_FAILED then adds the face-down getup
		// on top of that.
		estado_contact_time_list[ ESTADO_POST_BARRIDA_FAILED ] = 1.2f;

        /********************************** POST MANO ACTION *********************************/
		estado_contact_time_list[ ESTADO_SEND_QUICK_PASS_R ] = QUICK_PASS_CONTACT_TIME;
		// The header sends reuse QUICK_PASS_CONTACT_TIME through ESTADO_SEND_QUICK_PASS_R. The
		// interception header copies the header entry, so every entry in this group chains back to
		// that one constant.
		estado_contact_time_list[ ESTADO_SEND_QUICK_PASS_CABEZAZO ] = estado_contact_time_list[ ESTADO_SEND_QUICK_PASS_R ];
		estado_contact_time_list[ ESTADO_SEND_QUICK_PASS_INTERCEPTION_CABEZAZO ] = estado_contact_time_list[ ESTADO_SEND_QUICK_PASS_CABEZAZO ];
		estado_contact_time_list[ ESTADO_SEND_QUICK_PASS_INTERCEPTION_GROUND ] = estado_contact_time_list[ ESTADO_SEND_QUICK_PASS_R ];
		estado_contact_time_list[ ESTADO_SEND_QUICK_PASS_INTERCEPTION_GROUND ] = estado_contact_time_list[ ESTADO_SEND_QUICK_PASS_R ];

		// Quick-pass catches touch at 7 frames for both feet and for the goalkeeper hands catch.
		estado_contact_time_list[ ESTADO_CATCH_QUICK_PASS_R ] = 7 * FRAME_TIME;
		estado_contact_time_list[ ESTADO_CATCH_QUICK_PASS_L ] = estado_contact_time_list[ ESTADO_CATCH_QUICK_PASS_R ];
		estado_contact_time_list[ ESTADO_CATCH_QUICK_PASS_GK_HANDS ] = estado_contact_time_list[ ESTADO_CATCH_QUICK_PASS_R ];
		// The translated catch uses LOW_BOUNCE_COMPATIBLE_CATCH_STATE_TIME, and its contact
		// position further down uses the matching RANGE constant. The deflected-interception catch
		// copies both the time and the position, so changing either constant moves it too.
		estado_contact_time_list[ ESTADO_CATCH_QUICK_PASS_TRANSLATED ] = LOW_BOUNCE_COMPATIBLE_CATCH_STATE_TIME;
		// Low-to-mid and chest catches borrow the send-pass value, QUICK_PASS_CONTACT_TIME, not
		// the 7-frame catch time set above.
		estado_contact_time_list[ ESTADO_CATCH_QUICK_PASS_LOW_TO_MID ] = estado_contact_time_list[ ESTADO_SEND_QUICK_PASS_R ];
		estado_contact_time_list[ ESTADO_CATCH_QUICK_PASS_PECHO ] = estado_contact_time_list[ ESTADO_SEND_QUICK_PASS_R ];
		estado_contact_time_list[ ESTADO_CATCH_QUICK_PASS_PECHO_TRANSLATED ] = estado_contact_time_list[ ESTADO_SEND_QUICK_PASS_R ];
		// For the kickoff reception, the pre state is 9 frames and the receive state copies the
		// 7-frame quick-pass catch. ESTADO_CATCH_QUICK_PASS_R must therefore already be set.
		estado_contact_time_list[ ESTADO_PRE_RECIBE_KICKOFF ] = 9 * FRAME_TIME;
		estado_contact_time_list[ ESTADO_RECIBE_KICKOFF ] = estado_contact_time_list[ ESTADO_CATCH_QUICK_PASS_R ];
		estado_contact_time_list[ ESTADO_CATCH_DEFLECTED_INTERCEPTION ] = estado_contact_time_list[ ESTADO_CATCH_QUICK_PASS_TRANSLATED ];

		/********************************** POST MANO GK ACTION *********************************/
		estado_contact_time_list[ ESTADO_GK_PASS_HAND_LOW ] = 8 * FRAME_TIME;
		// Goalkeeper hand passes touch at 8 frames for the low and high passes and 11 for the long
		// one, against totals of 21, 19 and 22 frames.
		estado_contact_time_list[ ESTADO_GK_PASS_HAND_HI ] = 8 * FRAME_TIME;
		estado_contact_time_list[ ESTADO_GK_PASS_HAND_LONG ] = 11 * FRAME_TIME;

		/********************************** SHOOT ACTION *********************************/
		estado_contact_time_list[ ESTADO_SHOOT_R ] = estado_contact_time_list[ ESTADO_SEND_QUICK_PASS_R ];
		// The header shot copies the 7-frame catch rather than the shot's quick-pass value. The
		// diving header and the volley then copy the header in turn.
		estado_contact_time_list[ ESTADO_SHOOT_CABEZAZO ] = estado_contact_time_list[ ESTADO_CATCH_QUICK_PASS_R ];
		estado_contact_time_list[ ESTADO_SHOOT_CABEZAZO_PALOMITA ] = estado_contact_time_list[ ESTADO_SHOOT_CABEZAZO ];
		estado_contact_time_list[ ESTADO_CATCH_QUICK_PASS_VOLEA ] = estado_contact_time_list[ ESTADO_SHOOT_CABEZAZO ];
		// Scissor and bicycle kicks share AIR_STATE_CONTACT_TIME, so both are tuned through that
		// one constant.
		estado_contact_time_list[ ESTADO_SHOOT_TIJERA ] = AIR_STATE_CONTACT_TIME;
		estado_contact_time_list[ ESTADO_SHOOT_CHILENA ] = AIR_STATE_CONTACT_TIME;

		//--- VUELTA TACTICA ---
		estado_contact_time_list[ ESTADO_GK_BALL_TO_GROUND ] = 9 * FRAME_TIME;
		//--- SAQUE DE BANDA LANZA ---
		estado_contact_time_list[ ESTADO_SAQUE_DE_BANDA_LANZA ] = 18 * FRAME_TIME;
		//--- ESTADO CAMPEON COPA ---
		estado_contact_time_list[ ESTADO_ENDGAME_CAMPEON_COPA ] = 2;

		/********************************** GK POST ATAJADA ACTION *********************************/
		estado_contact_time_list[ ESTADO_ATAJADA_HI_C ] = ATAJADA_CONTACT_TIME;
		// All eleven save states in this block share ATAJADA_CONTACT_TIME. Only their totals and
		// contact positions differ.
		estado_contact_time_list[ ESTADO_ATAJADA_MED_R ] = ATAJADA_CONTACT_TIME;
		estado_contact_time_list[ ESTADO_ATAJADA_MED_L ] = ATAJADA_CONTACT_TIME;
		estado_contact_time_list[ ESTADO_ATAJADA_HI_SUPER ] = ATAJADA_CONTACT_TIME;
		estado_contact_time_list[ ESTADO_ATAJADA_HI_SUPER_R ] = ATAJADA_CONTACT_TIME;
		estado_contact_time_list[ ESTADO_ATAJADA_HI_SUPER_L ] = ATAJADA_CONTACT_TIME;
		estado_contact_time_list[ ESTADO_ATAJADA_MED_C ] = ATAJADA_CONTACT_TIME;
		estado_contact_time_list[ ESTADO_ATAJADA_LOW_C ] = ATAJADA_CONTACT_TIME;
		estado_contact_time_list[ ESTADO_ATAJADA_LOW_GROUND_C ] = ATAJADA_CONTACT_TIME;
		estado_contact_time_list[ ESTADO_ATAJADA_CLOSE_RANGE_R ] = ATAJADA_CONTACT_TIME;
		estado_contact_time_list[ ESTADO_ATAJADA_CLOSE_RANGE_L ] = ATAJADA_CONTACT_TIME;

		/********************************** INTERCEPTION POST INTERCEPTION ACTION *********************************/
		estado_contact_time_list[ ESTADO_ANTICIPATION_LOW_R ] = INTERCEPTION_CONTACT_TIME;
		// Anticipation and low interceptions share INTERCEPTION_CONTACT_TIME. The two
		// deflected-pass catches instead use a literal 8 frames.
		estado_contact_time_list[ ESTADO_ANTICIPATION_LOW_L ] = INTERCEPTION_CONTACT_TIME;
		estado_contact_time_list[ ESTADO_INTERCEPTION_LOW_R ] = INTERCEPTION_CONTACT_TIME;
		estado_contact_time_list[ ESTADO_CATCH_DEFLECTED_PASS_GROUND ] = 8 * FRAME_TIME;
		estado_contact_time_list[ ESTADO_CATCH_DEFLECTED_PASS_LOW_TO_MID ] = 8 * FRAME_TIME;

		estado_contact_time_list[ ESTADO_INTERCEPTION_GLOBITO_CLOSE_RANGE ] = INTERCEPTION_CONTACT_TIME;
		estado_contact_time_list[ ESTADO_INTERCEPTION_LOW_L ] = INTERCEPTION_CONTACT_TIME;
		estado_contact_time_list[ ESTADO_INTERCEPTION_PECHO ] = INTERCEPTION_CONTACT_TIME;

        /********************************** INTERCEPTION GK POST INTERCEPTION ACTION *********************************/
		estado_contact_time_list[ ESTADO_INTERCEPTION_HANDS_LOW_GK ] = INTERCEPTION_CONTACT_TIME;
		// The goalkeeper hand interceptions and the wall jump also use INTERCEPTION_CONTACT_TIME,
		// so that constant times ten states in this constructor.
		estado_contact_time_list[ ESTADO_INTERCEPTION_HANDS_MED_GK ] = INTERCEPTION_CONTACT_TIME;
		estado_contact_time_list[ ESTADO_INTERCEPTION_HANDS_SUPERHI_GK ] = INTERCEPTION_CONTACT_TIME;
		estado_contact_time_list[ ESTADO_BARRERA_JUMP ]	= INTERCEPTION_CONTACT_TIME;

		estado_contact_time_list[ ESTADO_ATAJADA_DESESPERADA_R ] = 10;
		// The left desperate save copies the right one's plain value of 10.
		estado_contact_time_list[ ESTADO_ATAJADA_DESESPERADA_L ] = estado_contact_time_list[ ESTADO_ATAJADA_DESESPERADA_R ];

		/********************************** KICK ACTION *********************************/
		estado_contact_time_list[ ESTADO_SEND_PASS_LOW_A ] = 4 * FRAME_TIME;
		// Among the kick passes, the A pass touches at 4 frames, the B pass at 11, the kickoff at
		// 15, and the long, cut-ball and contact B variants at 20.
		estado_contact_time_list[ ESTADO_SEND_PASS_LOW_B ] = 11 * FRAME_TIME;
		estado_contact_time_list[ ESTADO_SEND_PASS_KICKOFF ] = 15 * FRAME_TIME;
		estado_contact_time_list[ ESTADO_SEND_PASS_LOW_B_LONG ] = 20 * FRAME_TIME;
		estado_contact_time_list[ ESTADO_SEND_PASS_LOW_B_LONG_CUTBALL ] = 20 * FRAME_TIME;
		estado_contact_time_list[ ESTADO_SEND_PASS_LOW_B_CONTACT ] = 20 * FRAME_TIME;

		/********************************** RECIBE ACTION *********************************/
		estado_contact_time_list[ESTADO_RECIBE_GROUND_STAND_R] = 9 * FRAME_TIME;
		// A standing reception touches at 9 of 17 frames on either side.
		estado_contact_time_list[ESTADO_RECIBE_GROUND_STAND_L] = estado_contact_time_list[ESTADO_RECIBE_GROUND_STAND_R];
		// Written as 8 + 5 frames, which is 13 frames. The total for this state is written as 17 +
		// 5 frames, 22, so both carry the same 5-frame addition.
		estado_contact_time_list[ESTADO_RECIBE_GROUND_RUNNING] = 8 * FRAME_TIME + 5 * FRAME_TIME;
		estado_contact_time_list[ESTADO_RECIBE_GROUND_RUNNING_EXTERN] = estado_contact_time_list[ESTADO_RECIBE_GROUND_RUNNING];

		/******************************************** DEF ACTION ******************************************/
		estado_contact_time_list[ESTADO_AUTO_STAND_TO_BLOCK] = 0.75f;
		// The tackle touches at 13 of 34 frames, and its failed version copies both values.
		estado_contact_time_list[ESTADO_TACKLE] = 13 * FRAME_TIME;
		estado_contact_time_list[ESTADO_TACKLE_FAILED] = estado_contact_time_list[ ESTADO_TACKLE ];
		// The back quite touches at 20 frames, and both failed variants copy it. Their totals
		// differ, though: 40 frames, and 35 frames minus 0.3.
		estado_contact_time_list[ESTADO_QUITE_BACK] = ( 20 * FRAME_TIME );
		estado_contact_time_list[ESTADO_QUITE_BACK_FAILED] = estado_contact_time_list[ ESTADO_QUITE_BACK ];
		estado_contact_time_list[ESTADO_QUITE_BACK_FAILED_TOO_FAR] = estado_contact_time_list[ ESTADO_QUITE_BACK ];
		// The low cut-ball touches at 16 of 28 frames, shared with its failed variant.
		estado_contact_time_list[ESTADO_CUTBALL_LOW] = ( 16 * FRAME_TIME );
		estado_contact_time_list[ESTADO_CUTBALL_LOW_FAILED] = estado_contact_time_list[ ESTADO_CUTBALL_LOW ];
		// A plain 1. The total for this state is the post-barrida total plus the face-down getup.
		estado_contact_time_list[ESTADO_POST_QUITE_FAILED] = 1;

		/********************************** MINI DRIBLE 180 QUICK ACTION *********************************/
		estado_contact_time_list[ MINI_DRIBLE_180_QUICK_R ] = 11 * FRAME_TIME;
		// The quick 180 mini-dribble just above is 11 frames and is shared by both sides. Its
		// contact positions, unlike its time, mirror x between R and L.
		estado_contact_time_list[ MINI_DRIBLE_180_QUICK_L ] = estado_contact_time_list[ MINI_DRIBLE_180_QUICK_R ];

		/********************************** CELEBRA ACTION *********************************/
		estado_contact_time_list[ESTADO_CELEBRA_MAIN_01] = 10;
		// The main celebration just above and the second one both use a plain 10, against totals
		// of 20 and 100.
		estado_contact_time_list[ESTADO_CELEBRA_SECOND] = 10;
		// The remaining main celebrations are frame-based: knee at 28 of 75 frames, open arms 16
		// of 130, air punch 25 of 65 and half-moon 41 of 92.
		estado_contact_time_list[ESTADO_CELEBRA_MAIN_KNEE] = 28 * FRAME_TIME;
		estado_contact_time_list[ESTADO_CELEBRA_MAIN_OPEN_ARMS] = 16 * FRAME_TIME;
		estado_contact_time_list[ESTADO_CELEBRA_MAIN_AIR_PUNCH] = 25 * FRAME_TIME;
		estado_contact_time_list[ESTADO_CELEBRA_MAIN_HALFMOON] = 41 * FRAME_TIME;

		/********************************** CAMBIO ACTION *********************************/
		estado_contact_time_list[ESTADO_CAMBIO_IN_CINEMATIC] = 13 * FRAME_TIME;
		// Both substitution cinematics touch at 13 frames, and the drop-ball free kick below at
		// 27, each against a flat total of 30.
		estado_contact_time_list[ESTADO_CAMBIO_OUT_CINEMATIC] = 13 * FRAME_TIME;

		/********************************** DROP BALL FREE KICK ACTION *********************************/
		estado_contact_time_list[ESTADO_DROP_BALL_FREE_KICK_CINEMATIC] = 27 * FRAME_TIME;

        /********************************** NORMAL ACTION *********************************/
		// ********************************************************************************************************************
        // * LOS ESTADOS ESTAN AGRUpDOS POR DISTANCIA AL CONTACTO DE LA BOLA, ASI QUE TRATA DE AGRUPAR CADA NUEVO ESTADO POR SU *
        // * TIEMPO DE CONTACTO DENTRO DE LOS BLOQUES DISPONIBLES                                                              *
        // ********************************************************************************************************************

		estado_time_list[ESTADO_MINI_DRIBLE_STOP_BALL] = 11 * FRAME_TIME;
		// ESTADO_MINI_DRIBLE_STOP_BALL just above lasts 11 frames with its touch at 3. The running
		// slowdown states get totals but no contact entry, so their contact time stays 0.
		estado_time_list[ESTADO_MINI_DRIBLE_RUNNING_SLOWDOWN_NO_BALL] = 9 * FRAME_TIME;
		estado_time_list[ESTADO_MINI_DRIBLE_RUNNING_SLOWDOWN_STOP_BALL] = 18 * FRAME_TIME;
		// The 45 and 90 degree turns last 13 frames and the 135 and 180 degree turns 17. With
		// every turn touching at 8 frames, the wider turns run 9 frames after the touch against 5.
		estado_time_list[ESTADO_MINI_DRIBLE_45_UP_R] = 13 * FRAME_TIME;
		estado_time_list[ESTADO_MINI_DRIBLE_45_UP_L] = estado_time_list[ESTADO_MINI_DRIBLE_45_UP_R];
		estado_time_list[ESTADO_MINI_DRIBLE_90_UP_R] = estado_time_list[ESTADO_MINI_DRIBLE_45_UP_R];
		estado_time_list[ESTADO_MINI_DRIBLE_90_UP_L] = estado_time_list[ESTADO_MINI_DRIBLE_45_UP_R];
		estado_time_list[ESTADO_MINI_DRIBLE_135_UP_R] = 17 * FRAME_TIME;
		estado_time_list[ESTADO_MINI_DRIBLE_135_UP_L] = 17 * FRAME_TIME;
		estado_time_list[ESTADO_MINI_DRIBLE_180_UP_R] = 17 * FRAME_TIME;
		estado_time_list[ESTADO_MINI_DRIBLE_180_UP_L] = 17 * FRAME_TIME;
		// The push-forward and running 45 degree turns copy the 13-frame total, while the running
		// 90 degree turns use 17.
		estado_time_list[ESTADO_MINI_DRIBLE_PUSH_FW] = estado_time_list[ESTADO_MINI_DRIBLE_45_UP_R];
		estado_time_list[ESTADO_MINI_DRIBLE_RUNNING_45_UP_R] = estado_time_list[ESTADO_MINI_DRIBLE_45_UP_R];
		estado_time_list[ESTADO_MINI_DRIBLE_RUNNING_45_UP_L] = estado_time_list[ESTADO_MINI_DRIBLE_45_UP_R];
		estado_time_list[ESTADO_MINI_DRIBLE_RUNNING_90_UP_R] = 17 * FRAME_TIME;
		estado_time_list[ESTADO_MINI_DRIBLE_RUNNING_90_UP_L] = estado_time_list[ ESTADO_MINI_DRIBLE_RUNNING_90_UP_R ];
		// Running turns have a 9-frame total and no contact entry.
		estado_time_list[ESTADO_RUNNING_TURN_UP_R] = 9 * FRAME_TIME;
		estado_time_list[ESTADO_RUNNING_TURN_UP_L] = estado_time_list[ESTADO_RUNNING_TURN_UP_R];
		estado_time_list[ESTADO_MINI_DRIBLE_PRE_PASS_R] = 9 * FRAME_TIME;
		estado_time_list[ESTADO_MINI_DRIBLE_PRE_PASS_L] = estado_time_list[ESTADO_MINI_DRIBLE_PRE_PASS_R];
		// The plain, 45 and 90 degree start-run variants last 9 frames and touch at 5. The 135 and
		// 180 degree variants last 17 and touch at 8.
		estado_time_list[ESTADO_MINI_DRIBLE_START_RUN] = 9 * FRAME_TIME;
		estado_time_list[ESTADO_MINI_DRIBLE_START_RUN_45_UP_R] = estado_time_list[ESTADO_MINI_DRIBLE_START_RUN];
		estado_time_list[ESTADO_MINI_DRIBLE_START_RUN_45_UP_L] = estado_time_list[ESTADO_MINI_DRIBLE_START_RUN];
		estado_time_list[ESTADO_MINI_DRIBLE_START_RUN_90_UP_R] = estado_time_list[ESTADO_MINI_DRIBLE_START_RUN];
		estado_time_list[ESTADO_MINI_DRIBLE_START_RUN_90_UP_L] = estado_time_list[ESTADO_MINI_DRIBLE_START_RUN];
		estado_time_list[ESTADO_MINI_DRIBLE_START_RUN_135_UP_R] = 17 * FRAME_TIME;
		estado_time_list[ESTADO_MINI_DRIBLE_START_RUN_135_UP_L] = estado_time_list[ESTADO_MINI_DRIBLE_START_RUN_135_UP_R];
		estado_time_list[ESTADO_MINI_DRIBLE_START_RUN_180_UP_R] = 17 * FRAME_TIME;
		estado_time_list[ESTADO_MINI_DRIBLE_START_RUN_180_UP_L] = estado_time_list[ESTADO_MINI_DRIBLE_START_RUN_180_UP_R];

		// Auto-roll lasts 22 frames and the saque skill 25, both touching at 7.
		estado_time_list[ESTADO_DRIBLE_AUTO_ROLL_R] = 22 * FRAME_TIME;
		estado_time_list[ESTADO_DRIBLE_AUTO_ROLL_L] = estado_time_list[ESTADO_DRIBLE_AUTO_ROLL_R];
		estado_time_list[ESTADO_DRIBLE_SKILL_SAQUE_R] = 25 * FRAME_TIME;
		estado_time_list[ESTADO_DRIBLE_SKILL_SAQUE_L] = estado_time_list[ESTADO_DRIBLE_SKILL_SAQUE_R];
		// Subtracting the contact times gives the span after the touch: autopase 35 - 9 = 26
		// frames, rabona 30 - 12 = 18, bici 26 - 20 = 6.
		estado_time_list[ESTADO_DRIBLE_SKILL_BICI] = 26 * FRAME_TIME;
		estado_time_list[ESTADO_DRIBLE_SKILL_ROULETTE] = 27 * FRAME_TIME;
		estado_time_list[ESTADO_DRIBLE_SKILL_FAKE_SHOOT] = 25 * FRAME_TIME;
		estado_time_list[ESTADO_DRIBLE_SKILL_RABONA] = 30 * FRAME_TIME;
		estado_time_list[ESTADO_DRIBLE_SKILL_SOMBRERITO] = 30 * FRAME_TIME;
		estado_time_list[ESTADO_DRIBLE_SKILL_AUTOPASE] = 35 * FRAME_TIME;
		// Auto-quite right lasts 14 frames. The failed auto-quite lasts 32 and touches at 13.
		estado_time_list[ESTADO_AUTO_QUITE_R] = 14 * FRAME_TIME;
		estado_time_list[ESTADO_AUTO_QUITE_FAILED] = 32 * FRAME_TIME;
		// The set-piece approach and pre-quite states take a flat 10 rather than a frame multiple,
		// and the pre-tackle takes 1. None of them has a contact entry.
		estado_time_list[ESTADO_COBRO_PRE_STANDING]	= 10;
		estado_time_list[ESTADO_COBRO_PRE_RUNNING_TO_BALL] = 10;
		estado_time_list[ESTADO_PRE_QUITE] = 10;
		estado_time_list[ESTADO_PRE_QUITE_CARGA_L] = 10;
		estado_time_list[ESTADO_PRE_QUITE_CARGA_R] = 10;
		estado_time_list[ESTADO_PRE_TACKLE] = 1;
		// The right tackle lasts 30 frames and the goalkeeper salidas 16, all with
		// TACKLE_CONTACT_TIME as their contact time.
		estado_time_list[ESTADO_TACKLE_R] = 30 * FRAME_TIME;
		estado_time_list[ESTADO_SALIDA_GK_R] = 16 * FRAME_TIME;
		estado_time_list[ESTADO_SALIDA_GK_L] = estado_time_list[ESTADO_SALIDA_GK_R];
		// This reads the contact table, so it depends on that table being filled first. The
		// resulting total equals the 21-frame contact time.
		estado_time_list[ESTADO_DESEQUILIBRADO_QUITE] = estado_contact_time_list[ ESTADO_DESEQUILIBRADO_QUITE ];
		// The post-charge imbalance lasts 30 frames with its touch at 15, on both sides.
		estado_time_list[ESTADO_DESEQUILIBRADO_POST_CARGA_R] = 30 * FRAME_TIME;
		estado_time_list[ESTADO_DESEQUILIBRADO_POST_CARGA_L] = 30 * FRAME_TIME;

		/********************************** WAITING CLIENT ACTION *********************************/
		estado_time_list[ ESTADO_WAIT_A_SEC ] =	0.75f;
		// Derived value: 0.5 * 0.75 = 0.375. The tackled total below adds the same 0.5 *
		// ESTADO_WAIT_A_SEC.
		estado_time_list[ ESTADO_WAIT_A_SEC_SHORT ] = 0.5f * estado_time_list[ ESTADO_WAIT_A_SEC ];

		/********************************** TACKLED ACTION *********************************/
		estado_time_list[ ESTADO_TACKLED ] = 61 * FRAME_TIME + 0.5f * estado_time_list[ ESTADO_WAIT_A_SEC ];
		// ESTADO_TACKLED just above is 61 frames + 0.375, so it outlasts its 61-frame contact time
		// by exactly 0.375. The foul variant runs 51 frames and its loop a flat 100.
		estado_time_list[ ESTADO_TACKLED_FOUL ] = 51 * FRAME_TIME;
		estado_time_list[ ESTADO_TACKLED_FOUL_LOOP ] = 100;
		// The total is 1.5 minus 4 frames, and this state has no contact entry.
		estado_time_list[ ESTADO_DESEQUILIBRADO_QUITE_FAILED ] = 1.5f - 4 * FRAME_TIME;
		// The sum of the post-barrida contact value, 1.2, and GETUP_ADDITIONAL_TIME, so that
		// contact entry must already be set.
		estado_time_list[ ESTADO_POST_BARRIDA_FAILED ] = estado_contact_time_list[ESTADO_POST_BARRIDA_FAILED] + GETUP_ADDITIONAL_TIME;
		estado_time_list[ ESTADO_FACE_DOWN_GETUP ] = 22 * FRAME_TIME;
		// Depends on the two entries above: the total is (1.2 + GETUP_ADDITIONAL_TIME) + 22
		// frames. Moving the face-down getup assignment after this one would add 0 instead.
		estado_time_list[ ESTADO_POST_QUITE_FAILED ] = estado_time_list[ESTADO_POST_BARRIDA_FAILED] + estado_time_list[ESTADO_FACE_DOWN_GETUP];
		/********************************** GK POST ATAJADA ACTION *********************************/
		estado_time_list[ ESTADO_ATAJADA_GETUP_BALLHAND ] = 37 * FRAME_TIME;
		// Save getups last 37 frames when holding the ball and 20 when deflected. The player getup
		// reuses the 20-frame deflected value.
		estado_time_list[ ESTADO_ATAJADA_GETUP_DEFLECTED ] = 20 * FRAME_TIME;

		/********************************** PLAYER GET UP ACTION *********************************/
		estado_time_list[ESTADO_PLAYER_GETUP] = estado_time_list[ ESTADO_ATAJADA_GETUP_DEFLECTED ];

		//--- VUELTA TACTICA ---
		estado_time_list [ ESTADO_GK_BALL_TO_GROUND ] = 19 * FRAME_TIME;
		//--- POST ACCION ---
		estado_time_list [ ESTADO_POST_SUCCESSFULL_ACTION ] = 0.5f;
		/********************************** GK POST ATAJADA ACTION *********************************/
		estado_time_list[ ESTADO_ATAJADA_HI_C ] = 23 * FRAME_TIME;
		// The high centre save just above lasts 23 frames. The medium side, close-range and
		// super-high saves copy the 20-frame ESTADO_ATAJADA_MED_R, the medium centre save lasts
		// 29, and the low saves 18.
		estado_time_list[ ESTADO_ATAJADA_MED_R ] = 20 * FRAME_TIME;
		estado_time_list[ ESTADO_ATAJADA_MED_L ] = estado_time_list[ ESTADO_ATAJADA_MED_R ];
		estado_time_list[ ESTADO_ATAJADA_CLOSE_RANGE_R ] = estado_time_list[ ESTADO_ATAJADA_MED_R ];
		estado_time_list[ ESTADO_ATAJADA_CLOSE_RANGE_L ] = estado_time_list[ ESTADO_ATAJADA_MED_R ];
		estado_time_list[ ESTADO_ATAJADA_HI_SUPER ] = estado_time_list[ ESTADO_ATAJADA_MED_R ];
		estado_time_list[ ESTADO_ATAJADA_HI_SUPER_R ] = estado_time_list[ ESTADO_ATAJADA_MED_R ];
		estado_time_list[ ESTADO_ATAJADA_HI_SUPER_L ] = estado_time_list[ ESTADO_ATAJADA_MED_R ];
		estado_time_list[ ESTADO_ATAJADA_MED_C ] = 29 * FRAME_TIME;
		estado_time_list[ ESTADO_ATAJADA_LOW_C ] = 18 * FRAME_TIME;
		estado_time_list[ ESTADO_ATAJADA_LOW_GROUND_C ] = 18 * FRAME_TIME;

		/********************************** INTERCEPTION POST INTERCEPTION ACTION *********************************/
		estado_time_list[ ESTADO_INTERCEPTION_LOW_R ] = 12 * FRAME_TIME;
		// Low interceptions last 12 frames, and the deflected ground catch and the close-range
		// globito copy that value.
		estado_time_list[ ESTADO_INTERCEPTION_LOW_L ] = estado_time_list[ESTADO_INTERCEPTION_LOW_R ];

		estado_time_list[ ESTADO_CATCH_DEFLECTED_PASS_GROUND ] = estado_time_list[ ESTADO_INTERCEPTION_LOW_R ];
		estado_time_list[ ESTADO_CATCH_DEFLECTED_PASS_LOW_TO_MID ] = 18 * FRAME_TIME;
		estado_time_list[ ESTADO_INTERCEPTION_GLOBITO_CLOSE_RANGE ]	= estado_time_list[ ESTADO_INTERCEPTION_LOW_R ];
		// Anticipations last 24 frames and the chest interception 17. The goalkeeper's medium hand
		// interception copies that 17.
		estado_time_list[ ESTADO_ANTICIPATION_LOW_R ] = 24 * FRAME_TIME;
		estado_time_list[ ESTADO_ANTICIPATION_LOW_L ] = estado_time_list[ESTADO_ANTICIPATION_LOW_R ];
		estado_time_list[ ESTADO_INTERCEPTION_PECHO ] = 17 * FRAME_TIME;
		estado_time_list[ ESTADO_INTERCEPTION_HANDS_LOW_GK ] = 28 * FRAME_TIME;
		estado_time_list[ ESTADO_INTERCEPTION_HANDS_MED_GK ] = estado_time_list[ ESTADO_INTERCEPTION_PECHO ];
		estado_time_list[ ESTADO_INTERCEPTION_HANDS_SUPERHI_GK ] = 34 * FRAME_TIME;
		// The wall jump lasts 13 frames and its failed version copies it. The failed jump has no
		// contact time or position of its own.
		estado_time_list[ ESTADO_BARRERA_JUMP ]	= 13 * FRAME_TIME;
		estado_time_list[ ESTADO_BARRERA_JUMP_FAILED ] = estado_time_list [ ESTADO_BARRERA_JUMP ];

		// The desperate save lasts 10 frames, and the left side copies it.
		estado_time_list[ ESTADO_ATAJADA_DESESPERADA_R ] = 10 * FRAME_TIME;
		estado_time_list[ ESTADO_ATAJADA_DESESPERADA_L ] = estado_time_list[ ESTADO_ATAJADA_DESESPERADA_R ];

		// Pre-save states use a flat 10, as do the pre-catch and kickoff wait states below.
		estado_time_list[ ESTADO_PRE_ATAJADA_R ] = 10;
		estado_time_list[ ESTADO_PRE_ATAJADA_L ] = estado_time_list[ ESTADO_PRE_ATAJADA_R ];
		estado_time_list[ ESTADO_PRE_ATAJADA_EASY_R ] = 10;
		estado_time_list[ ESTADO_PRE_ATAJADA_EASY_L ] = estado_time_list[ ESTADO_PRE_ATAJADA_EASY_R ];

		/********************************** PRE GK MANO ACTION *********************************/
		estado_time_list[ ESTADO_PRE_CATCH_QUICK_PASS ] = 10;
		estado_time_list[ ESTADO_PRE_CATCH_QUICK_PASS_TRANSLATED ] = 10;
		estado_time_list[ ESTADO_PRE_CATCH_QUICK_PASS_LOW_SPEED ] = 10;

		estado_time_list[ ESTADO_PRE_CATCH_KICKOFF ] = 10;
		estado_time_list[ ESTADO_WAITING_FOR_KICKOFF ] = 10;

		/********************************** POST MANO ACTION *********************************/
		estado_time_list[ ESTADO_SEND_QUICK_PASS_R ] = 16 * FRAME_TIME;
		// Header sends copy the 16-frame send-pass total. The back ground interception send lasts
		// 19 and has a zero contact position.
		estado_time_list[ESTADO_SEND_QUICK_PASS_CABEZAZO] = estado_time_list[ ESTADO_SEND_QUICK_PASS_R ];
		estado_time_list[ ESTADO_SEND_QUICK_PASS_INTERCEPTION_CABEZAZO ] = estado_time_list[ ESTADO_SEND_QUICK_PASS_CABEZAZO ];
        estado_time_list[ ESTADO_SEND_QUICK_PASS_INTERCEPTION_GROUND ] = estado_time_list[ ESTADO_SEND_QUICK_PASS_R ];
        estado_time_list[ ESTADO_SEND_QUICK_PASS_INTERCEPTION_GROUND_BACK ] = 19 * FRAME_TIME;

		// Quick-pass catches share CATCH_QUICK_PASS_TOTAL_TIME against a 7-frame touch.
		estado_time_list[ ESTADO_CATCH_QUICK_PASS_R ] = CATCH_QUICK_PASS_TOTAL_TIME;
		estado_time_list[ ESTADO_CATCH_QUICK_PASS_L ] = estado_time_list[ ESTADO_CATCH_QUICK_PASS_R ];
		estado_time_list[ ESTADO_CATCH_QUICK_PASS_GK_HANDS ] = estado_time_list[ ESTADO_CATCH_QUICK_PASS_R ];
		// Low-to-mid and chest catches last 17 frames and the translated catch 14. The
		// deflected-interception catch copies the 14, so it has to come after.
		estado_time_list[ ESTADO_CATCH_QUICK_PASS_LOW_TO_MID ] = 17 * FRAME_TIME;
		estado_time_list[ ESTADO_CATCH_QUICK_PASS_PECHO ] = 17 * FRAME_TIME;
		estado_time_list[ ESTADO_CATCH_QUICK_PASS_TRANSLATED	] = 14 * FRAME_TIME;
		estado_time_list[ ESTADO_CATCH_QUICK_PASS_PECHO_TRANSLATED ] = 17 * FRAME_TIME;
		estado_time_list[ ESTADO_PRE_INTERCEPTION ] = 10;
		// A flat 0.5, with no contact entry.
		estado_time_list[ ESTADO_FOLLOW_DEFLECTED_INTERCEPTION ] = 0.5f;
		estado_time_list[ ESTADO_CATCH_DEFLECTED_INTERCEPTION ] = estado_time_list[ ESTADO_CATCH_QUICK_PASS_TRANSLATED ];

		/********************************** BARRERA ACTION *********************************/
		estado_time_list[ESTADO_BARRERA_STANDING] = float.MaxValue;

		/********************************** POST MANO GK ACTION *********************************/
		estado_time_list[ ESTADO_GK_PASS_HAND_LOW ] = 21 * FRAME_TIME;
		// ESTADO_BARRERA_STANDING just above is float.MaxValue, so any finite elapsed time stays
		// below it.
		estado_time_list[ ESTADO_GK_PASS_HAND_HI ] = 19 * FRAME_TIME;
		estado_time_list[ ESTADO_GK_PASS_HAND_LONG ] = 22 * FRAME_TIME;

		/********************************** SHOOT ACTION *********************************/
		estado_time_list[ ESTADO_SHOOT_R ] = 31 * FRAME_TIME;
		// The volley lasts 28 frames and the header shot copies it. The diving header lasts 33,
		// the scissor and bicycle kicks 37, and the plain shot 31.
		estado_time_list[ ESTADO_CATCH_QUICK_PASS_VOLEA ] = 28 * FRAME_TIME;
		estado_time_list[ ESTADO_SHOOT_CABEZAZO ] = estado_time_list [ ESTADO_CATCH_QUICK_PASS_VOLEA ];
		estado_time_list[ ESTADO_SHOOT_CABEZAZO_PALOMITA ] = 33 * FRAME_TIME;
		estado_time_list[ ESTADO_SHOOT_TIJERA ] = 37 * FRAME_TIME;
		estado_time_list[ ESTADO_SHOOT_CHILENA ] = 37 * FRAME_TIME;

		/********************************** SAQUE DE BANDA LANZA ACTION *********************************/
		estado_time_list[ ESTADO_SAQUE_DE_BANDA_PRE ] = 5;
		// The throw-in lasts 25 frames and touches at 18. Its pre state takes a flat 5.
		estado_time_list[ ESTADO_SAQUE_DE_BANDA_LANZA ] = 25 * FRAME_TIME;

		/********************************** ENDGAME ACTION *********************************/
		estado_time_list[ESTADO_ENDGAME_CELEBRA] = 10;
		estado_time_list[ESTADO_ENDGAME_CELEBRA_TRIBUNA] = 10;
		estado_time_list[ ESTADO_ENDGAME_TRISTE ] = 10;
		// The cup-champion state has a total of 4 with its contact entry at 2. The other endgame
		// states take a flat 10.
		estado_time_list[ ESTADO_ENDGAME_CAMPEON_COPA ] = 4;
		estado_time_list[ ESTADO_ENDGAME_CAMPEON_FREE ] = 10;
		estado_time_list[ ESTADO_DEPRESSED_01 ] = 10;
		estado_time_list[ ESTADO_ENDGAME_MIDTIME ] = 10;

		/********************************** KICK ACTION *********************************/
		estado_time_list[ ESTADO_SEND_PASS_LOW_A ] = 10;
		// The A pass takes a flat 10 although it touches at 4 frames. B passes last 29 frames with
		// the touch at 11, and the kickoff pass lasts 32 with the touch at 15.
		estado_time_list[ ESTADO_SEND_PASS_LOW_B ] = 29 * FRAME_TIME;
		estado_time_list[ ESTADO_SEND_PASS_KICKOFF ] = 32 * FRAME_TIME;
		estado_time_list[ ESTADO_SEND_PASS_LOW_B_LONG ] = 29 * FRAME_TIME;
		estado_time_list[ ESTADO_SEND_PASS_LOW_B_LONG_CUTBALL ] = estado_time_list[ ESTADO_SEND_PASS_LOW_B_LONG ];
		// The contact B pass lasts 33 frames, and its failed and cut-ball variants copy it. Those
		// two variants have a contact position but no contact time entry.
		estado_time_list[ ESTADO_SEND_PASS_LOW_B_CONTACT ] = 33 * FRAME_TIME;
		estado_time_list[ ESTADO_SEND_PASS_LOW_B_CONTACT_FAILED ] = estado_time_list[ ESTADO_SEND_PASS_LOW_B_CONTACT ];
		estado_time_list[ ESTADO_SEND_PASS_LOW_B_CONTACT_FOR_CUTBALL ] = estado_time_list[ ESTADO_SEND_PASS_LOW_B_CONTACT ];

		/********************************** RECIBE ACTION *********************************/
		estado_time_list[ESTADO_RECIBE_GROUND_STAND_R] = 17 * FRAME_TIME;
		estado_time_list[ESTADO_RECIBE_GROUND_STAND_L] = estado_time_list[ESTADO_RECIBE_GROUND_STAND_R];
		// Kickoff reception copies the 17-frame standing reception, after a pre state of a flat
		// 10.
		estado_time_list[ESTADO_PRE_RECIBE_KICKOFF] = 10;
		estado_time_list[ESTADO_RECIBE_KICKOFF] = estado_time_list[ESTADO_RECIBE_GROUND_STAND_R];
		estado_time_list[ESTADO_RECIBE_GROUND_RUNNING] = 17 * FRAME_TIME + 5 * FRAME_TIME;
		estado_time_list[ESTADO_RECIBE_GROUND_RUNNING_EXTERN] = estado_time_list[ESTADO_RECIBE_GROUND_RUNNING];

		/********************************** DEFESA ACTION *********************************/
		estado_time_list[ESTADO_AUTO_BLOCKINGRUN_R_TO_WALK_L] = 10 * FRAME_TIME;
		estado_time_list[ESTADO_AUTO_BLOCKINGRUN_L_TO_WALK_R] = estado_time_list[ESTADO_AUTO_BLOCKINGRUN_R_TO_WALK_L];
		// ESTADO_AUTO_STAND is a flat 10, and the blocking stand, walk, run and walk-back states
		// copy it. Changing it changes all of them.
		estado_time_list[ESTADO_AUTO_STAND] = 10;
		estado_time_list[ESTADO_AUTO_BLOCKINGSTAND] = estado_time_list[ESTADO_AUTO_STAND];
		estado_time_list[ESTADO_AUTO_BLOCKINGWALK_R_NO_BLENDING] = estado_time_list[ESTADO_AUTO_STAND];
		estado_time_list[ESTADO_AUTO_BLOCKINGWALK_L_NO_BLENDING] = estado_time_list[ESTADO_AUTO_STAND];
		estado_time_list[ESTADO_AUTO_BLOCKINGWALK_R] = estado_time_list[ESTADO_AUTO_STAND];
		estado_time_list[ESTADO_AUTO_BLOCKINGWALK_L] = estado_time_list[ESTADO_AUTO_STAND];
		estado_time_list[ESTADO_AUTO_BLOCKINGRUN_R] = estado_time_list[ESTADO_AUTO_STAND];
		estado_time_list[ESTADO_AUTO_BLOCKINGRUN_L] = estado_time_list[ESTADO_AUTO_STAND];
		estado_time_list[ESTADO_AUTO_BLOCKINGRUN_R_TO_WALK_L] = 13 * FRAME_TIME;
		estado_time_list[ESTADO_AUTO_BLOCKINGRUN_L_TO_WALK_R] = estado_time_list[ESTADO_AUTO_BLOCKINGRUN_R_TO_WALK_L];
		estado_time_list[ESTADO_AUTO_BLOCKINGWALK_BACK] = estado_time_list[ESTADO_AUTO_STAND];
		// The stand-to-block total also copies 10, while its contact time is a flat 0.75.
		estado_time_list[ESTADO_AUTO_STAND_TO_BLOCK] = estado_time_list[ ESTADO_AUTO_STAND ];
		// The tackle lasts 34 frames, a value shared by its failed version.
		estado_time_list[ESTADO_TACKLE] = 34 * FRAME_TIME;
		estado_time_list[ESTADO_TACKLE_FAILED] = estado_time_list[ ESTADO_TACKLE ];
		estado_time_list[ESTADO_QUITE_BACK] = 35 * FRAME_TIME;
		// 35 + 5 = 40 frames for the failed back quite.
		estado_time_list[ESTADO_QUITE_BACK_FAILED] = estado_time_list[ ESTADO_QUITE_BACK ] + FRAME_TIME* 5;
		// 35 frames minus a plain 0.3, so this failure ends before the successful back quite does.
		estado_time_list[ESTADO_QUITE_BACK_FAILED_TOO_FAR] = estado_time_list[ ESTADO_QUITE_BACK ] - 0.3f;
		estado_time_list[ESTADO_CUTBALL_LOW] = 28 * FRAME_TIME;
		estado_time_list[ESTADO_CUTBALL_LOW_FAILED] = estado_time_list[ ESTADO_CUTBALL_LOW ];

		/********************************** MINI DRIBLE 180 QUICK ACTION *********************************/
		estado_time_list[ MINI_DRIBLE_180_QUICK_R ] = 23 * FRAME_TIME + 6 * FRAME_TIME;
		// The quick 180 total just above is 23 + 6 = 29 frames, touching at 11, and the left side
		// copies it.
		estado_time_list[ MINI_DRIBLE_180_QUICK_L ] = estado_time_list[ MINI_DRIBLE_180_QUICK_R ];

		/********************************** CELEBRA ACTION *********************************/
		estado_time_list[ESTADO_CELEBRA_MAIN_EXIT_GOAL] = 10;
		// Celebration totals are flat values: 10 to exit the goal, 20 for the main celebration,
		// 100 for the second, and 2 and 3 for their cinematics.
		estado_time_list[ESTADO_CELEBRA_MAIN_01] = 20;
		estado_time_list[ESTADO_CELEBRA_MAIN_CINEMATIC] = 2;
		estado_time_list[ESTADO_CELEBRA_SECOND] = 100;
		estado_time_list[ESTADO_CELEBRA_SECOND_CINEMATIC] = 3;
		estado_time_list[ESTADO_CELEBRA_SECOND_STAND] = 30;

		// The frame-based celebrations last 75 frames for the knee, 130 for open arms, 65 for the
		// air punch and 92 for the half-moon.
		estado_time_list[ESTADO_CELEBRA_MAIN_KNEE] = 75 * FRAME_TIME;
		estado_time_list[ESTADO_CELEBRA_MAIN_OPEN_ARMS] = 130 * FRAME_TIME;
		estado_time_list[ESTADO_CELEBRA_MAIN_AIR_PUNCH] = 65 * FRAME_TIME;
		estado_time_list[ESTADO_CELEBRA_MAIN_HALFMOON] = 92 * FRAME_TIME;

		/********************************** TARJETA AMARILLA ACTION *********************************/
		estado_time_list[ESTADO_TARJETA_AMARILLA_CINEMATIC_01] = 30;

		/******************************************** TARJETA ROJA ACTION ******************************************/
		estado_time_list[ESTADO_TARJETA_ROJA_CINEMATIC_01] = 30;

		/********************************** CAMBIO ACTION *********************************/
		estado_time_list[ESTADO_CAMBIO_IN_CINEMATIC] = 30;
		// Card, substitution, drop-ball and walk cinematics all take a flat 30.
		estado_time_list[ESTADO_CAMBIO_OUT_CINEMATIC] = 30;
		estado_time_list[ESTADO_CAMBIO_PRE_OUT_CINEMATIC] = 30;

		/********************************** DROP BALL FREE KICK ACTION *********************************/
		estado_time_list[ESTADO_DROP_BALL_FREE_KICK_CINEMATIC] = 30;
		estado_time_list[ ESTADO_FREE_KICK_WALK_CINEMATIC] = 30;
		estado_time_list[ ESTADO_FREE_KICK_WALK_BACK_CINEMATIC] = 30;
    	estado_time_list[ ESTADO_PENALTY_WALK_CINEMATIC] = 30;
	    estado_time_list[ ESTADO_ENTER_MATCH_WALK_CINEMATIC] = 30;
	    estado_time_list[ ESTADO_ENTER_MATCH_STAND_CINEMATIC] = 30;

		/*********************** INITIALIZE STATE POSITIONS ********************/
		estado_contact_pos_list[ ESTADO_MINI_DRIBLE_STOP_BALL ] = new Vector3( 0.0f, -.52f, BallControl.BALL_RADIUS );
		// The third component carries a height: BallControl.BALL_RADIUS for ground touches,
		// PassData or ReceptionData heights for raised ones. The R and L standing receptions
		// differ only in the sign of x, -.24 versus .24.
		estado_contact_pos_list[ ESTADO_RECIBE_GROUND_STAND_R ] = new Vector3( -.24f, -.31f, BallControl.BALL_RADIUS );
		estado_contact_pos_list[ ESTADO_RECIBE_GROUND_STAND_L ] = new Vector3( .24f, -.31f, BallControl.BALL_RADIUS );
		estado_contact_pos_list[ ESTADO_RECIBE_KICKOFF ] = new Vector3( -.24f, -.31f, BallControl.BALL_RADIUS);
		// Running receptions use x = .27 and the external variant -.23, both at y = -.54, so the
		// two are not exact mirrors.
		estado_contact_pos_list[ ESTADO_RECIBE_GROUND_RUNNING ] = new Vector3( .27f, -.54f, BallControl.BALL_RADIUS );
		estado_contact_pos_list[ ESTADO_RECIBE_GROUND_RUNNING_EXTERN ] = new Vector3( -.23f, -.54f, BallControl.BALL_RADIUS );
		estado_contact_pos_list[ ESTADO_SEND_PASS_LOW_B ] = new Vector3( -.15f, -.48f, BallControl.BALL_RADIUS );

		// The long, cut-ball and contact B passes, plus the contact variants' failed and cut-ball
		// states, all chain back to the ESTADO_SEND_PASS_LOW_B position. This block must therefore
		// follow that entry.
		estado_contact_pos_list[ ESTADO_SEND_PASS_LOW_B_LONG ] = estado_contact_pos_list[ ESTADO_SEND_PASS_LOW_B ];
		estado_contact_pos_list[ ESTADO_SEND_PASS_LOW_B_LONG_CUTBALL ] = estado_contact_pos_list[ ESTADO_SEND_PASS_LOW_B ];

		estado_contact_pos_list[ ESTADO_SEND_PASS_LOW_B_CONTACT ] = estado_contact_pos_list[ ESTADO_SEND_PASS_LOW_B ];
		estado_contact_pos_list[ ESTADO_SEND_PASS_LOW_B_CONTACT_FAILED ] = estado_contact_pos_list[ ESTADO_SEND_PASS_LOW_B_CONTACT ];
		estado_contact_pos_list[ ESTADO_SEND_PASS_LOW_B_CONTACT_FOR_CUTBALL ] = estado_contact_pos_list[ ESTADO_SEND_PASS_LOW_B_CONTACT ];
		// Tackle and back-quite positions are shared with their failed variants.
		estado_contact_pos_list[ ESTADO_TACKLE ] = new Vector3( 0.0f, -0.72f, BallControl.BALL_RADIUS );
		estado_contact_pos_list[ ESTADO_TACKLE_FAILED ] = estado_contact_pos_list[ ESTADO_TACKLE ];
		estado_contact_pos_list[ ESTADO_QUITE_BACK ] = new Vector3( -0.48f, -0.52f, BallControl.BALL_RADIUS );
		estado_contact_pos_list[ ESTADO_QUITE_BACK_FAILED ] = estado_contact_pos_list[ ESTADO_QUITE_BACK ];
		estado_contact_pos_list[ ESTADO_QUITE_BACK_FAILED_TOO_FAR ] = estado_contact_pos_list[ ESTADO_QUITE_BACK ];
		// The low cut-ball uses a literal height of 0.35 instead of BallControl.BALL_RADIUS.
		estado_contact_pos_list[ESTADO_CUTBALL_LOW] = new Vector3(-0.31f, -0.58f, 0.35f);
		estado_contact_pos_list[ESTADO_CUTBALL_LOW_FAILED] = estado_contact_pos_list[ESTADO_CUTBALL_LOW];
		// The quick 180 and the running 90 degree turns mirror x between R and L: ±.21 and ±0.18.
		estado_contact_pos_list[ MINI_DRIBLE_180_QUICK_R] = new Vector3( -.21f, -.28f, BallControl.BALL_RADIUS );
		estado_contact_pos_list[ MINI_DRIBLE_180_QUICK_L ] = new Vector3( .21f, -.28f, BallControl.BALL_RADIUS );
		estado_contact_pos_list[ ESTADO_MINI_DRIBLE_RUNNING_90_UP_R ] = new Vector3(-0.18f, -0.21f, BallControl.BALL_RADIUS);
		estado_contact_pos_list[ ESTADO_MINI_DRIBLE_RUNNING_90_UP_L ] = new Vector3(0.18f, -0.21f, BallControl.BALL_RADIUS);

		estado_contact_pos_list[ ESTADO_SEND_QUICK_PASS_R ] = new Vector3( 0.0f, -0.55f, BallControl.BALL_RADIUS );

		// Header sends sit at PassData.PASS_AIR_HEIGHT. The two ground interception sends are
		// explicitly the zero vector.
		estado_contact_pos_list[ ESTADO_SEND_QUICK_PASS_CABEZAZO ] = new Vector3( 0.0f, -0.50f, PassData.PASS_AIR_HEIGHT);
		estado_contact_pos_list[ ESTADO_SEND_QUICK_PASS_INTERCEPTION_CABEZAZO ] = estado_contact_pos_list[ ESTADO_SEND_QUICK_PASS_CABEZAZO ];
        estado_contact_pos_list[ ESTADO_SEND_QUICK_PASS_INTERCEPTION_GROUND ] = new Vector3( 0.0f, 0.0f, 0.0f);
        estado_contact_pos_list[ ESTADO_SEND_QUICK_PASS_INTERCEPTION_GROUND_BACK ] = new Vector3( 0.0f, 0.0f, 0.0f);
		estado_contact_pos_list[ ESTADO_CATCH_QUICK_PASS_R ] = new Vector3( -.24f, -.31f, BallControl.BALL_RADIUS);
		estado_contact_pos_list[ ESTADO_CATCH_QUICK_PASS_L ] = new Vector3( .24f, -.31f, BallControl.BALL_RADIUS);
		// The goalkeeper hands catch sits at x = 0, y = -0.7, unlike the foot catches at x = ±.24.
		estado_contact_pos_list[ ESTADO_CATCH_QUICK_PASS_GK_HANDS ] = new Vector3( 0.0f, -0.7f, BallControl.BALL_RADIUS);
		// The range constant is negated here. The deflected ground catch and the
		// deflected-interception catch copy this vector later, so it must be set first.
		estado_contact_pos_list[ESTADO_CATCH_QUICK_PASS_TRANSLATED ] = new Vector3(0.0f, -LOW_BOUNCE_COMPATIBLE_CATCH_STATE_RANGE, BallControl.BALL_RADIUS);
		// The kickoff pass copies the quick-pass send position, which must already be assigned.
		estado_contact_pos_list[ ESTADO_SEND_PASS_KICKOFF ] = estado_contact_pos_list[ ESTADO_SEND_QUICK_PASS_R ];
		estado_contact_pos_list[ ESTADO_CATCH_QUICK_PASS_LOW_TO_MID ] = new Vector3(0.0f, -0.05f, ReceptionData.HEIGHT_LOW);
		estado_contact_pos_list[ ESTADO_CATCH_QUICK_PASS_PECHO ] = new Vector3(0.0f, -0.05f, PassData.PASS_AIR_HEIGHT);
		estado_contact_pos_list[ ESTADO_CATCH_QUICK_PASS_PECHO_TRANSLATED ] = new Vector3(0.0f, -0.05f, PassData.PASS_AIR_HEIGHT);
		// Goalkeeper hand passes carry their own literal heights: 0.27 for the low pass, 1.91 for
		// the high and 0.83 for the long.
		estado_contact_pos_list[ ESTADO_GK_PASS_HAND_LOW ] = new Vector3( -0.25f, -0.58f, 0.27f );
		estado_contact_pos_list[ ESTADO_GK_PASS_HAND_HI ] = new Vector3(-0.19f, -0.47f, 1.91f );
		estado_contact_pos_list[ ESTADO_GK_PASS_HAND_LONG ] = new Vector3( 0.0f, -0.53f, 0.83f );
		estado_contact_pos_list[ ESTADO_SHOOT_R ] = new Vector3( 0.0f, -0.55f, BallControl.BALL_RADIUS );
		// The volley and the scissor and bicycle kicks use PassData.PASS_MID_HEIGHT, while the
		// headers use PASS_AIR_HEIGHT.
		estado_contact_pos_list[ ESTADO_CATCH_QUICK_PASS_VOLEA ] = new Vector3( 0.0f, -0.55f, PassData.PASS_MID_HEIGHT);
		estado_contact_pos_list[ ESTADO_SHOOT_CABEZAZO ] = new Vector3( 0.0f, -0.31f, PassData.PASS_AIR_HEIGHT );
		estado_contact_pos_list[ ESTADO_SHOOT_CABEZAZO_PALOMITA ] = new Vector3( 0.0f, -0.31f, PassData.PASS_AIR_HEIGHT );
		estado_contact_pos_list[ ESTADO_SHOOT_TIJERA ] = new Vector3( 0.0f, -0.65f, PassData.PASS_MID_HEIGHT );
		estado_contact_pos_list[ ESTADO_SHOOT_CHILENA ] = new Vector3( 0.0f, -0.65f, PassData.PASS_MID_HEIGHT );
		// Centre saves have x = y = 0 and differ only in height: HEIGHT_HI_GK and HEIGHT_HI_SUPER,
		// then literals of 1.25, 0.6 and 0.3.
		estado_contact_pos_list[ ESTADO_ATAJADA_HI_C ] = new Vector3( 0.0f, 0.0f, ReceptionData.HEIGHT_HI_GK);
		// Side saves offset y by a negated arm-length constant. The left entries copy or repeat
		// the right ones unchanged, so x and y are identical on both sides.
		estado_contact_pos_list[ ESTADO_ATAJADA_MED_R ] = new Vector3(0.0f, -ATAJADA_MED_GK_ARM_LENGTH, ReceptionData.HEIGHT_MID);
		estado_contact_pos_list[ ESTADO_ATAJADA_MED_L ] = estado_contact_pos_list[ ESTADO_ATAJADA_MED_R ];
		estado_contact_pos_list[ ESTADO_ATAJADA_CLOSE_RANGE_R ] = new Vector3(0.0f, -ATAJADA_CLOSE_RANGE_SIDE_ARM_LENGTH, ReceptionData.HEIGHT_MID);
		estado_contact_pos_list[ ESTADO_ATAJADA_CLOSE_RANGE_L ] = new Vector3(0.0f, -ATAJADA_CLOSE_RANGE_SIDE_ARM_LENGTH, ReceptionData.HEIGHT_MID);
		estado_contact_pos_list[ ESTADO_ATAJADA_HI_SUPER ] = new Vector3(0.0f, 0.0f, ReceptionData.HEIGHT_HI_SUPER);
		estado_contact_pos_list[ ESTADO_ATAJADA_HI_SUPER_R ] = new Vector3(0.0f, -ATAJADA_HEIGHT_PLUS_SIDE_ARM_LENGTH, ReceptionData.HEIGHT_HI_SUPER);
		estado_contact_pos_list[ ESTADO_ATAJADA_HI_SUPER_L ] = estado_contact_pos_list[ ESTADO_ATAJADA_HI_SUPER_R ];
		estado_contact_pos_list[ ESTADO_ATAJADA_MED_C ] = new Vector3( 0.0f, 0.0f, 1.25f );
		estado_contact_pos_list[ ESTADO_ATAJADA_LOW_C ] = new Vector3( 0.0f, 0.0f, 0.6f );
		estado_contact_pos_list[ ESTADO_ATAJADA_LOW_GROUND_C ] = new Vector3( 0.0f, 0.0f, 0.3f );
		// The low interception, globito and anticipation positions all derive from this left-side
		// vector.
		estado_contact_pos_list[ ESTADO_INTERCEPTION_LOW_L ] = new Vector3( 0.0f, -INTERCEPTION_LOW_LENGTH, BallControl.BALL_RADIUS );
		estado_contact_pos_list[ ESTADO_INTERCEPTION_LOW_R ] = estado_contact_pos_list[ ESTADO_INTERCEPTION_LOW_L ];	//no hi ha animació dreta
		estado_contact_pos_list[ ESTADO_CATCH_DEFLECTED_PASS_GROUND ] = estado_contact_pos_list[ ESTADO_CATCH_QUICK_PASS_TRANSLATED ];
		// The deflected low-to-mid catch sits at y = -0.41 at ball-radius height.
		estado_contact_pos_list[ ESTADO_CATCH_DEFLECTED_PASS_LOW_TO_MID ] = new Vector3(0.0f, -0.41f, BallControl.BALL_RADIUS);
		estado_contact_pos_list[ ESTADO_INTERCEPTION_GLOBITO_CLOSE_RANGE ] = estado_contact_pos_list[ ESTADO_INTERCEPTION_LOW_L ];
		estado_contact_pos_list[ ESTADO_ANTICIPATION_LOW_L ] = estado_contact_pos_list[ ESTADO_INTERCEPTION_LOW_L ]; 	//no hi ha
		estado_contact_pos_list[ ESTADO_ANTICIPATION_LOW_R ] = estado_contact_pos_list[ ESTADO_INTERCEPTION_LOW_L ];	//no hi ha
		estado_contact_pos_list[ ESTADO_INTERCEPTION_PECHO ] = new Vector3(0.0f, -0.05f, PassData.PASS_AIR_HEIGHT); //El input de una pelota en contacto a pecho no existe pero el output sí
		// The goalkeeper's low hand interception sits at y = -0.7 at ball-radius height. The
		// medium one shares the chest interception's vector, and the super-high one uses
		// HEIGHT_HI_SUPER.
		estado_contact_pos_list[ ESTADO_INTERCEPTION_HANDS_LOW_GK ] = new Vector3( 0.0f, -0.7f, BallControl.BALL_RADIUS );
		estado_contact_pos_list[ ESTADO_INTERCEPTION_HANDS_MED_GK ] = new Vector3(0.0f, -0.05f, PassData.PASS_AIR_HEIGHT);
		estado_contact_pos_list[ ESTADO_INTERCEPTION_HANDS_SUPERHI_GK ] = new Vector3(0.0f, 0.0f, ReceptionData.HEIGHT_HI_SUPER);
		estado_contact_pos_list[ ESTADO_CATCH_DEFLECTED_INTERCEPTION ] = estado_contact_pos_list[ ESTADO_CATCH_QUICK_PASS_TRANSLATED ];
		// The wall jump touches at a literal height of 2.0, with x and y both zero.
		estado_contact_pos_list[ ESTADO_BARRERA_JUMP ] = new Vector3(0.0f, 0.0f, 2.0f);
		estado_contact_pos_list [ ESTADO_ATAJADA_DESESPERADA_R ] = new Vector3(0.0f, -0.4f, PassData.PASS_AIR_HEIGHT);
		estado_contact_pos_list [ ESTADO_ATAJADA_DESESPERADA_L ] = estado_contact_pos_list[ ESTADO_ATAJADA_DESESPERADA_R ];			//No hay estado a la izquierda
		// Defensive touches: auto-quite at y = -0.5, the right tackle at -1.0, and the goalkeeper
		// salidas at x = ∓0.50, y = -0.21.
		estado_contact_pos_list[ ESTADO_AUTO_QUITE_R ] = new Vector3( 0.0f, -0.5f, BallControl.BALL_RADIUS );
		estado_contact_pos_list[ ESTADO_TACKLE_R ] = new Vector3( 0.0f, -1.0f, BallControl.BALL_RADIUS );
		estado_contact_pos_list[ ESTADO_SALIDA_GK_R ] = new Vector3( -0.50f, -0.21f, BallControl.BALL_RADIUS );
		estado_contact_pos_list[ ESTADO_SALIDA_GK_L ] = new Vector3( 0.50f, -0.21f, BallControl.BALL_RADIUS );
		// Auto-roll and the saque skill share a single position for both sides.
		estado_contact_pos_list[ ESTADO_DRIBLE_AUTO_ROLL_R ] = new Vector3( 0.0f, -0.50f, BallControl.BALL_RADIUS );
		estado_contact_pos_list[ ESTADO_DRIBLE_AUTO_ROLL_L ] = estado_contact_pos_list[ ESTADO_DRIBLE_AUTO_ROLL_R ];
		estado_contact_pos_list[ ESTADO_DRIBLE_SKILL_SAQUE_R ] = estado_contact_pos_list[ ESTADO_DRIBLE_AUTO_ROLL_R ];
		estado_contact_pos_list[ ESTADO_DRIBLE_SKILL_SAQUE_L ] = estado_contact_pos_list[ ESTADO_DRIBLE_SKILL_SAQUE_R ];
		// Skill positions. The sombrerito's .46 is the only positive literal y in this table.
		estado_contact_pos_list[ ESTADO_DRIBLE_SKILL_ROULETTE ] = new Vector3( 0.0f, -0.21f, BallControl.BALL_RADIUS );
		estado_contact_pos_list[ ESTADO_DRIBLE_SKILL_FAKE_SHOOT ] = new Vector3( 0.0f, -0.1f, BallControl.BALL_RADIUS );
		estado_contact_pos_list[ ESTADO_DRIBLE_SKILL_RABONA ] = new Vector3( 0.0f, -0.21f, BallControl.BALL_RADIUS );
		estado_contact_pos_list[ ESTADO_DRIBLE_SKILL_SOMBRERITO ] = new Vector3( 0.0f, .46f, BallControl.BALL_RADIUS );
		estado_contact_pos_list[ ESTADO_DRIBLE_SKILL_AUTOPASE ] = new Vector3( 0.0f, -0.43f, BallControl.BALL_RADIUS );
		// The throw-in touches at height 1.69 and both substitution cinematics at 1.3, all at y =
		// -0.3.
		estado_contact_pos_list[ ESTADO_SAQUE_DE_BANDA_LANZA    ] = new Vector3( 0.0f, -0.3f, 1.69f );
		estado_contact_pos_list[ESTADO_CAMBIO_OUT_CINEMATIC] = new Vector3(0.0f, -0.3f, 1.3f);
		estado_contact_pos_list[ESTADO_CAMBIO_IN_CINEMATIC] = new Vector3(0.0f, -0.3f, 1.3f);
	}

    #endregion
}
