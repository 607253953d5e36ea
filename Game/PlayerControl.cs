/*
 * Drives one footballer in a match scene. Start fills in matchControl and ballControl, builds the
 * handler objects (each gets this player), looks up bones and sets animation speeds and loop
 * modes, so it must run before think, action or any other method that uses them. Each frame, think
 * lets the AI choose a field position when no human steers this player, and action runs
 * update_action, update_animations and the stats updates unless the game is paused. The formation
 * slot (index, linea, lado and their default copies) sets linea_global and the X offset used for
 * base field positions. Field X maps to world X and field Y maps to world Z; the shared static
 * scratch vectors are overwritten on every use.
 */
using System;
using UnityEngine;

[System.Serializable]
public class PlayerControl : MonoBehaviour {
	//BASIC DATA
	public int team;
	public bool titular;
	/// <summary>
	/// Used as the slot in matchControl.players and compared with matchControl's controlled-player
	/// index; globalIndexToLocalIndex turns it into a number within the team.
	/// </summary>
	public int index;//precise index of this player
	/// <summary>
	/// The isGK, isDefender, isMidfielder and isForward checks read these ranges directly, and -1
	/// also makes linea_global -1.
	/// </summary>
	public int linea;//-1(gk),0,1 defenders,2-4 midfielders,5,6 forwards
	/// <summary>
	/// Computed as team * 7 + linea, or -1 for the goalkeeper, and used as the index into
	/// matchControl's per-line arrays (lineaY, base_dist_between_players, num_jugadores_linea and
	/// the expansion factors); for example team 1 with linea 2 gives 9.
	/// </summary>
	public int linea_global;
	/// <summary>
	/// calcEjeXDistAndArea spreads players across the width by this value, and
	/// isLateral/isLateralPlayer treat the first and the last value in the line as wide positions.
	/// </summary>
	public int lado;//0,1,...,num_jugadores_linea-1
	/// <summary>
	/// exchangeTeamPosition swaps the default values between two players, and
	/// recoverDefaultFormationData copies them back into index, linea and lado.
	/// </summary>
	public int default_index;//saves the posible exchanged index
	public int default_linea;
	public int default_linea_global;
	public int default_lado;
	/// <summary>
	/// Only written by setCreationIndex here.
	/// </summary>
	public int creation_index;//unique index generated for this player in the scene

	/// <summary>
	/// Signed X offset from the line's centre, set by calcEjeXDistAndArea and scaled by the
	/// expansion factors in getEjeX_dist.
	/// </summary>
	public float ejeX_dist;
	/// <summary>
	/// Width of the strip this player covers, equal to the line's spacing between players.
	/// </summary>
	public float ejeX_area;
	/// <summary>
	/// Written only by checkOffsidePosition and clearOffsidePosition.
	/// </summary>
	public bool in_offside;

	//animation
	public SimpleVector anglesXY;
	/// <summary>
	/// Whole-number direction components of player input, cut down from floats by setIntentionX/Y;
	/// both zero means no input, which update_action uses to skip starting a slow dribble turn.
	/// </summary>
	public int intentionX, intentionY;
	public bool runIntention;
	public bool next_frame_is_run;
	/// <summary>
	/// Taken from the player's own transform in Start; showRunningFxIfNeeded turns its emission on
	/// and off and sets its colour.
	/// </summary>
	public ParticleSystem speed_fx;
	/// <summary>
	/// Taken from the third child transform (GetChild(2)) in Start, so the prefab's child order
	/// matters.
	/// </summary>
	public ParticleSystem moral_fx;

	//card
	public int card;
	/// <summary>
	/// applyCard steps card up by one, so these values must stay 0, 1 and 2 in that order.
	/// </summary>
	[NonSerialized]
	public static int NO_CARD = 0;
	public static int YELLOW_CARD = 1;
	public static int RED_CARD = 2;

	[NonSerialized]
	public static float MAX_FIX_DIAGONAL_TIME = 0.25f;

	//important
	public SimpleVector target_point;//in many proces it is used a temporal tgt pos or final pos depending on some conditions, this variable is set for that goal

	//Control vars
	private bool initialized;
	/// <summary>
	/// Found on the same GameObject in Start; also holds the skin, shirt number, speed and moral
	/// data used below.
	/// </summary>
	public PlayerStatsControl player_stats_control;
	/// <summary>
	/// Found by fixed armature paths in Start; head_bone becomes the parent of the hair model in
	/// attachHair.
	/// </summary>
	public Transform head_bone, chest_bone, handL_bone, handR_bone;

	//graphics
	public Animation mesh_animation;
	/// <summary>
	/// Detached from the player in Start (parent set to null), so locate_shadow must copy the
	/// player's X and Z into it, and destroyShadow has to remove it on its own.
	/// </summary>
	private Transform shadow_object;
	private Collider clic_collider;
	/// <summary>
	/// Assigned only in setBodyTexture and updateMaterial_KeepTexture, so one of them must run
	/// before dropBodyTexture, removeTint or setVisible.
	/// </summary>
	private SkinnedMeshRenderer mesh_renderer;
	private GameObject hair;
	/// <summary>
	/// Assigned in attachHair; setHairTexture, setHairTexture_Bald, updateMaterial_KeepTexture,
	/// removeTint and setVisible all need loadHair or attachHair to have run first.
	/// </summary>
	private MeshRenderer hair_mesh_renderer;
	private MeshRenderer shadow_mesh_renderer;
	/// <summary>
	/// Starts true and works as a cache, so setVisible only touches the renderers when the value
	/// really changes.
	/// </summary>
	public bool visible;

	//module handlers
	public MotionHandler motion_handler;
	//por ahora el contacto del jugador y la pelota solo est relacionado con dribling,
	//este handler slo decide si comenzar el dribling o no, si el jugador inicia dribling
	//cualquier transicin entre estados de molinillo,tap pie-derecho,etc es realizada por el StateHandler
	public BallDribblingHandler ball_dribbling_handler;
	/// <summary>
	/// All handlers are plain objects built in Start with this player passed in, so they are null
	/// until Start has run.
	/// </summary>
	public StateHandler state_handler;
	public FieldLocationHandler field_location_handler;
	public AnimationHandler animation_handler;
	public ReplayDataHandler replay_data_handler;
	public RotationHandler rotation_handler;
	public TacticalMotionHandler tactical_motion_handler;
	public FaceBallHandler face_ball_handler;
	public MarkingData marking_data;
	public DividedActionHandler divided_action_handler;
	public ReceptionData reception_data;
	public TackleHandler tackle_handler;
	public SupportHandler support_handler;
	public CelebrationHandler celebration_handler;

	//SUBSTITUTION HANDLER
	public int substitution_mark;//mark the players entering or exiting in a sub player to make a correct substitution movement
	/// <summary>
	/// Values stored in substitution_mark through setSubstitutionMark.
	/// </summary>
	[NonSerialized]
	public static int SUBSTITUTION_MARK_NO = 0;
	[NonSerialized]
	public static int SUBSTITUTION_MARK_IN = 1;
	[NonSerialized]
	public static int SUBSTITUTION_MARK_OUT = 2;

	//SCRIPTS RELATED TO THIS ONE
	public MatchControl matchControl;
	/// <summary>
	/// Filled in Start from matchControl.getBallControl(); lookAtBall and getDistToBallPow2 read
	/// the ball through it, while other methods go through matchControl.ball_control.
	/// </summary>
	private BallControl ballControl;

	//helpers
	public SimpleVector temp_pos_xy;
	public bool debug = false;
	/// <summary>
	/// Static scratch vectors shared by every PlayerControl; each call that uses one overwrites it,
	/// so a result held in one must be read before the next such call.
	/// </summary>
	[NonSerialized]
	public static SimpleVector temp_simple_vector = new SimpleVector();
	[NonSerialized]
	public static SimpleVector temp_simple_vector2 = new SimpleVector();

	/// <summary>
	/// Seeds the fields that must not be null before Start: target_point starts at the field origin
	/// and visible starts true.
	/// </summary>
	public PlayerControl () {
		target_point = new SimpleVector(0, 0);
		visible = true;
		temp_pos_xy = new SimpleVector();
	}

	/// <summary>
	/// anglesXY is created here so it exists before any Start (this one or another component's)
	/// reads or writes it.
	/// </summary>
	public void Awake () {
		anglesXY = new SimpleVector ();
	}

	public void Start () {
		// initialized is set only as the last step, so a second call after a full run returns at
		// once and the handlers are not rebuilt.
		if (initialized) return;
		//every "player GameObject" has a matchControl reference for scene gameplay globals
		matchControl = (MatchControl)Camera.main.GetComponent (typeof(MatchControl));
		ballControl = matchControl.getBallControl ();

		//graphics references
		player_stats_control = (PlayerStatsControl)gameObject.GetComponent (typeof(PlayerStatsControl));
		speed_fx = (ParticleSystem)transform.GetComponent(typeof(ParticleSystem));
		moral_fx = (ParticleSystem)transform.GetChild(2).GetComponent(typeof(ParticleSystem));

		//replay
		replay_data_handler = (ReplayDataHandler)gameObject.GetComponent(typeof(ReplayDataHandler));

		//module handlers
		motion_handler = new MotionHandler (this);
		state_handler = new StateHandler (this);
		ball_dribbling_handler = new BallDribblingHandler (this);
		field_location_handler = new FieldLocationHandler (this);
		animation_handler = new AnimationHandler (this);
		rotation_handler = new RotationHandler (this);
		tactical_motion_handler = new TacticalMotionHandler (this);
		face_ball_handler = new FaceBallHandler (this);
		marking_data = new MarkingData (this);
		support_handler = new SupportHandler (this);
		divided_action_handler = new DividedActionHandler (this);
		reception_data = new ReceptionData (this);
		tackle_handler = new TackleHandler (this);
		celebration_handler = new CelebrationHandler (this);

		//references
		Transform spine0_bone_aux = transform.Find ("Armature/Root/Spine000");
		Transform spine1_bone_aux = transform.Find ("Armature/Root/Spine000/Spine001");
		Transform arm000_L_bone_aux = transform.Find ("Armature/Root/Spine000/Spine001/Spine002/Arm000_L");
		Transform arm000_R_bone_aux = transform.Find ("Armature/Root/Spine000/Spine001/Spine002/Arm000_R");
		Transform arm001_L_bone_aux = transform.Find ("Armature/Root/Spine000/Spine001/Spine002/Arm000_L/Arm001_L");
		Transform arm001_R_bone_aux = transform.Find ("Armature/Root/Spine000/Spine001/Spine002/Arm000_R/Arm001_R");
		chest_bone = transform.Find ("Armature/Root/Spine000/Spine001/Spine002");
		handL_bone = transform.Find ("Armature/Root/Spine000/Spine001/Spine002/Arm000_L/Arm001_L/Arm002_L/Arm003_L");
		handR_bone = transform.Find ("Armature/Root/Spine000/Spine001/Spine002/Arm000_R/Arm001_R/Arm002_R/Arm003_R");
		head_bone = transform.Find ("Armature/Root/Spine000/Spine001/Spine002/Spine003/Head");
		mesh_animation = (Animation)GetComponent (typeof(Animation));

		//animation speeds
		mesh_animation[LanguageHandler.animation_names[LanguageHandler.ANIM_ID_RUN_SLOW]].speed = 0.85f;
		mesh_animation["RUN_SLOW_WITH_BALL"].speed = 0.85f;
		mesh_animation[LanguageHandler.animation_names[LanguageHandler.ANIM_ID_RUN_SLOW_FACE_R]].speed = 0.85f;
		mesh_animation[LanguageHandler.animation_names[LanguageHandler.ANIM_ID_RUN_SLOW_FACE_L]].speed = 0.85f;
		mesh_animation["RUN_SLOW_STOPING"].speed = 0.75f;
		mesh_animation["RUN_STOPING"].speed = 0.75f;
		mesh_animation["RUN_PUSHED"].speed = 0.6f;
		mesh_animation["RUN2"].speed = 1.15f;
		mesh_animation[LanguageHandler.animation_names[LanguageHandler.ANIM_ID_WALK]].speed = 0.625f;
		mesh_animation[LanguageHandler.animation_names[LanguageHandler.ANIM_ID_WALK_BACK]].speed = 0.6f;
		mesh_animation["WALK_SAD"].speed = 0.625f;
		mesh_animation["VICTORIA_WALK01"].speed = 0.625f;
		mesh_animation["VICTORIA_WALK02"].speed = 0.625f;
		mesh_animation["VICTORIA_WALK03"].speed = 0.625f;
		mesh_animation["VICTORIA_WALK04"].speed = 0.625f;

		//looped animations
		mesh_animation["RUN2"].wrapMode = WrapMode.Loop;
		mesh_animation["RUN_FASTER"].wrapMode = WrapMode.Loop;
		mesh_animation["RUN_PUSHING_R"].wrapMode = WrapMode.Loop;
		mesh_animation["RUN_PUSHING_L"].wrapMode = WrapMode.Loop;
		mesh_animation["RUN_PUSHED"].wrapMode = WrapMode.Loop;
		mesh_animation[LanguageHandler.animation_names[LanguageHandler.ANIM_ID_RUN_SLOW]].wrapMode = WrapMode.Loop;
		mesh_animation["RUN_SLOW_STOPING"].wrapMode = WrapMode.Loop;
		mesh_animation["RUN_STOPING"].wrapMode = WrapMode.Loop;
		mesh_animation["RUN_SLOW_WITH_BALL"].wrapMode = WrapMode.Loop;
		mesh_animation["RUN_SLOW_BALLHAND"].wrapMode = WrapMode.Loop;
		mesh_animation[LanguageHandler.animation_names[LanguageHandler.ANIM_ID_RUN_SLOW_FACE_R]].wrapMode = WrapMode.Loop;
		mesh_animation[LanguageHandler.animation_names[LanguageHandler.ANIM_ID_RUN_SLOW_FACE_L]].wrapMode = WrapMode.Loop;
		mesh_animation["RUN_SLOW_GK_ALERT"].wrapMode = WrapMode.Loop;
		mesh_animation["BLOCKING_WALK_R"].wrapMode = WrapMode.Loop;
		mesh_animation["BLOCKING_WALK_L"].wrapMode = WrapMode.Loop;
		mesh_animation["BLOCKING_RUN_BACK"].wrapMode = WrapMode.Loop;
		// This clip gets both a loop mode and a faster speed in this block.
		mesh_animation["BLOCKING_RUN_BACK"].speed = 1.3f;
		mesh_animation["RUN_SLOW_CELEBRA01"].wrapMode = WrapMode.Loop;
		mesh_animation["RUN_SLOW_CELEBRA02"].wrapMode = WrapMode.Loop;
		mesh_animation["RUN_SLOW_CELEBRA03"].wrapMode = WrapMode.Loop;
		mesh_animation["STAND_CELEBRA_02"].wrapMode = WrapMode.Loop;
		mesh_animation["STAND_CELEBRA_03"].wrapMode = WrapMode.Loop;
		mesh_animation[LanguageHandler.animation_names[LanguageHandler.ANIM_ID_WALK]].wrapMode = WrapMode.Loop;
		mesh_animation[LanguageHandler.animation_names[LanguageHandler.ANIM_ID_WALK_BACK]].wrapMode = WrapMode.Loop;
		mesh_animation["WALK_SAD"].wrapMode = WrapMode.Loop;
		mesh_animation["STAND_CELEBRA_SECOND_01"].wrapMode = WrapMode.Loop;
		mesh_animation["STAND_CELEBRA_SECOND_02"].wrapMode = WrapMode.Loop;
		mesh_animation["STAND_CELEBRA_SECOND_03"].wrapMode = WrapMode.Loop;
		mesh_animation["STAND_CELEBRA_SECOND_04"].wrapMode = WrapMode.Loop;
		mesh_animation["BLOCKING_STAND"].wrapMode = WrapMode.Loop;
		mesh_animation["DEFAULT"].wrapMode = WrapMode.Loop;
		mesh_animation["HALFALERT_STAND"].wrapMode = WrapMode.Loop;
		mesh_animation["TACKLED_FOUL_P3"].wrapMode = WrapMode.Loop;
		mesh_animation["BLOCKING_STAND_TIRED"].wrapMode = WrapMode.Loop;
		mesh_animation["HALFALERT_STAND_TIRED"].wrapMode = WrapMode.Loop;
		mesh_animation["STAND_CELEBRA_COPA"].wrapMode = WrapMode.Loop;

		//shadow
		shadow_object = transform.Find ("Sombra");
		shadow_object.parent = null;

		//set clic dectect inactive (move mode)
		clic_collider = gameObject.GetComponent<Collider>();
		// Click detection starts off; setClicEnabled needs clic_collider, which is assigned on the
		// line above.
		setClicEnabled (false);

		//shadow mesh renderer
		shadow_mesh_renderer = (MeshRenderer)shadow_object.gameObject.GetComponent (typeof(MeshRenderer));

		//hide fx
		moral_fx.enableEmission = false;
		speed_fx.enableEmission = false;

		loadComponentReferences();

		initialized = true;
	}

	/// <summary>
	/// Virtual hook, so a subclass can reload more references after Start.
	/// </summary>
	public virtual void loadComponentReferences () {
		//reload the component references of the graphic objects of this player
		player_stats_control.LoadReferences ();
	}

	/// <summary>
	/// auto_manage is true when this player is not the team's controlled player, when the AI
	/// controls this team while the other team has a prepared COBRO_TIRO_LIBRE, or while a divided
	/// action is running; in those cases the AI picks the field position even for the controlled
	/// player.
	/// </summary>
	public virtual void think () {
		//decide what to do
		bool auto_manage = matchControl.getTeamControlledPlayerIndex (team) != index ||
			(matchControl.user_interface[team].controlled_by == UserInterface.CONTROL_AI && matchControl.cobro_team != team && matchControl.cobro == MatchControl.COBRO_TIRO_LIBRE && matchControl.estado_cobro == MatchControl.ESTADO_COBRO_PREPARADO) ||
				divided_action_handler.state != DividedActionHandler.STATE_DISABLED;

		if (auto_manage) {
			//this player is not team controlled by a human, his movements are decided by program logic
			doAutoFieldLocation ();
		}
	}

	/// <summary>
	/// No AI positioning during COBRO_SAQUE_GOAL or COBRO_SAQUE_INICIAL, or when the state is not
	/// ESTADO_NORMAL; otherwise support, marking and field location run in that fixed order each
	/// frame.
	/// </summary>
	public virtual void doAutoFieldLocation () {
		if (matchControl.cobro != MatchControl.COBRO_SAQUE_GOAL &&
			matchControl.cobro != MatchControl.COBRO_SAQUE_INICIAL &&
			state_handler.estado == StateHandler.ESTADO_NORMAL) {

			support_handler.action ();
			marking_data.action();
			field_location_handler.action();
		}
	}

	/// <summary>
	/// Replay data sets the position first, then the stored speeds move the player by speed *
	/// deltaTime (speed 4 with delta 0.02 moves 0.08), and the animation handler plays the matching
	/// clips.
	/// </summary>
	public virtual void replayAction (float _t) {
		//locate player using replay data
		replay_data_handler.showReplay(_t);

		//locate player inside field using its speeds
		incPosXY (motion_handler.speed_x * matchControl.getDeltaTime (), motion_handler.speed_y * matchControl.getDeltaTime ());

		//execute cinematic animations too
		animation_handler.action ();
	}

	/// <summary>
	/// A red-carded player skips everything, including the shadow update. While paused, gameplay
	/// and stats freeze but the speed effect and the shadow still update.
	/// </summary>
	public virtual void action () {
		if (card == RED_CARD) {
			//the player is not available anymore
			return;
		}

		if (!matchControl.pause_handler.isPaused ()) {
			update_action ();
			update_animations ();

			player_stats_control.update_health ();
			player_stats_control.update_health_penalty ();
			player_stats_control.update_moral ();
		}

		showRunningFxIfNeeded ();

		//locate shadow
		locate_shadow ();
	}

	/// <summary>
	/// Only X and Z are copied, so the shadow keeps its own height when the player jumps through
	/// setPosH.
	/// </summary>
	public virtual void locate_shadow () {
		//update shadow position
		Vector3 shadow_pos = shadow_object.transform.position;
		shadow_pos.x = posX ();
		shadow_pos.z = posY ();
		shadow_object.transform.position = shadow_pos;
	}

	/// <summary>
	/// The shadow was detached in Start, so it is not destroyed with the player and has to be
	/// removed here.
	/// </summary>
	public virtual void destroyShadow () {
		if (shadow_object != null)
			GameObject.Destroy (shadow_object.gameObject);
	}

	/// <summary>
	/// Flags from last frame are cleared first so handlers only see this frame's angular-motion
	/// events. After that there are two paths: a dribbling path that also moves the ball, and a
	/// normal-motion path; both end with state_handler.action.
	/// </summary>
	public virtual void update_action () {
		//update no ball data
		clearLastCycleFlags ();
		celebration_handler.action ();
		tackle_handler.action ();
		//manage decision, intention data
		ball_dribbling_handler.action ();
		// Dribbling path: turn checks come before motion_handler.action so that a new turn is
		// already in place when the motion is applied.
		if (ball_dribbling_handler.ball_control_state == BallDribblingHandler.BALL_CONTROL_DRIBBLING) {
			if (ball_dribbling_handler.isEstadoNormalOrStopBall () || (state_handler.inMiniDribbleState() && state_handler.state_post_contacted)) {
				//improve turning support (diagonal turning)
				if (motion_handler.isMoving ()) { //fast turing support
					// While moving, checkAngleDrible handles fast turns; while standing,
					// checkStartDrible only runs when there is input, because both intentions at
					// zero mean there is nothing to turn toward.
					ball_dribbling_handler.checkAngleDrible ();
				}
				else {
					//improve turning support (diagonal turning)
					if (intentionX != 0 || intentionY != 0) { //init slow turing support
						ball_dribbling_handler.checkStartDrible ();
					}
				}
			}
		
			//update animation
			motion_handler.action ();

			//start running anim if needed
			//this chekck must be exectued even when not moving,because of the angular moves
			if (ball_dribbling_handler.isAboutToPushBall () || (motion_handler.isMoving () && runIntention && !motion_handler.is_running
				//if it is still pushing ball, it is waiting the player turn
				&& ball_dribbling_handler.current_push_ball_time < 2 * motion_handler.angular_motion_handler.getMaxAngularMoveTime ()
				&& state_handler.estado == StateHandler.ESTADO_NORMAL)) {
				// The running speed is set on both the angular motion handler and the motion
				// handler before the run animation starts, so the animation starts with the
				// current maximum speed.
				motion_handler.angular_motion_handler.setRequiredSpeedMagnitudeRunIntention (player_stats_control.getCurrentMaxSpeed (), runIntention);
				motion_handler.setSpeedMagnitude(player_stats_control.getCurrentMaxSpeed());
				motion_handler.setIsRunning (runIntention);
				animation_handler.startAngularMotionRunAnimation ();

				// Adjusts the push timer for the switch from walking to running.
				ball_dribbling_handler.fixCurrentPushBallTime_WalkingToRunning ();

				//if it is running, use the max speed
				if (runIntention && !motion_handler.is_running)
					ball_dribbling_handler.current_push_ball_time = 0;
			}

			//active fake diss remocion wile honging ball
			ball_dribbling_handler.handleBallPush ();
			ball_dribbling_handler.checkStopDrible ();
		}
		else {
			//normal motion
			//if the player is in descelaration state, push the ball
			if (state_handler.estado == StateHandler.ESTADO_NORMAL ||
				state_handler.estado == StateHandler.ESTADO_MINI_DRIBLE_RUNNING_SLOWDOWN_NO_BALL) {

				//using the speed data I can see if the angle will change
				ball_dribbling_handler.startRunningTurnOrStopIfNeeded ();
			}


			//intention walking
			if (divided_action_handler.state == DividedActionHandler.STATE_DISABLED &&
			    state_handler.estado == StateHandler.ESTADO_NORMAL) {
				// Input starts a walking angular motion only when no divided action is running and
				// the state is normal.
				motion_handler.startWalkingAngularMotion_FromIntention ();
			}

			//update animation
			motion_handler.action ();

			//update walk animation if the rotation was finished
			motion_handler.angular_motion_handler.setWalkingAngularMotionAnimationAndRotationIfNeeded ();

			//check automatic goalkeeper control
			if (state_handler.estado == StateHandler.ESTADO_NORMAL &&
			    ball_dribbling_handler.ball_control_state == BallDribblingHandler.BALL_CONTROL_GRAB_HAND) {
				if (Mathf.Abs (posX ()) > MatchControl.GOAL_AREA_HALF_SIZE_X ||
				    posY () * teamSign () > MatchControl.getGOAL_AREA_LIMIT_Y ()) {
					//there was a conrol mistake, put the ball to ground
					state_handler.setState (StateHandler.ESTADO_GK_BALL_TO_GROUND);
				}
			}
		}

		//update state (mini dribblings, human dribbling, etc)
		state_handler.action ();
	}

	/// <summary>
	/// These three flags mark events of a single frame and must be cleared before the new frame's
	/// handlers run.
	/// </summary>
	private void clearLastCycleFlags () {
		motion_handler.angular_motion_handler.clearJustStartedFlag ();
		motion_handler.angular_motion_handler.clearRestartedFlag ();
		motion_handler.angular_motion_handler.clearChangedAngleFlag ();
	}

	public virtual void update_animations () {
		// Facing data is worked out before the animation handler picks and plays clips.
		face_ball_handler.action ();
		animation_handler.action ();
	}

	/// <summary>
	/// Slot 0 of the body gets a fresh material with the default body shader, and the old main
	/// texture is destroyed to free it; mesh_renderer must already be set.
	/// </summary>
	public virtual void dropBodyTexture () {
		//destroy body material
		Texture last_texture = null;
		Material[] new_materials = mesh_renderer.materials;
		last_texture = new_materials[0].mainTexture;
		new_materials[0] = new Material(Shader.Find(LanguageHandler.PlayersBodyShaderDefault));
		mesh_renderer.materials = new_materials;
		UnityEngine.Object.Destroy(last_texture);
	}

	/// <summary>
	/// Rebuilds the body and hair materials with the lit or unlit shader that matches lighting_mode
	/// while keeping their current textures, so no texture is built again. The hair colour comes
	/// from Teams.getPlayerStats here, without the career-mode override that loadHair uses.
	/// </summary>
	public virtual void updateMaterial_KeepTexture () {
		Transform mesh_tr = null;
		Material body_material = null;
		Material[] new_materials = null;

		mesh_tr = (transform.Find("Armature").Find("Root")) as Transform;
		mesh_renderer = (SkinnedMeshRenderer)mesh_tr.GetComponent (typeof(SkinnedMeshRenderer));

		if (matchControl.lighting_mode == MatchControl.LIGHTING_DYNAMIC)
			body_material = new Material (Shader.Find (LanguageHandler.PlayersBodyShaderLit));
		else
			body_material = new Material(Shader.Find(LanguageHandler.PlayersBodyShaderUnLit));

		//don't destroy the last texture
		new_materials = mesh_renderer.materials;
		// The texture is moved to the new material before the old one is replaced, so it survives
		// the swap.
		body_material.mainTexture = new_materials[0].mainTexture;
		new_materials[0] = body_material;
		mesh_renderer.materials = new_materials;

		//hair material
		Teams teams = null;
		PlayerStats stats = null;

		if (matchControl.lighting_mode == MatchControl.LIGHTING_DYNAMIC)
			body_material = new Material (Shader.Find (LanguageHandler.PlayersHairShaderLit));
		else
			body_material = new Material(Shader.Find(LanguageHandler.PlayersHairShaderUnlit));

		//set the hair color ID
		teams = (Teams)matchControl.gameObject.GetComponent (typeof(Teams));
		// hair_color_id indexes the static Teams.hair_color table.
		stats = Teams.getPlayerStats (matchControl.gameControl.team_id [team], getPlayerIndexForStats ());
		body_material.color = Teams.hair_color[stats.hair_color_id];

		//don't destroy the last texture
		new_materials = hair_mesh_renderer.materials;
		body_material.mainTexture = new_materials[0].mainTexture;
		new_materials[0] = body_material;
		hair_mesh_renderer.materials = new_materials;
	}

	/// <summary>
	/// Builds the body texture in layers: the skin texture at the bottom, then
	/// _pixels_array_uniform over it (replaced where alpha is 1, blended where alpha is between 0
	/// and 1), then the shirt-number pixels coloured by the three number colours. The uniform array
	/// must have at least as many pixels as the skin texture's top mip level.
	/// </summary>
	public virtual void setBodyTexture (Color[] _pixels_array_uniform,
		Color _numbers01_color, Color _numbers02_color, Color _numbers03_color) {

		Transform mesh_tr = null;

		Texture2D texture_main = null;
		Texture2D texture_num = null;
		Texture2D texture_num_aux = null;
		Texture2D texture_num_leg = null;
		Texture2D texture_final = null;

		Color[] array_main = null;
		Color[] array_num_01 = null;
		Color[] array_num_final = null;

		Material body_material = null;

		//locate the body material
		mesh_tr = (transform.Find("Armature").Find("Root")) as Transform;
		mesh_renderer = (SkinnedMeshRenderer)mesh_tr.GetComponent (typeof(SkinnedMeshRenderer));

		//set body material
		if (matchControl.lighting_mode == MatchControl.LIGHTING_DYNAMIC)
			body_material = new Material (Shader.Find (LanguageHandler.PlayersBodyShaderLit));
		else
			body_material = new Material (Shader.Find(LanguageHandler.PlayersBodyShaderUnLit));

		// In GAME_MODE_CARRERA the team-0 player whose stats index is 14 uses the user character's
		// skin; every other player uses skin_id from the stats control.
		if (matchControl.gameControl.game_mode == GameControl.GAME_MODE_CARRERA
			&& team == 0
			&& getPlayerIndexForStats () == 14)
			texture_main = Resources.Load(LanguageHandler.SkinTexturesPath + LanguageHandler.skin_texture_name[matchControl.user_character.skin_texture_id]) as Texture2D;
		else
			texture_main = Resources.Load(LanguageHandler.SkinTexturesPath + LanguageHandler.skin_texture_name[player_stats_control.skin_id]) as Texture2D;

		//first check if the shirt number is a 0-11 number or a double digit number
		if (player_stats_control.tshirt_number <= 11) {
			texture_num = Resources.Load(LanguageHandler.LogoNumbersPath + LanguageHandler.num_uniforme_name[player_stats_control.tshirt_number]) as Texture2D;
			array_num_final = texture_num.GetPixels (0);
		}
		else {
			//shoulder number
			texture_num = new Texture2D(texture_main.width,texture_main.height, TextureFormat.ARGB32, true);
			texture_num_aux = Resources.Load(LanguageHandler.LogoNumbersPath + LanguageHandler.num_uniforme_name[(int)(player_stats_control.tshirt_number/10)]) as Texture2D;
			array_num_final = texture_num_aux.GetPixels (0);
			//adjust the position of the number

			for (int i = 0; i < array_num_final.Length; ++i) {
				if (array_num_final[i].a != 0) {
					int y_up_offset;
					if (i <= (texture_num_aux.width * (texture_num_aux.height - 72)) &&
						i >= (texture_num_aux.width * (texture_num_aux.height - 95))) {
						y_up_offset = 7;
					}
					else {
						y_up_offset = 3;
					}

					array_num_final[i - y_up_offset].r = array_num_final[i].r;
					array_num_final[i - y_up_offset].g = array_num_final[i].g;
					array_num_final[i - y_up_offset].b = array_num_final[i].b;
					array_num_final[i - y_up_offset].a = array_num_final[i].a;
					array_num_final[i].a = 0;
				}
			}

			//leg number
			texture_num_leg = Resources.Load(LanguageHandler.LogoNumbersPath + LanguageHandler.num_uniforme_name[(int)(player_stats_control.tshirt_number%10)]) as Texture2D;
			array_num_01 = texture_num_leg.GetPixels (0);
			// The units digit moves the other way, toward higher indices, so this loop runs
			// backward for the same reason: a moved pixel lands where the loop has already been.
			// The band uses the units texture's width and the tens texture's height.
			for (int i = array_num_01.Length - 1; i >= 0; --i) {
				if (array_num_01[i].a != 0) {
					int y_up_offset;
					if (i <= (texture_num_leg.width * (texture_num_aux.height - 72)) &&
						i >= (texture_num_leg.width * (texture_num_aux.height - 95))) {
						y_up_offset = 7;
					}
					else {
						y_up_offset = 3;
					}

					array_num_01[i + y_up_offset].r = array_num_01[i].r;
					array_num_01[i + y_up_offset].g = array_num_01[i].g;
					array_num_01[i + y_up_offset].b = array_num_01[i].b;
					array_num_01[i + y_up_offset].a = array_num_01[i].a;
					array_num_01[i].a = 0;
				}
			}

			//fix logo alpha which overlaps shoulder alpha
			for (int i = 0; i < array_num_final.Length; ++i) {
				if (array_num_final[i].a != 0 || array_num_01[i].a != 0) {
					//swap alpha
					float tmp_alpha = Mathf.Max (array_num_final[i].a, array_num_01[i].a);

					//alpha blending with back and front layers
					array_num_final[i] = alphaBlend (array_num_final[i], array_num_01[i]);
					array_num_final[i].a = tmp_alpha;
				}
			}
		}

		//create USER shirt texture from uniform texture
		texture_final = new Texture2D (texture_main.width, texture_main.height, TextureFormat.ARGB32, true);
		int mip_level = 0;
		array_main = texture_main.GetPixels (mip_level);
		for (int i = 0; i < array_main.Length; ++i) {
			//uniform layer
			if (_pixels_array_uniform[i].a == 1) {
				array_main[i] = _pixels_array_uniform[i];
			}
			else if (_pixels_array_uniform[i].a > 0) {
				array_main[i] = alphaBlend (array_main[i], _pixels_array_uniform[i]);
			}

			//numbers layer
			if (array_num_final[i].a > 0) {
				array_main[i] = alphaBlend_ColorMap (array_main[i], array_num_final[i], _numbers01_color, _numbers02_color, _numbers03_color);
			}
		}
		texture_final.SetPixels (array_main, mip_level);

		//create final texture
		if (matchControl.texture_detail == MatchControl.TEXTURE_DETAIL_LOW) {
			TextureScale.Bilinear (texture_final, 64, 64);
		}
		else if (matchControl.texture_detail == MatchControl.TEXTURE_DETAIL_MID) {
			TextureScale.Bilinear (texture_final, 128, 128);
		}
		texture_final.Apply (true);
		// Compressed after Apply, so the compressed texture already includes the rebuilt mip
		// levels.
		texture_final.Compress (true);
		body_material.mainTexture = texture_final;
		// The material array is fetched, changed and assigned back, because changing an element of
		// the returned array does not change the renderer.
		Material[] new_materials = mesh_renderer.materials;
		new_materials[0] = body_material;
		mesh_renderer.materials = new_materials;//body
	}

	/// <summary>
	/// Plain "over" blend of top onto bottom using top alpha, with the result always opaque; for
	/// example red (1,0,0) under blue (0,0,1) with alpha 0.25 gives (0.75,0,0.25,1).
	/// </summary>
	public static Color alphaBlend (Color _down_color, Color _top_color) {
		Color res_color = new Color ();

		//alpha blending with back and front layers
		res_color = new Color(_top_color.r * _top_color.a + _down_color.r * (1-_top_color.a),
			_top_color.g * _top_color.a + _down_color.g * (1-_top_color.a),
			_top_color.b * _top_color.a + _down_color.b * (1-_top_color.a),
			1);

		return res_color;
	}

	/// <summary>
	/// Same colour maths as alphaBlend, but the result alpha is the larger of the two alphas, so a
	/// transparent background stays partly transparent.
	/// </summary>
	public static Color alphaBlend_AlphaBackground (Color _down_color, Color _top_color) {
		Color res_color = new Color ();

		//alpha blending with back and front layers
		res_color = new Color(_top_color.r * _top_color.a + _down_color.r * (1-_top_color.a),
			_top_color.g * _top_color.a + _down_color.g * (1-_top_color.a),
			_top_color.b * _top_color.a + _down_color.b * (1-_top_color.a),
			Mathf.Max(_top_color.a, _down_color.a));

		return res_color;
	}

	/// <summary>
	/// The top pixel's red, green and blue channels work as masks for _color1, _color2 and _color3.
	/// The colour starts as black and is lerped toward each colour in turn by mask * colour alpha,
	/// so later colours cover earlier ones. Coverage is top alpha times the strongest masked
	/// channel; for example top (1,0,0,1) with an opaque white _color1 gives coverage 1 and a white
	/// result.
	/// </summary>
	public static Color alphaBlend_ColorMap (Color _down_color, Color _top_color, Color _color1, Color _color2, Color _color3) {
		Color res_color = new Color ();
		float blend_r;
		float blend_g;
		float blend_b;
		float blend_a;

		// Mathf.Lerp(0, m, a) is m * a, so each weight below is the mask channel times that
		// colour's alpha.
		blend_a = _top_color.a * Mathf.Max(_top_color.r * _color1.a,
			Mathf.Max(_top_color.g * _color2.a,
			_top_color.b * _color3.a));
		blend_r = Mathf.Lerp(0, _color1.r, Mathf.Lerp(0, _top_color.r, _color1.a));
		blend_g = Mathf.Lerp(0, _color1.g, Mathf.Lerp(0, _top_color.r, _color1.a));
		blend_b = Mathf.Lerp(0, _color1.b, Mathf.Lerp(0, _top_color.r, _color1.a));

		blend_r = Mathf.Lerp(blend_r, _color2.r, Mathf.Lerp(0, _top_color.g, _color2.a));
		blend_g = Mathf.Lerp(blend_g, _color2.g, Mathf.Lerp(0, _top_color.g, _color2.a));
		blend_b = Mathf.Lerp(blend_b, _color2.b, Mathf.Lerp(0, _top_color.g, _color2.a));

		blend_r = Mathf.Lerp(blend_r, _color3.r, Mathf.Lerp(0, _top_color.b, _color3.a));
		blend_g = Mathf.Lerp(blend_g, _color3.g, Mathf.Lerp(0, _top_color.b, _color3.a));
		blend_b = Mathf.Lerp(blend_b, _color3.b, Mathf.Lerp(0, _top_color.b, _color3.a));

		// Blends the mapped colour over the bottom pixel by coverage; the result alpha is the
		// larger of coverage and bottom alpha.
		blend_r = blend_r * blend_a + _down_color.r * (1 - blend_a);
		blend_g = blend_g * blend_a + _down_color.g * (1 - blend_a);
		blend_b = blend_b * blend_a + _down_color.b * (1 - blend_a);

		res_color = new Color(blend_r, blend_g, blend_b,
			Mathf.Max(blend_a, _down_color.a));

		return res_color;
	}

	/// <summary>
	/// Four-colour version: _color1 fills the whole area covered by top alpha, then the red, green
	/// and blue masks lerp toward _color2, _color3 and _color4, and top alpha alone sets coverage.
	/// </summary>
	public static Color alphaBlend_ColorMap4Ch (Color _down_color, Color _top_color, Color _color1, Color _color2, Color _color3, Color _color4) {
		Color res_color = new Color ();
		float blend_r;
		float blend_g;
		float blend_b;
		float blend_a;

		blend_a = _top_color.a;
		blend_r = Mathf.Lerp(0, _color1.r, blend_a);
		blend_g = Mathf.Lerp(0, _color1.g, blend_a);
		blend_b = Mathf.Lerp(0, _color1.b, blend_a);

		blend_r = Mathf.Lerp(blend_r, _color2.r, Mathf.Lerp(0, _top_color.r, _color2.a));
		blend_g = Mathf.Lerp(blend_g, _color2.g, Mathf.Lerp(0, _top_color.r, _color2.a));
		blend_b = Mathf.Lerp(blend_b, _color2.b, Mathf.Lerp(0, _top_color.r, _color2.a));

		blend_r = Mathf.Lerp(blend_r, _color3.r, Mathf.Lerp(0, _top_color.g, _color3.a));
		blend_g = Mathf.Lerp(blend_g, _color3.g, Mathf.Lerp(0, _top_color.g, _color3.a));
		blend_b = Mathf.Lerp(blend_b, _color3.b, Mathf.Lerp(0, _top_color.g, _color3.a));

		blend_r = Mathf.Lerp(blend_r, _color4.r, Mathf.Lerp(0, _top_color.b, _color4.a));
		blend_g = Mathf.Lerp(blend_g, _color4.g, Mathf.Lerp(0, _top_color.b, _color4.a));
		blend_b = Mathf.Lerp(blend_b, _color4.b, Mathf.Lerp(0, _top_color.b, _color4.a));

		blend_r = blend_r * blend_a + _down_color.r * (1 - blend_a);
		blend_g = blend_g * blend_a + _down_color.g * (1 - blend_a);
		blend_b = blend_b * blend_a + _down_color.b * (1 - blend_a);

		res_color = new Color(blend_r, blend_g, blend_b,
			Mathf.Max(blend_a, _down_color.a));

		return res_color;
	}

	/// <summary>
	/// Keeps the top alpha unchanged in the result instead of taking the larger one. Pixels with
	/// alpha 0 return transparent black, and coverage is top alpha times the strongest of its red,
	/// green and blue channels.
	/// </summary>
	public static Color alphaBlend_ColorMap_UseTopAlpha (Color _down_color, Color _top_color, Color _color1, Color _color2, Color _color3) {
		float blend_r = 0;
		float blend_g = 0;
		float blend_b = 0;
		float blend_a;
		float colors_alhpha;

		blend_a = _top_color.a;
		if (blend_a > 0) {
			colors_alhpha = Mathf.Max(_top_color.r,
				Mathf.Max(_top_color.g,
				_top_color.b));
			blend_r = Mathf.Lerp(0, _color1.r, Mathf.Lerp(0, _top_color.r, _color1.a));
			blend_g = Mathf.Lerp(0, _color1.g, Mathf.Lerp(0, _top_color.r, _color1.a));
			blend_b = Mathf.Lerp(0, _color1.b, Mathf.Lerp(0, _top_color.r, _color1.a));

			blend_r = Mathf.Lerp(blend_r, _color2.r, Mathf.Lerp(0, _top_color.g, _color2.a));
			blend_g = Mathf.Lerp(blend_g, _color2.g, Mathf.Lerp(0, _top_color.g, _color2.a));
			blend_b = Mathf.Lerp(blend_b, _color2.b, Mathf.Lerp(0, _top_color.g, _color2.a));

			blend_r = Mathf.Lerp(blend_r, _color3.r, Mathf.Lerp(0, _top_color.b, _color3.a));
			blend_g = Mathf.Lerp(blend_g, _color3.g, Mathf.Lerp(0, _top_color.b, _color3.a));
			blend_b = Mathf.Lerp(blend_b, _color3.b, Mathf.Lerp(0, _top_color.b, _color3.a));

			blend_r = blend_r * (blend_a * colors_alhpha) + _down_color.r * (1 - blend_a * colors_alhpha);
			blend_g = blend_g * (blend_a * colors_alhpha) + _down_color.g * (1 - blend_a * colors_alhpha);
			blend_b = blend_b * (blend_a * colors_alhpha) + _down_color.b * (1 - blend_a * colors_alhpha);
		}

		return new Color (blend_r, blend_g, blend_b, blend_a);
	}

	/// <summary>
	/// Returns the bottom pixel unchanged when the top is fully transparent. Otherwise it lerps
	/// between a screen-like formula and a multiply by 1 minus the top colour's average channel
	/// value: a black top gives weight 1 and so pure multiply (black), while a white top gives pure
	/// screen. The bottom alpha is kept.
	/// </summary>
	public static Color overlayBlend (Color _down_color, Color _top_color) {
		Color res_color = new Color ();

		if (_top_color.a == 0) {
			return _down_color;
		}

		float _down_color_luminance = 0.333f * _top_color.r + 0.333f * _top_color.g + 0.333f * _top_color.b;
		res_color = Color.Lerp(Color.white - 2.0f * (Color.white - _down_color) * (Color.white - _top_color),
			2.0f * _down_color * _top_color, 1 - _down_color_luminance);

		res_color.a = _down_color.a;

		return res_color;
	}

	/// <summary>
	/// Skin ids 0 to 3 choose one of four hair textures; any other id leaves the texture null. The
	/// body shader is used here, not the hair shader, and no tint colour is set.
	/// </summary>
	public virtual void setHairTexture_Bald (int _skin_id) {
		//setup hair texture
		Texture hair_texture = null;
		if (_skin_id == 0)
			hair_texture = Resources.Load (LanguageHandler.HairTexuresPath + "CabelloA") as Texture;
		else if (_skin_id == 1)
			hair_texture = Resources.Load (LanguageHandler.HairTexuresPath + "CabelloB") as Texture;
		else if (_skin_id == 2)
			hair_texture = Resources.Load (LanguageHandler.HairTexuresPath + "CabelloC") as Texture;
		else if (_skin_id == 3)
			hair_texture = Resources.Load (LanguageHandler.HairTexuresPath + "CabelloD") as Texture;

		Material body_material = null;
		if (matchControl.lighting_mode == MatchControl.LIGHTING_DYNAMIC)
			body_material = new Material (Shader.Find (LanguageHandler.PlayersBodyShaderLit));
		else
			body_material = new Material (Shader.Find(LanguageHandler.PlayersBodyShaderUnLit));

		//setup new material with the skin colored texture
		body_material.mainTexture = hair_texture;
		Material[] new_materials = hair_mesh_renderer.materials;
		new_materials[0] = body_material;
		hair_mesh_renderer.materials = new_materials;
	}

	/// <summary>
	/// Tints the hair texture with _color through the hair shader that matches lighting_mode.
	/// </summary>
	public virtual void setHairTexture (string texture_name, Color _color) {
		Material hair_material = null;
		if (matchControl.lighting_mode == MatchControl.LIGHTING_DYNAMIC)
			hair_material = new Material (Shader.Find (LanguageHandler.PlayersHairShaderLit));
		else
			hair_material = new Material(Shader.Find(LanguageHandler.PlayersHairShaderUnlit));

		//setup new material
		Texture hair_texture = Resources.Load (texture_name) as Texture;
		hair_material.mainTexture = hair_texture;
		hair_material.color = _color;
		Material[] new_materials = hair_mesh_renderer.materials;
		new_materials[0] = hair_material;
		hair_mesh_renderer.materials = new_materials;
	}

	/// <summary>
	/// Picks the stats, creates the hair model, attaches it to the head bone, then sets its
	/// texture. In GAME_MODE_CARRERA the team-0 player with stats index 14 takes hair model, hair
	/// colour and skin from the user character instead of from the team data.
	/// </summary>
	public virtual void loadHair () {
		//load hair
		GameObject hair_aux_object = null;
		Teams teams = null;
		PlayerStats stats = null;

		teams = (Teams)matchControl.gameObject.GetComponent (typeof(Teams));
		Debug.Log ("Loading hair: p " + getPlayerIndexForStats ());
		if (matchControl.gameControl.game_mode == GameControl.GAME_MODE_CARRERA
			&& team == 0
			&& getPlayerIndexForStats () == 14) {
			stats = matchControl.user_character.getDefaultStatsWithPowers();
			stats.hair_model = matchControl.user_character.hair_model_id;
			stats.hair_color_id = matchControl.user_character.hair_color_id;
			stats.skin = matchControl.user_character.skin_texture_id;
		}
		else
			stats = Teams.getPlayerStats (matchControl.gameControl.team_id [team], getPlayerIndexForStats ());
		// The model is loaded by name from hair_model_name[stats.hair_model] under HairModelsPath.
		hair_aux_object = (GameObject)GameObject.Instantiate(
			Resources.Load(LanguageHandler.HairModelsPath + LanguageHandler.hair_model_name [stats.hair_model], typeof(GameObject)));
		hair_aux_object.transform.position = new Vector3(
			gameObject.transform.position.x,
			gameObject.transform.position.y,
			gameObject.transform.position.z);
		// With no parent yet, this local rotation is also the world rotation, and attachHair keeps
		// it when it sets the parent.
		hair_aux_object.transform.localRotation = Quaternion.Euler (new Vector3(-90,0,0));
		attachHair (hair_aux_object);
		// Model id 9 takes the skin-based texture path through setHairTexture_Bald, using
		// stats.skin.
		if (stats.hair_model == 9) {
			//bald
			setHairTexture_Bald(stats.skin);
		}
		else {
			setHairTexture(LanguageHandler.HairTexuresPath + LanguageHandler.hair_texture_name [stats.hair_model],
				Teams.hair_color[stats.hair_color_id]);
		}
	}

	/// <summary>
	/// Setting parent through transform.parent keeps the world pose, so localPosition is set
	/// afterwards to place the hair at the fixed offset from BuildPlayerAvatarControl.
	/// </summary>
	public virtual void attachHair (GameObject _hair) {
		//attach hair to the head bone of player mesh
		_hair.transform.parent = head_bone;

		//later it will be accesible to set the special hair model and live
		hair = _hair;

		//hair mesh rendering references
		hair_mesh_renderer = (MeshRenderer)hair.GetComponent (typeof(MeshRenderer));

		//set hair position
		_hair.transform.localPosition = BuildPlayerAvatarControl.hair_model_location;
	}

	public virtual void setCreationIndex (int _index) {
		creation_index = _index;
	}

	/// <summary>
	/// Swaps both the default slot and the current slot with the other player. Every value goes
	/// through the setters, so linea_global, default_linea_global and the X offsets are computed
	/// again for both players.
	/// </summary>
	public virtual void exchangeTeamPosition (PlayerControl _other_player) {
		int tmp_index;
		int tmp_linea;
		int tmp_lado;

		//Tactic data
		//default data, the most important one
		tmp_index = default_index;
		tmp_linea = default_linea;
		tmp_lado = default_lado;
		setDefaultTeamPosition (_other_player.default_index, _other_player.default_linea, _other_player.default_lado);
		_other_player.setDefaultTeamPosition (tmp_index, tmp_linea, tmp_lado);
		
		//starting tatic (in field) data
		//future update of index, linea, and lado are based on default data
		tmp_index = index;
		tmp_linea = linea;
		tmp_lado = lado;
		setFormationData (_other_player.index, _other_player.linea, _other_player.lado);
		_other_player.setFormationData (tmp_index, tmp_linea, tmp_lado);
	}

	/// <summary>
	/// team is assigned first because both setters below use it to compute linea_global; the
	/// current slot then starts equal to the default slot.
	/// </summary>
	public virtual void setTeamPosition (int _index, int _team, int _linea, int _lado) {
		team = _team;
		setDefaultTeamPosition (_index, _linea, _lado);
		setFormationData (default_index, default_linea, default_lado);
	}

	/// <summary>
	/// Only the default values change here, so ejeX_dist stays as it was until setFormationData
	/// runs.
	/// </summary>
	public virtual void setDefaultTeamPosition (int _index, int _linea, int _lado) {
		//hold the defautl values to return to formation next time
		default_index = _index;
		default_linea = _linea;
		default_lado = _lado;

		//calculate the global formation line code
		if (default_linea == -1)
			default_linea_global = -1;
		else
			default_linea_global = team * 7 + default_linea;
	}

	/// <summary>
	/// Puts this player back into the slot stored by setDefaultTeamPosition.
	/// </summary>
	public virtual void recoverDefaultFormationData () {
		setFormationData (default_index, default_linea, default_lado);
	}

	/// <summary>
	/// For example team 1, linea 2, lado 0 gives linea_global 9, and the X offset is then computed
	/// for that line.
	/// </summary>
	public virtual void setFormationData (int _index, int _linea, int _lado) {
		//assign given values
		index = _index;
		linea = _linea;
		lado = _lado;

		//calculate the global formation line code
		if (linea == -1)
			linea_global = -1;
		else
			linea_global = team * 7 + linea;

		//calculate eje_x offset and eje_x area
		calcEjeXDistAndArea ();
	}

	/// <summary>
	/// Goalkeepers (linea_global -1) are skipped and keep their old values. Team 0 counts from the
	/// left edge of 95% of the field width and team 1 from the right: width 60 and spacing 14 with
	/// team 0, lado 1 gives -28.5 + 2 * 14 = -0.5.
	/// </summary>
	public virtual void calcEjeXDistAndArea () {
		float max_posible_dist;

		if (linea_global != -1) {
			max_posible_dist = 0.95f * MatchControl.getFIELD_WIDTH ();

			if (team == 0) {
				ejeX_dist = -max_posible_dist / 2 + (lado + 1) * matchControl.base_dist_between_players [linea_global];
			}
			else {
				ejeX_dist = max_posible_dist / 2 - (lado + 1) * matchControl.base_dist_between_players [linea_global];
			}

			ejeX_area = matchControl.base_dist_between_players [linea_global];
		}
	}

	/// <summary>
	/// Places the player for a set piece. For any cobro other than none (0), COBRO_SAQUE_INICIAL,
	/// COBRO_SAQUE_GOAL or COBRO_PENALTY, a last man or central defender whose line Y times
	/// teamSign is above 0 is moved to y = 0. The state is reset to normal, the world and base
	/// field positions are set, motion stops and the stand animation faces the ball.
	/// </summary>
	public virtual void setPosXYCobro (float _x, float _y) {
		//defensive ponish
		if (matchControl.getCobro () != 0 &&
		    matchControl.cobro != MatchControl.COBRO_SAQUE_INICIAL &&
		    matchControl.cobro != MatchControl.COBRO_SAQUE_GOAL &&
		    matchControl.cobro != MatchControl.COBRO_PENALTY) {
			if (isLastMan () || isCentralDefender ()) {
				//defenders cannot be in rival side
				if (teamSign () * matchControl.getLineaY (getLineaGlobal ()) > 0)
					_y = 0;
			}
		}

		// State is reset before the move so no earlier action keeps running at the new spot.
		state_handler.setState (StateHandler.ESTADO_NORMAL);

		//position
		setPosXY(_x, _y);
		// Also stored as the base field position that getField_basePosX/Y return during set
		// pieces.
		field_location_handler.setBaseFieldPosXY (_x, _y);

		//motion
		motion_handler.stop ();

		//visual
		startStandAnimationFaceBall ();
	}

	public virtual void incPosXY (SimpleVector _inc) {
		incPosXY (_inc.x, _inc.y);
	}

	/// <summary>
	/// Adds the offset to the current field position; the shadow follows through setPosXY.
	/// </summary>
	public virtual void incPosXY (float _x, float _y) {
		setPosXY (posX() + _x, posY() + _y);
	}

	public virtual void setPosXY (SimpleVector _pos) {
		setPosXY (_pos.x, _pos.y);
	}

	/// <summary>
	/// Field X goes to world X and field Y to world Z; the height (world Y) is not touched, and the
	/// shadow is moved to match.
	/// </summary>
	public virtual void setPosXY (float _x, float _y) {
		float next_x_aux = _x;
		Vector3 new_pos_aux = gameObject.transform.position;
		new_pos_aux.x = next_x_aux;
		gameObject.transform.position = new_pos_aux;
		
		float next_z_aux = _y;
		new_pos_aux = gameObject.transform.position;
		new_pos_aux.z = next_z_aux;
		gameObject.transform.position = new_pos_aux;

		//update shadow position
		locate_shadow();
	}

	/// <summary>
	/// Changes only the world height; the shadow keeps its place because locate_shadow copies X and
	/// Z only.
	/// </summary>
	public virtual void setPosH (float _h) {
		float next_y_aux = _h;
		Vector3 new_pos_aux = gameObject.transform.position;
		new_pos_aux.y = next_y_aux;
		gameObject.transform.position = new_pos_aux;
	}

	//correct player orientation to face to the ball position
	public virtual void lookAtBall () {
		// Turns at once (no tween) to the exact angle toward the ball; setRotationAngle also sets
		// the discrete facing and the mesh rotation.
		float rotation_angle = GameUtils.getRotationAngleFromStartPosToEndPos (posXY (), ballControl.posXY ());
		setRotationAngle(rotation_angle);
	}

	public virtual void lookAtOther (PlayerControl _other_player) {
		float rotation_angle = GameUtils.getRotationAngleFromStartPosToEndPos (posXY (), _other_player.posXY ());
		setRotationAngle(rotation_angle);
	}

	/// <summary>
	/// Uses the discrete eight-way direction to target_point, unlike setRotation_LookAtTargetPoint,
	/// which uses the exact angle.
	/// </summary>
	public virtual void setOrientation_LookAtTargetPoint () {
		SimpleVector dirAnglesXY = GameUtils.getOrientationFromStartPosToEndPos (
			new SimpleVector(posX(), posY()), target_point);

		setAngles_SyncRotation(dirAnglesXY.x, dirAnglesXY.y);
	}

	public virtual float getRotationAngleToRefPos (SimpleVector _ref_pos) {
		float result = 0;

		// Angle to the given point minus the angle of the current facing, normalised by the
		// rotation handler; 0 means the player already faces the point.
		result = GameUtils.getRotationAngleFromStartPosToEndPos (posXY (), _ref_pos) - GameUtils.getRotationAngleFromOrientation (anglesXY);
		result = RotationHandler.helper_normalize_angle (result);

		return result;
	}

	/// <summary>
	/// With zero speed the current facing is kept as the target; the 0.25 s tween starts from the
	/// current angle, and the discrete facing is updated at the same time.
	/// </summary>
	public virtual void setRotationTweenFromSpeed () {
		float rot_angle = 0;
		if (motion_handler.speed_x != 0 || motion_handler.speed_y != 0) {
			rot_angle = GameUtils.getRotationAngleFromSpeedXY (
				new SimpleVector(motion_handler.speed_x, motion_handler.speed_y));
		}
		else {
			rot_angle = GameUtils.getRotationAngleFromSpeedXY (anglesXY);
		}

		rotation_handler.beginRotationTweenFromCurrentAngle (rot_angle, 0.25f, 0);
		setOrientationAnglesFromSpeed ();
	}

	public virtual void setOrientationAnglesFromSpeed () {
		//set orientation from speed in standard orientation
		SimpleVector orientation = null;
		// Uses GameUtils' shared scratch vector; setAngles copies its values, so later reuse of
		// the scratch does not change anglesXY.
		orientation = GameUtils.temp_simple_vector;
		if (motion_handler.speed_x != 0 || motion_handler.speed_y != 0)
			orientation.setOrientationFromDirXY (motion_handler.speed_x, motion_handler.speed_y);
		else
			orientation.Set (anglesXY);
		setAngles (orientation.x, orientation.y);
	}

	public virtual void setRotation_LookAtTargetPoint () {
		//this func not only change DIR but also ORIENTATION angles
		float rotation_angle = GameUtils.getRotationAngleFromStartPosToEndPos (
			new SimpleVector(posX(), posY()), target_point);

		setRotationAngle(rotation_angle);
	}

	public virtual void setRotationAngle (float _rotation_angle) {
		// Sets the rotation handler angle, the matching discrete facing and the mesh rotation
		// together, with no tween.
		SimpleVector dirAnglesXY = GameUtils.getOrientationAnglesFromRotationAngle (_rotation_angle);

		rotation_handler.setAngle(_rotation_angle);
		setAngles(dirAnglesXY.x, dirAnglesXY.y);
		animation_handler.updateMeshRotation ();
	}

	public virtual void add_rotation_angle (float _rot_angle) {
		// Adds to the rotation handler's normalised end angle (the tween target), not to the angle
		// the mesh shows at this moment.
		setRotationAngle (rotation_handler.end_angle_normalized + _rot_angle);
	}

	public virtual void setAngles_SyncRotation (SimpleVector _angleXY) {
		setAngles_SyncRotation (_angleXY.x, _angleXY.y);
	}

	/// <summary>
	/// The angles are cut to int before being turned into a rotation angle, so only -1, 0 and 1
	/// give the expected direction; the mesh is turned right away.
	/// </summary>
	public virtual void setAngles_SyncRotation (float _angleX, float _angleY) {
		//this is used to set standard orientation to a player without using tween
		rotation_handler.setAngle (RotationHandler.dirXY_to_RotationAngle ((int)_angleX, (int)_angleY));
		setAngles (_angleX, _angleY);
		animation_handler.updateMeshRotation ();
	}

	/// <summary>
	/// Stores the discrete facing only; the mesh does not turn, so callers that need a visible turn
	/// use setRotationAngle or setAngles_SyncRotation.
	/// </summary>
	public virtual void setAngles (float _angleX, float _angleY) {
		anglesXY.x = _angleX;
		anglesXY.y = _angleY;
	}

	public virtual void setTargetPoint (float _x, float _y) {
		setTargetPoint (new SimpleVector(_x, _y));
	}

	/// <summary>
	/// Keeps a reference to the given vector, so changing that vector later also moves
	/// target_point.
	/// </summary>
	public virtual void setTargetPoint (SimpleVector _target) {
		target_point = _target;
	}

	/// <summary>
	/// Direction to the point expressed relative to the player's facing, for example (0,1) when the
	/// point is straight ahead.
	/// </summary>
	public virtual SimpleVector getPlayerToTargetOrientationInPlayerSpace (SimpleVector _target_point) {
		SimpleVector orientation = null;
		SimpleVector transformed_orientation = null;

		orientation = GameUtils.getOrientationFromStartPosToEndPos(posXY (), _target_point);
		transformed_orientation = GameUtils.transformOrientationAnglesToOrientationSpace(orientation, anglesXY);

		return transformed_orientation;
	}

	public virtual void updateTargetPointForStateContactTime () {
		// Asks the ball's trajectory where the ball will be after estado_contact_time and uses its
		// x and y components as the target.
		Vector3 ball_future_pos = matchControl.ball_control.trayectory_data.getBallFuturePos (state_handler.estado_contact_time);
		setTargetPoint(new SimpleVector(ball_future_pos.x, ball_future_pos.y));
	}

	/// <summary>
	/// Returns 1 when the rival's facing, seen in this player's space, is (0,1) or has x equal to
	/// 1, and -1 otherwise.
	/// </summary>
	public virtual int selectTackleAnimationSide () {
		SimpleVector main_rival_ori = getMainRivalPlayerOrientationInThisPlayerSpace();
		if (main_rival_ori.equals(0, 1) || main_rival_ori.x == 1) {
			return 1;
		}
		return -1;
	}

	public virtual SimpleVector getMainRivalPlayerOrientationInThisPlayerSpace () {
		PlayerControl other_player = null;
		// The rival is the other team's controlled player (team 1 - team).
		other_player = matchControl.getTeamControlledPlayer (1 - team);
		return GameUtils.transformOrientationAnglesToOrientationSpace (other_player.anglesXY, this.anglesXY);
	}

	public virtual SimpleVector getPlayerWithBallOrientationInThisPlayerSpace () {
		PlayerControl other_player = null;
		other_player = matchControl.getPlayerWithBallControl();
		return GameUtils.transformOrientationAnglesToOrientationSpace (other_player.anglesXY, this.anglesXY);
	}

	public virtual void locateAtDistFromTargetPointKeepOrientation (float _dist) {
		SimpleVector locateSimpleVector = null;
		// A negative magnitude places the player behind target_point along the current facing, so
		// the facing stays pointed at the target.
		locateSimpleVector = (SimpleVector)GameUtils.SimpleVectorFromDirAnglesMagnitude ((int)anglesXY.x, (int)anglesXY.y, -_dist);
		setPosXY (target_point.x + locateSimpleVector.x, target_point.y + locateSimpleVector.y);
	}

	public virtual void locateAtDistFromTargetPoint (float _dist) {
		SimpleVector locateSimpleVector = null;
		// Moves along the line from target_point toward the current position, so the player ends
		// up _dist from the target on its own side.
		locateSimpleVector = (SimpleVector)GameUtils.SimpleVectorFromStartPosToEndPosMagnitude (target_point, new SimpleVector(posX(), posY()), _dist);
		setPosXY (target_point.x + locateSimpleVector.x, target_point.y + locateSimpleVector.y);
	}

	public virtual void clearIntention () {
		intentionX = 0;
		intentionY = 0;
		runIntention = false;
	}

	/// <summary>
	/// When switching between slow run and RUN2 while moving, the new clip's time is copied from
	/// the old one so the stride goes on without a jump; after that the running flag follows
	/// runIntention.
	/// </summary>
	public virtual void runIntentionToRunFlag () {
		//if this change of intention means a change on movement pattern
		if (motion_handler.speed_x != 0 || motion_handler.speed_y != 0) {
			if (!isRunning () && runIntention) {
				mesh_animation[LanguageHandler.animation_names[LanguageHandler.ANIM_ID_RUN_SLOW]].time =
					mesh_animation["RUN2"].time;
			}
			else if (isRunning () && !runIntention) {
				mesh_animation["RUN2"].time =
					mesh_animation[LanguageHandler.animation_names[LanguageHandler.ANIM_ID_RUN_SLOW]].time;
			}
		}

		motion_handler.setIsRunning (runIntention);
	}

	public virtual int getIndex () {
		return index;
	}

	public virtual int getIndexByTeam () {
		// Uses the raw index, without the game mode's loading-order remap that
		// getPlayerIndexForStats applies.
		return globalIndexToLocalIndex (team, index, matchControl.gameControl.game_mode);
	}

	/// <summary>
	/// Career, LATAM2015, Qualifiers2018 and campaign modes first map index through their
	/// loading-order arrays; every mode then converts the result to a number within the team.
	/// </summary>
	public virtual int getPlayerIndexForStats () {
		int result = 0;

		if (matchControl.gameControl.game_mode == GameControl.GAME_MODE_CARRERA) {
			result = matchControl.carrera.players_loading_order [index];
		}
		else if (matchControl.gameControl.game_mode == GameControl.GAME_MODE_LATAM2015) {
			result = matchControl.latam2015.players_loading_order [index];
		}
		else if (matchControl.gameControl.game_mode == GameControl.GAME_MODE_QUALIFIERS2018) {
			result = matchControl.qualifiers2018.players_loading_order [index];
		}
		else if (matchControl.gameControl.game_mode == GameControl.GAME_MODE_CAMPAIGN) {
			result = matchControl.campaign_players_loading_order [index];
		}
		else {
			result = index;
		}

		result = globalIndexToLocalIndex (team, result, matchControl.gameControl.game_mode);
		return result;
	}

	/// <summary>
	/// Starters 0 to 10 belong to team 0 and 11 to 21 to team 1, so they just lose 11 * team.
	/// Substitutes from 22 up lose 11 and then the bench size times team (Qualifiers2018's count,
	/// or 5 in other modes). For example index 27 of team 1 outside Qualifiers2018 gives 27 - 11 -
	/// 5 = 11, just after the eleven starters.
	/// </summary>
	public static int globalIndexToLocalIndex (int _team, int _index, int _game_mode) {
		if (_index >= 22)
		{
			return (_game_mode == GameControl.GAME_MODE_QUALIFIERS2018 ?
				(_index - 11 - Qualifiers2018Data.SUBSTITUTION_PLAYERS_COUNT * _team) :
				(_index - 11 - 5 * _team));
		}
		else
		{
			return _index - 11 * _team;
		}
	}

	public virtual int getTeam () {
		return team;
	}

	/// <summary>
	/// Team 0 gives 1 and team 1 gives -1; field Y values are multiplied by it so that one
	/// comparison works for both teams.
	/// </summary>
	public virtual int teamSign () {
		return 1 - 2 * team;
	}

	public virtual int getLado () {
		return lado;
	}

	public virtual int getLinea () {
		return linea;
	}

	public virtual int getLineaGlobal () {
		return linea_global;
	}

	/// <summary>
	/// Reads linea_global of whichever player is now in this player's default slot, not this
	/// player's own value.
	/// </summary>
	public virtual int getLineaGlobalDefault () {
		PlayerControl player = null;
		player = matchControl.players[default_index];
		return player.linea_global;
	}

	public virtual SimpleVector getAnglesXY () {
		SimpleVector res = null;
		
		res = new SimpleVector ();
		getAnglesXY (res);
		
		return res;
	}

	/// <summary>
	/// Copies the values into the caller's vector, so later turns do not change it.
	/// </summary>
	public virtual void getAnglesXY (SimpleVector _result) {
		_result.Set (anglesXY.x, anglesXY.y);
	}

	public virtual SimpleVector getFuturePosXY (float _future_time) {
		SimpleVector res = null;
		
		res = new SimpleVector ();
		assignFuturePosXY (res, _future_time);

		return res;
	}

	/// <summary>
	/// Straight-line guess from the current speed; position (10,5), speed (2,0) and time 0.5 give
	/// (11,5).
	/// </summary>
	public virtual void assignFuturePosXY (SimpleVector _result, float _future_time) {
		assignPosXY (_result);
		_result.add(
			_future_time * motion_handler.speed_x,
			_future_time * motion_handler.speed_y);
	}

	public virtual SimpleVector getPWBBlockPos () {
		SimpleVector result = null;

		result = new SimpleVector ();
		assignPWBBlockPos (result);

		return result;
	}

	/// <summary>
	/// When the other team's controlled player is past -FIELD_HALF_HEIGHT/2 (times teamSign), the
	/// block point is BLOCK_PWB_PATH_Y_DIST from them straight along -teamSign in Y. Otherwise it
	/// lies at that distance from them on the line toward the goal centre at (0, -teamSign *
	/// FIELD_HALF_HEIGHT).
	/// </summary>
	public virtual void assignPWBBlockPos (SimpleVector _result) {
		PlayerControl other_player = null;

		other_player = matchControl.getTeamWithBallControlledPlayer ();
		if (other_player.posY() * teamSign() > -MatchControl.getFIELD_HALF_HEIGHT() * 0.5f) {
			other_player.assignPosXY (_result);
			_result.y += -AIPlayerStrategy.BLOCK_PWB_PATH_Y_DIST * teamSign();
		}
		else {
			// The vector from that player to the goal centre is shortened to the block distance
			// and then shifted back to start at the player's position.
			_result.Set (0 - other_player.posX (), teamSign() * -MatchControl.getFIELD_HALF_HEIGHT() - other_player.posY ());
			_result.setMagnitude (AIPlayerStrategy.BLOCK_PWB_PATH_Y_DIST);
			_result.add (other_player.posX(), other_player.posY());
		}
	}

	/// <summary>
	/// Makes a new vector on every call; assignPosXY fills an existing one instead.
	/// </summary>
	private SimpleVector posXY () {
		SimpleVector res = null;
		
		res = new SimpleVector ();
		assignPosXY (res);
		
		return res;
	}

	public virtual void assignPosXY (SimpleVector _result) {
		_result.Set (posX (), posY ());
	}

	//fills the temporal position vector with the current position
	public virtual void posXYToTemp () {
		assignPosXY (temp_pos_xy);
	}

	public virtual float posX () {
		return gameObject.transform.position.x;
	}
	
	/// <summary>
	/// Field Y is the world Z coordinate.
	/// </summary>
	public virtual float posY () {
		return gameObject.transform.position.z;
	}

	public virtual float posH () {
		return gameObject.transform.position.y;
	}

	public virtual float getEjeX_dist () {
		// getBaseEjeX_dist already multiplies by lineaY_base_expansion, so that factor counts
		// twice here, along with the dynamic expansion.
		return getBaseEjeX_dist () * matchControl.lineaY_dynamic_expansion [linea_global] * matchControl.lineaY_base_expansion [linea_global];
	}

	public virtual float getBaseEjeX_dist () {
		return matchControl.lineaY_base_expansion [linea_global] * ejeX_dist;
	}

	/// <summary>
	/// Uses the ejeX_dist and linea_global of the player now in this player's default slot.
	/// </summary>
	public virtual float getDefaultPosBaseEjeX_dist () {
		PlayerControl player = null;
		player = matchControl.players [default_index];
		return matchControl.lineaY_base_expansion [player.linea_global] * player.ejeX_dist;
	}

	/// <summary>
	/// During an active set piece other than goal kick, kickoff or indirect kick, the stored base
	/// position from field_location_handler is returned; otherwise the position comes from the
	/// line's X axis plus this player's expanded offset.
	/// </summary>
	public virtual float getField_basePosX () {
		if (matchControl.cobro != 0 &&
			matchControl.cobro != MatchControl.COBRO_SAQUE_GOAL &&
			matchControl.cobro != MatchControl.COBRO_SAQUE_INICIAL &&
			matchControl.cobro != MatchControl.COBRO_TIRO_INDIRECTO) {
			return field_location_handler.base_field_pos_x;
		}
		else {
			return matchControl.getEjeX(linea_global) + getEjeX_dist();
		}
	}
	
	/// <summary>
	/// The Y counterpart: the stored base position during those set pieces, otherwise the line's
	/// current Y from matchControl.lineaY.
	/// </summary>
	public virtual float getField_basePosY () {
		if (matchControl.cobro != 0 &&
			matchControl.cobro != MatchControl.COBRO_SAQUE_GOAL &&
			matchControl.cobro != MatchControl.COBRO_SAQUE_INICIAL &&
			matchControl.cobro != MatchControl.COBRO_TIRO_INDIRECTO) {
			return field_location_handler.base_field_pos_y;
		}
		else {
			return matchControl.lineaY [linea_global];
		}
	}
	
	/// <summary>
	/// Same set-piece rule as getField_basePosX, but returns the handler's field_pos_x instead of
	/// its base value.
	/// </summary>
	public virtual float getField_posX () {
		if (matchControl.cobro != 0 &&
			matchControl.cobro != MatchControl.COBRO_SAQUE_GOAL &&
			matchControl.cobro != MatchControl.COBRO_SAQUE_INICIAL &&
			matchControl.cobro != MatchControl.COBRO_TIRO_INDIRECTO) {
			return field_location_handler.field_pos_x;
		}
		else {
			return matchControl.getEjeX(linea_global) + getEjeX_dist();
		}
	}
	
	public virtual float getField_posY () {
		if (matchControl.cobro != 0 &&
			matchControl.cobro != MatchControl.COBRO_SAQUE_GOAL &&
			matchControl.cobro != MatchControl.COBRO_SAQUE_INICIAL &&
			matchControl.cobro != MatchControl.COBRO_TIRO_INDIRECTO) {
			return field_location_handler.field_pos_y;
		}
		else {
			return matchControl.lineaY [linea_global];
		}
	}

	public virtual SimpleVector getFieldBasePosXY () {
		return new SimpleVector (getField_basePosX (), getField_basePosY ());
	}

	/// <summary>
	/// Always returns the handler's stored base position, whatever the cobro is.
	/// </summary>
	public virtual SimpleVector getFieldPosXY () {
		return new SimpleVector (field_location_handler.base_field_pos_x, field_location_handler.base_field_pos_y);
	}

	public virtual bool isGK () {
		return (linea == -1 ? true : false);
	}

	public virtual bool isLastMan () {
		return (linea == 0 ? true : false);
	}

	/// <summary>
	/// True for linea 0 or 1 only.
	/// </summary>
	public virtual bool isDefender () {
		//be carefull with the goal keeper, its code is -1
		return (linea <= 1 && linea != -1 ? true : false);
	}

	public virtual bool isCentralDefender () {
		return isDefender () && !isLateralDefender ();
	}

	/// <summary>
	/// True for the first and the last player in the line; when a line has one player, that player
	/// counts as lateral.
	/// </summary>
	public virtual bool isLateralPlayer () {
		return (lado == 0 || lado == matchControl.num_jugadores_linea [linea_global] - 1 ? true : false);
	}

	public virtual bool isLateralDefender () {
		return (isDefender () && isLateralPlayer () ? true : false);
	}

	public virtual bool isMidfielder () {
		return (linea >= 2 && linea <= 4 ? true : false);
	}

	public virtual bool isBackMidfielder () {
			return (isMidfielder () &&
				(matchControl.getNumJugadoresLineaByTeam (2, team) == 0 ?
				(matchControl.getNumJugadoresLineaByTeam (3, team) == 0 ? true : linea == 3 ? true : false) :
				(linea == 2 ? true : false)))
				 ? true : false;
	}

	public virtual bool isSecondLineMidfielder () {
		return (linea == 3 ? true : false);
	}

	public virtual bool isFirstLineMidfielder () {
		return (linea == 4 ? true : false);
	}

	public virtual bool isLateralFWMidfielder () {
		return isFirstLineMidfielder() && isLateralMidfielder();
	}

	public virtual bool isLateralMidfielder () {
		return isMidfielder() && isLateral();
	}

	/// <summary>
	/// Same rule as isLateralPlayer, but false for the goalkeeper, whose linea_global of -1 would
	/// not be a valid array index.
	/// </summary>
	public virtual bool isLateral () {
		return (linea_global != -1 && (lado == 0 || lado == matchControl.num_jugadores_linea [linea_global] - 1));
	}

	public virtual bool isForward () {
		return (linea >= 5 ? true : false);
	}

	public virtual bool isBackForward () {
		return (linea == 5 ? true : false);
	}

	public virtual bool isFirstLineForward () {
		return (linea == 6 ? true : false);
	}

	/// <summary>
	/// True in the first forward line when lado is within 0.5 of the line's centre: with 3 forwards
	/// only lado 1 counts, with 2 both count, with 1 the single forward counts.
	/// </summary>
	public virtual bool isCentralForward () {
		return (isFirstLineForward () &&
			Mathf.Abs(0.5f*(matchControl.num_jugadores_linea[linea_global]-1) - 1f*lado) <= 0.5f ?
				true : false);
	}

	public virtual bool isMidfielderOrForward () {
		return (linea > 1 ? true : false);
	}

	public virtual bool isGroundFinisher () {
		// True when shooting is at least as good as passing, so a tie counts as a finisher.
		return !(player_stats_control.shoot < player_stats_control.pass);
	}

	public virtual void clearOffsidePosition () {
		in_offside = false;
	}

	/// <summary>
	/// Flags offside only when this player is past the line and the last pass came from a team
	/// mate; in any other case the flag is cleared.
	/// </summary>
	public virtual void checkOffsidePosition () {
		//the player has just passed a ball
		if (inOffsidePosition() &&
			matchControl.has_last_pass_sender &&
			matchControl.last_pass_sender.team == team) {
			in_offside = true;
		}
		else {
			in_offside = false;
		}
	}

	public virtual bool inOffsidePosition () {
		// The other team's offside line and this player's Y are both multiplied by teamSign, so
		// "past the line" means the same thing for both teams.
		return posY () * teamSign () > matchControl.getOffsideLine (1 - team) * teamSign ();
	}

	/// <summary>
	/// Does nothing if the player is already still.
	/// </summary>
	public virtual void stopWithStopAnimIfNeeded () {
		if (motion_handler.isMoving ()) {
			startStandAnimationFaceBall ();
			motion_handler.stop ();//animation managed in motion_handler action method
		}
	}

	/// <summary>
	/// A goalkeeper uses its own stand logic only while estado_cobro is NO, PREPARADO or INICIADO;
	/// in other set-piece states it stands like a field player.
	/// </summary>
	public virtual void startStandAnimationFaceBall () {
		if (isGK ()) {
			if (matchControl.estado_cobro == MatchControl.ESTADO_COBRO_NO ||
				matchControl.estado_cobro == MatchControl.ESTADO_COBRO_PREPARADO ||
				matchControl.estado_cobro == MatchControl.ESTADO_COBRO_INICIADO) {
				startStandAnimationFaceBall_GK();
				return;
			}
		}
		startStandAnimationFaceBall_FieldPlayer ();
	}

	/// <summary>
	/// A still player whose tactical return-to-real-time data has a speed starts running at once,
	/// with no animation blending.
	/// </summary>
	public virtual void startStaticRunAnimation_IfNeeded () {
		if (!motion_handler.isMoving ()) {
			if (tactical_motion_handler.return_to_real_time_data.speed_x != 0 ||
			    tactical_motion_handler.return_to_real_time_data.speed_y != 0) {
				startRunAnimationFaceBall_NoBlending ();
			}
		}
	}

	public virtual void startRunAnimationFaceBall () {
		if (isGK ()) {
			startRunAnimationFaceBall_GK (true);
		}
		else {
			startRunAnimationFaceBall_FieldPlayer (true);
		}
	}

	public virtual void startRunAnimationFaceBall_NoBlending () {
		if (isGK ()) {
			startRunAnimationFaceBall_GK (false);
		}
		else {
			startRunAnimationFaceBall_FieldPlayer (false);
		}
	}

	/// <summary>
	/// The stand animation always starts; turning to face the ball is skipped when the VR camera
	/// case blocks player rotation.
	/// </summary>
	private void startStandAnimationFaceBall_FieldPlayer () {
		animation_handler.startStandingAnimation ();
		if (VRCamAllowsPlayerRotation()) {
			face_ball_handler.calcData ();
			face_ball_handler.rotatePlayerToBallOrientation_IfNeeded ();
		}
	}

	/// <summary>
	/// Rotation is blocked only when the camera is in FOCUS_MODE_REALTIME_VR3P, team 1 has the ball
	/// and this is team 0's controlled player.
	/// </summary>
	public virtual bool VRCamAllowsPlayerRotation () {
		bool res = (matchControl.selected_cam_focus_mode == CameraControl.FOCUS_MODE_REALTIME_VR3P
			&& matchControl.team_with_ball == 1
			&& index == matchControl.getTeamControlledPlayerIndex (0));
		return !res;
	}

	/// <summary>
	/// Facing data is only worked out when the goalkeeper does not have the ball.
	/// </summary>
	private void startStandAnimationFaceBall_GK () {
		if (!matchControl.isPlayerWithBall (index))
			face_ball_handler.calcData ();

		// Alert stance when the ball's Y minus the goalkeeper's Y is below 0.6 of the field
		// height, the goalkeeper is not holding the ball and the other team has it.
		if (matchControl.ball_control.posY () - posY () < 0.6f * MatchControl.getFIELD_HEIGHT () &&
			ball_dribbling_handler.ball_control_state != BallDribblingHandler.BALL_CONTROL_GRAB_HAND &&
			matchControl.team_with_ball != team) {
			animation_handler.startStandingAnimation_GKAlert ();
		}
		else {
			animation_handler.startStandingAnimation ();
		}

		// A goalkeeper holding the ball while facing toward -teamSign is turned to (0, teamSign)
		// over 0.125 s.
		if (!matchControl.isPlayerWithBall (index))
			face_ball_handler.rotatePlayerToBallOrientation_IfNeeded ();
		else if (ball_dribbling_handler.ball_control_state == BallDribblingHandler.BALL_CONTROL_GRAB_HAND
			&& anglesXY.y == -teamSign ()) {
			setAngles (0, teamSign ());
			rotation_handler.rotatePlayerToAngles (anglesXY.x, anglesXY.y, 0.125f, 0);
		}
	}

	/// <summary>
	/// Turns the player to the eight-way direction of its speed over 0.125 s. For team 0's
	/// controlled player in VR3P mode, the run direction relative to the current facing is also
	/// turned into a camera yaw.
	/// </summary>
	private void startRunAnimationFaceBall_FieldPlayer (bool _blending) {
		SimpleVector speed_orientation = null;
		SimpleVector transformed_running_orientation_to_ball = null;
		float angle;

		//set orientation of running animation in standard orientation
		speed_orientation = temp_simple_vector;
		speed_orientation.setOrientationFromDirXY (motion_handler.speed_x, motion_handler.speed_y);
		if (matchControl.selected_cam_focus_mode == CameraControl.FOCUS_MODE_REALTIME_VR3P
				&& index == matchControl.getTeamControlledPlayerIndex (0)) {
			transformed_running_orientation_to_ball = temp_simple_vector2;
			transformed_running_orientation_to_ball.Set (speed_orientation);
			transformed_running_orientation_to_ball.transformOrientationAnglesToOrientationSpace (anglesXY);
			angle = (GameUtils.orientationSimpleVectorToYawAngle (transformed_running_orientation_to_ball));
			matchControl.cameraControl.addDesiredTripodYaw_Smooth (angle);
		}

		//rotation
		rotation_handler.rotatePlayerToAngles(speed_orientation.x, speed_orientation.y, 0.125f, 0);

		//running animation
		if (matchControl.cinematic_handler.cinematic_id != 0) {
			//used in cinematic mode
			animation_handler.startAnimation (LanguageHandler.ANIM_ID_WALK, 0.3f);
		}
		else {
			face_ball_handler.calcData ();
			if (_blending)
				animation_handler.startAngularMotionRunAnimation ();
			else
				animation_handler.startAngularMotionRunAnimation_NoBlending ();
		}
	}

	/// <summary>
	/// The goalkeeper faces its direction of travel while running or while holding the ball, and
	/// otherwise faces the ball. The rotation tween only starts if the discrete facing changed, and
	/// the alert run is used when the ball is less than 0.6 field heights ahead in Y.
	/// </summary>
	public virtual void startRunAnimationFaceBall_GK (bool _blending) {
		//set orientation for GK
		int last_angle_x = (int)anglesXY.x;
		int last_angle_y = (int)anglesXY.y;
		if (motion_handler.is_running ||
			(matchControl.player_with_ball == index &&
				ball_dribbling_handler.ball_control_state == BallDribblingHandler.BALL_CONTROL_GRAB_HAND)) {
			//all the time while GK has ball, the standard orientation for running must be in its "running" direction, even slow running
			setOrientationAnglesFromSpeed ();
		}
		else {
			face_ball_handler.calcData ();
			setAngles (face_ball_handler.player_to_ball_orientation.x, face_ball_handler.player_to_ball_orientation.y);
		}

		if (last_angle_x != anglesXY.x || last_angle_y != anglesXY.y) {
			rotation_handler.rotatePlayerToAngles(anglesXY.x, anglesXY.y, 0.125f, 0);
		}

		//running animation
		if ((matchControl.ball_control.posY () - posY () < 0.6f * MatchControl.getFIELD_HEIGHT ())) {
			if (_blending)
				animation_handler.startAngularMotionRunAnimation_GKAlert ();
			else
				animation_handler.startAngularMotionRunAnimation_GKAlert_NoBlending ();
		}
		else {
			//set the proper running animation
			if (_blending)
				animation_handler.startAngularMotionRunAnimation ();
			else
				animation_handler.startAngularMotionRunAnimation_NoBlending ();
		}
	}

	/// <summary>
	/// Ends the current state first, then places the goalkeeper: standing saves face (0, teamSign)
	/// and running saves face the interception direction. It then sets the get-up-with-ball state,
	/// stops the ball and stops motion.
	/// </summary>
	public virtual void doSaveReception (PassData pass_data, InterceptionData interception_data) {
		state_handler.terminateState ();//clear offence and defense state data

		if (!interception_data.is_running_interception) {
			//stand save position
			locatePlayerInStandingReceptionPosition (pass_data, interception_data);

			//orientation
			setAngles_SyncRotation(0, teamSign());
		}
		else {
			//ground save position
			locatePlayerInGroundSaveReceptionPosition (pass_data, interception_data);

			//orientation
			SimpleVector reception_player_direction = interception_data.player_dir_angles_to_interception_point.clone();
			setAngles_SyncRotation(reception_player_direction.x, reception_player_direction.y);
		}

		//state
		state_handler.setState(StateHandler.ESTADO_ATAJADA_GETUP_BALLHAND);

		//ball
		ball_dribbling_handler.stopBall ();

		//motion
		motion_handler.stop ();
	}

	public virtual void doKickOffReception () {
		//ball
		ball_dribbling_handler.stopBall ();
	}

	/// <summary>
	/// The receiver is placed just before the interception point and turned toward it. A standing
	/// reception stops the ball and the player; a running reception turns the facing into a walk
	/// intention, with running off.
	/// </summary>
	public virtual void doPassReception (PassData pass_data, InterceptionData interception_data) {
		state_handler.terminateState ();//clear offence and defense state data

		//reception location
		locatePlayerInStandingReceptionPosition (pass_data, interception_data);

		//reception orientation
		SimpleVector reception_player_direction = interception_data.player_dir_angles_to_interception_point.clone();
		setAngles_SyncRotation(reception_player_direction.x, reception_player_direction.y);

		if (!interception_data.is_running_interception) {
			//ball
			ball_dribbling_handler.stopBall ();

			//visual
			startStandAnimationFaceBall ();

			//motion
			motion_handler.stop ();
		}
		else {
			//orientation intention
			setIntentionX (anglesXY.x);
			setIntentionY (anglesXY.y);

			//motion
			setRunIntention (false);
			motion_handler.startWalkingAngularMotion_FromIntention ();
			motion_handler.angular_motion_handler.setWalkingAngularMotionAnimationAndRotationIfNeeded ();
		}
	}

	/// <summary>
	/// Steps back from the interception point by BALL_STOP_DIST, against the approach direction, so
	/// the ball stops in front of the player; the tactical handler is told the new position.
	/// </summary>
	private void locatePlayerInStandingReceptionPosition (PassData pass_data, InterceptionData interception_data) {
		SimpleVector reception_position = null;
		reception_position = interception_data.interception_point.clone();
		reception_position.@add ((SimpleVector)GameUtils.SimpleVectorFromDirAnglesMagnitude (
			(int)-interception_data.player_dir_angles_to_interception_point.x, (int)-interception_data.player_dir_angles_to_interception_point.y, BallDribblingHandler.BALL_STOP_DIST));
		setPosXY (reception_position.x, reception_position.y);
		motion_handler.stop ();
		tactical_motion_handler.updateRealTimeData_PostAction (reception_position);
	}

	/// <summary>
	/// Steps 2 units past the interception point along the approach direction, so the ground save
	/// ends beyond it.
	/// </summary>
	private void locatePlayerInGroundSaveReceptionPosition (PassData pass_data, InterceptionData interception_data) {
		SimpleVector reception_position = null;
		reception_position = interception_data.interception_point.clone();
		reception_position.@add ((SimpleVector)GameUtils.SimpleVectorFromDirAnglesMagnitude (
			(int)interception_data.player_dir_angles_to_interception_point.x, (int)interception_data.player_dir_angles_to_interception_point.y, 2));
		setPosXY (reception_position.x, reception_position.y);
		motion_handler.stop ();
		tactical_motion_handler.updateRealTimeData_PostAction (reception_position);
	}

	/// <summary>
	/// Moves the player 4 units along the dribble direction, faces that way, starts walking from
	/// the new facing and gives the ball a default push.
	/// </summary>
	public virtual void doPostDribblingMotion (SimpleVector dribbling_orientation) {
		//state
		state_handler.terminateState ();

		//position
		SimpleVector new_position = null;
		new_position = (SimpleVector)GameUtils.SimpleVectorFromDirAnglesMagnitude (
			(int)dribbling_orientation.x, (int)dribbling_orientation.y, 4);
		incPosXY (new_position.x, new_position.y);

		//orientation
		setAngles_SyncRotation(dribbling_orientation);

		//motion
		motion_handler.stop ();
		motion_handler.startWalkingAngularMotion_FromPlayerAngles ();

		//ball
		ball_dribbling_handler.playerDribblingPushDefault ();
	}

	/// <summary>
	/// Input is ignored while a divided action runs, so the values set by that action stay in
	/// place.
	/// </summary>
	public virtual void setInterfaceIntention (float _intentionX, float _intentionY, bool _runIntention) {
		if (divided_action_handler.state == DividedActionHandler.STATE_DISABLED) {
			setIntentionX (_intentionX);
			setIntentionY (_intentionY);
			setRunIntention (_runIntention);
		}
	}
	
	//set the X orientation intention to X input directly translating
	public virtual void setIntentionX (float _intentionX) {
		// The cast cuts toward zero, so 0.7 and -0.7 both become 0; callers must pass -1, 0 or 1.
		intentionX = (int)_intentionX;
	}
	
	public virtual void setIntentionY (float _intentionY) {
		intentionY = (int)_intentionY;
	}
	
	public virtual void setRunIntention (bool _run_intention) {
		runIntention = _run_intention;
	}
	
	public virtual UserInterface getUserInterface () {
		return this.matchControl.getUserInterface (this.team);
	}
	
	//it is used to check between input angle and player angle when a new input is just read
	//to adjust possible approaches
	public static bool isReverseIntention (int _start_angleX, int _start_angleY, int _final_intentionX, int _final_intentionY) {
		if (_start_angleX == -_final_intentionX && _start_angleY == -_final_intentionY) {
			return true;
		}
		
		return false;
	}

	/// <summary>
	/// Limits a turn to one 45-degree step from the current facing. From an axis direction, the
	/// input adds its other component: from (0,1) with input (1,-1) the result is (1,1). From a
	/// diagonal, the result is the neighbouring axis on the input's side: from (1,1) with input
	/// (-1,0) the result is (0,1). A diagonal facing with input that matches neither side, such as
	/// (0,0), returns null.
	/// </summary>
	public static SimpleVector limitIntentionTo45Degrees (int _start_angleX, int _start_angleY, int _final_intentionX, int _final_intentionY) {
		if (_start_angleX == 0) {//cover four posibilities on each side
			return new SimpleVector (_final_intentionX, _start_angleY);
		}
		else if (_start_angleY == 0) {//cover four posibilities on each side
			return new SimpleVector (_start_angleX, _final_intentionY);
		}
		else if (_start_angleX == 1 && _start_angleY == 1) {
			if (_final_intentionX == -1 || _final_intentionY == 1) {
				return new SimpleVector (0, 1);
			}
			else if (_final_intentionX == 1 || _final_intentionY == -1) {
				return new SimpleVector (1, 0);
			}
		}
		else if (_start_angleX == -1 && _start_angleY == 1) {
			if (_final_intentionX == -1 || _final_intentionY == -1) {
				return new SimpleVector (-1, 0);
			}
			else if (_final_intentionX == 1 || _final_intentionY == 1) {
				return new SimpleVector (0, 1);
			}
		}
		else if (_start_angleX == 1 && _start_angleY == -1) {
			if (_final_intentionX == -1 || _final_intentionY == -1) {
				return new SimpleVector (0, -1);
			}
			else if (_final_intentionX == 1 || _final_intentionY == 1) {
				return new SimpleVector (1, 0);
			}
		}
		else if (_start_angleX == -1 && _start_angleY == -1) {
			if (_final_intentionX == -1 || _final_intentionY == 1) {
				return new SimpleVector (-1, 0);
			}
			else if (_final_intentionX == 1 || _final_intentionY == -1) {
				return new SimpleVector (0, -1);
			}
		}
		//shouldn't get here
		return null;
	}

	/// <summary>
	/// The base class always returns 0.
	/// </summary>
	public virtual int getPassMode () {
		//this must be overrided at userControl only, the input is filled with keyDown checking
		return 0;
	}

	public virtual bool isGettingCloseToPlayer_ByIndex (int _ref_player_index) {
		PlayerControl _ref_player_control = matchControl.getPlayer (_ref_player_index);
		return isGettingCloseToPlayer_ByControl (_ref_player_control);
	}

	/// <summary>
	/// Turns the speed direction into the frame of the direction to the other player; y == 1 means
	/// the move points straight at them on the eight-way grid. Both static scratch vectors are
	/// overwritten.
	/// </summary>
	public virtual bool isGettingCloseToPlayer_ByControl (PlayerControl _other_player_control) {
		SimpleVector next_to_other_orientation = null;
		SimpleVector my_orientation = null;

		next_to_other_orientation = temp_simple_vector;
		next_to_other_orientation.setOrientationFromStartPosToEndPos (
			posX(), posY(), _other_player_control.posX(), _other_player_control.posY());
		my_orientation = temp_simple_vector2;
		my_orientation.setOrientationFromDirXY(motion_handler.speed_x, motion_handler.speed_y);
		my_orientation.transformOrientationAnglesToOrientationSpace (next_to_other_orientation);

		return my_orientation.y == 1;
	}

	public virtual bool isAboutToMoveToPlayer (float _target_x, float _target_y, int _other_player_index) {
		return isAboutToMoveToPlayer (_target_x, _target_y, matchControl.players [_other_player_index]);
	}

	/// <summary>
	/// Same test as isGettingCloseToPlayer_ByControl, but with the direction to a planned target in
	/// place of the current speed.
	/// </summary>
	public virtual bool isAboutToMoveToPlayer (float _target_x, float _target_y, PlayerControl _other_player_control) {
		SimpleVector next_to_other_orientation = null;
		SimpleVector target_to_next_to_other_orientation = null;

		next_to_other_orientation = temp_simple_vector;
		next_to_other_orientation.setOrientationFromStartPosToEndPos (
			posX(), posY(), _other_player_control.posX(), _other_player_control.posY());
		target_to_next_to_other_orientation = temp_simple_vector2;
		target_to_next_to_other_orientation.setOrientationFromStartPosToEndPos (
			posX(), posY(), _target_x, _target_y);
		target_to_next_to_other_orientation.transformOrientationAnglesToOrientationSpace (next_to_other_orientation);

		return target_to_next_to_other_orientation.y == 1;
	}

	public virtual float getPlaneDistToShootTarget () {
		return Mathf.Sqrt (getPlaneDistToShootTargetPow2 ());
	}

	public virtual float getPlaneDistToShootTargetPow2 () {
		return getDistToRefPosPow2 (matchControl.shoot_target_control.posX(), matchControl.shoot_target_control.posY ());
	}

	public virtual float getPlaneDistToPassTarget () {
		return Mathf.Sqrt (getPlaneDistToPassTargetPow2 ());
	}

	public virtual float getPlaneDistToPassTargetPow2 () {
		return getDistToRefPosPow2 (matchControl.pass_target_control.posX(), matchControl.pass_target_control.posY ());
	}

	public virtual float getDistToTargetPosPow2 () {
		return getDistToRefPosPow2_SimpleVector (target_point);
	}

	public virtual float getSquareDistToBall () {
		return getSquareDistToRefPos (matchControl.ball_control.posX(), matchControl.ball_control.posY());
	}

	public virtual float getSquareDistToRefPos (SimpleVector _pos) {
		return getSquareDistToRefPos (_pos.x, _pos.y);
	}

	/// <summary>
	/// Sum of the absolute X and Y differences, not a squared distance; an offset of (3,4) gives 7.
	/// </summary>
	public virtual float getSquareDistToRefPos (float _pos_x, float _pos_y) {
		return Mathf.Abs (_pos_x - posX()) +
			Mathf.Abs (_pos_y - posY());
	}

	public virtual float getDistToBallPow2 () {
		return getDistToRefPosPow2 (ballControl.posX (), ballControl.posY());
	}

	public virtual float getDistToPlayerPow2_ByIndex (int _player_index) {
		PlayerControl _ref_player_control = matchControl.getPlayer (_player_index);
		return getDistToPlayerPow2_ByControl (_ref_player_control);
	}

	public virtual float getDistToPlayerPow2_ByControl (PlayerControl ref_player) {
		return getDistToRefPosPow2 (ref_player.posX (), ref_player.posY());
	}

	public virtual float getDistToPassTargetPow2 () {
		return getDistToRefPosPow2 (matchControl.pass_target_control.posX(), matchControl.pass_target_control.posY ());
	}
	
	public virtual float getDistToRefPosPow2_SimpleVector (SimpleVector ref_pos) {
		return getDistToRefPosPow2 (ref_pos.x, ref_pos.y);
	}
	
	/// <summary>
	/// Squared straight-line distance; an offset of (3,4) gives 25. Comparing squared values avoids
	/// a square root.
	/// </summary>
	public virtual float getDistToRefPosPow2 (float ref_pos_x, float ref_pos_y) {
		return SimpleVector.magnitudePow2 (ref_pos_x - posX(),
			ref_pos_y - posY());
	}

	public virtual float getDistToRefPosSquare_SimpleVector (SimpleVector ref_pos) {
		return getDistToRefPosSquare (ref_pos.x, ref_pos.y);
	}

	/// <summary>
	/// Same sum of absolute differences as getSquareDistToRefPos.
	/// </summary>
	public virtual float getDistToRefPosSquare (float ref_pos_x, float ref_pos_y) {
		return Mathf.Abs (ref_pos_x - posX()) + Mathf.Abs (ref_pos_y - posY());
	}
	
	public virtual float getDistToRefPos (float ref_pos_x, float ref_pos_y) {
		return Mathf.Sqrt (getDistToRefPosPow2 (ref_pos_x, ref_pos_y));
	}

	public virtual PlayerControl getClosestPlayer_Control (int _team) {
		return matchControl.getPlayer (getClosestPlayer_Index (_team));
	}

	/// <summary>
	/// This player's own index is excluded from the search.
	/// </summary>
	public virtual int getClosestPlayer_Index (int _team) {
		int result = 0;
		result = GameUtils.getClosestPlayerIndexFromRefPos (matchControl, _team, new SimpleVector (posX(), posY()), new int[]{index});
		return result;
	}

	public virtual PlayerControl getClosestPlayer_Control_NormalState (int _team) {
		return matchControl.getPlayer (getClosestPlayer_Index_NormalState (_team));
	}

	public virtual int getClosestPlayer_Index_NormalState (int _team) {
		int result = 0;
		result = GameUtils.getClosestPlayerIndexFromRefPos_NormalState (matchControl, _team, new SimpleVector (posX(), posY()), new int[]{index});
		return result;
	}


	/// <summary>
	/// The three checks differ only in the Y threshold from which the goal-direction test applies:
	/// near the goal area, at half of the half field, or everywhere.
	/// </summary>
	public virtual bool rivalPlayerIsBlockingLine (PlayerControl _rival_player) {
		return rivalPlayerIsInBlockingPos (_rival_player, MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y - 3);
	}

	public virtual bool rivalPlayerIsBlockingGoal (PlayerControl _rival_player) {
		return rivalPlayerIsInBlockingPos (_rival_player, MatchControl.getFIELD_HALF_HEIGHT() * 0.5f);
	}

	public virtual bool rivalPlayerIsBlockingGoalPath (PlayerControl _rival_player) {
		return rivalPlayerIsInBlockingPos (_rival_player, -MatchControl.getFIELD_HALF_HEIGHT());
	}

	/// <summary>
	/// When both players are at or past the threshold (Y times teamSign), the rival blocks if the
	/// eight-way direction to it equals the direction to the goal centre (0, teamSign *
	/// FIELD_HALF_HEIGHT) or either of two further directions made by
	/// rotateOrientationVectorFromDirAngles. Otherwise it blocks only if the direction to it has a
	/// Y component equal to teamSign.
	/// </summary>
	public virtual bool rivalPlayerIsInBlockingPos (PlayerControl _rival_player, float _goal_ref_dist) {
		SimpleVector player_to_other_orientation = null;
		SimpleVector player_to_goal_orientation = null;

		player_to_other_orientation = GameUtils.temp_simple_vector;
		player_to_other_orientation.setOrientationFromStartPosToEndPos(posX (), posY (), _rival_player.posX (), _rival_player.posY ());
		if (_rival_player.posY () * teamSign () >= _goal_ref_dist && posY () * teamSign () >= _goal_ref_dist) {
			player_to_goal_orientation = GameUtils.temp_simple_vector2;
			player_to_goal_orientation.setOrientationFromStartPosToEndPos(posX (), posY (), 0, teamSign () * MatchControl.getFIELD_HALF_HEIGHT());
			if (player_to_goal_orientation.equals(player_to_other_orientation)) {
				return true;
			}
			player_to_goal_orientation = GameUtils.rotateOrientationVectorFromDirAngles (player_to_goal_orientation, -1, teamSign ());
			if (player_to_goal_orientation.equals(player_to_other_orientation)) {
				return true;
			}
			// The second rotation is applied to the already rotated vector, not to the original
			// goal direction.
			player_to_goal_orientation = GameUtils.rotateOrientationVectorFromDirAngles (player_to_goal_orientation, 1, 0);
			if (player_to_goal_orientation.equals(player_to_other_orientation)) {
				return true;
			}
		}
		else if (player_to_other_orientation.y == teamSign()) {
			return true;
		}

		return false;
	}

	public virtual bool isRunning () {
		return motion_handler.is_running;
	}

	public virtual void startPassTargeting (bool run, bool pass, bool shoot, bool doble_tap) {
		//passtargeting is provided by user interface
	}

	public virtual void beginRotationTween (float _target_angle, float _duration) {
		// The tween start time is Time.timeSinceLevelLoad, with no delay.
		rotation_handler.beginTween (_target_angle, Time.timeSinceLevelLoad, _duration, 0);
	}

	public virtual void helper_start_rotation_tween_from_dXY_To_StandardOrientation (float dX, float dY, float _duration, float _delay) {
	    // An axis snaps to 0 when its size is less than half of the other one: (3,1) gives (1,0),
	    // while (2,1.5) gives (1,1).
	    int dirX = (2*Mathf.Abs (dX) < Mathf.Abs (dY) ? 0 : (dX > 0 ? 1 : -1));
	    int dirY = (2*Mathf.Abs (dY) < Mathf.Abs (dX) ? 0 : (dY > 0 ? 1 : -1));

	    //set angle according to new direction
	    helper_start_rotation_tween_from_dir(dirX, dirY, _duration, _delay);
	}

	public virtual float _helper_get_angle_from_current_speed () {
		float dX = motion_handler.speed_x;
		float dY = motion_handler.speed_y;
		
		float _rotation_angle = 0;
		_rotation_angle = GameUtils.getRotationAngleFromDirXY (dX, dY);
		return _rotation_angle;
	}

	/// <summary>
	/// Angles run clockwise from +Y: (0,1) gives 0, (1,1) 45, (1,0) 90, (1,-1) 135, (0,-1) 180,
	/// (-1,-1) 225, (-1,0) 270 and (-1,1) 315; (0,0) takes the first branch and gives 90. The
	/// discrete facing is set to the same direction.
	/// </summary>
	public virtual void helper_start_rotation_tween_from_dir (float dirX, float dirY, float _duration, float _delay) {
		if (dirX == 0) {
			rotation_handler.beginTween (90 - 90 * dirY, Time.timeSinceLevelLoad, _duration, _delay);
		}
		else if (dirY == 0) {
			rotation_handler.beginTween (180 - 90 * dirX, Time.timeSinceLevelLoad, _duration, _delay);
		}
		else if (dirX > 0) {
			rotation_handler.beginTween (90 - 45 * dirY, Time.timeSinceLevelLoad, _duration, _delay);
		}
		else {
			rotation_handler.beginTween (270 + 45 * dirY, Time.timeSinceLevelLoad, _duration, _delay);
		}
		setAngles (dirX, dirY);
	}

	/// <summary>
	/// Same angle table as the tween helper, but it sets the angle at once and leaves anglesXY
	/// unchanged.
	/// </summary>
	public virtual void helper_set_rotation_angle_from_dir (float dirX, float dirY) {
		if (dirX == 0) {
			rotation_handler.setAngle(90 - 90 * dirY);
		}
		else if (dirY == 0) {
			rotation_handler.setAngle(180 - 90 * dirX);
		}
		else if (dirX > 0) {
			rotation_handler.setAngle(90 - 45 * dirY);
		}
		else {
			rotation_handler.setAngle(270 + 45 * dirY);
		}
	}
	
	/// <summary>
	/// Splits a 0 to 360 degree angle into eight directions with open bounds: 45 gives (1,1) and 90
	/// gives (1,0), while exactly 60 gives (1,0) because neither Y range includes it. Negative
	/// angles fall into the y = 1, x = 0 case.
	/// </summary>
	public static Vector2 rotationAngleToOrientationAngles_vector (float _rot_angle) {
		Vector2 result = new Vector2 ();

		if (_rot_angle < 60 || _rot_angle > 300) {
			result.y = 1;
		}
		else if (_rot_angle > 120 && _rot_angle < 240) {
			result.y = -1;
		}
		else {
			result.y = 0;
		}
		if (_rot_angle > 30 && _rot_angle < 150) {
			result.x = 1;
		}
		else if (_rot_angle > 210 && _rot_angle < 330) {
			result.x = -1;
		}
		else {
			result.x = 0;
		}

		return result;
	}

	public virtual void setClicEnabled (bool _enabled) {
		//use this property when the game is on move mode to disable the clics over
		//players which hide the field lines behind
		clic_collider.enabled = _enabled;
	}
	
	//BEHAVIOR METHODS
	
	public virtual void notifyBeeingCharged () {
		if (state_handler.estado == StateHandler.ESTADO_NORMAL &&
		    animation_handler.last_animation_name_id != LanguageHandler.ANIM_ID_RUN) {
			animation_handler.startAngularMotionRunAnimation ();
		}
	}

	/// <summary>
	/// When the tackler is in ESTADO_TACKLE, its facing seen in this player's space picks the fall
	/// side: x &lt;= 0 plays TACKLED_R and x &gt; 0 plays TACKLED_L. Any other contact plays the
	/// looping pushed run.
	/// </summary>
	public virtual void notifyTackle (PlayerControl _tackler) {
		SimpleVector transformed_tackler_orientation = null;
		SimpleVector tackler_orientation = null;
		SimpleVector player_orientation = null;

		tackler_orientation = new SimpleVector (_tackler.anglesXY.x, _tackler.anglesXY.y);
		player_orientation = new SimpleVector (anglesXY.x, anglesXY.y);
		transformed_tackler_orientation = GameUtils.transformOrientationAnglesToOrientationSpace (tackler_orientation, player_orientation);

		if (_tackler.state_handler.estado == StateHandler.ESTADO_TACKLE) {
			if (transformed_tackler_orientation.x <= 0) {
				animation_handler.startLoopAnimation (LanguageHandler.ANIM_ID_TACKLED_R, 0.3f);
			}
			else {
				animation_handler.startLoopAnimation (LanguageHandler.ANIM_ID_TACKLED_L, 0.3f);
			}
		}
		else {
			animation_handler.startLoopAnimation (LanguageHandler.ANIM_ID_RUN_PUSHED, 0.3f);
		}
	}

	/// <summary>
	/// The body keeps only its first material when it has exactly two; the hair always drops to its
	/// first material.
	/// </summary>
	public virtual void removeTint () {
		//remove tint shader
		Material[] new_materials = null;
		if (mesh_renderer.materials.Length == 2) {
			new_materials = new Material[1];
			new_materials[0] = mesh_renderer.materials[0];
			mesh_renderer.materials = new_materials;
		}
		new_materials = new Material[1];
		new_materials[0] = hair_mesh_renderer.materials[0];
		hair_mesh_renderer.materials = new_materials;
	}

	public virtual void setVisible (bool _visible) {
		if (visible != _visible) {
			mesh_renderer.enabled = _visible;
			hair_mesh_renderer.enabled = _visible;
			shadow_mesh_renderer.enabled = _visible;
			visible = _visible;
		}
	}

	public virtual void setCollisionsEnabled (bool _enabled) {
	}

	/// <summary>
	/// Unity calls this on first contact; the state handler is told only about the first contact,
	/// while position correction also runs on every later physics step through OnCollisionStay.
	/// </summary>
	public virtual void OnCollisionEnter (Collision _collision_info) {
		handleCollision (_collision_info);
		state_handler.notifyCollision ();
	}

	public virtual void OnCollisionStay (Collision _collision_info) {
		handleCollision (_collision_info);
	}

	/// <summary>
	/// Only contacts with another PlayerControl count. When two players almost line up on one axis
	/// (under 0.05 apart), this player is moved along the other axis by 0.75 * deltaTime scaled by
	/// GameUtils.floatToBinValue of the difference on the lined-up axis, which pulls them apart.
	/// </summary>
	public virtual void handleCollision (Collision _collision_info) {
		PlayerControl player2_control = null;
		float corr_fac = 0.75f;//correction factor
		
		//player to hit is detected
		player2_control = (PlayerControl)_collision_info.gameObject.GetComponent (typeof(PlayerControl));
		if (player2_control == null) return;

		//position correction
		if (Mathf.Abs (player2_control.posX() - posX()) < 0.05f) {
			setPosXY (posX () + corr_fac * matchControl.getDeltaTime () * GameUtils.floatToBinValue (player2_control.posY() - posY()), posY ());
		}
		if (Mathf.Abs (player2_control.posY() - posY()) < 0.05f) {
			setPosXY (posX (), posY () + corr_fac * matchControl.getDeltaTime () * GameUtils.floatToBinValue (player2_control.posX() - posX ()));
		}

		// A defender touching the dribbling ball carrier outside any set piece tries to start a
		// tackle.
		if (team != matchControl.team_with_ball &&	//this player doesnt have the ball
			player2_control.index == matchControl.player_with_ball &&//this player is beeing hiten
			player2_control.ball_dribbling_handler.ball_control_state == BallDribblingHandler.BALL_CONTROL_DRIBBLING &&
			matchControl.estado_cobro == MatchControl.ESTADO_COBRO_NO) {
			tackle_handler.tryToStartTackle_OnCollision ();
		}
	}
	
	public virtual void setSubstitutionMark (int _mark) {
		substitution_mark = _mark;
	}
	
	/// <summary>
	/// The effect shows only while running at full moral, and only for the ball carrier with a
	/// special attack speed or the controlled defender with a special defense speed. The colour is
	/// set only while emission is off, so it is not reset every frame.
	/// </summary>
	public virtual void showRunningFxIfNeeded () {
		if (runIntention && player_stats_control.isAtMaxMoral ()) {
			if (matchControl.player_with_ball == index && player_stats_control.special_attack_speed.Length > 0) {//special attack speed fx
				if (!speed_fx.enableEmission) {
					speed_fx.startColor = player_stats_control.special_attack_speed[0].getStyleColor();
				}
				setSpeedFxEnabled (true);
			}
			else if (matchControl.getTeamWithoutBallControlledPlayerIndex() == index && player_stats_control.special_defense_speed.Length > 0) {//special defense speed fx
				if (!speed_fx.enableEmission) {
					speed_fx.startColor = player_stats_control.special_defense_speed[0].getStyleColor();
				}
				setSpeedFxEnabled (true);
			}
			else {
				setSpeedFxEnabled (false);
			}
	    }
		else {
			setSpeedFxEnabled (false);
		}
	}

	public virtual void setMoralFxEnabled (bool _enabled) {
		moral_fx.enableEmission = _enabled;
	}
	
	public virtual void setSpeedFxEnabled (bool _enabled) {
		speed_fx.enableEmission = _enabled;
	}

	/// <summary>
	/// Each call moves the card one step, none to yellow and yellow to red; red stays red.
	/// </summary>
	public virtual void applyCard () {
		//yellow, red
		if (card != RED_CARD) {
			card++;
		}
	}

	/// <summary>
	/// A red-carded player waits in ESTADO_WAIT_A_SEC and is moved to (500,0), away from the field;
	/// action then skips this player.
	/// </summary>
	public virtual void configureRedCardIfNeeded () {
		if (card == RED_CARD) {
			//the player is not available anymore
			state_handler.setState (StateHandler.ESTADO_WAIT_A_SEC);
			setPosXY (500, 0);
		}
	}

	/// <summary>
	/// Ready when the ball state is normal or stop-ball. Otherwise it is only ready near the end of
	/// a turning mini dribble, or near the end of a catch, a starting mini dribble or an auto-roll
	/// dribble.
	/// </summary>
	public virtual bool isReadyForAIFieldScan () {
		if (!ball_dribbling_handler.isEstadoNormalOrStopBall ()) {
			if (state_handler.isInTurningMiniDribblingState() && ball_dribbling_handler.isAboutToFinishDribbling ()) {
				return true;
			}
			if (state_handler.isInCatchState () ||
				state_handler.isInStartingMiniDribblingState () ||
				state_handler.isInAutoRollDribblingState ()) {
				if (state_handler.isAboutToFinishState ()) {
					return true;
				}
			}
			return false;
		}
		return true;
	}

	/// <summary>
	/// Uses state_handler.temp_vector3's x and y as the pass target, so that vector must be filled
	/// before this overload is called.
	/// </summary>
	public virtual bool passPathIsBlockedByCharginRival (PlayerControl rival_player_control) {
		return passPathIsBlockedByCharginRival (
			rival_player_control,
			state_handler.temp_vector3.x,
			state_handler.temp_vector3.y);
	}

	/// <summary>
	/// Only a rival in a pre-charge state can block. The direction to the target is turned into
	/// this player's space: a right-side charge blocks a target on the left (x &lt; 0) and a
	/// left-side charge blocks a target on the right (x &gt; 0). BallControl's shared scratch
	/// vector is overwritten.
	/// </summary>
	public virtual bool passPathIsBlockedByCharginRival (PlayerControl rival_player_control, float _pass_target_x, float _pass_target_y) {
		int rival_state;
		SimpleVector ball_to_player_dir_vector = null;

		rival_state = rival_player_control.state_handler.estado;

		if (rival_state == StateHandler.ESTADO_PRE_QUITE_CARGA_R ||
			rival_state == StateHandler.ESTADO_PRE_QUITE_CARGA_L) {
			ball_to_player_dir_vector = BallControl.temp_simple_vector;
			ball_to_player_dir_vector.Set (_pass_target_x - posX(), _pass_target_y - posY());
			ball_to_player_dir_vector.transformSimpleVectorToOrientationSpace (anglesXY);

			if ((rival_state == StateHandler.ESTADO_PRE_QUITE_CARGA_R && ball_to_player_dir_vector.x < 0) ||
				(rival_state == StateHandler.ESTADO_PRE_QUITE_CARGA_L && ball_to_player_dir_vector.x > 0)) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Only a rival in a pre-charge state can block. Facing toward -teamSign always blocks. When
	/// posX is below HALF_GOAL_WIDTH, the direction to the shot target and the charge side decide;
	/// further out, the sign of posX * teamSign picks which charge side blocks.
	/// </summary>
	public virtual bool shootPathIsBlockedByCharginRival (PlayerControl rival_player_control) {
		int rival_state;
		SimpleVector ball_to_player_dir_vector = null;
		int case_num;

		rival_state = rival_player_control.state_handler.estado;

		if (rival_state == StateHandler.ESTADO_PRE_QUITE_CARGA_R ||
			rival_state == StateHandler.ESTADO_PRE_QUITE_CARGA_L) {
			if (anglesXY.y == -teamSign ()) {
				case_num = 1;//block
			}
			else if (posX () < MatchControl.HALF_GOAL_WIDTH) {
				ball_to_player_dir_vector = temp_simple_vector;
				ball_to_player_dir_vector.setOrientationFromStartPosToEndPos (
					posX(), posY (), matchControl.shoot_target_control.posX (), matchControl.shoot_target_control.posY());
				
				// x of 0 means a straight shot in Y, which any charge blocks.
				if (ball_to_player_dir_vector.x == 0) {
					case_num = 1;//block, the shoot will be vertical
				}
				else if (ball_to_player_dir_vector.x == teamSign()) {
					case_num = (rival_state != StateHandler.ESTADO_PRE_QUITE_CARGA_L ? 0 : 1);//rival right or miss
				}
				else if (rival_state == StateHandler.ESTADO_PRE_QUITE_CARGA_L) {
					case_num = 0;//rival left or miss
				}
				else {
					case_num = 1;//rival left advance
				}
			}
			else {
				if (posX () * teamSign () <= 0) {
					case_num = (rival_state != StateHandler.ESTADO_PRE_QUITE_CARGA_L ? 0 : 1);//rival right or miss
				}
				else {
					case_num = (rival_state != StateHandler.ESTADO_PRE_QUITE_CARGA_R ? 0 : 1);//rival left or miss
				}
			}

			if (case_num == 1) {
				return true;
			}
		}
		return false;
	}
	
	public virtual void Main () {
	}
}
