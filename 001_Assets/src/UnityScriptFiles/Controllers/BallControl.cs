using UnityEngine;
using System;

// EL BALON: posicion, movimiento (parabolico / rodando), pases, tiros, efectos y repeticion
[System.Serializable]
public class BallControl : MonoBehaviour {

	// MOTION OF THE BALL: FLYING (PARABOLIC) OR ROLLING
	public ParabolicMotionControl parabolic_motion_control;
	// CURRENT TRAYECTORY (KICK POS, FALL POS, FUTURE POSITIONS)
	public TrayectoryData trayectory_data;
	public BallReplayDataHandler replay_data_handler;

	// FX
	public ParticleSystem glow_particle_system;
	public TrailRenderer trail_renderer;
	public Collider ball_collider;

	// last pass / shoot info
	public PlayerControl pass_sender;
	public float pass_skill;
	public float skill_bonus;
	public bool is_shoot;
	public bool is_air_shoot;
	public bool is_special;
	public bool is_quick_pass_globito;
	public bool deflected;
	public bool shoot_deflected;
	public bool bounced;
	public bool collided_malla;
	public bool freekick_wins_barrera;
	public int shoot_aim;		// SHOOT_AIM_GOAL_*
	public int attach_mode;		// ATTACH_MODE_*, 0 = not attached

	[NonSerialized]  public static float BALL_RADIUS = 0.11f;
	[NonSerialized]  public static bool IS_AIR_PASS = true;		// sendQuickPass / shoot: !IS_AIR_PASS = ground

	[NonSerialized]  public static int SHOOT_AIM_GOAL_NO = 0;
	[NonSerialized]  public static int SHOOT_AIM_GOAL_INSIDE = 1;
	[NonSerialized]  public static int SHOOT_AIM_GOAL_OUTSIDE = 2;

	[NonSerialized]  public static int ATTACH_MODE_CHEST = 1;
	[NonSerialized]  public static int ATTACH_MODE_HAND_R = 2;
	[NonSerialized]  public static int ATTACH_MODE_HAND_L = 3;

	[NonSerialized]  public static float SHOOT_BASE_SPEED = 20f;		// + 0..5 from PlayerStatsControl.getShootSpeedMagnitude
	[NonSerialized]  public static float SPECIAL_SHOOT_SKILL_FACTOR = 1f;

	[NonSerialized]  public static SimpleVector temp_simple_vector = new SimpleVector();

	private MatchControl matchControl;

	public virtual MatchControl getMatchControl () {
		if (matchControl == null) matchControl = (MatchControl) Camera.main.GetComponent(typeof(MatchControl)); // The game control component, that controls the game
		return matchControl;
	}

	public virtual void action () {
		throw new System.NotImplementedException();
	}

	public virtual void replayAction (float _replay_time) {
		throw new System.NotImplementedException();
	}

	/* POSITION: x,y on the field plane, h = height */
	public virtual float posX () {
		return gameObject.transform.position.x;
	}

	public virtual float posY () {
		return gameObject.transform.position.z;
	}

	public virtual float posH () {
		return gameObject.transform.position.y;
	}

	public virtual SimpleVector posXY () {
		return new SimpleVector(posX(), posY());
	}

	public virtual Vector3 posXYH () {
		return new Vector3(posX(), posY(), posH());
	}

	public virtual void setPosXY (float _x, float _y) {
		Vector3 new_pos_aux = gameObject.transform.position;
		new_pos_aux.x = _x;
		new_pos_aux.z = _y;
		gameObject.transform.position = new_pos_aux;
	}

	public virtual void setPosH (float _h) {
		Vector3 new_pos_aux = gameObject.transform.position;
		new_pos_aux.y = _h;
		gameObject.transform.position = new_pos_aux;
	}

	public virtual void setPosXYStop (float _x, float _y) {
		throw new System.NotImplementedException();
	}

	public virtual void stop () {
		throw new System.NotImplementedException();
	}

	public virtual void drop () {
		throw new System.NotImplementedException();
	}

	public virtual void locate_shadow () {
		throw new System.NotImplementedException();
	}

	public virtual void playerPushFromPosToTargetTime (float _pos_x, float _pos_y, float _target_x, float _target_y, float _time) {
		throw new System.NotImplementedException();
	}

	/* ATTACH (GK hands, chest) */
	public virtual bool isAttached () {
		return attach_mode == ATTACH_MODE_HAND_R || attach_mode == ATTACH_MODE_HAND_L || attach_mode == ATTACH_MODE_CHEST;
	}

	public virtual void attachToHandR (PlayerControl _player_control) {
		throw new System.NotImplementedException();
	}

	public virtual void attachToHandL (PlayerControl _player_control) {
		throw new System.NotImplementedException();
	}

	public virtual void attachToChest (PlayerControl _player_control) {
		throw new System.NotImplementedException();
	}

	public virtual void deAttach () {
		throw new System.NotImplementedException();
	}

	/* PASS, SHOOT, DEFLECT */
	public virtual void sendQuickPass (PlayerControl _sender, SimpleVector _start_pos, SimpleVector _target_pos, float _pass_time, bool _is_air_pass) {
		throw new System.NotImplementedException();
	}

	public virtual void shoot (PlayerControl _shooter, bool _is_air_shoot) {
		throw new System.NotImplementedException();
	}

	public virtual void sendDeflect (PlayerControl _player_control, Vector3 _speed_dir) {
		throw new System.NotImplementedException();
	}

	public virtual void setIsQuickPassGlobito (bool _is_quick_pass_globito) {
		is_quick_pass_globito = _is_quick_pass_globito;
	}

	public virtual void addPassSkill (float _skill) {
		pass_skill += _skill;
	}

	public virtual void increaseShootDfInterference (PlayerControl _player_control) {
		throw new System.NotImplementedException();
	}

	public virtual void applyShootDfInterferenceToPassSkill () {
		throw new System.NotImplementedException();
	}

	public virtual void updateShootTrayectoryToBarrera () {
		throw new System.NotImplementedException();
	}

	public virtual void cancelActiveCatchings () {
		throw new System.NotImplementedException();
	}

	public virtual void cancelActiveCatchings (int _team) {
		throw new System.NotImplementedException();
	}

	public virtual void cancelActiveCatchings_NoAtajada (int _team) {
		throw new System.NotImplementedException();
	}

	/* GOAL / FIELD LIMITS */
	public virtual void setShootAim (int _shoot_aim) {
		shoot_aim = _shoot_aim;
	}

	public virtual void checkGoal (float _fall_pos_x, float _fall_pos_y, float _speed_x, float _speed_y, float _time, float _speed_h0, bool _is_contact_point) {
		throw new System.NotImplementedException();
	}

	public virtual void checkCobroOutField () {
		throw new System.NotImplementedException();
	}

	/* FX */
	public virtual void enableTrailRendering () {
		throw new System.NotImplementedException();
	}

	public virtual void disableTrailRendering () {
		throw new System.NotImplementedException();
	}

	public virtual void enableGlowEmission_Dribbling () {
		throw new System.NotImplementedException();
	}

	public virtual void enableGlowEmission_Pass (int _team) {
		throw new System.NotImplementedException();
	}

	public virtual void enableGlowEmission_Shoot (int _team) {
		throw new System.NotImplementedException();
	}

	public virtual void disableGlowEmission () {
		throw new System.NotImplementedException();
	}

	public virtual void enableWindEmission_Shoot () {
		throw new System.NotImplementedException();
	}

	public virtual void disableWindEmission () {
		throw new System.NotImplementedException();
	}

	public virtual void startSpecialTackleSuccessFX () {
		throw new System.NotImplementedException();
	}

	// el material del balon segun el modo de luces, sin perder su textura (como PlayerControl)
	public virtual void updateMaterial_KeepTexture () {
		MeshRenderer mesh_renderer = (MeshRenderer)GetComponent (typeof(MeshRenderer));
		Material ball_material = null;

		if (getMatchControl ().lighting_mode == MatchControl.LIGHTING_DYNAMIC)
			ball_material = new Material (Shader.Find (LanguageHandler.BallShaderLit));
		else
			ball_material = new Material (Shader.Find (LanguageHandler.BallShaderUnLit));

		ball_material.mainTexture = mesh_renderer.material.mainTexture;
		mesh_renderer.material = ball_material;
	}
}
