/*
 * Drives a match camera built as a tripod transform with a child Camera named cam_object. The
 * tripod is placed at a desired field position and turned by yaw, pitch and roll or toward a
 * look-at point, while the child's local z works as the zoom distance. Each focus mode is an int
 * code: doSetFocusMode sets its look mode, speeds and random orbit, zoom or roll effects. Each
 * frame, action runs handleCamFX and then moveCamera or moveCamera_Smooth, which call
 * calcFocusParams, calcDesiredPosition, a move step, calcDesiredLookAtPoint and a look step in
 * that order. Field y is stored in world z and height in world y throughout, and StartCamera must
 * run before calcViewportLimit fills the clamp rectangles that the realtime modes read.
 */
using UnityEngine;

[System.Serializable]
public class CameraControl : MonoBehaviour {
	
	/// <summary>
	/// Realtime modes 0 to 3 also serve as indexes into cam_viewport_size and cam_position_limit.
	/// The flying-ball modes 10 to 13 are each exactly 10 higher than their counterpart, so
	/// calcDesiredPosition reads their limits at focus_mode - 10.
	/// </summary>
	public static int FOCUS_MODE_REALTIME_BACK 					= 0;
	public static int FOCUS_MODE_REALTIME_BACK_TOP 				= 1;
	public static int FOCUS_MODE_REALTIME_SIDE 					= 2;
	public static int FOCUS_MODE_REALTIME_SIDE_WIDE 			= 3;
	/// <summary>
	/// VR3P is 4, which equals NUM_REALTIME_CAMS, so it has no slot in the limit arrays and its
	/// calcDesiredPosition branch places the camera without clamping.
	/// </summary>
	public static int FOCUS_MODE_REALTIME_VR3P					= 4;
	public static int FOCUS_MODE_REALTIME_BACK_FLYING_BALL 		= 10;
	public static int FOCUS_MODE_REALTIME_BACK_TOP_FLYING_BALL 	= 11;
	public static int FOCUS_MODE_REALTIME_SIDE_FLYING_BALL 		= 12;
	public static int FOCUS_MODE_REALTIME_SIDE_WIDE_FLYING_BALL = 13;
	public static int FOCUS_MODE_SPECIAL_SHOOT 					= 17;	// Special shoot cam
	public static int FOCUS_MODE_SPECIAL_TACKLE 				= 18;	// Special tackle cam
	public static int FOCUS_MODE_SPECIAL_DRIBBLING 				= 19;	// Special dribbling cam
	public static int FOCUS_MODE_PRE_SAQUEINICIAL				= 20;	// Kickoff positioning
	public static int FOCUS_MODE_SAQUEINICIAL					= 21;	// Kickoff
	public static int FOCUS_MODE_SELECT_COBRO_SHOOTER			= 22;
	public static int FOCUS_MODE_TUTORIAL 						= 23;		
	public static int FOCUS_MODE_PRE_TIRO_DE_ESQUINA 			= 500;
	public static int FOCUS_MODE_PRE_SAQUE_DE_META 				= 501;
	/// <summary>
	/// Never kept as focus_mode: convertRNDFocusMode swaps it for PRE_TIRO_LIBRE_BACK (503) or
	/// PRE_TIRO_LIBRE_SIDE (504), depending on where the ball is.
	/// </summary>
	public static int FOCUS_MODE_PRE_TIRO_LIBRE_X 				= 502;
	public static int FOCUS_MODE_PRE_TIRO_LIBRE_BACK			= 503;
	public static int FOCUS_MODE_PRE_TIRO_LIBRE_SIDE 			= 504;
	public static int FOCUS_MODE_PENALTY		 				= 505;
	public static int FOCUS_MODE_FIN_PARTIDO					= 550;	
	public static int FOCUS_MODE_SUBSTITUTION_CINEMATIC01		= 551;
	public static int FOCUS_MODE_SUBSTITUTION_CINEMATIC02 		= 552;
	public static int FOCUS_MODE_TIRO_DE_ESQUINA_CINEMATIC		= 553;	// Tiro de esquina cinematic
	public static int FOCUS_MODE_ENTER_MATCH_CINEMATIC			= 554;	// Enter match cinematic
	public static int FOCUS_MODE_ENTER_MATCH_CINEMATIC02		= 555;	// Enter match cinematic
	public static int FOCUS_MODE_ENTER_MATCH_CINEMATIC03		= 556;	// Enter match cinematic
	public static int FOCUS_MODE_REPLAY_FORWARD 				= 600;	
	public static int FOCUS_MODE_REPLAY_BACKWARD 				= 601;	
	public static int FOCUS_MODE_REPLAY_FREE 					= 602;			
	public static int FOCUS_MODE_FOLLOW_TRAIN_AVATAR			= 603;		
	public static int FOCUS_MODE_MENU 							= 25;
	public static int FOCUS_MODE_MENU_SELECT_PASS_TARGET 		= 26;
	public static int FOCUS_MODE_MENU_SELECT_PARED_TARGET		= 27;
	/// <summary>
	/// The _RND codes have no branch in calcDesiredPosition, calcDesiredLookAtPoint or
	/// doSetFocusMode, and convertRNDFocusMode passes them through unchanged. Selecting one
	/// therefore only resets speeds, effects and option flags, and it keeps the previous look mode
	/// and desired pose.
	/// </summary>
	public static int FOCUS_MODE_PASS_DUEL_PREPARING_PASS_RND 	= 30;
	public static int FOCUS_MODE_PASS_DUEL_PREPARING_PASS_1 	= 31;
	public static int FOCUS_MODE_PASS_DUEL_PREPARING_PASS_2 	= 32;
	public static int FOCUS_MODE_PASS_DUEL_PREPARING_PASS_3 	= 33;
	public static int FOCUS_MODE_SENDING_PASS_RND 				= 40;
	public static int FOCUS_MODE_SENDING_PASS_1 				= 41;
	public static int FOCUS_MODE_SENDING_PASS_2 				= 42;
	public static int FOCUS_MODE_SENDING_PASS_3 				= 43;
	public static int FOCUS_MODE_ROTATING_PASS_DUEL_RND 		= 60;
	public static int FOCUS_MODE_ROTATING_PASS_DUEL_1 			= 61;
	public static int FOCUS_MODE_PASS_DUEL_SENDING_PASS_RND 	= 80;
	public static int FOCUS_MODE_PASS_DUEL_SENDING_PASS_1 		= 81;	
	public static int FOCUS_MODE_PASS_DUEL_SENDING_PASS_2 		= 82;	
	public static int FOCUS_MODE_PASS_DUEL_SENDING_PASS_3 		= 83;
	public static int FOCUS_MODE_PASS_DUEL_PWB_WINS_RND 		= 100;
	public static int FOCUS_MODE_PASS_DUEL_PWB_WINS_1 			= 101;	
	public static int FOCUS_MODE_PASS_DUEL_PWB_WINS_2 			= 102;	
	public static int FOCUS_MODE_PASS_DUEL_PWB_WINS_3 			= 103;
	public static int FOCUS_MODE_PASS_DUEL_CUTBALL_RND 			= 120;
	public static int FOCUS_MODE_PASS_DUEL_CUTBALL_1 			= 121;
	public static int FOCUS_MODE_PASS_DUEL_CUTBALL_2 			= 122;
	public static int FOCUS_MODE_GROUND_DUEL_DF_TOO_FAR_RND 	= 140;
	public static int FOCUS_MODE_GROUND_DUEL_DF_TOO_FAR_1 		= 141;
	public static int FOCUS_MODE_PRE_RECEPTION_GROUND_1			= 161;	
	public static int FOCUS_MODE_PRE_RECEPTION_GROUND_NOT_IN_RANGE_RND = 170;
	public static int FOCUS_MODE_PRE_RECEPTION_GROUND_NOT_IN_RANGE_1   = 171;
	public static int FOCUS_MODE_RECEPTION_GROUND_1				= 181;
	public static int FOCUS_MODE_RECEPTION_PARED_RND			= 190;
	public static int FOCUS_MODE_RECEPTION_PARED_1				= 191;
	public static int FOCUS_MODE_LOWCAM_TO_FACE					= 201;
	public static int FOCUS_MODE_RECEPTION_KICKOFF_1			= 221;	
	public static int FOCUS_MODE_ENTER_GROUNDDUEL_RIVALRUNNING_1  = 241;
	public static int FOCUS_MODE_ENTER_GROUNDDUEL_RIVALRUNNING_10 = 242;
	public static int FOCUS_MODE_GROUND_DUEL_FALCONCAM 			= 260;	// Switch to falconcam
	public static int FOCUS_MODE_GROUND_DUEL_PWB_TO_OTHER		= 285;
	public static int FOCUS_MODE_GROUND_DUEL_OTHER_TO_PWB		= 286;
	public static int FOCUS_MODE_SAQUE_DE_BANDA_PRE_RND			= 300;
	public static int FOCUS_MODE_SAQUE_DE_BANDA_PRE_1			= 301;	
	public static int FOCUS_MODE_SAQUE_DE_BANDA_LANZA_RND		= 310;
	public static int FOCUS_MODE_SAQUE_DE_BANDA_LANZA_1			= 311;
	public static int FOCUS_MODE_SAQUE_DE_BANDA_LANZA_2			= 312;	
	public static int FOCUS_MODE_CELEBRA_01						= 320;
	public static int FOCUS_MODE_PLAYER_CLOSEUP					= 350;
	public static int FOCUS_MODE_PLAYER_CLOSEUP_HALFTIME		= 351;
	public static int FOCUS_MODE_PLAYER_CLOSEUP_CAMPEON			= 352;
	// Pregame
	public static int FOCUS_MODE_PREGAME_MAINMENU				= 400;
	public static int FOCUS_MODE_PREGAME_GAMEMODEMENU			= 401;
	public static int FOCUS_MODE_PREGAME_SELECT_TEAM			= 402;
	public static int FOCUS_MODE_PREGAME_UNLOCK_TEAM			= 403;
	public static int FOCUS_MODE_PREGAME_UNLOCK_LEAGUE			= 404;
	public static int FOCUS_MODE_PREGAME_START_GAMEMODE			= 405;
	public static int FOCUS_MODE_PREGAME_FRIENDLY				= 406;
	/// <summary>
	/// POINT aims the tripod at desired_look_at_point. FORWARD uses yaw 0 or 180 and SIDE uses yaw
	/// 270 or 90, both chosen from camera_invert. YAW uses desired_tripod_yaw. lookAt treats any
	/// other value as SIDE.
	/// </summary>
	public static int LOOK_AT_MODE_POINT	= 0;
	public static int LOOK_AT_MODE_FORWARD 	= 1;
	public static int LOOK_AT_MODE_YAW		= 2;
	public static int LOOK_AT_MODE_SIDE 	= 3;
	/// <summary>
	/// Sizes both viewport arrays and the measuring loop in calcViewportLimit; it covers modes 0 to
	/// 3 only.
	/// </summary>
	public static int NUM_REALTIME_CAMS		= 4;
	// DEFAULTS
	public static float SPEED_XYH_DEFAULT  	= 2.0f;
	public static float ROTATION_SPEED_DEFAULT	= 8.0f;
	public static float ZOOM_SPEED_DEFAULT	= 3.0f;
	/// <summary>
	/// doSetFocusMode applies these slower values to the pass and pared target selection modes,
	/// which halves positional speed and rotation speed compared with the defaults.
	/// </summary>
	public static float SPEED_XYH_SELECT_PASS_TARGET  	 	= 1.0f; 
	public static float ROTATION_SPEED_SELECT_PASS_TARGET 	= 4.0f; 
	public static float ROTATION_SPEED_SELECT_SHOOT_TARGET	= 4.0f; 
	/// <summary>
	/// Paired with FLAG_SELECT_PASS_TARGET_FREE_CAM (0) declared further down. Because
	/// clearOptionsFlags resets option_flag01 to 0, every newly set mode starts in the free-cam
	/// variant.
	/// </summary>
	public static int FLAG_SELECT_PASS_TARGET_LOCK_CAM	= 1;
		
		
	/// <summary>
	/// Code of the current mode. doSetFocusMode writes it only after its own per-mode setup is
	/// done.
	/// </summary>
	public int focus_mode = FOCUS_MODE_REALTIME_BACK_TOP;
	/// <summary>
	/// Either +1 or -1; it picks which end of the field the camera works from and is multiplied
	/// into most offsets. Several calcDesiredPosition branches and doSetFocusMode(FIN_PARTIDO)
	/// overwrite it, and the new value stays until something sets it again.
	/// </summary>
	public int camera_invert = 1;
	/// <summary>
	/// Written only through setFocusDir, which detaches the camera whenever the value changes.
	/// calcDesiredPosition reads its x component to shift the camera sideways.
	/// </summary>
	public SimpleVector focus_dir;
	/// <summary>
	/// Pitch in degrees, used as the euler x angle by every yaw-based rotation (FORWARD, SIDE and
	/// YAW look modes).
	/// </summary>
	public float desired_tripod_pitch;
	
	public int look_at_mode = LOOK_AT_MODE_POINT;
	/// <summary>
	/// Uses the same layout as desired_position: field x in x, height in y, field y in z.
	/// setDesiredLookAtPoint clamps its x value.
	/// </summary>
	public Vector3 desired_look_at_point;
	/// <summary>
	/// Includes the fx_orbit_angle in effect when setDesiredTripodYaw was last called;
	/// addDesiredTripodYaw does not add the orbit angle.
	/// </summary>
	public float desired_tripod_yaw;
	
	/// <summary>
	/// Field x is stored in x, height in y and field y in z, matching the world axes that posX,
	/// posH and posY read.
	/// </summary>
	public Vector3 desired_position;
	/// <summary>
	/// Filled from the focused player each frame by calcFocusParams, or supplied directly to
	/// moveCamara_SetFocusParams. The REALTIME_BACK branch may overwrite focus_param_pos.y during a
	/// divided-ball duel.
	/// </summary>
	public SimpleVector focus_param_pos;
	public SimpleVector focus_param_orient;
	public float focus_param_sign;
	/// <summary>
	/// Allocated in StartCamera and filled per realtime mode by calcViewportLimit.
	/// cam_position_limit holds clamp bounds: x against field x, y against field y, in each mode's
	/// mirrored frame.
	/// </summary>
	public SimpleVector[] cam_viewport_size;
	public Rect[] cam_position_limit;
	public bool	viewport_limit_calculated;
		
	/// <summary>
	/// Mouse movement in screen units since the previous calcVRMotion call; the VR3P branch adds it
	/// to yaw and pitch each frame.
	/// </summary>
	public Vector2 vr_motion = new Vector2();
	public Vector3 vr_mouse_last_pos;
		
	/// <summary>
	/// Target local z of the child camera. Negative values set the lens back from the tripod along
	/// its forward axis, so -17 sits much farther away than -0.5.
	/// </summary>
	public float desired_cam_zoom;
	
	private float CAM_DIST_DEFAULT = -5f;
		
	/// <summary>
	/// An index of -1 means no player is focused; calcFocusParams and setReferences check the index
	/// before using the reference.
	/// </summary>
	public PlayerControl focused_player;
	public int focused_player_index = -1;
	public PlayerControl rival_player;
	public int rival_player_index 	= -1;

	/// <summary>
	/// Per-axis Lerp factors that resetCamSpeed restores on every mode change; individual modes may
	/// then lower them.
	/// </summary>
	public float max_speed_x		= SPEED_XYH_DEFAULT;
	public float max_speed_y		= SPEED_XYH_DEFAULT; 
	public float max_speed_h		= SPEED_XYH_DEFAULT;
	public float max_rotation_speed	= ROTATION_SPEED_DEFAULT;
	public float max_zoom_speed		= ZOOM_SPEED_DEFAULT;
	/// <summary>
	/// Per-axis flags. While an axis is false, moveToDesiredPosition_Smooth lerps it toward the
	/// target; once the gap falls below 0.015, the axis snaps or follows softly instead.
	/// </summary>
	public bool attachedX;
	public bool attachedY;
	public bool attachedH;	
	// FX
	public float fx_zoom;
	public bool	has_fx_zoom;
	public float fx_zoom_speed = 0f;
	public float fx_start_zoom = 0f;
	public float fx_final_zoom = 0f;
	/// <summary>
	/// Degrees added to the yaw inside setDesiredTripodYaw; handleCamFX advances it by
	/// fx_orbit_speed per second.
	/// </summary>
	public float fx_orbit_angle = 0f;
	public float fx_orbit_speed = 0f;
	/// <summary>
	/// Read only by the lock-cam branches of the select-target modes, where it is added to the
	/// current position each frame.
	/// </summary>
	public SimpleVector fx_translation = new SimpleVector(0f, 0f);
	/// <summary>
	/// When set, an attached axis closes 5% of its gap per frame instead of snapping to the target.
	/// </summary>
	public bool	fx_uses_soft_attach;
	public float fx_roll;
	/// <summary>
	/// Value 0 is also the reset value of option_flag01 (see FLAG_SELECT_PASS_TARGET_LOCK_CAM
	/// above).
	/// </summary>
	public static int FLAG_SELECT_PASS_TARGET_FREE_CAM 	= 0;
	/// <summary>
	/// option_var holds the player distance in GROUND_DUEL_PWB_TO_OTHER and a countdown in
	/// PLAYER_CLOSEUP_CAMPEON. clearOptionsFlags zeroes both fields on each mode change.
	/// </summary>
	public int option_flag01 = 0;
	public float option_var  = 0;

	private Camera scene_camera;
	
	/// <summary>
	/// calcViewportLimit sets this only while it takes a measurement, so the back modes are
	/// measured with pitch 39 and zoom 5.
	/// </summary>
	public bool debug_mode = false;
	public float debug_val;

	
	private MatchControl matchControl;
	private BallControl ball_control;
	
	/// <summary>
	/// Makes StartCamera run once; later calls return without resetting the pose or reallocating
	/// the arrays.
	/// </summary>
	private bool started = false;
		

	/// <summary>
	/// Requires a child named cam_object and a MatchControl on Camera.main; if either is missing,
	/// the lookups here throw. ball_control is cached from MatchControl at this point, so
	/// MatchControl must already have assigned it.
	/// </summary>
	public virtual void Awake(){
		scene_camera = transform.Find("cam_object").GetComponent<Camera>(); 
		desired_position = new Vector3();
		desired_look_at_point = new Vector3();
		matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
		ball_control = matchControl.ball_control;
	}
	public virtual void Start(){
	}
	
	
	/// <summary>
	/// One-time setup of the tripod pose and the viewport arrays. It must run before
	/// calcViewportLimit, which writes into those arrays.
	/// </summary>
	public virtual void StartCamera(){
		if(started)
			return;
		// Places the lens exactly at the pivot with no local rotation, so later zoom and yaw
		// changes start from a known pose.
		scene_camera.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
		scene_camera.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
		Quaternion rot = new Quaternion();
		// Starting tripod pitch of 30 degrees, with yaw and roll at 0.
		rot = Quaternion.Euler(30.0f, 0.0f, 0.0f);
		transform.rotation = rot;
		
		// One entry per realtime mode (0 to 3). Both arrays start zeroed until calcViewportLimit
		// measures them.
		cam_viewport_size 	= new SimpleVector [NUM_REALTIME_CAMS];
		cam_position_limit	= new Rect [NUM_REALTIME_CAMS];
		for(int i = 0; 
			i < NUM_REALTIME_CAMS;
			i++ ){
			cam_viewport_size[i]   = new SimpleVector();
			cam_position_limit[i] = new Rect(); 
		}
		
		started = true;
	}
	
	/// <summary>
	/// Updates the focused and rival player references from indexes given by the caller. An index
	/// of -1 clears the focus; for the rival, -1 updates only the index.
	/// </summary>
	public virtual void setReferences(int _focus_index, int _rival_index)
	{
 	 // Set focus index
		if( focused_player_index == -1
		    || focused_player.index != _focus_index )
		{
			// Reached when no player was focused or the focused index changed. The -1 test comes
			// first in the condition, so focused_player is never read while it is unset.
			focused_player_index = _focus_index;
			if( _focus_index == -1 )
				focused_player = null;
			else
				focused_player = matchControl.getPlayer(focused_player_index);			
			// Detaching makes moveToDesiredPosition_Smooth glide to the new player instead of
			// holding the attached position.
			deatachCamera();
		}
	// Rival index
		if( rival_player_index == -1
		    || rival_player.index != _rival_index )
		{
			// When _rival_index is -1, only the index changes and rival_player keeps its previous
			// reference. Branches that read rival_player check rival_player_index first only in
			// ROTATING_PASS_DUEL_1.
			rival_player_index = _rival_index;
			if( rival_player_index != -1 )
				rival_player = matchControl.getPlayer(rival_player_index);				
		}
	}
	
	/// <summary>
	/// Per-frame entry during a match. Effects advance first so the zoom and orbit values used by
	/// this frame's move are current.
	/// </summary>
	public virtual void action(){
		handleCamFX();
		
		// The champion close-up is placed instantly every frame; every other mode glides.
		if( focus_mode == FOCUS_MODE_PLAYER_CLOSEUP_CAMPEON )
			moveCamera();
		else
			moveCamera_Smooth();
	}
	
	/// <summary>
	/// Each pregame mode eases one axis toward a fixed target using max_speed_h for every axis. The
	/// pose set by doSetFocusMode is the starting point; for example, MAINMENU eases the height
	/// from 2 toward 0.5.
	/// </summary>
	public virtual void pregameAction()
	{
		if( focus_mode == FOCUS_MODE_PREGAME_MAINMENU )
			setPosH( Mathf.Lerp(posH(),	0.5f,   max_speed_h * matchControl.time_real.getDeltaTime()) );
		else if( focus_mode == FOCUS_MODE_PREGAME_GAMEMODEMENU )
			setPosY( Mathf.Lerp(posY(),	0f,   max_speed_h * matchControl.time_real.getDeltaTime()) );
		else if( focus_mode == FOCUS_MODE_PREGAME_SELECT_TEAM )
			setPosX( Mathf.Lerp(posX(),	6.06f,   max_speed_h * matchControl.time_real.getDeltaTime()) );
		else if( focus_mode == FOCUS_MODE_PREGAME_UNLOCK_TEAM )
			setPosH( Mathf.Lerp(posH(),	0.5f,   max_speed_h * matchControl.time_real.getDeltaTime()) );
		else if( focus_mode == FOCUS_MODE_PREGAME_UNLOCK_LEAGUE )
			setPosH( Mathf.Lerp(posH(),	3.5f,   max_speed_h * matchControl.time_real.getDeltaTime()) );
		else if( focus_mode == FOCUS_MODE_PREGAME_FRIENDLY )
			setPosY( Mathf.Lerp(posY(),	27f,   max_speed_h * matchControl.time_real.getDeltaTime()) );
		else if( focus_mode == FOCUS_MODE_PREGAME_START_GAMEMODE )
			setPosY( Mathf.Lerp(posY(),	25.2f,   max_speed_h * matchControl.time_real.getDeltaTime()) );
	}
	
	/// <summary>
	/// Advances the zoom and orbit effects with real-time delta; this must run before a look step
	/// reads fx_zoom or a yaw is set.
	/// </summary>
	public virtual void handleCamFX()
	{
		if( has_fx_zoom )
		{
			fx_zoom += fx_zoom_speed * matchControl.time_real.getDeltaTime();
			// Ends the zoom once start + offset reaches the final value in the direction of
			// travel. For example, setFX_Zoom(-3, 3.5, -1) grows the offset 3.5 per second and
			// ends after about 0.57 s, when the offset reaches 2.
			if((fx_zoom_speed > 0 && fx_start_zoom + fx_zoom >= fx_final_zoom ) 
				|| (fx_zoom_speed < 0 && !( fx_start_zoom + fx_zoom > fx_final_zoom)))
			{
				// Clamps any overshoot so the zoom lands exactly on fx_final_zoom. A speed of zero
				// then makes both tests false on later frames.
				fx_zoom = fx_final_zoom - fx_start_zoom;
				fx_zoom_speed = 0f;
			}
		}
		// The orbit runs whether or not a zoom effect is active. It reaches the rotation only
		// through the next setDesiredTripodYaw call.
		fx_orbit_angle += fx_orbit_speed * matchControl.time_real.getDeltaTime();
	}
	
	/// <summary>
	/// Same steps as moveCamera but with caller-supplied focus parameters instead of the focused
	/// player's. calcViewportLimit uses it to pose the camera at the field origin facing +y.
	/// </summary>
	public virtual void moveCamara_SetFocusParams(SimpleVector _focus_param_pos, SimpleVector _focus_param_orient, float _focus_param_sign)
	{
		setFocusParams(_focus_param_pos, _focus_param_orient, _focus_param_sign);
		calcDesiredPosition();
		moveToDesiredPosition();
		calcDesiredLookAtPoint();
		lookAt();
	}
	
	/// <summary>
	/// Instant placement: the tripod snaps to the desired position and rotation, and the axes end
	/// up attached.
	/// </summary>
	public virtual void moveCamera()
	{
		calcFocusParams();
		calcDesiredPosition();
		moveToDesiredPosition();
		calcDesiredLookAtPoint();
		lookAt();
	}
	
	/// <summary>
	/// Gliding placement: position lerps per axis, and POINT and YAW look modes slerp. FORWARD and
	/// SIDE still snap their rotation on this path.
	/// </summary>
	public virtual void moveCamera_Smooth()
	{
		calcFocusParams();
		calcDesiredPosition();
		moveToDesiredPosition_Smooth();
		calcDesiredLookAtPoint();
		lookAt_Smooth();
	}
	
	/// <summary>
	/// With no focused player (index -1), the previous focus parameters are kept, so modes that
	/// read them reuse the last values.
	/// </summary>
	public virtual void calcFocusParams()
	{
		if(focused_player_index == -1)
			return;
		
		// posXYToTemp fills temp_pos_xy, which is the position handed on in the next call.
		focused_player.posXYToTemp();
		setFocusParams(focused_player.temp_pos_xy, focused_player.anglesXY, (float) focused_player.teamSign() );
	}
	
	/// <summary>
	/// Stores the focus position, orientation and team sign for calcDesiredPosition and
	/// calcDesiredLookAtPoint.
	/// </summary>
	public virtual void setFocusParams(SimpleVector _focus_param_pos, SimpleVector _focus_param_orient, float _focus_param_sign)
	{
		focus_param_pos 	= _focus_param_pos;
		focus_param_orient.Set(_focus_param_orient);
		focus_param_sign 	= _focus_param_sign;
	}
	
	/// <summary>
	/// Picks the tripod target for the current mode and writes it through setDesiredPosition; modes
	/// without a branch leave desired_position unchanged. Realtime branches also update focus_dir.
	/// Several branches reassign camera_invert, and the look step later uses the new value.
	/// </summary>
	public virtual void calcDesiredPosition()
	{
		float _x, _y, _h;
		float delta_y;
		
		if( focus_mode == FOCUS_MODE_TUTORIAL )
		{
			// When the team with the ball is human-controlled, the camera follows the focus
			// orientation; under AI control it points straight along the focused team's sign.
			if( matchControl.user_interface[matchControl.getTeamWithBall()].controlled_by != UserInterface.CONTROL_AI )
				setFocusDir(focus_param_orient.x, focus_param_orient.y);
			else
				setFocusDir(0f, focus_param_sign);
			
			_h = 6;
			
			// Setup limit cam pos
			_x = focus_param_pos.x;
			// The 8.5 offset is not scaled by camera_invert, so the camera always sits toward -y
			// from the focus.
			_y = focus_param_pos.y - 8.5f;
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);
		}
		else if( focus_mode == FOCUS_MODE_REALTIME_BACK )
		{
			// Same rule for the focus direction as the tutorial branch above.
			if( matchControl.user_interface[matchControl.getTeamWithBall()].controlled_by != UserInterface.CONTROL_AI )
				setFocusDir(focus_param_orient.x, focus_param_orient.y);
			else
				setFocusDir(0f, focus_param_sign);
		
			// Back view at height 8. The distance behind the focus is set on the y axis below.
			_h = 8;
			
			_x = focus_param_pos.x;
			
			// During a divided-ball duel, the y used is the rearmost of the ball, the focused
			// player and the rival (the minimum when invert is 1), which keeps all three in front
			// of the camera. This branch reads rival_player without an index check.
			if( matchControl.divided_ball_duel_handler.state == DividedBallDuelHandler.STATE_ENABLED )
			{
				if( camera_invert == 1 )
					focus_param_pos.y = 
						Mathf.Min(ball_control.posY(),
						        Mathf.Min(focused_player.posY(),
						                  rival_player.posY()));	
				else
					focus_param_pos.y = 
						Mathf.Max(ball_control.posY(),
						        Mathf.Max(focused_player.posY(),
						                  rival_player.posY()));	
			}
			
			 // Steps 17.5 back toward the camera's end. For example, focus y 10 with invert 1
			 // gives -7.5; the AI case below subtracts another 6, giving -13.5.
			 _y = focus_param_pos.y - 17.5f * camera_invert;

			// Focus in PWB, not AI 
			if( matchControl.user_interface[matchControl.getTeamWithBall()].controlled_by != UserInterface.CONTROL_AI )
			{
				// Under human control, the camera leads 6 sideways in the focus direction. It
				// drops 6 further back when the team with the ball shares the camera's sign and
				// its controlled player faces back toward the camera; under AI control it always
				// drops 6 further back.
				_x +=   6 * focus_dir.x;
			if( camera_invert == matchControl.getTeamWithBallSign() && matchControl.getTeamWithBallControlledPlayer().anglesXY.y == -camera_invert)
				_y -= 6;
			}
			else// focus is AI
				_y -= 6 * camera_invert;
			
			
			// Limit viewport
			if (viewport_limit_calculated)
			{
				// The clamp applies only after calcViewportLimit has run, using the rectangle of
				// this same mode index.
				_x = Mathf.Clamp(	_x,
				                 	cam_position_limit[focus_mode].xMin,
				                 	cam_position_limit[focus_mode].xMax);
				// y is clamped in a frame multiplied by camera_invert, so one rectangle serves
				// both ends. For example, with invert -1 and _y = 30, the code clamps -30 and then
				// flips the sign back.
				_y = camera_invert * Mathf.Clamp(	_y * camera_invert,
				                                 	cam_position_limit[focus_mode].yMin,
				                                 	cam_position_limit[focus_mode].yMax);
			}
		
			// Set desired position
			setDesiredPosition(_x, _y, _h);
		}
		else if( focus_mode == FOCUS_MODE_REALTIME_BACK_TOP )
		{
			if( matchControl.user_interface[matchControl.getTeamWithBall()].controlled_by != UserInterface.CONTROL_AI )
				setFocusDir(focus_param_orient.x, focus_param_orient.y);
			else
				setFocusDir(0f, focus_param_sign);
		
			// Higher and steeper than REALTIME_BACK. Pitch 52 is set in calcDesiredLookAtPoint.
			_h = 14;
			
			_x = focus_param_pos.x;
			// For example, focus y 0, invert 1 and team sign 1 give 0 - 11.5 + 1.5 = -10.
			_y = focus_param_pos.y - 11.5f * camera_invert + 1.5f * focus_param_sign;

			// Focus in PWB, not AI 
			if( matchControl.user_interface[matchControl.getTeamWithBall()].controlled_by != UserInterface.CONTROL_AI )
			{
				// No sideways lead while the cobro is SAQUE_INICIAL or SAQUE_GOAL, so the camera
				// stays centred on the focus x.
				if( matchControl.getCobro() != MatchControl.COBRO_SAQUE_INICIAL
					&& matchControl.getCobro() != MatchControl.COBRO_SAQUE_GOAL )
					_x +=   6 * focus_dir.x;
				
				// Keeps the unmodified focus y for the pull-back tests that follow.
				delta_y = focus_param_pos.y;
				if( camera_invert == matchControl.getTeamWithBallSign() )
				{
					// First test: a forward player behind half of the field half height on the
					// camera's side; otherwise the camera drops 6 back when the player faces the
					// camera.
					if( focused_player.isForward() 
					    && focused_player.posY() * camera_invert  < 0.5f * MatchControl.getFIELD_HALF_HEIGHT() * camera_invert )
					{
						if( _y * camera_invert > (delta_y - 8 * camera_invert) * camera_invert )
							_y = delta_y - 8;
					}
					else if( focused_player.anglesXY.y == -camera_invert )
						_y -= 6;
				}
				
				// With invert 1 only, this stops the camera lagging more than 6 behind the nearer
				// of the offside line and the focus, in attack direction. For example, with sign
				// 1, offside 2, focus 10 and _y -6: -6 < min(2,10) - 6 = -4, so _y becomes 2 - 6 =
				// -4.
				if( camera_invert == 1
					&& ! (_y * matchControl.getTeamWithBallSign() 
				      >= 
					      Mathf.Min(matchControl.offside_line[matchControl.getTeamWithBall()] * matchControl.getTeamWithBallSign(),
				                focus_param_pos.y * matchControl.getTeamWithBallSign()) 
					  - 6))
				{
					// When the offside line is behind the focus in attack direction, the line is
					// the reference; otherwise the focus is.
					if( ! (matchControl.offside_line[matchControl.getTeamWithBall()] * matchControl.getTeamWithBallSign()
				    		>= focus_param_pos.y * matchControl.getTeamWithBallSign()) )
						_y = matchControl.offside_line[matchControl.getTeamWithBall()] - 6 * matchControl.getTeamWithBallSign();   	
					else
						_y = focus_param_pos.y - 6 * matchControl.getTeamWithBallSign();
				}
			}
			else // FOCUS is AI
				_y -= 6 * camera_invert;
			
			
			// Limit viewport
			if (viewport_limit_calculated)
			{
				_x = Mathf.Clamp(	_x,
				                 	cam_position_limit[focus_mode].xMin,
				                 	cam_position_limit[focus_mode].xMax);
				_y = camera_invert * Mathf.Clamp(	_y * camera_invert,
				                                 	cam_position_limit[focus_mode].yMin,
				                                 	cam_position_limit[focus_mode].yMax);
			}
		
			// Set desired position
			setDesiredPosition(_x, _y, _h);
		}
		else if( focus_mode == FOCUS_MODE_REALTIME_SIDE
		         || focus_mode == FOCUS_MODE_REALTIME_SIDE_WIDE )
		{
			// Same rule for the focus direction as the back views.
			if( matchControl.user_interface[matchControl.getTeamWithBall()].controlled_by != UserInterface.CONTROL_AI )
				setFocusDir(focus_param_orient.x, focus_param_orient.y);
			else
				setFocusDir(0f, focus_param_sign);
			
			
			// The side camera starts level with the focus along y; any lead is added below.
			_y = focus_param_pos.y;
			
			if( focus_mode == FOCUS_MODE_REALTIME_SIDE )
			{
		    	// Sits 18 (or 21 for WIDE) off the focus on the camera_invert side of the field,
		    	// higher for WIDE.
		    	_x = focus_param_pos.x + 18 * camera_invert;
		    	_h = 12;
			}
			else // Wide
			{
				_x = focus_param_pos.x + 21 * camera_invert;
		    	_h = 15;
			}
			
			
			if( matchControl.user_interface[matchControl.getTeamWithBall()].controlled_by != UserInterface.CONTROL_AI )
			{
				// The lead is added only when the focus orientation does not point against its own
				// team's sign.
				if( focus_param_orient.y != -focus_param_sign )
				{
					if( focus_mode == FOCUS_MODE_REALTIME_SIDE
					    || focus_mode == FOCUS_MODE_REALTIME_SIDE_FLYING_BALL )
					{
						// The lead grows with distance from the camera-side touchline. With invert
						// 1: focus x = half width gives 0, x = 0 gives 5, and x = minus half width
						// gives 10.
						_y +=    5 * (Mathf.Abs(MatchControl.getFIELD_HALF_WIDTH() * camera_invert - focus_param_pos.x) / MatchControl.getFIELD_HALF_WIDTH());
						// Adds 5 more when the focus is on the half matching its team sign;
						// Unity's Mathf.Sign returns 1 for 0.
						if( Mathf.Sign(focus_param_pos.y) == focus_param_sign )
							_y += 5 * focus_param_sign;
					}
					else
					{
						// WIDE uses a flat 5 plus a term that scales with the focus orientation's
						// y component.
						_y +=    5;
						if( Mathf.Sign(focus_param_pos.y) == focus_param_sign )
							_y += 7 * Mathf.Abs(focus_param_orient.y) / MatchControl.getFIELD_HALF_HEIGHT() * focus_param_sign;
					}
				}
				
				// Limit cam in offsides
				if( ! (_y * matchControl.getTeamWithBallSign() 
				    >= 
					   Mathf.Min(matchControl.offside_line[matchControl.getTeamWithBall()] * matchControl.getTeamWithBallSign(), 
				    		 	 focus_param_pos.y * matchControl.getTeamWithBallSign()) + 12) )
				{
				    // Keeps the camera at least 12 ahead, in attack direction, of the lesser of
				    // the offside line and the focus. For example, with sign 1, offside 20, focus
				    // 25 and _y 28: 28 < 32, so _y becomes 20 + 12 = 32.
				    if( ! (matchControl.offside_line[matchControl.getTeamWithBall()] * matchControl.getTeamWithBallSign()
				    	>= focus_param_pos.y * matchControl.getTeamWithBallSign()) )
						_y = matchControl.offside_line[matchControl.getTeamWithBall()] + 12 * matchControl.getTeamWithBallSign();   	
					else
						_y = focus_param_pos.y + 12 * matchControl.getTeamWithBallSign();
				}
				
				
				// Then caps how far ahead the camera may run, measured against the attacking
				// team's most forward player.
				PlayerControl most_forward_player = null;
				float most_forward_player_pos_y;
				float forward_bonus;
				float delta_forward_bonus;

				// Returns null if every scanned player has a red card; the next line reads its
				// position.
				most_forward_player				= getTWBMostForwardPlayer();
				most_forward_player_pos_y		= most_forward_player.posY();
		
				// The bonus applies only when the most forward player is not the one being
				// controlled.
				if( most_forward_player.index != matchControl.getTeamWithBallControlledPlayer().index )
				{
					delta_forward_bonus = 0f;
					if( focus_mode == FOCUS_MODE_REALTIME_SIDE )
						delta_forward_bonus = 5f;
					else
						delta_forward_bonus = 10f;
					
					// Shrinks as that player advances. For example, with a half height of 50, a
					// delta of 5 and the player's signed y at 10: 5 × (25 - 10) / 25 = 3.
					forward_bonus = delta_forward_bonus * (0.5f * MatchControl.getFIELD_HALF_HEIGHT() - most_forward_player_pos_y * focus_param_sign) / (0.5f * MatchControl.getFIELD_HALF_HEIGHT());
				}
				else
					forward_bonus = 0f;
				// Avoid cam out of PWB
				if( ! (most_forward_player_pos_y * focus_param_sign - forward_bonus >= 0) )
					forward_bonus = most_forward_player_pos_y * focus_param_sign;
				// The camera may not pass the most forward player's y minus the bonus. Continuing
				// the example, signed _y is capped at 10 - 3 = 7.
				if( ! (_y * focus_param_sign <= most_forward_player_pos_y * focus_param_sign - forward_bonus) )
					_y = most_forward_player_pos_y  - forward_bonus * focus_param_sign;
			}
			else // FOCUS_MATCH IS AI
				_y += 10 * matchControl.getTeamWithBallSign();
			
			
			// Limit viewport
			if (viewport_limit_calculated)
			{
				// Side limits are stored in a frame where both x and y are multiplied by
				// -camera_invert, matching how calcViewportLimit measured them with invert 1.
				_x = -camera_invert * Mathf.Clamp(	-_x * camera_invert,
			                                     	cam_position_limit[focus_mode].xMin,
			                                     	cam_position_limit[focus_mode].xMax);
				_y = -camera_invert * Mathf.Clamp(	-_y * camera_invert,
			                                     	cam_position_limit[focus_mode].yMin,
			                                     	cam_position_limit[focus_mode].yMax);
			}
		
			// Set desired position
			setDesiredPosition(_x, _y, _h);
		}
		else if( focus_mode == FOCUS_MODE_REALTIME_VR3P )
		{	
			// Places the pivot 2 high at the VR-focused player; rotation comes from mouse motion
			// in calcDesiredLookAtPoint.
			setDesiredPosition(matchControl.getVRFocusedPlayer().posX(), 
			                   matchControl.getVRFocusedPlayer().posY(), 
			                   2f);
			
		}
		else if( focus_mode == FOCUS_MODE_REALTIME_BACK_FLYING_BALL )
		{
			// Follows the ball's flight instead of the player, at the same height as
			// REALTIME_BACK.
			_h = 8;
			
			// For a shot, the camera sits 7.5 inside the goal line on the target's side and level
			// with the target x.
			if( ball_control.trayectory_data.mode == TrayectoryData.MODE_SHOOT )
			{
				_x = matchControl.shoot_target_control.posX();
				_y = MatchControl.getFIELD_HALF_HEIGHT() 
							* (Mathf.Sign(matchControl.shoot_target_control.posY()))
							- 7.5f  * camera_invert;
			}
			else if( ball_control.trayectory_data.mode == TrayectoryData.MODE_LOW_BOUNCE )
			{
				// A low-bouncing ball is followed directly at 13 back. Any other flight uses the
				// predicted landing point, 7.5 back.
				_x = ball_control.posX();
				_y = ball_control.posY() - 13 * camera_invert;
			}
			else
			{
				_x = ball_control.trayectory_data.fall_pos.x;
				_y = ball_control.trayectory_data.fall_pos.y - 7.5f * camera_invert;
			}
			
			
			// Limit viewport
			if (viewport_limit_calculated)
			{
				// Subtracting 10 reads the limits measured for REALTIME_BACK.
				_x = Mathf.Clamp(	_x,
				                 	cam_position_limit[focus_mode - 10].xMin,
				                 	cam_position_limit[focus_mode - 10].xMax);
				_y = camera_invert * Mathf.Clamp(	_y * camera_invert,
				                                 	cam_position_limit[focus_mode - 10].yMin,
				                                 	cam_position_limit[focus_mode - 10].yMax);
			}
		
			// Set desired position
			setDesiredPosition(_x, _y, _h);	
		}
		else if( focus_mode == FOCUS_MODE_REALTIME_BACK_TOP_FLYING_BALL )
		{
			// Same as the back flying-ball branch, but with BACK_TOP's height of 14 and an 11.5
			// offset for low bounces.
			_h = 14;
			
			if( ball_control.trayectory_data.mode == TrayectoryData.MODE_SHOOT )
			{
				_x = matchControl.shoot_target_control.posX();
				_y = MatchControl.getFIELD_HALF_HEIGHT() 
							* (Mathf.Sign(matchControl.shoot_target_control.posY()))
							- 7.5f * camera_invert;
			}
			else if( ball_control.trayectory_data.mode == TrayectoryData.MODE_LOW_BOUNCE )
			{
				_x = ball_control.posX();
				_y = ball_control.posY() - 11.5f * camera_invert;
			}
			else
			{
				_x = ball_control.trayectory_data.fall_pos.x;
				_y = ball_control.trayectory_data.fall_pos.y - 7.5f * camera_invert;
			}
			
			
			// Limit viewport
			if (viewport_limit_calculated)
			{
				_x = Mathf.Clamp(	_x,
				                 	cam_position_limit[focus_mode - 10].xMin,
				                 	cam_position_limit[focus_mode - 10].xMax);
				_y = camera_invert * Mathf.Clamp(	_y * camera_invert,
				                                 	cam_position_limit[focus_mode - 10].yMin,
				                                 	cam_position_limit[focus_mode - 10].yMax);
			}
		
			// Set desired position
			setDesiredPosition(_x, _y, _h);	
		}
		else if( focus_mode == FOCUS_MODE_REALTIME_SIDE_FLYING_BALL
		         || focus_mode == FOCUS_MODE_REALTIME_SIDE_WIDE_FLYING_BALL )
		{
			// 12 for SIDE and 15 for WIDE, matching the non-flying side heights.
			if( focus_mode == FOCUS_MODE_REALTIME_SIDE_FLYING_BALL )
				_h = 12;
			else
				_h = 15;
				
			// The shot target is used only for an untouched shot. Once the ball has been deflected
			// or has bounced, the landing point is used.
			if( ball_control.trayectory_data.mode == TrayectoryData.MODE_SHOOT
				&& ! ball_control.deflected
				&& ! ball_control.bounced )
			{
				_x = matchControl.shoot_target_control.posX() + 13 * camera_invert;
				// y is the goal line on the attacking team's side.
				_y = MatchControl.getFIELD_HALF_HEIGHT() * (matchControl.getTeamWithBallSign());
			}
			else if( ball_control.trayectory_data.mode == TrayectoryData.MODE_LOW_BOUNCE )
			{
				_x = ball_control.posX() + 13 * camera_invert;
				_y = ball_control.posY();
			}
			else
			{
				_x = ball_control.trayectory_data.fall_pos.x + 13 * camera_invert;
				_y = ball_control.trayectory_data.fall_pos.y;
			}
						
			if( matchControl.user_interface[matchControl.getTeamWithBall()].controlled_by != UserInterface.CONTROL_AI )
			{
				if( focus_param_orient.y != -focus_param_sign )
				{
					_y +=    5;
					if( Mathf.Sign(focus_param_pos.y) == focus_param_sign )
						_y += 7 * Mathf.Abs(focus_param_orient.y) / MatchControl.getFIELD_HALF_HEIGHT() * focus_param_sign;
				}	
				
				// Here the 12-unit lead is measured from the offside line alone, not from the
				// lesser of the line and the focus.
				if( ! (_y * matchControl.getTeamWithBallSign() 
				    >= matchControl.offside_line[matchControl.getTeamWithBall()] * matchControl.getTeamWithBallSign() + 12) )
					_y = matchControl.offside_line[matchControl.getTeamWithBall()] + 12 * matchControl.getTeamWithBallSign();   	
			}
			else // AI control
				_y += 10 * matchControl.getTeamWithBallSign();
			
			// Limit viewport
			if (viewport_limit_calculated)
			{
				// Mirrored clamp using the rectangle of SIDE or SIDE_WIDE.
				_x = -camera_invert * Mathf.Clamp(	-_x * camera_invert,
			                                     	cam_position_limit[focus_mode - 10].xMin,
			                                     	cam_position_limit[focus_mode - 10].xMax);
				_y = -camera_invert * Mathf.Clamp(	-_y * camera_invert,
			                                     	cam_position_limit[focus_mode - 10].yMin,
			                                     	cam_position_limit[focus_mode - 10].yMax);
			}
		
			// Set desired position
			setDesiredPosition(_x, _y, _h);
			
		}
		else if( focus_mode == FOCUS_MODE_SPECIAL_SHOOT )
		{
			// The focus direction's y points against the attacking team's sign, while x follows
			// the focus orientation.
			setFocusDir(focus_param_orient.x, -matchControl.getTeamWithBallSign() );
			_h = 2.2f;
			
			// Setup limit cam pos
			_x = focus_param_pos.x;
			// A low pivot 4 ahead of the focus in attack direction.
			_y = focus_param_pos.y + 4 * matchControl.getTeamWithBallSign();
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);			
		}
		else if (focus_mode == FOCUS_MODE_SPECIAL_TACKLE )
		{
			setFocusDir(focus_param_orient.x, -matchControl.getTeamWithBallSign() );
			// A very low pivot on the focus; zoom and yaw come from doSetFocusMode and the look
			// step.
			_h = 0.5f;
			
			// Setup limit cam pos
			_x = focus_param_pos.x;
			_y = focus_param_pos.y;
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);			
		}
		else if (focus_mode == FOCUS_MODE_SPECIAL_DRIBBLING )
		{
			setFocusDir(focus_param_orient.x, -matchControl.getTeamWithBallSign() );
			// A low pivot on the focus for the dribbling view.
			_h = 1;
			
			// Setup limit cam pos
			_x = focus_param_pos.x;
			_y = focus_param_pos.y;
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);			
		}
		/////
		// Substitution cinematic 01
		/////
		else if ( focus_mode == FOCUS_MODE_SUBSTITUTION_CINEMATIC01 )
		{
			// A low pivot on the focus position; yaw is set per frame in calcDesiredLookAtPoint.
			_h = 1f;
			
			// Setup limit cam pos
			_x = focus_param_pos.x;
			_y = focus_param_pos.y;
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);			
		}
		else if( focus_mode == FOCUS_MODE_SUBSTITUTION_CINEMATIC02 )
		{
			// A fixed pivot on the touchline at x equal to the half width, level with y 0.
			_h = 1.2f;
			
			// Setup limit cam pos
			_x = MatchControl.getFIELD_HALF_WIDTH();
			_y = 0f;
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);			
		}
		
		
		
		else if( focus_mode == FOCUS_MODE_PRE_TIRO_DE_ESQUINA )
		{
			// Picks the camera's end from the side of the ball; a ball at x 0 gives +1.
			camera_invert = (int) Mathf.Sign(ball_control.posX());	
			
			_h = 12;
			// Setup limit cam pos
			_x = matchControl.ball_control.posX() + 9 * Mathf.Sign(matchControl.ball_control.posX());
			// Sets the pivot 9 beyond the ball on its side and 12.5 inside the end line on the
			// ball's half.
			_y = Mathf.Sign(matchControl.ball_control.posY()) * (MatchControl.getFIELD_HALF_HEIGHT() - 12.5f);
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);	
		}		
		else if( focus_mode == FOCUS_MODE_PRE_SAQUE_DE_META )
		{
			// The camera's end now follows the attacking team; for example, sign -1 places it 8
			// toward +y from the focus.
			camera_invert = matchControl.getTeamWithBallSign();
			
			_h = 6;
			
			// Setup limit cam pos
			_x = focus_param_pos.x;
			_y = focus_param_pos.y - 8 * camera_invert;
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);
		}
		else if ( focus_mode == FOCUS_MODE_PRE_TIRO_LIBRE_BACK )
		{
			// The pivot sits on the focus, and rotation looks at the goal. camera_invert keeps the
			// attacking team's sign after this mode ends.
			camera_invert = matchControl.getTeamWithBallSign();
			
			_h = 5;
			
			// Setup limit cam pos
			_x = focus_param_pos.x;
			_y = focus_param_pos.y;
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);
		}
		else if( focus_mode == FOCUS_MODE_PRE_TIRO_LIBRE_SIDE )
		{
			// Takes the end opposite the ball's side; a ball at x 0 gives -1.
			camera_invert = (int) - Mathf.Sign(ball_control.posX());
			
			_h = 3.5f;
			
			// Setup limit cam pos
			_x = focus_param_pos.x;
			_y = focus_param_pos.y;
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);	
		}
		else if( focus_mode == FOCUS_MODE_PENALTY )
		{
			// A match_half value of 4 fixes the end at +1; otherwise it follows the attacking
			// team.
			if( matchControl.match_half == 4 )
				camera_invert = 1;
			else
				camera_invert =  matchControl.getTeamWithBallSign();
			
			_h = 1;
			
			// Setup limit cam pos
			_x = 0;
			// The pivot is 14 inside the end line of the chosen end, on the centre line.
			_y = camera_invert * (MatchControl.getFIELD_HALF_HEIGHT() - 14);
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);	
		}
		// Fin partido
		else if( focus_mode == FOCUS_MODE_FIN_PARTIDO )
		{
			// A fixed pose on the touchline (x 34), level with y 0, 8.5 high.
			setDesiredPosition(34f, 0f, 8.5f);
		}
		else if( focus_mode == FOCUS_MODE_MENU )
		{
			// For the cobro TIRO_DE_ESQUINA, the pivot sits on the ball. Otherwise it sits 7.5
			// behind the focused player, 4 high.
			if(matchControl.cobro == MatchControl.COBRO_TIRO_DE_ESQUINA)
			{
				 _h = 1.5f;
			
				// Setup limit cam pos
				_x = matchControl.ball_control.posX();
				_y = matchControl.ball_control.posY();
			
				// Set desired position
				setDesiredPosition(_x, _y, _h);
			}
			else
			{
				 _h = 4;
			
				// Setup limit cam pos
				_x = focused_player.posX();
				_y = focused_player.posY() - 7.5f * camera_invert;
				
				// Set desired position
				setDesiredPosition(_x, _y, _h);
			}
		}
		else if (focus_mode == FOCUS_MODE_MENU_SELECT_PASS_TARGET )
		{
			// Free cam looks down from height 20, 10 behind the pass target.
			if(option_flag01 == FLAG_SELECT_PASS_TARGET_FREE_CAM )
			{
				 _h = 20;
			
				// Setup limit cam pos
				_x = matchControl.pass_target_control.posX();
				_y = matchControl.pass_target_control.posY() - 10 * camera_invert;
				
				// Set desired position
				setDesiredPosition(_x, _y, _h);
			}
			else
				setDesiredPosition( posX() + fx_translation.x,
				                    posY() + fx_translation.y, 
				                    posH() );	
		}
		else if (focus_mode == FOCUS_MODE_MENU_SELECT_PARED_TARGET )
		{
			if(option_flag01 == FLAG_SELECT_PASS_TARGET_FREE_CAM )
			{
				 _h = 20;
			
				// Setup limit cam pos
				_x = 0.5f * (matchControl.player_run_arrow_control.posX() + focused_player.posX());
				// x is the midpoint of the run arrow and the player. y is the minimum of three
				// values; only the player's term is multiplied by camera_invert.
				_y = Mathf.Min(Mathf.Min(focused_player.posY() * camera_invert, matchControl.player_run_arrow_control.posY()), matchControl.pass_target_control.posY());
				_y -= 10 * camera_invert;
				
				// Set desired position
				setDesiredPosition(_x, _y, _h);
			}
			else if(option_flag01 == FLAG_SELECT_PASS_TARGET_LOCK_CAM ) 
				setDesiredPosition(posX() + fx_translation.x,
				                   posY() + fx_translation.y,
				                   posH());
		}
		
		/////////////////
		// REPLAY CAMS
		/////////////////
		
		
		else if ( focus_mode == FOCUS_MODE_REPLAY_FORWARD
		          || focus_mode == FOCUS_MODE_REPLAY_BACKWARD )
		{
			// The replay pivot follows the ball at height 3.
			_h = 3f;
			_x = ball_control.posX();
			_y = ball_control.posY();
			
			// Limit viewport
			float inner_offset, outer_offset;
				inner_offset = 0f;
				outer_offset = 5f; 
			
			// An inner offset of 0 keeps x within the touchlines, while y may run up to 5 past
			// either end line.
			_x = Mathf.Clamp(_x, - MatchControl.getFIELD_HALF_WIDTH() - inner_offset,  MatchControl.getFIELD_HALF_WIDTH() + inner_offset);
			_y = Mathf.Clamp(_y, - MatchControl.getFIELD_HALF_HEIGHT() - outer_offset,  MatchControl.getFIELD_HALF_HEIGHT() + outer_offset);
		
			// Set desired position
			setDesiredPosition(_x, _y, _h);
		}
		else if ( focus_mode == FOCUS_MODE_REPLAY_FREE )
		{
			// A near-ground pivot on the ball, with the same clamps as the forward and backward
			// replays.
			_h = 0.9f;
			_x = ball_control.posX();
			_y = ball_control.posY();
			
			// Limit viewport
			float inner_offset, outer_offset;
				inner_offset = 0f;
				outer_offset = 5f; 
			
			_x = Mathf.Clamp(_x, - MatchControl.getFIELD_HALF_WIDTH() - inner_offset,  MatchControl.getFIELD_HALF_WIDTH() + inner_offset);
			_y = Mathf.Clamp(_y, - MatchControl.getFIELD_HALF_HEIGHT() - outer_offset,  MatchControl.getFIELD_HALF_HEIGHT() + outer_offset);
		
			// Set desired position
			setDesiredPosition(_x, _y, _h);
		}
		else if( focus_mode == FOCUS_MODE_FOLLOW_TRAIN_AVATAR)
		{
			// Follows the build avatar, allowing 5 units of slack past the touchlines and the end
			// lines.
			_h = 0.8f;
			_x = matchControl.gameControl.build_player_avatar.posX();
			_y = matchControl.gameControl.build_player_avatar.posY();

			// Limit viewport
			float inner_offset, outer_offset;
			
				inner_offset = 5f;
				outer_offset = 5f; 
			_x = Mathf.Clamp(_x, - MatchControl.getFIELD_HALF_WIDTH() - inner_offset,  MatchControl.getFIELD_HALF_WIDTH() + inner_offset);
			_y = Mathf.Clamp(_y, - MatchControl.getFIELD_HALF_HEIGHT() - outer_offset,  MatchControl.getFIELD_HALF_HEIGHT() + outer_offset);
		
			// Set desired position
			setDesiredPosition(_x, _y, _h);
		}
		
		/////////////////
		// PASS DUELS
		/////////////////
		
		else if( focus_mode == FOCUS_MODE_PASS_DUEL_PREPARING_PASS_1
		           || focus_mode == FOCUS_MODE_PASS_DUEL_PREPARING_PASS_2
		           || focus_mode == FOCUS_MODE_PASS_DUEL_PREPARING_PASS_3)
		{
			// Pass duel views put a low pivot on the focused player. How far away the lens sits
			// and from which angle come from the zoom and yaw in calcDesiredLookAtPoint.
			_h = 0.2f;	
			
			// Setup limit cam pos
			_x = focused_player.posX();
			_y = focused_player.posY();
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);
		}
		else if( focus_mode == FOCUS_MODE_SENDING_PASS_1
		       || focus_mode == FOCUS_MODE_SENDING_PASS_2
		       || focus_mode == FOCUS_MODE_SENDING_PASS_3 )
		{
			_h = 0.5f;
			
			// Setup limit cam pos
			_x = focused_player.posX();
			_y = focused_player.posY();
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);
		}		
		else if( focus_mode == FOCUS_MODE_PASS_DUEL_PWB_WINS_1 )
		{
			_h = 0.75f;
			// Setup limit cam pos
			_x = focused_player.posX();
			_y = focused_player.posY();
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);			
		}
		else if ( focus_mode == FOCUS_MODE_PASS_DUEL_PWB_WINS_2
		          || focus_mode == FOCUS_MODE_PASS_DUEL_PWB_WINS_3)
		{
			_h = 0.75f;	
			
			// Setup limit cam pos
			_x = focused_player.posX();
			_y = focused_player.posY();
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);
		}
		else if( focus_mode == FOCUS_MODE_PASS_DUEL_CUTBALL_1 )
		{
			_h = 0.75f;	
			
			// Setup limit cam pos
			_x = focused_player.posX();
			_y = focused_player.posY();
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);
		}
		else if( focus_mode == FOCUS_MODE_PASS_DUEL_CUTBALL_2 )
		{
			_h = 0.75f;	
			
			// Setup limit cam pos
			_x = focused_player.posX();
			_y = focused_player.posY();
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);
		}
		else if( focus_mode == FOCUS_MODE_PASS_DUEL_SENDING_PASS_1 )
		{
			_h = 0.75f;
			
			// Setup limit cam pos
			_x = focused_player.posX();
			_y = focused_player.posY();
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);	
		}
		else if( focus_mode == FOCUS_MODE_PASS_DUEL_SENDING_PASS_2
		         || focus_mode == FOCUS_MODE_PASS_DUEL_SENDING_PASS_3)
		{
			_h = 0.75f;
			
			// Setup limit cam pos
			_x = focused_player.posX();
			_y = focused_player.posY();
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);	
		}
		else if( focus_mode == FOCUS_MODE_ROTATING_PASS_DUEL_1 )
		{
			_h = 0.75f;
			
			// Setup limit cam pos
			_x = focused_player.posX();
			_y = focused_player.posY();
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);	
		}
		
		/////////////////
		// GROUND DUELS
		/////////////////
		
		else if( focus_mode == FOCUS_MODE_GROUND_DUEL_DF_TOO_FAR_1 )
		{
			_h = 0.75f;
			
			// Setup limit cam pos
			_x = focused_player.posX();
			_y = focused_player.posY();
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);	
		}
		/////////////////
		// RECEPTIONS
		/////////////////
		
		else if( focus_mode == FOCUS_MODE_PRE_RECEPTION_GROUND_1 )
		{
			 // The pivot sits midway between the player and the player's target point. For
			 // example, a player at (0,0) with a target at (4,2) gives (2,1).
			 _h = 0.3f;
			
			// Setup limit cam pos
			_x = 0.5f * (focused_player.target_point.x + focused_player.posX());
			_y = 0.5f * (focused_player.target_point.y + focused_player.posY());
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);	
		}
		else if( focus_mode == FOCUS_MODE_RECEPTION_GROUND_1 )
		{
			 _h = 0.7f;
			
			// Setup limit cam pos
			_x = focused_player.posX();
			_y = focused_player.posY();
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);	
		}
		/////////////////
		// PRERECEPTIONS
		/////////////////
		
		else if(focus_mode == FOCUS_MODE_PRE_RECEPTION_GROUND_NOT_IN_RANGE_1 )
		{
			 // Midway between the player and the return_to_real_time_data position.
			 _h = 0.3f;
			
			// Setup limit cam pos
			_x = 0.5f * (focused_player.tactical_motion_handler.return_to_real_time_data.pos_x + focused_player.posX());
			_y = 0.5f * (focused_player.tactical_motion_handler.return_to_real_time_data.pos_y + focused_player.posY());
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);	
		}
		/////////////////
		// RECEPTIONS
		/////////////////

		else if( focus_mode == FOCUS_MODE_RECEPTION_PARED_1 )
		{
			 _h = 0.7f;
			
			// Setup limit cam pos
			_x = focused_player.posX();
			_y = focused_player.posY();
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);	
		}		
		
		
		else if(focus_mode  == FOCUS_MODE_SAQUE_DE_BANDA_PRE_1)
		{
			 _h = 0.7f;
			
			// Setup limit cam pos
			_x = focused_player.posX();
			_y = focused_player.posY();
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);	
		}
		
		
		/////////////////
		// SAQUE DE BANDA
		/////////////////
		
		else if( focus_mode == FOCUS_MODE_SAQUE_DE_BANDA_LANZA_1 )
		{
			_h = 1.25f;
			
			// Setup limit cam pos
			_x = focused_player.posX();
			_y = focused_player.posY();
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);
		}
		else if( focus_mode == FOCUS_MODE_SAQUE_DE_BANDA_LANZA_2 )
		{
			_h = 2f;
			
			// Setup limit cam pos
			_x = focused_player.posX();
			_y = focused_player.posY();
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);
		}
		
		/////////////////
		// CELEBRAS
		/////////////////				
		else if(focus_mode  == FOCUS_MODE_CELEBRA_01)
		{
			 _h = 2;
			
			// Setup limit cam pos
			_x = focused_player.posX();
			_y = focused_player.posY();
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);	
		}
		
		
		/////////////////
		// TIRO DE ESQUINA CINEMATIC
		/////////////////				
		else if(focus_mode  == FOCUS_MODE_TIRO_DE_ESQUINA_CINEMATIC)
		{
			 _h = 1;
			
			// Setup limit cam pos
			_x = focused_player.posX();
			_y = focused_player.posY();
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);	
		}
		
		/////////////////
		// ENTER MATCH CINEMATIC
		/////////////////				
		else if(focus_mode  == FOCUS_MODE_ENTER_MATCH_CINEMATIC)
		{
			 _h = 1;
			
			// Setup limit cam pos
			_x = MatchControl.getFIELD_HALF_WIDTH() - 2f;
			_y = 0f;
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);	
		}
		else if(focus_mode  == FOCUS_MODE_ENTER_MATCH_CINEMATIC02)
		{
			 _h = 1.3f;
			
			// Setup limit cam pos
			_x = 0.5f * MatchControl.getFIELD_HALF_WIDTH() + 2f;
			_y = 0f;
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);	
		}
		else if(focus_mode  == FOCUS_MODE_ENTER_MATCH_CINEMATIC03)
		{
			 _h = 10f;
			
			// Setup limit cam pos
			_x = 12f;
			_y = -10f;
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);	
		}
		
		/////////////////
		// CAMPEÓN
		/////////////////	
		else if( focus_mode == FOCUS_MODE_PLAYER_CLOSEUP 
				|| focus_mode == FOCUS_MODE_PLAYER_CLOSEUP_HALFTIME)
		{
			 _h = 1;
			
			// Setup limit cam pos
			_x = focused_player.posX();
			_y = focused_player.posY();
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);	
		}
		else if( focus_mode == FOCUS_MODE_PLAYER_CLOSEUP_CAMPEON )
		{
			 _h = 0.5f;
			
			// Setup limit cam pos
			_x = focused_player.posX();
			_y = focused_player.posY();
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);	
		}
		else if( focus_mode == FOCUS_MODE_LOWCAM_TO_FACE )
		{
			 _h = 0.7f;
			
			// Setup limit cam pos
			_x = focused_player.posX();
			_y = focused_player.posY();
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);	
		}
		else if( focus_mode == FOCUS_MODE_PRE_SAQUEINICIAL )
		{
			_h = 0.9f;
			
			// Setup limit cam pos
			setDesiredPosition(ball_control.posX(), ball_control.posY(), _h);	
		}
		else if( focus_mode == FOCUS_MODE_SAQUEINICIAL )
		{
			 _h = 0.9f; 
			
			// Setup limit cam pos
			setDesiredPosition(0, 0, _h);	
		}
		else if( focus_mode == FOCUS_MODE_SELECT_COBRO_SHOOTER )
		{
			 _h = 3f; 
			
			// Setup limit cam pos
			setDesiredPosition(ball_control.posX(), ball_control.posY(), _h);	
		}
		/////////////////
		// KICK OFF
		/////////////////				
		else if(focus_mode  == FOCUS_MODE_RECEPTION_KICKOFF_1)
		{
			 _h = 0.2f;
			
			// Setup limit cam pos
			_x = focused_player.posX();
			_y = focused_player.posY();
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);	
		}
		
		
		/////////////////
		// DUELOS
		/////////////////
		else if( focus_mode == FOCUS_MODE_ENTER_GROUNDDUEL_RIVALRUNNING_1 )
		{
			 // Centres on the rival instead of the focused player. rival_player must be set before
			 // this mode is selected.
			 _h = 1;
			
			// Setup limit cam pos
			_x = rival_player.posX();
			_y = rival_player.posY();
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);	
		}
		else if ( focus_mode == FOCUS_MODE_ENTER_GROUNDDUEL_RIVALRUNNING_10 )
		{
			 _h = 1.75f;
			
			// Setup limit cam pos
			_x = focused_player.posX();
			_y = focused_player.posY();
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);	
		}
		else if(focus_mode == FOCUS_MODE_GROUND_DUEL_FALCONCAM )
		{
			 _h = 1;
			
			// Setup limit cam pos
			_x = focused_player.posX() + 0.3f * (rival_player.posX() - focused_player.posX());
			_y = focused_player.posY() + 0.3f * (rival_player.posY() - focused_player.posY());
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);	
		}
		else if ( focus_mode == FOCUS_MODE_GROUND_DUEL_PWB_TO_OTHER )
		{
			// Rises with the player distance stored in option_var by doSetFocusMode. For example,
			// a distance of 10 gives 1.75 + 0.75 = 2.5.
			_h = 1.75f + 0.075f * option_var; //Distance between players
			
			// Setup limit cam pos
			_x = focused_player.posX();
			_y = focused_player.posY();
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);				
		}
		else if ( focus_mode == FOCUS_MODE_GROUND_DUEL_OTHER_TO_PWB )
		{
			_h = 1.75f;
			
			// Setup limit cam pos
			_x = rival_player.posX();
			_y = rival_player.posY();
			
			// Set desired position
			setDesiredPosition(_x, _y, _h);				
		}
	}
	
	/// <summary>
	/// Returns a y limit that grows toward the middle of the field's width. Beyond the border it is
	/// the half height minus 30; inside, it grows 1.3 per unit and is capped at 34.
	/// </summary>
	public virtual float getRealTimeMaxPosY(float pX)
	{
		float new_max_pos_y, border_x, delta_y;

		border_x 	= MatchControl.getFIELD_HALF_WIDTH() - 15; 
		delta_y		= MatchControl.getFIELD_HALF_HEIGHT() - 30;
		new_max_pos_y = delta_y;
		
		if( Mathf.Abs(pX) < border_x )
		{
			// For example, with a half width of 35 and a half height of 52: border 20, delta 22;
			// at pX 10 the result is 22 + 13 = 35, which is capped to 34.
			new_max_pos_y = delta_y + 1.3f * ( border_x - Mathf.Abs(pX) );
			if( new_max_pos_y > 34 )
				new_max_pos_y = 34;
		}
		
		return new_max_pos_y;
	}
	
	/// <summary>
	/// Sets the per-mode pitch, zoom and either a look-at point or a yaw; the look step then
	/// applies whichever the current look mode reads. Every setDesiredTripodYaw call here adds the
	/// current orbit angle, so orbiting modes turn each frame.
	/// </summary>
	public virtual void calcDesiredLookAtPoint()
	{
		float _x, _y, _height;
		Vector3 cam_euler_angles = new Vector3();
	
		if( focus_mode == FOCUS_MODE_TUTORIAL )
		{			
			// Pitch 30 with the lens 0.5 behind the pivot.
			setDesiredTripodPitch(30f);
			setDesiredCamZoom(-0.5f);
			setDesiredLookAtPoint(posX(), focus_param_pos.x + 2 * camera_invert, 0f);
		}
		else if( focus_mode == FOCUS_MODE_REALTIME_BACK 
			     || focus_mode == FOCUS_MODE_REALTIME_BACK_FLYING_BALL )
		{
			// The debug_mode values apply only while calcViewportLimit is measuring, so the back
			// clamps are measured with pitch 39 and zoom 5 rather than the in-play values.
			if( debug_mode )
			{
				setDesiredTripodPitch(39f);
				setDesiredCamZoom(5.0f);
			}
			else
			{
				setDesiredTripodPitch(35f);
				setDesiredCamZoom(-0.5f);
			}
			setDesiredLookAtPoint(posX(), focus_param_pos.x + 2 * camera_invert, 0f);
		}
		else if ( focus_mode == FOCUS_MODE_REALTIME_BACK_TOP
			     || focus_mode == FOCUS_MODE_REALTIME_BACK_TOP_FLYING_BALL )
		{
			if( debug_mode )
			{
				setDesiredTripodPitch(39f);
				setDesiredCamZoom(5.0f);
			}
			else
			{
				setDesiredTripodPitch(52f);
				setDesiredCamZoom(-0.5f);
			}
			
			// Unlike the REALTIME_BACK branch, this one uses the focus y for the look-at y.
			setDesiredLookAtPoint(posX(), focus_param_pos.y + 2 * camera_invert, 0f);
		}
		else if( focus_mode == FOCUS_MODE_REALTIME_SIDE 
			    || focus_mode == FOCUS_MODE_REALTIME_SIDE_FLYING_BALL
		        || focus_mode == FOCUS_MODE_REALTIME_SIDE_WIDE
		        || focus_mode == FOCUS_MODE_REALTIME_SIDE_WIDE_FLYING_BALL)
		{
			// Side views tilt 45 degrees, or 40 for WIDE, and aim 2 units toward the far side of
			// the field.
			if( focus_mode == FOCUS_MODE_REALTIME_SIDE 
			    || focus_mode == FOCUS_MODE_REALTIME_SIDE_FLYING_BALL )
			    setDesiredTripodPitch(45f);
			else
			    setDesiredTripodPitch(40f);
				
			setDesiredCamZoom(-0.5f);
			setDesiredLookAtPoint(posX() - 2 * camera_invert, focus_param_pos.y, 0f);
		}
		else if( focus_mode == FOCUS_MODE_REALTIME_VR3P )
		{
			// Adds the mouse movement since the last frame directly to yaw and pitch; a rotation
			// speed of 100 makes the turn close to instant.
			setDesiredCamZoom(-2f);
			calcVRMotion();
			addDesiredTripodYaw(vr_motion.x);
			addDesiredTripodPitch(vr_motion.y);
		}
		else if (focus_mode == FOCUS_MODE_SPECIAL_SHOOT )
		{
			setDesiredTripodPitch(30f);
			setDesiredCamZoom(-0.5f);
			// Yaw is 180 when team_with_ball is 0 and 0 when it is 1, plus the orbit angle.
			setDesiredTripodYaw( 180 * (1 - matchControl.team_with_ball) );
		}
		else if (focus_mode == FOCUS_MODE_SPECIAL_TACKLE )
		{
			setDesiredTripodPitch(20f);
			setDesiredCamZoom(-4f);
		}
		else if (focus_mode == FOCUS_MODE_SPECIAL_DRIBBLING )
		{
			// When the chosen realtime view is a side view, the look-at point lies 3 units across
			// the field. Otherwise it lies 3 units toward the centre of the end line at
			// camera_invert.
			if(matchControl.selected_cam_focus_mode == FOCUS_MODE_REALTIME_SIDE
				|| matchControl.selected_cam_focus_mode == FOCUS_MODE_REALTIME_SIDE_WIDE )
			{
				GameUtils.temp_simple_vector.Set(-camera_invert, 0);
			}
			else
			{
				GameUtils.temp_simple_vector.Set(0 - focus_param_pos.x,
				                          (MatchControl.getFIELD_HALF_HEIGHT()* camera_invert) - focus_param_pos.y);
			}

			// Scales the direction to length 3, so the distance to the goal does not change how
			// far ahead the camera looks.
			GameUtils.temp_simple_vector.setMagnitude(3f);
			setDesiredLookAtPoint(	focus_param_pos.x + GameUtils.temp_simple_vector.x,
			                      	focus_param_pos.y + GameUtils.temp_simple_vector.y,
			                      	0f);
		}
		/////
		// Substitution cinematic 01
		/////
		else if( focus_mode == FOCUS_MODE_SUBSTITUTION_CINEMATIC01 )
		{
			setDesiredTripodPitch(35f);
			setDesiredCamZoom(-3.1f);
			// For example, a player at positive y gives -120 and a player at negative y gives -60.
			setDesiredTripodYaw(-90 - Mathf.Sign(focused_player.posY()) * 30);
		}
		else if (focus_mode == FOCUS_MODE_SUBSTITUTION_CINEMATIC02)
		{
			setDesiredTripodPitch(35f);
			setDesiredCamZoom(-3.1f);
			setDesiredTripodYaw( 90f);
		}
		
		
		else if( focus_mode == FOCUS_MODE_PRE_TIRO_DE_ESQUINA )
		{
			setDesiredTripodPitch(35f);
			setDesiredCamZoom(-0.5f);
			
			// 280 equals -80 modulo 360, so the two cases mirror each other around -90.
			// camera_invert was set from the ball's x in calcDesiredPosition.
			if( ball_control.posY() < 0 )
				setDesiredTripodYaw(-100 * camera_invert);
			else
				setDesiredTripodYaw(280 * camera_invert);
		}
		else if( focus_mode == FOCUS_MODE_PRE_SAQUE_DE_META )
		{
			setDesiredTripodPitch(25f);
			setDesiredCamZoom(-0.5f);
			setDesiredLookAtPoint(posX(), focus_param_pos.x + 2 * camera_invert, 0f);
		}
		else if ( focus_mode == FOCUS_MODE_PRE_TIRO_LIBRE_BACK )
		{
			// Looks at the centre of the attacking goal line at a height of 1.5 from far back
			// (zoom -11).
			setDesiredCamZoom(-11f);
			_x = 0f;
			_y = MatchControl.getFIELD_HALF_HEIGHT() * matchControl.getTeamWithBallSign();
			_height = 1.5f;
			setDesiredLookAtPoint(_x, _y, _height);	
		}
		else if( focus_mode == FOCUS_MODE_PRE_TIRO_LIBRE_SIDE )
		{	
			setDesiredCamZoom(-9f);
			_x = 0f;
			_y = MatchControl.getFIELD_HALF_HEIGHT() * matchControl.getTeamWithBallSign();
			_height = 1.5f;
			setDesiredLookAtPoint(_x, _y, _height);	
		}
		else if( focus_mode == FOCUS_MODE_PENALTY )
		{	
			setDesiredTripodPitch(15f);
			setDesiredCamZoom(-5.2f);
			
			// Gives yaw 0 with invert +1 and 180 with invert -1.
			setDesiredTripodYaw(90 - 90 * camera_invert);
		}
		// Fin partido
		else if( focus_mode == FOCUS_MODE_FIN_PARTIDO )
		{	
			setDesiredTripodPitch(20f);
			setDesiredCamZoom(0f);
			setDesiredTripodYaw(270f);			
		}
		else if( focus_mode == FOCUS_MODE_MENU )
		{
			if(matchControl.cobro == MatchControl.COBRO_TIRO_DE_ESQUINA)
			{
				setDesiredCamZoom(-5.2f);
				// With this cobro, the camera looks along x 0 at a point the penalty-spot distance
				// back from the focused player, toward its own side by team sign.
				setDesiredLookAtPoint(0f, focused_player.posY() - MatchControl.PENALTY_POINT_DIST_TO_GOAL * focused_player.teamSign(), 0f);
			}
			else
			{
				setDesiredTripodPitch(25f);
				setDesiredCamZoom(4f);
				setDesiredLookAtPoint(posX(), focused_player.posY() + 2 * camera_invert, 0f);
			}
		}
		else if (focus_mode == FOCUS_MODE_MENU_SELECT_PASS_TARGET )
		{
			if(option_flag01 == FLAG_SELECT_PASS_TARGET_FREE_CAM )
			{
				setDesiredTripodPitch(45f);
				setDesiredCamZoom(4f);
				setDesiredLookAtPoint(posX(), matchControl.pass_target_control.posY() + 2 * camera_invert, 0f);
			}
			else
			{
				// Lock cam copies the current tripod angles and lens distance into the targets, so
				// the camera holds its view.
				cam_euler_angles = transform.rotation.eulerAngles;
				setDesiredTripodPitch(cam_euler_angles.x);
				setDesiredTripodYaw(cam_euler_angles.y);
				setDesiredCamZoom(scene_camera.transform.localPosition.z);
			}
		}
		else if (focus_mode == FOCUS_MODE_MENU_SELECT_PARED_TARGET )
		{
			if(option_flag01 == FLAG_SELECT_PASS_TARGET_FREE_CAM )
			{
				setDesiredTripodPitch(45f);
				setDesiredCamZoom(4f);
				setDesiredLookAtPoint(posX(), matchControl.player_run_arrow_control.posY() + 2 * camera_invert, 0f);
			}
			else
			{
				cam_euler_angles = transform.rotation.eulerAngles;
				setDesiredTripodPitch(cam_euler_angles.x);
				setDesiredTripodYaw(cam_euler_angles.y);
				setDesiredCamZoom(scene_camera.transform.localPosition.z);
			}
		}
		else if( focus_mode == FOCUS_MODE_REPLAY_FORWARD )
		{
			setDesiredCamZoom(-7f);
			
			// Aims 5 units from the ball toward the centre of the +y end line. For example, a ball
			// at (0, halfHeight - 10) gives a look point at (0, halfHeight - 5).
			desired_look_at_point.x = 0f - ball_control.posX();
			desired_look_at_point.z = MatchControl.getFIELD_HALF_HEIGHT() - ball_control.posY();
			desired_look_at_point.y = 0f;
			
			desired_look_at_point.Normalize();
			desired_look_at_point *= 5;
			
			desired_look_at_point.x = desired_look_at_point.x + ball_control.posX();
			desired_look_at_point.z = desired_look_at_point.z + ball_control.posY();
			
			// desired_look_at_point served as scratch space; this call rewrites it and clamps its
			// x.
			setDesiredLookAtPoint(desired_look_at_point.x, desired_look_at_point.z, desired_look_at_point.y);
		}
		
		else if ( focus_mode == FOCUS_MODE_REPLAY_BACKWARD )
		{
			setDesiredCamZoom(-7f);
			
			// Same as the forward replay, but aimed at the -y end line.
			desired_look_at_point.x = 0f - ball_control.posX();
			desired_look_at_point.z = - MatchControl.getFIELD_HALF_HEIGHT() - ball_control.posY();
			desired_look_at_point.y = 0f;
			
			desired_look_at_point.Normalize();
			desired_look_at_point *= 5;
			
			desired_look_at_point.x = desired_look_at_point.x + ball_control.posX();
			desired_look_at_point.z = desired_look_at_point.z + ball_control.posY();
			
			setDesiredLookAtPoint(desired_look_at_point.x, desired_look_at_point.z, desired_look_at_point.y);
		}
		else if ( focus_mode == FOCUS_MODE_REPLAY_FREE )
		{
			setDesiredCamZoom(-4f);
			// Targets a point on the -y end line, but REPLAY_FREE uses YAW look mode, so the
			// rotation comes from yaw and pitch.
			setDesiredLookAtPoint(0f, -MatchControl.getFIELD_HALF_HEIGHT(), 1f);
		}
		else if ( focus_mode == FOCUS_MODE_FOLLOW_TRAIN_AVATAR)
		{
			setDesiredCamZoom(-1.6f);
			setDesiredTripodYaw(0f);
		}
		/////////////////
		// PASS DUELS
		/////////////////
		
		else if( focus_mode == FOCUS_MODE_PASS_DUEL_PREPARING_PASS_1
		         || focus_mode == FOCUS_MODE_PASS_DUEL_PREPARING_PASS_2
		         || focus_mode == FOCUS_MODE_PASS_DUEL_PREPARING_PASS_3 )
		{
			setDesiredTripodPitch(45f);
			setDesiredCamZoom(-1.4f);
			// Adding 180 puts the camera behind the player's final facing angle; adding 0, as in
			// the branches below, puts it in front.
			setDesiredTripodYaw(focused_player.rotation_handler.end_angle_normalized + 180f);
		}
		else if( focus_mode == FOCUS_MODE_SENDING_PASS_1
		         || focus_mode == FOCUS_MODE_SENDING_PASS_2 
		         || focus_mode == FOCUS_MODE_SENDING_PASS_3 )
		{	
			setDesiredTripodPitch(10f);
			setDesiredCamZoom(-4f);
			setDesiredTripodYaw(focused_player.rotation_handler.end_angle_normalized + 180.0f);
		}
		else if( focus_mode == FOCUS_MODE_PASS_DUEL_PWB_WINS_1 )
		{	
			setDesiredTripodPitch(-16f);
			setDesiredCamZoom(-1.75f);
			setDesiredTripodYaw(focused_player.rotation_handler.end_angle_normalized + 180f);
		}
		else if( focus_mode == FOCUS_MODE_PASS_DUEL_PWB_WINS_2
		         || focus_mode == FOCUS_MODE_PASS_DUEL_PWB_WINS_3 )
		{
			setDesiredTripodPitch(60f);
			setDesiredCamZoom(-1.5f);
			setDesiredTripodYaw(focused_player.rotation_handler.end_angle_normalized + 0f);
		}
		else if( focus_mode == FOCUS_MODE_PASS_DUEL_CUTBALL_1 )
		{		
			setDesiredTripodPitch(0f);
			setDesiredCamZoom(-3f);
			setDesiredTripodYaw(focused_player.rotation_handler.end_angle_normalized + 0f);
		}
		else if( focus_mode == FOCUS_MODE_PASS_DUEL_CUTBALL_2 )
		{		
			setDesiredTripodPitch(0f);
			setDesiredCamZoom(-4.5f);
			setDesiredTripodYaw(focused_player.rotation_handler.end_angle_normalized + 180.0f);
		}
		else if( focus_mode == FOCUS_MODE_PASS_DUEL_SENDING_PASS_1
		         || focus_mode == FOCUS_MODE_PASS_DUEL_SENDING_PASS_2
		         || focus_mode == FOCUS_MODE_PASS_DUEL_SENDING_PASS_3)
		{
			setDesiredTripodPitch(0f);
			setDesiredCamZoom(-3f);
			setDesiredTripodYaw(rival_player.rotation_handler.end_angle_normalized + 180.0f);
		}
		else if( focus_mode == FOCUS_MODE_ROTATING_PASS_DUEL_1 )
		{	
			setDesiredTripodPitch(10f);
			setDesiredCamZoom(-5.5f);
			// Both paths set yaw 0, so the effective yaw is the orbit angle chosen in
			// doSetFocusMode.
			if( rival_player_index != -1 )			
				setDesiredTripodYaw(0f);
			else
				setDesiredTripodYaw(0f);
		}
		
		/////////////////
		// GROUND DUELS
		/////////////////
		
		else if( focus_mode == FOCUS_MODE_GROUND_DUEL_DF_TOO_FAR_1 )
		{	
			setDesiredTripodPitch(40f);
			setDesiredCamZoom(-4f);
			setDesiredTripodYaw(0f);
		}
		/////////////////
		// RECEPTIONS
		/////////////////
		
		else if( focus_mode == FOCUS_MODE_PRE_RECEPTION_GROUND_1 )
		{	
			setDesiredTripodPitch(8f);
			setDesiredCamZoom(-8f);
			// Yaw follows the direction of the ball's horizontal velocity.
			setDesiredTripodYaw(GameUtils.getRotationAngleFromSpeedXY(new SimpleVector( ball_control.parabolic_motion_control.getPlaneSpeedX(),
			                                                                           ball_control.parabolic_motion_control.getPlaneSpeedY())));
		}
		else if( focus_mode == FOCUS_MODE_RECEPTION_GROUND_1 )
		{	
			setDesiredTripodPitch(-15f);
			setDesiredCamZoom(-2f);
			setDesiredTripodYaw(focused_player.rotation_handler.end_angle_normalized + 180);
		}
		else if( focus_mode == FOCUS_MODE_RECEPTION_PARED_1 )
		{	
			setDesiredTripodPitch(30f);
			setDesiredCamZoom(-2f);
			setDesiredTripodYaw(focused_player.rotation_handler.end_angle_normalized + 180);
		}
		
		/////////////////
		// PRERECEPTIONS
		/////////////////
		
		else if( focus_mode == FOCUS_MODE_PRE_RECEPTION_GROUND_NOT_IN_RANGE_1 )
		{	
			setDesiredTripodPitch(8f);
			setDesiredCamZoom(-8f);
			setDesiredTripodYaw(GameUtils.getRotationAngleFromSpeedXY(new SimpleVector( ball_control.parabolic_motion_control.getPlaneSpeedX(),
			                                                                           ball_control.parabolic_motion_control.getPlaneSpeedY())));
		}

		
		/////////////////
		// SAQUE DE BANDA
		/////////////////
		
		else if(focus_mode == FOCUS_MODE_SAQUE_DE_BANDA_PRE_1 )
		{	
			setDesiredTripodPitch(30f);
			setDesiredCamZoom(-2f);
			setDesiredTripodYaw(focused_player.rotation_handler.end_angle_normalized + 180);
		}
		else if(focus_mode == FOCUS_MODE_SAQUE_DE_BANDA_LANZA_1 )
		{	
			setDesiredTripodPitch(-25f);
			setDesiredCamZoom(-0.9f);
			setDesiredTripodYaw(focused_player.rotation_handler.end_angle_normalized + 180);
		}
		else if(focus_mode == FOCUS_MODE_SAQUE_DE_BANDA_LANZA_2 )
		{	
			setDesiredTripodPitch(45f);
			setDesiredCamZoom(-1.1f);
			setDesiredTripodYaw(focused_player.rotation_handler.end_angle_normalized + 180);
		}
		
		/////////////////
		// CELEBRA
		/////////////////
		else if(focus_mode == FOCUS_MODE_CELEBRA_01 )
		{
			setDesiredTripodPitch(30f);
			setDesiredCamZoom(-10f);
			// For example, invert 1 and player x > 0 give 180 + 180 - 30 = 330.
			setDesiredTripodYaw(180 + 180 * camera_invert
			                    - Mathf.Sign(focused_player.posX()) * 30f);
		}
		/////////////////
		// TIRO DE ESQUINA CINEMATIC
		/////////////////
		else if(focus_mode == FOCUS_MODE_TIRO_DE_ESQUINA_CINEMATIC )
		{
			setDesiredTripodPitch(30f);
			setDesiredCamZoom(-3.5f);
			setDesiredTripodYaw(Mathf.Sign(focused_player.posX()) * 90f);
		}
		/////////////////
		// ENTER MATCH CINEMATIC
		/////////////////
		else if(focus_mode == FOCUS_MODE_ENTER_MATCH_CINEMATIC )
		{
			setDesiredTripodPitch(32f);
			setDesiredCamZoom(-5);
		}
		else if(focus_mode == FOCUS_MODE_ENTER_MATCH_CINEMATIC02 )
		{
			// 350 equals -10 modulo 360, a slight upward tilt.
			setDesiredTripodPitch(350f);
			setDesiredCamZoom(-5);
		}
		else if(focus_mode == FOCUS_MODE_ENTER_MATCH_CINEMATIC03 )
		{
			setDesiredTripodPitch(42f);
			setDesiredCamZoom(-5);
			setDesiredTripodYaw(317f);
		}
		/////////////////
		// CAMPEÓN
		/////////////////	
		else if( focus_mode == FOCUS_MODE_PLAYER_CLOSEUP )
		{
			setDesiredTripodPitch(30f);
			setDesiredCamZoom(-3.5f);
			setDesiredTripodYaw(180 + 180 * camera_invert
			                    - Mathf.Sign(focused_player.posX()) * 50f);
		} 		
		else if( focus_mode == FOCUS_MODE_PLAYER_CLOSEUP_CAMPEON)
		{	
			// option_var acts as a countdown. Starting from 0, the first frame wraps it to 10.
			// Pitch is 30 while more than 5 s remain and 8.5 for the last 5 s, then the cycle
			// repeats.
			option_var -= matchControl.time_real.getDeltaTime();
			
			if( option_var < 0f )
				option_var = 10f;
			
			if( option_var <= 5f )
				setDesiredTripodPitch( 8.5f );
			else
			{
				setDesiredTripodPitch(30f);
			}
			
			setDesiredCamZoom(-4.5f);
			setDesiredTripodYaw(180 + 180 * camera_invert
			                    - Mathf.Sign(focused_player.posX()) * 50f);	
		}
		
		else if( focus_mode == FOCUS_MODE_PLAYER_CLOSEUP_HALFTIME)
		{
			setDesiredTripodPitch(30f);
			setDesiredCamZoom(-3.5f);
		}
		else if( focus_mode == FOCUS_MODE_LOWCAM_TO_FACE )
		{	
			setDesiredTripodPitch(-15f);
			setDesiredCamZoom(-2f);
			setDesiredTripodYaw(focused_player.rotation_handler.end_angle_normalized + 180);
		}		
		else if( focus_mode == FOCUS_MODE_PRE_SAQUEINICIAL )
		{		
			setDesiredTripodPitch(-10f);
			setDesiredCamZoom(-3f);
			setDesiredTripodYaw(30f);
		}
		else if( focus_mode == FOCUS_MODE_SAQUEINICIAL)
		{
			setDesiredTripodPitch(30f);
			setDesiredCamZoom(-2.5f);
			// Gives yaw 180 for the +1 team and 0 for the -1 team.
			setDesiredTripodYaw(90 + 90 * matchControl.getTeamWithBallSign());
		}
		else if( focus_mode == FOCUS_MODE_SELECT_COBRO_SHOOTER)
		{	
			setDesiredTripodPitch(20f);
			setDesiredCamZoom(-8f);
			setDesiredTripodYaw(10f);
		}
		/////////////////
		// KICK OFF
		/////////////////	
		else if( focus_mode == FOCUS_MODE_RECEPTION_KICKOFF_1 )
		{	
			setDesiredTripodPitch(15f);
			setDesiredCamZoom(-1.05f);
			// Final facing angle plus 210: behind the player and turned 30 degrees.
			setDesiredTripodYaw(focused_player.rotation_handler.end_angle_normalized + 180 + 30);
		}
		
		/////////////////
		// DUELOS
		/////////////////
		else if( focus_mode == FOCUS_MODE_ENTER_GROUNDDUEL_RIVALRUNNING_1 )
		{
			setDesiredTripodPitch(20f);
			setDesiredCamZoom(-5f);
			setDesiredTripodYaw(rival_player.rotation_handler.end_angle_normalized);
		}
		else if( focus_mode == FOCUS_MODE_ENTER_GROUNDDUEL_RIVALRUNNING_10 )
		{			
			// Only the look-at point changes here; pitch and zoom keep their earlier values, and
			// the zoom comes from the FX zoom.
			setDesiredLookAtPoint(rival_player.posX(), rival_player.posY(), 0.5f);
		}
		else if( focus_mode == FOCUS_MODE_GROUND_DUEL_FALCONCAM)
		{
			setDesiredTripodPitch(30f);
			setDesiredCamZoom(-17f);
			// Gives yaw 0 with invert +1 and 180 with invert -1, from far back (zoom -17).
			setDesiredTripodYaw(90 - 90 * camera_invert);
		}
		else if ( focus_mode == FOCUS_MODE_GROUND_DUEL_PWB_TO_OTHER )
		{
			setDesiredCamZoom(-5f);
			setDesiredLookAtPoint(rival_player.posX(), rival_player.posY(), 0.5f);
		}
		else if ( focus_mode == FOCUS_MODE_GROUND_DUEL_OTHER_TO_PWB )
		{
			setDesiredCamZoom(-5f);
			setDesiredLookAtPoint(focused_player.posX(), focused_player.posY(), 0.5f);				
		}
	}
	
	
	/// <summary>
	/// Stores the change in mouse position since the previous call and remembers the current
	/// position for the next one.
	/// </summary>
	public virtual void calcVRMotion()
	{		
		Vector3 mouse_pos = new Vector3();
		
		mouse_pos = ScreenUtils.getMousePositionScreenCoordinates();
		
		vr_motion.x = mouse_pos.x - vr_mouse_last_pos.x;
		vr_motion.y	= mouse_pos.y - vr_mouse_last_pos.y;
		
		vr_mouse_last_pos = mouse_pos;
	}
	
	/// <summary>
	/// Resynchronises the stored mouse position and discards the delta, so entering VR3P does not
	/// jump by the movement made since the last call.
	/// </summary>
	public virtual void resetVRMotion()
	{
		calcVRMotion();
		vr_motion.Set(0f, 0f);
	}
	
	// Focus mode
	public virtual void setFocusMode(int _mode)
	{
		// Instant switch: the camera is placed in its new pose this frame, and every axis ends up
		// attached.
		_mode = convertRNDFocusMode(_mode);
		doSetFocusMode(_mode);
		moveCamera();
		attachCamera();
	}
	
	public virtual void setFocusMode_Smooth(int _mode)
	{
		// Gliding switch: the axes are detached, so later moveCamera_Smooth calls lerp toward the
		// new target.
		_mode = convertRNDFocusMode(_mode);
		doSetFocusMode(_mode);
		deatachCamera();		
	}
	
	public virtual int convertRNDFocusMode(int _mode)
	{
		if( _mode == FOCUS_MODE_PRE_TIRO_LIBRE_X )
		{
			// Compares the ball's distance to its nearer end line with its distance from x 0. For
			// example, with a half height of 50, a ball at (10,30) gives 20 > 10, so BACK is
			// chosen.
			if( MatchControl.getFIELD_HALF_HEIGHT() - Mathf.Abs(ball_control.posY()) > Mathf.Abs(ball_control.posX()) )
				_mode = FOCUS_MODE_PRE_TIRO_LIBRE_BACK;
			else
				_mode = FOCUS_MODE_PRE_TIRO_LIBRE_SIDE; 
		}
		
		return _mode;
	}

	
	/// <summary>
	/// Configures a mode before its first frame: look mode, speeds, random effects and, for pregame
	/// modes, an absolute pose.
	/// </summary>
	public virtual void doSetFocusMode(int _mode)
	{
		// Resetting first lets each branch override only what it needs; every effect and option
		// value not set below starts from zero.
		resetCamSpeed();
		clearCamFx();
		clearOptionsFlags();
		
		if( _mode == FOCUS_MODE_TUTORIAL )
		{
			setLookAtMode(LOOK_AT_MODE_FORWARD);
		}
		else if( _mode == FOCUS_MODE_REALTIME_BACK )
		{
			setLookAtMode(LOOK_AT_MODE_FORWARD);
		}
		else if( _mode == FOCUS_MODE_REALTIME_BACK_TOP )
		{
			setLookAtMode(LOOK_AT_MODE_FORWARD);
		}
		
		else if( _mode == FOCUS_MODE_REALTIME_SIDE )
		{
			setLookAtMode(LOOK_AT_MODE_SIDE);
		}
		else if( _mode == FOCUS_MODE_REALTIME_SIDE_WIDE ) 
		{
			setLookAtMode(LOOK_AT_MODE_SIDE);
		}
		else if( _mode == FOCUS_MODE_REALTIME_VR3P )
		{
			// Starts VR3P level, facing yaw 0, with a very fast rotation speed, and discards any
			// pending mouse delta.
			setLookAtMode(LOOK_AT_MODE_YAW);
			setDesiredTripodYaw(0f);
			setDesiredTripodPitch(0f);
			setMaxRotationSpeed(100f);
			resetVRMotion();
		}
		else if( _mode == FOCUS_MODE_REALTIME_BACK_FLYING_BALL)
		{
			setLookAtMode(LOOK_AT_MODE_FORWARD);
			// Flying-ball modes glide at half speed on x and y; height keeps the default speed.
			setMaxSpeedX(0.5f * SPEED_XYH_DEFAULT);
			setMaxSpeedY(0.5f * SPEED_XYH_DEFAULT);
		}
		else if( _mode == FOCUS_MODE_REALTIME_BACK_TOP_FLYING_BALL)
		{
			setLookAtMode(LOOK_AT_MODE_FORWARD);
			setMaxSpeedX(0.5f * SPEED_XYH_DEFAULT);
			setMaxSpeedY(0.5f * SPEED_XYH_DEFAULT);
		}
		else if( _mode == FOCUS_MODE_REALTIME_SIDE_FLYING_BALL)
		{
			setLookAtMode(LOOK_AT_MODE_SIDE);
			setMaxSpeedX(0.5f * SPEED_XYH_DEFAULT);
			setMaxSpeedY(0.5f * SPEED_XYH_DEFAULT);
		}
		else if( _mode == FOCUS_MODE_REALTIME_SIDE_WIDE_FLYING_BALL )
		{
			setLookAtMode(LOOK_AT_MODE_SIDE);
			setMaxSpeedX(0.5f * SPEED_XYH_DEFAULT);
			setMaxSpeedY(0.5f * SPEED_XYH_DEFAULT);
		}
		
		else if( _mode == FOCUS_MODE_SPECIAL_SHOOT )
		{
			setLookAtMode(LOOK_AT_MODE_YAW);
			// The lens starts 3 behind the pivot and moves to 1 behind at 3.5 per second;
			// handleCamFX stops it there.
			setFX_Zoom(-3f, 3.5f, -1f);
		}
		else if (_mode == FOCUS_MODE_SPECIAL_TACKLE )
		{
			setLookAtMode(LOOK_AT_MODE_YAW);
			setFX_Zoom(-4f, 3.5f, -3f);
			// The yaw is derived only when someone holds the ball; otherwise the previous yaw
			// target stays.
			if(matchControl.player_with_ball != -1 )
				setDesiredTripodYaw(90 * (GameUtils.orientationSimpleVectorToOrientationIndex(matchControl.getPlayerWithBallControl().anglesXY) - 1)
				                    + 180);
		}
		else if (_mode == FOCUS_MODE_SPECIAL_DRIBBLING )
		{
			setLookAtMode(LOOK_AT_MODE_POINT);
			setFX_Zoom(-7f, 3f, -4f);
		}
		/////
		// Substitution cinematic 01
		/////
		else if( _mode == FOCUS_MODE_SUBSTITUTION_CINEMATIC01 )
		{
			setLookAtMode(LOOK_AT_MODE_YAW);
		}
		else if(_mode == FOCUS_MODE_SUBSTITUTION_CINEMATIC02)
		{	
			setLookAtMode(LOOK_AT_MODE_YAW);
			// Random start angle and orbit speed, both scaled by GameUtils.RandomPlusOrMinus().
			setFX_Orbit(GameUtils.RandomPlusOrMinus() * 35f, GameUtils.RandomPlusOrMinus() * 2f);
		}
		else if(_mode == FOCUS_MODE_PRE_TIRO_DE_ESQUINA )
		{
			setLookAtMode(LOOK_AT_MODE_YAW);
		}
		else if(_mode == FOCUS_MODE_PRE_SAQUE_DE_META )
		{
			setLookAtMode(LOOK_AT_MODE_FORWARD);
		}
		else if(_mode == FOCUS_MODE_PRE_TIRO_LIBRE_BACK )
		{
			setLookAtMode(LOOK_AT_MODE_POINT);
		}
		else if(_mode == FOCUS_MODE_PRE_TIRO_LIBRE_SIDE )
		{	
			setLookAtMode(LOOK_AT_MODE_POINT);
		}
		else if(_mode == FOCUS_MODE_PENALTY)
		{	
			setLookAtMode(LOOK_AT_MODE_YAW);
		}
		else if(_mode == FOCUS_MODE_FIN_PARTIDO)
		{	
			// The end-of-match view always works from the +1 end.
			camera_invert = 1;
			setLookAtMode(LOOK_AT_MODE_YAW);
		}
		else if( _mode == FOCUS_MODE_MENU )
		{
			setLookAtMode(LOOK_AT_MODE_POINT);
		}
		else if ( _mode == FOCUS_MODE_MENU_SELECT_PASS_TARGET )
		{	
			setLookAtMode(LOOK_AT_MODE_POINT);
			setMaxRotationSpeed(ROTATION_SPEED_SELECT_PASS_TARGET);
			setMaxSpeedX(SPEED_XYH_SELECT_PASS_TARGET);
			setMaxSpeedY(SPEED_XYH_SELECT_PASS_TARGET);
			// Soft attach keeps the select views drifting gently once attached, instead of
			// snapping each frame.
			setFX_SoftAttach(true);
		}
		else if ( _mode == FOCUS_MODE_MENU_SELECT_PARED_TARGET )
		{	
			setLookAtMode(LOOK_AT_MODE_POINT);
			setMaxRotationSpeed(ROTATION_SPEED_SELECT_PASS_TARGET);
			setMaxSpeedX(SPEED_XYH_SELECT_PASS_TARGET);
			setMaxSpeedY(SPEED_XYH_SELECT_PASS_TARGET);
			setFX_SoftAttach(true);
		}
		else if( _mode == FOCUS_MODE_REPLAY_FORWARD
		         || _mode == FOCUS_MODE_REPLAY_BACKWARD )
		{	
			setLookAtMode(LOOK_AT_MODE_POINT);
			setMaxRotationSpeed(ROTATION_SPEED_SELECT_SHOOT_TARGET);
		}
		else if( _mode == FOCUS_MODE_REPLAY_FREE  )
		{	
			setLookAtMode(LOOK_AT_MODE_YAW);
			// Starts level-ish (pitch 10) facing yaw 0; avoidUnderFloorCam guards this mode
			// against dipping below ground.
			setDesiredTripodYaw(0f);
			setDesiredTripodPitch(10f);
			setMaxRotationSpeed(ROTATION_SPEED_SELECT_SHOOT_TARGET);
		}
		else if( _mode == FOCUS_MODE_FOLLOW_TRAIN_AVATAR  )
		{	
			setLookAtMode(LOOK_AT_MODE_YAW);
			setDesiredTripodYaw(0f);
			// 349.4 equals -10.6 modulo 360. The orbit below starts at -45, 0 or 45 and turns 15
			// degrees per second.
			setDesiredTripodPitch(349.4f);
			setMaxRotationSpeed(ROTATION_SPEED_SELECT_SHOOT_TARGET);
			setFX_Orbit(-45f + 45 * Mathf.RoundToInt(2 * Random.value), 15f);
		}
		
		else if( _mode == FOCUS_MODE_PASS_DUEL_PREPARING_PASS_1
				 || _mode == FOCUS_MODE_PASS_DUEL_PREPARING_PASS_2
		         || _mode == FOCUS_MODE_PASS_DUEL_PREPARING_PASS_3)
        {
			setLookAtMode(LOOK_AT_MODE_YAW);
			// Random.value lies in [0,1], so RoundToInt(2 × value) is 0, 1 or 2, giving a start
			// orbit of -45, 0 or 45.
			setFX_Orbit((- 45 + 45 * Mathf.RoundToInt(2 * Random.value))  ,
				        0f);

        }
		else if( _mode == FOCUS_MODE_PASS_DUEL_SENDING_PASS_1 )
		{
			setLookAtMode(LOOK_AT_MODE_YAW);
			// (-1 + 2 × RoundToInt(value)) is -1 or +1, giving ±45.
			setFX_Orbit(((-1 + 2 * Mathf.RoundToInt(Random.value)) * 45),
				        0f);
		}
		else if( _mode == FOCUS_MODE_PASS_DUEL_SENDING_PASS_2
		        	|| _mode == FOCUS_MODE_PASS_DUEL_SENDING_PASS_3 )
		{
			setLookAtMode(LOOK_AT_MODE_YAW);
			// Gives ±45 or ±165, each sign and size picked separately.
			setFX_Orbit(((-1 + 2 * Mathf.RoundToInt(Random.value)) * (45 + 120 * Mathf.RoundToInt(Random.value))),
				        0f);
		}
		else if( _mode == FOCUS_MODE_ROTATING_PASS_DUEL_1 )
		{
			setLookAtMode(LOOK_AT_MODE_YAW);
			// With a rival, the orbit is set from the rival's state: 15 degrees off the
			// rival-to-player angle for either blocking walk, or the rival's facing ±30 with a ±30
			// per second spin. Without a rival, it starts at ±30 × (0 to 6) and spins at ±45 per
			// second.
			if(rival_player_index != -1 )
			  if( rival_player.state_handler.estado == StateHandler.ESTADO_AUTO_BLOCKINGWALK_L )
				setFX_Orbit(GameUtils.getRotationAngleFromStartPosToEndPos(	new SimpleVector( rival_player.posX(),	 rival_player.posY()), 
				                                                           	new SimpleVector(focused_player.posX(), focused_player.posY()) ) + 15f,
				            0f);
			  else if( rival_player.state_handler.estado == StateHandler.ESTADO_AUTO_BLOCKINGWALK_R )
				setFX_Orbit(GameUtils.getRotationAngleFromStartPosToEndPos(	new SimpleVector( rival_player.posX(),	 rival_player.posY()), 
				                                                           	new SimpleVector(focused_player.posX(), focused_player.posY()) ) - 15f,
				            0f);                 			      			                 
			  else
				setFX_Orbit(rival_player.rotation_handler.end_angle_normalized + ( -1 + 2 * Mathf.RoundToInt(Random.value)) * 30f,
				            30f * ( -1 + 2 * Mathf.RoundToInt(Random.value)));
			else
			    setFX_Orbit( (-1 + 2 * Mathf.RoundToInt(Random.value)) * (30f * Mathf.RoundToInt(6 * Random.value)), 
			                  45f * ( -1 + 2 * Mathf.RoundToInt(Random.value)) );
		}
		
		/////////////////
		// GROUND DUELS
		/////////////////				
		else if(	_mode == FOCUS_MODE_GROUND_DUEL_DF_TOO_FAR_1  )
		{
			setLookAtMode(LOOK_AT_MODE_YAW);
			// Starts from the rival's facing angle, offset by ±60, ±90 or ±120.
			setFX_Orbit(	rival_player.rotation_handler.end_angle_normalized
			          		+ ( -1 + 2 * Mathf.RoundToInt(Random.value)) * (60f + 30 * Mathf.RoundToInt(2 * Random.value)),
			            	0f);
		}
		else if( _mode == FOCUS_MODE_SENDING_PASS_1 
		         || _mode == FOCUS_MODE_SENDING_PASS_2
		         || _mode == FOCUS_MODE_SENDING_PASS_3)
		{
			setLookAtMode(LOOK_AT_MODE_YAW);
			// RoundToInt(4 × value) is 0 to 4, giving 45, 135, 225, 315 or 405; 405 equals 45.
			setFX_Orbit(45f + 90 * Mathf.RoundToInt(4 * Random.value),
				        0f);
		}
		else if( _mode == FOCUS_MODE_PASS_DUEL_PWB_WINS_1 )
		{
			setLookAtMode(LOOK_AT_MODE_YAW);
			setFX_Orbit(45f + 90 * Mathf.RoundToInt(4 * Random.value),
				        0f);
			// Adds a ±10 degree roll.
			setFX_Roll(10f * (-1 + 2 * Mathf.RoundToInt(Random.value)));
		}
		else if( _mode == FOCUS_MODE_PASS_DUEL_PWB_WINS_2
		         || _mode == FOCUS_MODE_PASS_DUEL_PWB_WINS_3)
		{
			setLookAtMode(LOOK_AT_MODE_YAW);
			// Gives ±30, ±60, ±90 or ±120.
			setFX_Orbit((-1 + 2 * Mathf.RoundToInt(Random.value)) * (30 + 30 * Mathf.RoundToInt(3 * Random.value)),
				        0f);
		}
		else if( _mode == FOCUS_MODE_PASS_DUEL_CUTBALL_1 )
		{
			setLookAtMode(LOOK_AT_MODE_YAW);
		}
		else if( _mode == FOCUS_MODE_PASS_DUEL_CUTBALL_2 )
		{
			setLookAtMode(LOOK_AT_MODE_YAW);
		}
		else if( _mode == FOCUS_MODE_PRE_RECEPTION_GROUND_1 )
		{
			setLookAtMode(LOOK_AT_MODE_YAW);
			setFX_Zoom(-8f, 3f, -5f);
		}
		else if( _mode == FOCUS_MODE_RECEPTION_GROUND_1 )
		{	
			setLookAtMode(LOOK_AT_MODE_YAW);
			// Gives -30 or +30.
			setFX_Orbit((-30f + 60 * Mathf.RoundToInt(Random.value)),
				        0f);
		}
		else if( _mode == FOCUS_MODE_RECEPTION_PARED_1 )
		{	
			setLookAtMode(LOOK_AT_MODE_YAW);
			// Gives a ±10 degree roll and an orbit of -30, 0 or +30.
			setFX_Roll((-1 + 2 * Mathf.RoundToInt(Random.value)) * 10f);
			setFX_Orbit((-30f + 30f * Mathf.RoundToInt(2 * Random.value)),
				        0f);
		}

		else if( _mode == FOCUS_MODE_PRE_RECEPTION_GROUND_NOT_IN_RANGE_1 )
		{	
			setLookAtMode(LOOK_AT_MODE_YAW);
			setFX_Zoom(-8f, 3f, -5f);			
		}
		
		else if( _mode == FOCUS_MODE_SAQUE_DE_BANDA_PRE_1 )
		{	
			setLookAtMode(LOOK_AT_MODE_YAW);
			setFX_Roll((-1 + 2 * Mathf.RoundToInt(Random.value)) * 10f);
			setFX_Orbit((-30f + 30 * Mathf.RoundToInt(2 * Random.value)),
				        0f);
		}
		else if( _mode == FOCUS_MODE_SAQUE_DE_BANDA_LANZA_1 )
		{
			setLookAtMode(LOOK_AT_MODE_YAW);
			setFX_Orbit((-30f + 60 * Mathf.RoundToInt(Random.value)),
				        0f);
		}
		else if( _mode == FOCUS_MODE_SAQUE_DE_BANDA_LANZA_2 )
		{	
			setLookAtMode(LOOK_AT_MODE_YAW);
			setFX_Orbit((-30f + 60 * Mathf.RoundToInt(Random.value)),
				        0f);
		}
		
		else if( _mode == FOCUS_MODE_LOWCAM_TO_FACE)
		{	
			setLookAtMode(LOOK_AT_MODE_YAW);
			setFX_Orbit((-30f + 60 * Mathf.RoundToInt(Random.value)),
				        0f);
		}
		else if(_mode == FOCUS_MODE_PRE_SAQUEINICIAL)
		{
			setLookAtMode(LOOK_AT_MODE_YAW);
			setFX_Orbit(0f, 3f);			
		}
		else if(_mode == FOCUS_MODE_SAQUEINICIAL)
		{
			setLookAtMode(LOOK_AT_MODE_YAW);
		}
		else if( _mode == FOCUS_MODE_SELECT_COBRO_SHOOTER )
		{
			setLookAtMode(LOOK_AT_MODE_YAW);
			setFX_Orbit(0f,	3f);
		}
		else if( _mode == FOCUS_MODE_RECEPTION_KICKOFF_1 )
		{
			setLookAtMode(LOOK_AT_MODE_YAW);			
		}
		else if( _mode == FOCUS_MODE_ENTER_GROUNDDUEL_RIVALRUNNING_1 )
		{
			setLookAtMode(LOOK_AT_MODE_YAW);
			setFX_Zoom(-5, 2f, -2f);
		}
		else if( _mode == FOCUS_MODE_ENTER_GROUNDDUEL_RIVALRUNNING_10 )
		{
			setLookAtMode(LOOK_AT_MODE_POINT);
			setFX_Zoom(-5f, 2f, - 2.7f);
		}
		else if( _mode == FOCUS_MODE_GROUND_DUEL_FALCONCAM)
		{
			setLookAtMode(LOOK_AT_MODE_YAW);
		}
		else if ( _mode == FOCUS_MODE_GROUND_DUEL_PWB_TO_OTHER )
		{
			// Stores the player distance (the square root of the squared distance) for the height
			// formula in calcDesiredPosition.
			setOptionVar(Mathf.Sqrt(focused_player.getDistToPlayerPow2_ByControl(rival_player)));
			setLookAtMode(LOOK_AT_MODE_POINT);
		}
		else if ( _mode == FOCUS_MODE_GROUND_DUEL_OTHER_TO_PWB )
		{			
			setLookAtMode(LOOK_AT_MODE_POINT);
		}
		else if ( _mode == FOCUS_MODE_CELEBRA_01)
			setLookAtMode(LOOK_AT_MODE_YAW);
		
		else if ( _mode == FOCUS_MODE_TIRO_DE_ESQUINA_CINEMATIC)
		{
			setLookAtMode(LOOK_AT_MODE_YAW);
			setFX_Orbit( 0f, 	GameUtils.RandomPlusOrMinus() * 1.5f);
		}
		else if(_mode == FOCUS_MODE_ENTER_MATCH_CINEMATIC)
		{
			setLookAtMode(LOOK_AT_MODE_YAW);
			// The yaw is set while the orbit angle is still 0 after clearCamFx, so
			// desired_tripod_yaw holds exactly this value when it is compared with 90 to choose
			// the orbit direction.
			setDesiredTripodYaw( - 90 + GameUtils.RandomPlusOrMinus() * 122f);
			if( desired_tripod_yaw < 90f )
				setFX_Orbit( 0f, -5f );
			else
				setFX_Orbit( 0f, 5f  );
		}
		else if(_mode == FOCUS_MODE_ENTER_MATCH_CINEMATIC02)
		{
			setLookAtMode(LOOK_AT_MODE_YAW);
			setDesiredTripodYaw( - 90 + GameUtils.RandomPlusOrMinus() * 45f);
			if( desired_tripod_yaw < 90f )
				setFX_Orbit( 0f, -5f );
			else
				setFX_Orbit( 0f, 5f  );
		}
		else if(_mode == FOCUS_MODE_ENTER_MATCH_CINEMATIC03)
		{
			setLookAtMode(LOOK_AT_MODE_YAW);
			setFX_Orbit( 0f, 	GameUtils.RandomPlusOrMinus() * 1.5f);
		}
		else if(_mode == FOCUS_MODE_PLAYER_CLOSEUP 
		        || _mode == FOCUS_MODE_PLAYER_CLOSEUP_HALFTIME
		        || _mode == FOCUS_MODE_PLAYER_CLOSEUP_CAMPEON)
		{
			setLookAtMode(LOOK_AT_MODE_YAW);
			setFX_Orbit( 0f, 	GameUtils.RandomPlusOrMinus() * 1.5f);
			// The half-time close-up picks a random yaw between -135 and -45.
			if( _mode == FOCUS_MODE_PLAYER_CLOSEUP_HALFTIME )
				setDesiredTripodYaw( -135f + 90f * Random.value );
		}
		
		else if( _mode == FOCUS_MODE_PREGAME_MAINMENU )
		{
			// Pregame poses place the tripod absolutely, zero its rotation, and give the child
			// camera its own world rotation; pregameAction then eases one axis.
			setPosX(18.1f);
			setPosY(15.9f);
			setPosH(2f);
			transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
			scene_camera.transform.localPosition = new Vector3(0f, 0f, 0f);
			// The child's rotation set here persists until lookAt runs in FORWARD mode, which
			// resets it.
			scene_camera.transform.rotation = Quaternion.Euler(new Vector3(352.30f, 319.20f, 0f));
		}
		else if( _mode == FOCUS_MODE_PREGAME_GAMEMODEMENU)
		{			
			setPosX(6f);
			setPosY(-1f);
			setPosH(0.4f);
			transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
			scene_camera.transform.localPosition = new Vector3(0f, 0f, 0f);
			scene_camera.transform.rotation = Quaternion.Euler(new Vector3(354.49f, 00.00f, 0f));
		}
		else if( _mode == FOCUS_MODE_PREGAME_SELECT_TEAM)
		{			
			setPosX(7f);
			setPosY(-2.30f);
			setPosH(1.88f);
			transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
			scene_camera.transform.localPosition = new Vector3(0f, 0f, 0f);
			scene_camera.transform.rotation = Quaternion.Euler(new Vector3(25.44f, 5.9f, 0f));
		}
		else if( _mode == FOCUS_MODE_PREGAME_UNLOCK_TEAM)
		{			
			setPosX(8.4f);
			setPosY(0.53f);
			setPosH(1.5f);
			transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
			scene_camera.transform.localPosition = new Vector3(0f, 0f, 0f);
			scene_camera.transform.rotation = Quaternion.Euler(new Vector3(0f, 297.60f, 0f));
		}
		else if( _mode == FOCUS_MODE_PREGAME_UNLOCK_LEAGUE)
		{			
			setPosX(-27.84f);
			setPosY(-43.25f);
			setPosH(5.5f);
			transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
			scene_camera.transform.localPosition = new Vector3(0f, 0f, 0f);
			scene_camera.transform.rotation = Quaternion.Euler(new Vector3(8.76f, 41.62f, 0f));
		}
		else if( _mode == FOCUS_MODE_PREGAME_FRIENDLY)
		{			
			setPosX(0f);
			setPosY(23f);
			setPosH(0.2f);
			transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
			scene_camera.transform.localPosition = new Vector3(0f, 0f, 0f);
			scene_camera.transform.rotation = Quaternion.Euler(new Vector3(349f, 0f, 0f));
		}
		else if ( _mode == FOCUS_MODE_PREGAME_START_GAMEMODE )
		{
			setPosX(0f);
			setPosY(30f);
			setPosH(0.8f);
			transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
			scene_camera.transform.localPosition = new Vector3(0f, 0f, 0f);
			scene_camera.transform.rotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));				
		}
		
		// The mode is stored last, after every branch has used _mode, so branches read the new
		// mode while focus_mode still holds the previous one.
		focus_mode = _mode;
	}
	
	
	// Look at mode
	public virtual void setLookAtMode(int _mode) { look_at_mode = _mode; }
	
	// Focus dir
	public virtual void setFocusDir(float _dir_x, float _dir_y)
	{
		// Detaches only when the direction actually changes; because realtime branches call this
		// every frame, any turn of the focus makes the camera glide again.
		if( focus_dir.x != _dir_x || focus_dir.y != _dir_y )
		{		
			deatachCamera();
			focus_dir.x = _dir_x;
			focus_dir.y = _dir_y;
		}
	}
	
	public virtual void setFocusDir(SimpleVector _dir) { setFocusDir(_dir.x, _dir.y); }
	
	// Desired Position
	public virtual void setDesiredPosition(float _x, float _y, float _h)
	{
		// Maps field coordinates into world axes: field y to z and height to y.
		desired_position.x = _x;
		desired_position.z = _y;
		desired_position.y = _h;
	}
	
	// Desired Look at Point
	public virtual void setDesiredLookAtPoint(float _x, float _y, float _height)
	{
		// Only x is limited, to 5 inside each touchline. y and height are stored as given.
		desired_look_at_point.x = _x;
		desired_look_at_point.z = _y;
		desired_look_at_point.y = _height;
		// Limit x
		if (desired_look_at_point.x < -MatchControl.getFIELD_HALF_WIDTH() + 5)
			desired_look_at_point.x = -MatchControl.getFIELD_HALF_WIDTH() + 5;
		else if (desired_look_at_point.x > MatchControl.getFIELD_HALF_WIDTH() - 5)
			desired_look_at_point.x = MatchControl.getFIELD_HALF_WIDTH() - 5;
	}
	
	/// <summary>
	/// Captures the orbit angle at call time; if the yaw is not set again, later orbit growth has
	/// no effect.
	/// </summary>
	public virtual void setDesiredTripodYaw(float _yaw) { desired_tripod_yaw = _yaw + fx_orbit_angle; }
	public virtual void setDesiredTripodYaw_Smooth(float _yaw) { setDesiredTripodYaw(_yaw); }
	/// <summary>
	/// Adds raw degrees without the orbit angle; the VR3P branch uses it for mouse motion.
	/// </summary>
	public virtual void addDesiredTripodYaw(float _yaw) { desired_tripod_yaw += _yaw; }
	public virtual void addDesiredTripodYaw_Smooth(float _yaw) { addDesiredTripodYaw(_yaw); }
	
	
	
	/// Place methods
	private void moveToDesiredPosition()
	{
		// Snaps all three axes and attaches them, so a following smooth move starts attached.
		setPosX( desiredX() );
		setPosY( desiredY() );
		setPosH( desiredH() );
		attachCamera();
	}
	
	private void moveToDesiredPosition_Smooth()
	{
		float pos_x_delta, pos_y_delta, pos_h_delta;
		
	// POS X
		if( ! attachedX )
		{
			// Exponential approach. For example, speed 2 at 0.02 s gives t = 0.04, so a gap of 10
			// becomes 9.6.
			setPosX( Mathf.Lerp(posX(),	desiredX(),	max_speed_x * matchControl.time_real.getDeltaTime()) );
			pos_x_delta = desiredX() - posX();
			// Records the current x gap for inspection.
			debug_val = Mathf.Abs(pos_x_delta);
			// Attaches once the gap is under 0.015; after that the attached branch decides how x
			// follows.
			if( Mathf.Abs(pos_x_delta) < 0.015f )
				attachedX = true;
		}
		else
		{
			// With soft attach, the gap shrinks 5% per frame (0.1 becomes 0.095) and is zeroed
			// below 0.005. Without it, x snaps to the target.
			if( fx_uses_soft_attach)
			{
				pos_x_delta = desiredX() - posX();
				if( Mathf.Abs(pos_x_delta) < 0.005f )
					pos_x_delta = 0f;
				else
					pos_x_delta *= 0.95f;
				
				setPosX( desiredX() - pos_x_delta);
			}
			else
				setPosX( desiredX() );
		}
		
	// POS Y
		if( ! attachedY || 
			(matchControl.cinematic_handler.state == CinematicHandler.STATE_DISABLED
		    && matchControl.replay_mode != MatchControl.REPLAY_MODE_ON ) )
		{
			// In normal play, with no cinematic and no replay, y lerps every frame whether or not
			// it is attached; the attached path for y runs only during cinematics or replays.
			setPosY( Mathf.Lerp(posY(),	desiredY(),	max_speed_y * matchControl.time_real.getDeltaTime()) );
			pos_y_delta = desiredY() - posY();
			if( Mathf.Abs(pos_y_delta) < 0.015f )
				attachedY = true;
		}
		else
		{
			if( fx_uses_soft_attach)
			{
				pos_y_delta = desiredY() - posY();
				if( Mathf.Abs(pos_y_delta) < 0.005f )
					pos_y_delta = 0f;
				else
					pos_y_delta *= 0.95f;
				
				setPosY( desiredY() - pos_y_delta);
			}
			else
				setPosY( desiredY() );
		}
		
	// POS H
		if( ! attachedH )
		{
			// Same glide and attach logic for height.
			setPosH( Mathf.Lerp(posH(),	desiredH(),	max_speed_h * matchControl.time_real.getDeltaTime() ) );
			pos_h_delta = desiredH() - posH();
			if( Mathf.Abs(pos_h_delta) < 0.015f )
					attachedH = true;
		}
		else
		{
			if( fx_uses_soft_attach)
			{
				pos_h_delta = desiredH() - posH();
				if( Mathf.Abs(pos_h_delta) < 0.005f )
					pos_h_delta = 0f;
				else
					pos_h_delta *= 0.95f;
				
				setPosH( desiredH() - pos_h_delta);
			}
			else
				setPosH( desiredH() );
		}
	}
	
	
	// Look at mode
	public virtual void lookAt()
	{
		// Instant look step. FORWARD also clears the child's local rotation, undoing the child
		// rotation set by the pregame poses.
		if( look_at_mode == LOOK_AT_MODE_POINT )
			lookAt_ModePoint();
		else if ( look_at_mode == LOOK_AT_MODE_YAW)
			lookAt_ModeYaw();
		else if ( look_at_mode == LOOK_AT_MODE_FORWARD ) {
			lookAt_ModeForward();
			scene_camera.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
		}
		else
			lookAt_ModeSide();
	}
	
	public virtual void lookAt_Smooth()
	{
		// Smooth look step. POINT and YAW slerp; FORWARD and SIDE are sent to the instant
		// handlers, so their rotation snaps.
		if( look_at_mode == LOOK_AT_MODE_POINT )
			lookAt_ModePoint_Smooth();
		else if ( look_at_mode == LOOK_AT_MODE_YAW)
			lookAt_ModeYaw_Smooth();
		else if ( look_at_mode == LOOK_AT_MODE_FORWARD )
			lookAt_ModeForward();
		else
			lookAt_ModeSide();
	}
	
	public virtual void lookAt_ModeSide_Smooth()
	{
		rotateTripod_ModeSide_Smooth();
		moveCamZoom_Smooth();
	}
	
	public virtual void lookAt_ModeForward_Smooth()
	{	
		rotateTripod_ModeForward_Smooth();
		moveCamZoom_Smooth();
	}
	
	public virtual void lookAt_ModePoint_Smooth()
	{
		rotateTripod_ModePoint_Smooth();
		moveCamZoom_Smooth();
	}
	
	public virtual void lookAt_ModeYaw_Smooth()
	{
		rotateTripod_ModeYaw_Smooth();
		moveCamZoom_Smooth();
		
		// Only REPLAY_FREE applies the floor guard after zooming.
		if( focus_mode == FOCUS_MODE_REPLAY_FREE)
			avoidUnderFloorCam();
	}
	
	/// <summary>
	/// If the lens dips below height 0.05, the lens distance is shortened so its vertical drop from
	/// the tripod ends at 0.05. The zoom is then applied instantly.
	/// </summary>
	public virtual void avoidUnderFloorCam()
	{
		Vector3 cam_pos_dif = new Vector3();
		float dist_f;
		
		if( scene_camera.transform.position.y < 0.05f )
		{
			cam_pos_dif = scene_camera.transform.position - transform.position;
			// The ratio of the allowed drop to the actual drop. For example, a tripod at 0.9 with
			// a lens offset of -1.7 in height gives 0.85 / -1.7 = -0.5.
			dist_f = (transform.position.y - 0.05f) / (cam_pos_dif.y);
			cam_pos_dif *= dist_f;
			
			// Only the length is used, so the sign of the ratio drops out; the lens is pulled to
			// half its previous distance in the example.
			setDesiredCamZoom(-cam_pos_dif.magnitude);
			
			moveCamZoom();
		}
		
	}
	
	public virtual void lookAt_ModeSide()
	{
		rotateTripod_ModeSide();
		moveCamZoom();
	}
		
	public virtual void lookAt_ModeForward()
	{	
		rotateTripod_ModeForward();
		moveCamZoom();
	}
	
	public virtual void lookAt_ModePoint()
	{
		rotateTripod_ModePoint();
		moveCamZoom();
	}
	
	public virtual void lookAt_ModeYaw()
	{
		rotateTripod_ModeYaw();
		moveCamZoom();
	}
	
	public virtual void rotateTripod_ModeSide_Smooth()
	{
		// Gives yaw 270 with invert +1 and 90 with invert -1.
		rotateTripodYaw_Smooth_ByAngle(180 + 90 * camera_invert);
	}
	
	public virtual void rotateTripod_ModeForward_Smooth()
	{
		// Gives yaw 0 with invert +1 and 180 with invert -1.
		rotateTripodYaw_Smooth_ByAngle(90 - 90 * camera_invert);
	}
	
	public virtual void rotateTripod_ModeYaw_Smooth()
	{	
		rotateTripodYaw_Smooth_ByAngle(desired_tripod_yaw);
	}
	
	/// <summary>
	/// Builds the target rotation from the given yaw, the desired pitch and the effect roll, then
	/// slerps toward it.
	/// </summary>
	private void rotateTripodYaw_Smooth_ByAngle(float _yaw_angle)
	{	
		Vector3 cam_euler_angles = new Vector3();
		Quaternion desired_cam_rotation = new Quaternion();
		
		cam_euler_angles.y = _yaw_angle; // Yaw
		cam_euler_angles.x = desired_tripod_pitch; // Pitch
		cam_euler_angles.z = fx_roll; // Roll
		
		desired_cam_rotation = Quaternion.Euler(cam_euler_angles);
		
		// t = delta × max_rotation_speed. For example, the default 8 at 0.02 s covers 16% of the
		// remaining angle.
		transform.rotation = Quaternion.Slerp(	transform.rotation,
		                                     	desired_cam_rotation,
		                                     	matchControl.time_real.getDeltaTime() * max_rotation_speed);
	}
		
	public virtual void rotateTripod_ModePoint_Smooth()
	{
		// Aims the tripod's forward axis from its position at the look-at point, then eases toward
		// that rotation.
		Quaternion desired_cam_rotation = Quaternion.LookRotation(desired_look_at_point - transform.position);
		transform.rotation = Quaternion.Slerp(	transform.rotation,
		                                      	desired_cam_rotation,
		                                      	matchControl.time_real.getDeltaTime() * max_rotation_speed);
	}
	
	public virtual void moveCamZoom_Smooth()
	{
		float new_cam_zoom;
		
		// An active zoom effect overrides whatever zoom the mode branch set.
		if( has_fx_zoom )
			desired_cam_zoom = fx_start_zoom + fx_zoom;
		// Lerp factor = max_zoom_speed × delta, the same exponential approach used for position.
		new_cam_zoom = Mathf.Lerp(	scene_camera.transform.localPosition.z,
		                          	desired_cam_zoom,
			 					 	max_zoom_speed * matchControl.time_real.getDeltaTime());
		// Translate moves by the difference along the camera's own axes.
		scene_camera.transform.Translate(0, 0,
		                                 new_cam_zoom - scene_camera.transform.localPosition.z);
	}
	
	/// <summary>
	/// Instant version of the side yaw; the values match rotateTripod_ModeSide_Smooth.
	/// </summary>
	public virtual void rotateTripod_ModeSide() 
	{
		rotateTripodYaw_ByAngle(180 + 90 * camera_invert);
	}
	
	public virtual void rotateTripod_ModeForward()
	{
		rotateTripodYaw_ByAngle(90 - 90 * camera_invert);
	}
	
	public virtual void rotateTripod_ModeYaw()
	{	
		rotateTripodYaw_ByAngle(desired_tripod_yaw);
	}
	
	private void rotateTripodYaw_ByAngle(float _yaw_angle)
	{	
		Vector3 cam_euler_angles = new Vector3();
		Quaternion desired_cam_rotation = new Quaternion();
		
		cam_euler_angles.y = _yaw_angle; // Yaw
		cam_euler_angles.x = desired_tripod_pitch; // Pitch
		cam_euler_angles.z = fx_roll; // Roll
		// Sets the rotation directly, with no easing.
		transform.rotation = Quaternion.Euler(cam_euler_angles);
	}
		
	#region
	public virtual void rotateTripod_ModePoint()
	{
		// Instant aim at the look-at point.
		Quaternion desired_cam_rotation = Quaternion.LookRotation(desired_look_at_point - transform.position);
		transform.rotation = desired_cam_rotation;
	}
	#endregion
	
	public virtual void moveCamZoom()
	{
		if( has_fx_zoom )
			desired_cam_zoom = fx_start_zoom + fx_zoom;
		// Places the lens directly on the local z axis at the zoom distance.
		scene_camera.transform.localPosition = new Vector3(0, 0, desired_cam_zoom);
	}
	
	/// <summary>
	/// Clears all three attach flags so moveToDesiredPosition_Smooth lerps on every axis.
	/// </summary>
	public virtual void deatachCamera()
	{
		attachedX = false;
		attachedY = false;
		attachedH = false;
	}
	
	/// <summary>
	/// Marks all axes as arrived, so the smooth mover snaps or soft-follows instead of lerping.
	/// </summary>
	public virtual void attachCamera()
	{
		attachedX = true;
		attachedY = true;
		attachedH = true;
	}
	
	/// <summary>
	/// Field y is world z and height is world y; the desired and look-at getters below follow the
	/// same mapping.
	/// </summary>
	public virtual float posX() { return transform.position.x; }
	public virtual float posY() { return transform.position.z; }
	public virtual float posH() { return transform.position.y; }
	public virtual float camPosH() { return scene_camera.transform.position.y; }
	
	public virtual float desiredX() { return desired_position.x; }
	public virtual float desiredY() { return desired_position.z; }
	public virtual float desiredH() { return desired_position.y; }
	
	public virtual float desiredLookAtX() { return desired_look_at_point.x; }
	public virtual float desiredLookAtY() { return desired_look_at_point.z; }
	public virtual float desiredLookAtH() { return desired_look_at_point.y; }
	
	/// <summary>
	/// transform.position returns a Vector3 copy, so one axis is changed by rebuilding the whole
	/// vector; the other two setters do the same.
	/// </summary>
	public virtual void setPosX(float _x)
	{
		Vector3 new_pos = new Vector3();
		new_pos.x = _x;
		new_pos.y = transform.position.y;
		new_pos.z = transform.position.z;
		
		transform.position = new_pos;
	}
	
	public virtual void setPosY(float _y)
	{
		Vector3 new_pos = new Vector3();
		new_pos.x = transform.position.x;
		new_pos.y = transform.position.y;
		new_pos.z = _y;
		
		transform.position = new_pos;
	}
	
	public virtual void setPosH(float _h)
	{
		Vector3 new_pos = new Vector3();
		new_pos.x = transform.position.x;
		new_pos.y = _h;
		new_pos.z = transform.position.z;
		
		transform.position = new_pos;
	}
	
	public virtual void setDesiredTripodPitch(float _pitch) { desired_tripod_pitch = _pitch; }
	public virtual void addDesiredTripodPitch(float _pitch) { desired_tripod_pitch += _pitch; }
	
	/// <summary>
	/// Clamps the pitch target to the given range.
	/// </summary>
	public virtual void limitDesiredTripod(float _min, float _max)
	{
		desired_tripod_pitch = Mathf.Clamp(desired_tripod_pitch, _min, _max);
	}
	
	public virtual void setDesiredCamZoom(float _zoom) { desired_cam_zoom = _zoom; }
	
	/// <summary>
	/// Expected to be +1 or -1 like the rest of the code's uses of camera_invert.
	/// </summary>
	public virtual void setInvert(int _invert) { camera_invert = _invert; }
	
	public virtual Camera getSceneCamera() { return scene_camera; }
	
	/// <summary>
	/// Zeroes every effect, including soft attach, translation and roll. doSetFocusMode calls it so
	/// effects never carry over between modes.
	/// </summary>
	public virtual void clearCamFx()
	{
		fx_start_zoom = 0f;
		fx_final_zoom = 0f;
		fx_zoom_speed = 0f;
		has_fx_zoom   = false;
		fx_orbit_angle = 0f;
		fx_orbit_speed = 0f;
		fx_translation.x = 0f;
		fx_translation.y = 0f;
		fx_roll			 = 0f;
		fx_uses_soft_attach = false;
	}
	
	public virtual void clearOptionsFlags()
	{
		option_flag01 = 0;
		option_var = 0f;
	}
	
	/// <summary>
	/// Restarts the zoom offset at 0, so the lens begins at _start_zoom and travels at _speed until
	/// it reaches _final_zoom.
	/// </summary>
	public virtual void setFX_Zoom(float _start_zoom, float _speed, float _final_zoom)
	{
		fx_zoom_speed 	= _speed;
		fx_start_zoom 	= _start_zoom;
		fx_final_zoom	= _final_zoom;
		fx_zoom			= 0f;
		has_fx_zoom		= true;
	}
	
	/// <summary>
	/// Sets the orbit's start angle in degrees and its per-second spin.
	/// </summary>
	public virtual void setFX_Orbit(float _start_angle, float _speed)
	{
		fx_orbit_angle 	= _start_angle;
		fx_orbit_speed	= _speed;
	}
	
	public virtual void setFX_Roll(float _roll) { fx_roll = _roll; }
	
	
	public virtual void setFX_Translation(SimpleVector _translation) { setFX_Translation(_translation.x, _translation.y); }
	public virtual void setFX_Translation(float _tx, float _ty)
	{
		fx_translation.x = _tx;
		fx_translation.y = _ty;
	}
	public virtual void addFX_Translation(SimpleVector _translation) { addFX_Translation( _translation.x, _translation.y); }
	/// <summary>
	/// Accumulates onto the current translation, unlike setFX_Translation, which replaces it.
	/// </summary>
	public virtual void addFX_Translation(float _tx, float _ty)
	{
		fx_translation.x = fx_translation.x + _tx;
		fx_translation.y = fx_translation.y + _ty;
	}
	
	public virtual void setFX_SoftAttach(bool _soft_attach) { fx_uses_soft_attach = _soft_attach; }
		
	/// <summary>
	/// In MENU_SELECT_PASS_TARGET the flag also switches the look mode: free cam aims at a point,
	/// any other value holds yaw. In other modes only the flag is stored.
	/// </summary>
	public virtual void setOptionFlag01(int _flag)
	{
		if(focus_mode == FOCUS_MODE_MENU_SELECT_PASS_TARGET ) 
		{
			if(_flag == FLAG_SELECT_PASS_TARGET_FREE_CAM )
				setLookAtMode(LOOK_AT_MODE_POINT);
			else //FLAG_SELECT_PASS_TARGET_LOCK_CAM
				setLookAtMode(LOOK_AT_MODE_YAW);
		}
		option_flag01 = _flag;
	}
	
	public virtual void setOptionVar(float _var) { option_var = _var; }
	
	// SPEED SETUP
	public virtual void resetCamSpeed()
	{
		// Restores every default speed; doSetFocusMode calls this before the per-mode overrides.
		setMaxSpeedX(SPEED_XYH_DEFAULT);
		setMaxSpeedY(SPEED_XYH_DEFAULT);
		setMaxSpeedH(SPEED_XYH_DEFAULT);
		setMaxRotationSpeed(ROTATION_SPEED_DEFAULT);
		setMaxZoomSpeed(ZOOM_SPEED_DEFAULT);
	}
	
	public virtual void setMaxSpeedX(float _speed) { max_speed_x = _speed; }
	public virtual void setMaxSpeedY(float _speed) { max_speed_y = _speed; }
	public virtual void setMaxSpeedH(float _speed) { max_speed_h = _speed; }
	public virtual void setMaxZoomSpeed(float _speed) { max_zoom_speed = _speed; }
	public virtual void setMaxRotationSpeed(float _rot) { max_rotation_speed = _rot; }
	
	
	// Viewport limit
	public virtual void calcViewportLimit()
	{
		// Measures each realtime mode once. Afterwards the camera is left in SIDE_WIDE (mode 3)
		// with invert 1, so the caller must set its own mode next.
		if( ! viewport_limit_calculated )
		{
			for(int i = 0; 
		        i < NUM_REALTIME_CAMS; 
		        i++)
				calcViewportLimit(i);
			viewport_limit_calculated = true;
		}
	}
	
	public virtual void calcViewportLimit(int _f_mode)
	{
		// Poses the camera at the origin in the given mode, casts rays from screen points onto the
		// field, and turns the measured visible ground into clamp bounds.
		Ray viewport_ray = new Ray();
		RaycastHit viewport_hit = new RaycastHit();
		float border_x_left, border_x_right, border_z_left, border_z_right;
		
		// debug_mode is on during the pose, so the back branches of calcDesiredLookAtPoint use
		// pitch 39 and zoom 5.
		debug_mode = true;
		doSetFocusMode(_f_mode);
		setInvert(1);
		// Focus at (0,0), facing +y, team sign 1, invert 1. This places the camera instantly,
		// without the clamp, because viewport_limit_calculated is still false.
		moveCamara_SetFocusParams(new SimpleVector(0f, 0f), new SimpleVector(0f, 1f), 1);
		debug_mode = false;
		
		// The field collider is enabled only while measuring; the rays hit it through the
		// ClicHandler.CLIC_FLAGS_FIELD mask.
		matchControl.field_collider.enabled = true;
		
		// A side camera looks along x, so the bottom-centre ray measures the x extent and the
		// right-edge ray measures the y extent; back views swap the two.
		if(_f_mode == FOCUS_MODE_REALTIME_SIDE
		    || _f_mode == FOCUS_MODE_REALTIME_SIDE_WIDE )
		{
			// X
			viewport_ray = scene_camera.ScreenPointToRay(new Vector3(0.5f * Screen.width, 0f, 0f));
			// On a miss the size keeps its previous value, which is zero before any hit.
			if( Physics.Raycast(viewport_ray, out viewport_hit, Mathf.Infinity, ClicHandler.CLIC_FLAGS_FIELD))
				cam_viewport_size[_f_mode].x =  2.0f * Mathf.Abs(viewport_hit.point.x - posX());
			// Y
			viewport_ray = scene_camera.ScreenPointToRay(new Vector3(Screen.width, 0.5f * Screen.height, 0f));
			if( Physics.Raycast(viewport_ray, out viewport_hit, Mathf.Infinity, ClicHandler.CLIC_FLAGS_FIELD))
				cam_viewport_size[_f_mode].y = 2.0f * Mathf.Abs(viewport_hit.point.z - posY());
		}
		else
		{
			// X
			viewport_ray = scene_camera.ScreenPointToRay(new Vector3(Screen.width, 0.5f * Screen.height, 0f));
			if( Physics.Raycast(viewport_ray, out viewport_hit, Mathf.Infinity, ClicHandler.CLIC_FLAGS_FIELD))
				cam_viewport_size[_f_mode].x =  2.0f * Mathf.Abs(viewport_hit.point.x - posX());
			// Y
			viewport_ray = scene_camera.ScreenPointToRay(new Vector3(0.5f * Screen.width, 0f, 0f));
			if( Physics.Raycast(viewport_ray, out viewport_hit, Mathf.Infinity, ClicHandler.CLIC_FLAGS_FIELD))			
				cam_viewport_size[_f_mode].y = 2.0f * Mathf.Abs(viewport_hit.point.z - posY());
		}
		
		
		// Disable the field colliders
		matchControl.field_collider.enabled = false;
		
		
		// Each border pulls the field edge in or out by half the measured view plus a per-mode
		// margin. Side modes are in the frame negated by -camera_invert.
		if(_f_mode == FOCUS_MODE_REALTIME_SIDE )
		{
			border_x_left =  - MatchControl.getFIELD_HALF_WIDTH() - 2.5f -  0.5f * cam_viewport_size[_f_mode].x;
			border_x_right = + MatchControl.getFIELD_HALF_WIDTH() - 34.2f - 0.5f * cam_viewport_size[_f_mode].x;
			border_z_left =  - MatchControl.getFIELD_HALF_HEIGHT() + 10.5f + 0.5f * cam_viewport_size[_f_mode].y;
			border_z_right = + MatchControl.getFIELD_HALF_HEIGHT() - 10.5f - 0.5f * cam_viewport_size[_f_mode].y;
		}
		else if(_f_mode == FOCUS_MODE_REALTIME_SIDE_WIDE )
		{
			border_x_left =  - MatchControl.getFIELD_HALF_WIDTH() - 3 	  - 0.5f * cam_viewport_size[_f_mode].x;
			border_x_right = + MatchControl.getFIELD_HALF_WIDTH() - 32.2f - 0.5f * cam_viewport_size[_f_mode].x;
			border_z_left =  - MatchControl.getFIELD_HALF_HEIGHT() - 5.5f + 0.5f * cam_viewport_size[_f_mode].y;
			border_z_right = + MatchControl.getFIELD_HALF_HEIGHT() + 5.5f - 0.5f * cam_viewport_size[_f_mode].y;
		}
		else if(_f_mode == FOCUS_MODE_REALTIME_BACK)
		{
			// For example, with a half width of 34 and a view 20 wide: xMin = -34 + 3 + 10 = -21,
			// and xMax = 21.
			border_x_left =  - MatchControl.getFIELD_HALF_WIDTH() + 3 + 0.5f * cam_viewport_size[_f_mode].x;
			border_x_right = + MatchControl.getFIELD_HALF_WIDTH() - 3 - 0.5f * cam_viewport_size[_f_mode].x;
			border_z_left =  - MatchControl.getFIELD_HALF_HEIGHT() + 6.5f - 0.5f * cam_viewport_size[_f_mode].y;
			border_z_right = + MatchControl.getFIELD_HALF_HEIGHT() - 13.5f- 0.5f * cam_viewport_size[_f_mode].y;
		}
		else
		{
			border_x_left =  - MatchControl.getFIELD_HALF_WIDTH() - 2 + 0.5f * cam_viewport_size[_f_mode].x;
			border_x_right = + MatchControl.getFIELD_HALF_WIDTH() + 2 - 0.5f * cam_viewport_size[_f_mode].x;
			border_z_left =  - MatchControl.getFIELD_HALF_HEIGHT() + 0 - 0.5f * cam_viewport_size[_f_mode].y;
			border_z_right = + MatchControl.getFIELD_HALF_HEIGHT() - 13.5f- 0.5f * cam_viewport_size[_f_mode].y;
		}
		
		// The Rect's xMin and xMax hold the x borders and its yMin and yMax hold the field-y
		// borders, as read by the clamps in calcDesiredPosition.
		cam_position_limit[_f_mode] = new Rect(border_x_left, border_z_left, border_x_right - border_x_left, border_z_right - border_z_left);
	}
	
	/// <summary>
	/// True for every mode except the listed realtime, tutorial, special shoot, special tackle and
	/// VR3P modes; flying-ball modes and SPECIAL_DRIBBLING count as action modes.
	/// </summary>
	public virtual bool inActionFocusMode()
	{
		return !(focus_mode == FOCUS_MODE_REALTIME_BACK
		         || focus_mode == FOCUS_MODE_REALTIME_BACK_TOP
		         || focus_mode == FOCUS_MODE_REALTIME_SIDE
		         || focus_mode == FOCUS_MODE_REALTIME_SIDE_WIDE
		         || focus_mode == FOCUS_MODE_TUTORIAL
		         || focus_mode == FOCUS_MODE_SPECIAL_SHOOT
		         || focus_mode == FOCUS_MODE_SPECIAL_TACKLE
		         || focus_mode == FOCUS_MODE_REALTIME_VR3P);
	}

	public virtual void locateOutsideStadium()
	{
		// Places only the tripod, 550 along y, and sets its rotation; the child camera, look mode
		// and focus mode are left as they are.
		setPosX(0.70f);
		setPosY(550);
		setPosH(1.47f);
		transform.rotation = Quaternion.Euler(new Vector3(19.33f, 355.50f, 0f));		
	}
	
	/// <summary>
	/// Scans the attacking team for the player farthest forward in attack direction, skipping red
	/// cards.
	/// </summary>
	public virtual PlayerControl getTWBMostForwardPlayer()
	{
		PlayerControl most_forward_player = null;
		PlayerControl most_forward_player_aux = null;
		int most_forward_player_index;
		int current_team;
		float sign;
		bool stop_loop;
		
		most_forward_player_index = -1;
		// The scan stops early once a player is found more than 5 behind the current best while
		// standing within 5 of their own base y.
		stop_loop = false;
		current_team = matchControl.team_with_ball;
		sign = matchControl.getTeamWithBallSign();
		
		// Visits indexes 11 down to 2; index 1 is never examined.
		for( int i = 11; 
			i > 1 && ! stop_loop; 
			i--)
		{
			most_forward_player_aux = matchControl.getPlayerFromTeam(current_team, i);
			// Red-carded players are skipped and never become the result.
			if(most_forward_player_aux.card != PlayerControl.RED_CARD)
			{
				// The first eligible player seeds the comparison; later players replace it only
				// when strictly farther forward.
				if( most_forward_player_index == -1 )
				{
					most_forward_player_index = i;
					most_forward_player = most_forward_player_aux;
				}
				else if( most_forward_player_aux.posY() * sign > most_forward_player.posY() * sign )
				{
					most_forward_player_index = i;
					most_forward_player = most_forward_player_aux;
				}
				else if( most_forward_player_aux.posY() * sign < most_forward_player.posY() * sign - 5
				    && 
				    Mathf.Abs(most_forward_player_aux.posY() - most_forward_player_aux.field_location_handler.base_field_pos_y) < 5)
					stop_loop = true;
			}
		}
		// Returns null if every examined player has a red card.
		return most_forward_player;
	}
}
