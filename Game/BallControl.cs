using UnityEngine;
using System;

// EL BALON: posicion, movimiento (parabolico / rodando), pases, tiros, efectos y repeticion
// El objeto "Balon" lleva, ademas de este script: BallReplayDataHandler, el ParticleSystem del brillo, el TrailRenderer
// de la estela, su Collider, BallWindEmissionControl (con la pieza de viento como primer hijo) y la sombra (hijo "Sombra").
// MatchControl llama a action() en cada frame de juego y a replayAction() en la repeticion.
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

	// fondo de la porteria: la malla esta 2 m detras de la linea de gol
	[NonSerialized]  private static float GOAL_DEPTH = 2f;
	// altura (del centro del balon) con la que pasa por encima de la barrera: el salto llega a 2 m (PlayerStatsControl.canBlockFreeKick_Barrera)
	[NonSerialized]  private static float BARRERA_CLEAR_HEIGHT = 2f + 2*0.11f;
	// lo que baja la habilidad del tiro cada defensa que lo toca sin cortarlo (el margen de los duelos es 0.025)
	[NonSerialized]  private static float SHOOT_DF_INTERFERENCE = 0.025f;
	// brillo: tamano y vida de las particulas
	[NonSerialized]  private static float GLOW_SIZE_PASS = 0.5f;
	[NonSerialized]  private static float GLOW_LIFETIME_PASS = 0.25f;
	[NonSerialized]  private static float GLOW_SIZE_SHOOT = 0.8f;
	[NonSerialized]  private static float GLOW_LIFETIME_SHOOT = 0.35f;

	private MatchControl matchControl;
	private PlayerControl attached_player;		// el que lleva el balon en las manos o en el pecho
	private BallWindEmissionControl wind_emission_control;
	private Transform shadow_object;
	private bool in_goal;						// ha cruzado la linea de gol entre los palos y bajo el larguero
	private float shoot_df_interference;

	public virtual void Awake () {
		parabolic_motion_control = new ParabolicMotionControl(this);
		trayectory_data = new TrayectoryData(this);

		replay_data_handler = (BallReplayDataHandler)GetComponent(typeof(BallReplayDataHandler));
		glow_particle_system = (ParticleSystem)GetComponentInChildren(typeof(ParticleSystem));
		trail_renderer = (TrailRenderer)GetComponentInChildren(typeof(TrailRenderer));
		ball_collider = (Collider)GetComponent(typeof(Collider));
		wind_emission_control = (BallWindEmissionControl)GetComponentInChildren(typeof(BallWindEmissionControl));
		shadow_object = transform.Find("Sombra");

		// el balon empieza parado donde esta
		parabolic_motion_control.posX = posX();
		parabolic_motion_control.posY = posY();
		parabolic_motion_control.posH = posH();
	}

	public virtual MatchControl getMatchControl () {
		// Looked up once and cached; this needs a main camera that carries MatchControl.
		if (matchControl == null) matchControl = (MatchControl) Camera.main.GetComponent(typeof(MatchControl)); // The game control component, that controls the game
		return matchControl;
	}

	// un frame de juego: el balon sigue a quien lo lleva o sigue su movimiento
	public virtual void action () {
		// lastPos is saved before moving; checkCobroOutField compares against it to detect a
		// crossing.
		parabolic_motion_control.lastPos.Set(posX(), posY(), posH());

		if (isAttached()) followAttachedPlayer();
		else doMotion(getMatchControl().getDeltaTime());

		wind_emission_control.action();
		locate_shadow();
	}

	// un frame de la repeticion: aplica los registros hasta _replay_time y sigue el movimiento
	public virtual void replayAction (float _replay_time) {
		parabolic_motion_control.lastPos.Set(posX(), posY(), posH());
		// Records up to _replay_time are applied before the motion step, so the step continues
		// from the replayed state.
		replay_data_handler.showReplay(_replay_time);

		if (isAttached()) followAttachedPlayer();
		else doMotion(getMatchControl().getDeltaTime());

		wind_emission_control.action();
		locate_shadow();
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

	// mueve el balon; si esta en movimiento, el movimiento sigue desde la nueva posicion
	public virtual void setPosXY (float _x, float _y) {
		// Positions are computed from pos_x0/pos_y0 (y = pos_y0 + speed_y*t). Moving the origin by
		// the same offset shifts the rest of the path instead of snapping back to it.
		parabolic_motion_control.pos_x0 += _x - parabolic_motion_control.posX;
		parabolic_motion_control.pos_y0 += _y - parabolic_motion_control.posY;
		parabolic_motion_control.posX = _x;
		parabolic_motion_control.posY = _y;

		Vector3 new_pos_aux = gameObject.transform.position;
		new_pos_aux.x = _x;
		new_pos_aux.z = _y;
		gameObject.transform.position = new_pos_aux;
	}

	public virtual void setPosH (float _h) {
		parabolic_motion_control.posH = _h;

		Vector3 new_pos_aux = gameObject.transform.position;
		new_pos_aux.y = _h;
		gameObject.transform.position = new_pos_aux;
	}

	// coloca el balon parado en el suelo (cobros, cinematicas)
	public virtual void setPosXYStop (float _x, float _y) {
		parabolic_motion_control.stop(_x, _y);
		in_goal = false;
		collided_malla = false;
		locate_shadow();
		replay_data_handler.addReplayStopRecord();
	}

	// para el balon donde esta, en el suelo
	public virtual void stop () {
		parabolic_motion_control.stop(posX(), posY());
		in_goal = false;
		locate_shadow();
		replay_data_handler.addReplayStopRecord();
	}

	// suelta el balon de las manos: cae desde donde esta
	public virtual void drop () {
		deAttach();
		// With no speed, the ball drops straight down from its current height.
		parabolic_motion_control.startParabolicMotion(0, 0, 0, posH());
		parabolic_motion_control.resetBounceCount();
		replay_data_handler.addReplayStartParabolicMotionRecord();
	}

	// la sombra, en el suelo bajo el balon
	public virtual void locate_shadow () {
		shadow_object.position = new Vector3(posX(), 0, posY());
	}

	// el jugador empuja el balon desde _pos hasta _target: rodando, llega alli a los _time segundos
	public virtual void playerPushFromPosToTargetTime (float _pos_x, float _pos_y, float _target_x, float _target_y, float _time) {
		float dx = _target_x - _pos_x;
		float dy = _target_y - _pos_y;
		float dist = Mathf.Sqrt(dx*dx + dy*dy);
		float k;

		// Under constant deceleration a, the ball comes to rest at v/a. It is still moving at
		// _time only when dist >= a*_time^2/2, so this test decides whether the normal braking can
		// be kept. _time must be greater than zero, since both branches divide by it.
		if (dist >= 0.5f*ParabolicMotionControl.roll_speed_deaccel*_time*_time) {
			// sale a la velocidad que, frenando con roll_speed_deaccel, recorre dist en _time
			k = (dist + 0.5f*ParabolicMotionControl.roll_speed_deaccel*_time*_time) / (_time*dist);
			parabolic_motion_control.startRollingMotion(_pos_x, _pos_y, dx*k, dy*k);
		} else {
			// con ese frenado se pararia antes: frena menos y se para justo en el objetivo a los _time segundos
			parabolic_motion_control.startRollingMotion(_pos_x, _pos_y, 2*dx/_time, 2*dy/_time);
			// A start speed of 2d/t with deceleration 2d/t^2 stops exactly at t after covering d.
			// For example, d = 1, t = 1 gives speed 2, deceleration 2, distance 2 - 1 = 1. A zero
			// dist lands here and gives no speed.
			parabolic_motion_control.rolling_deaccel_vector = new Vector2(2*dx/(_time*_time), 2*dy/(_time*_time));
			parabolic_motion_control.rolling_stop_time = _time;
		}
		parabolic_motion_control.updatePositionToObject();
	}

	/* ATTACH (GK hands, chest) */
	public virtual bool isAttached () {
		// attach_mode 0 means free; any value other than these three also counts as not attached.
		return attach_mode == ATTACH_MODE_HAND_R || attach_mode == ATTACH_MODE_HAND_L || attach_mode == ATTACH_MODE_CHEST;
	}

	public virtual void attachToHandR (PlayerControl _player_control) {
		doAttach(_player_control, ATTACH_MODE_HAND_R);
		replay_data_handler.addReplayAttachToHandRRecord(_player_control);
	}

	public virtual void attachToHandL (PlayerControl _player_control) {
		doAttach(_player_control, ATTACH_MODE_HAND_L);
		replay_data_handler.addReplayAttachToHandLRecord(_player_control);
	}

	public virtual void attachToChest (PlayerControl _player_control) {
		doAttach(_player_control, ATTACH_MODE_CHEST);
		replay_data_handler.addReplayAttachToChestRecord(_player_control);
	}

	private void doAttach (PlayerControl _player_control, int _attach_mode) {
		attach_mode = _attach_mode;
		attached_player = _player_control;
		parabolic_motion_control.is_flying = false;
		parabolic_motion_control.is_rolling = false;
		in_goal = false;
		followAttachedPlayer();
	}

	// el balon va en la mano o en el pecho del jugador
	private void followAttachedPlayer () {
		Transform bone;

		if (attach_mode == ATTACH_MODE_HAND_R) bone = attached_player.handR_bone;
		else if (attach_mode == ATTACH_MODE_HAND_L) bone = attached_player.handL_bone;
		else bone = attached_player.chest_bone;

		transform.position = bone.position;
		parabolic_motion_control.posX = posX();
		parabolic_motion_control.posY = posY();
		parabolic_motion_control.posH = posH();
	}

	// lo suelta: queda donde esta, quieto, hasta el siguiente movimiento
	public virtual void deAttach () {
		// (addReplayDeattachRecord no mira si se esta grabando)
		if (attach_mode != 0 && getMatchControl().replay_mode == MatchControl.REPLAY_MODE_RECORDING) replay_data_handler.addReplayDeattachRecord();
		attach_mode = 0;
		attached_player = null;
	}

	/* PASS, SHOOT, DEFLECT */
	// el movimiento ya lo ha empezado el StateHandler (shootBall_*, pushBall_*): aqui se apuntan los datos del pase
	public virtual void sendQuickPass (PlayerControl _sender, SimpleVector _start_pos, SimpleVector _target_pos, float _pass_time, bool _is_air_pass) {
		PlayerStatsControl stats = _sender.player_stats_control;

		pass_sender = _sender;
		is_shoot = false;
		is_air_shoot = false;
		freekick_wins_barrera = false;
		collided_malla = false;
		setShootAim(SHOOT_AIM_GOAL_NO);
		setIsQuickPassGlobito(_is_air_pass);

		is_special = !_is_air_pass && stats.special_passes_ground.Length > 0 && stats.special_passes_ground[0].activated;
		skill_bonus = 0;
		if (is_special) skill_bonus = stats.special_passes_ground[0].getSimpleSkillBonus(getMatchControl());
		pass_skill = stats.passSkill() + stats.getAIDifficultySkillBonus() + skill_bonus;

		parabolic_motion_control.resetBounceCount();
		bounced = false;
		trayectory_data.start_QuickPass(_start_pos.clone(), _target_pos.clone(), _pass_time);

		// The motion was started beforehand, so its kind decides which replay record is written.
		if (parabolic_motion_control.isFlying()) replay_data_handler.addReplayStartParabolicMotionRecord();
		else if (parabolic_motion_control.isRolling()) replay_data_handler.addReplayStartRollingMotionRecord();

		// al salir el pase, quien queda en fuera de juego (antes de finalizeCobro: no en corners ni saques de banda)
		getMatchControl().checkOffsidePosition();
	}

	// tiro a la porteria rival, al punto del shoot_target_control (x, altura), a la velocidad de tiro del jugador
	public virtual void shoot (PlayerControl _shooter, bool _is_air_shoot) {
		MatchControl match_control = getMatchControl();
		PlayerStatsControl stats = _shooter.player_stats_control;
		float goal_y;
		float target_x;
		float target_h;
		float dist;
		float shoot_time;

		pass_sender = _shooter;
		is_shoot = true;
		is_air_shoot = _is_air_shoot;
		deflected = false;
		shoot_deflected = false;
		freekick_wins_barrera = false;
		collided_malla = false;
		shoot_df_interference = 0;
		setIsQuickPassGlobito(false);

		if (_is_air_shoot) is_special = stats.hasActivatedAirShootPower();
		else is_special = stats.hasActivatedGroundShootPower();
		skill_bonus = 0;
		if (is_special) {
			if (_is_air_shoot) skill_bonus = stats.special_shoots_air[0].getSimpleSkillBonus(match_control);
			else skill_bonus = stats.special_shoots_ground[0].getSimpleSkillBonus(match_control);
		}
		pass_skill = stats.shootSkill() + stats.getAIDifficultySkillBonus() + skill_bonus;

		// la porteria rival; en la tanda de penaltis se tira siempre a la de y positiva (MatchControl coloca alli el penalti)
		goal_y = _shooter.teamSign() * MatchControl.getFIELD_HALF_HEIGHT();
		if (match_control.match_half == 4) goal_y = MatchControl.getFIELD_HALF_HEIGHT();
		target_x = match_control.shoot_target_control.posX();
		target_h = match_control.shoot_target_control.posY();

		dist = SimpleVector.magnitude(target_x - posX(), goal_y - posY());
		// Plane speed is constant. For example, dist 25 at speed 25 gives 1 s to the goal line,
		// and each plane component is its offset divided by that time.
		shoot_time = dist / stats.getShootSpeedMagnitude(_is_air_shoot);

		parabolic_motion_control.startParabolicMotionToHeightFromTime((target_x - posX()) / shoot_time, (goal_y - posY()) / shoot_time, shoot_time, posH(), target_h);
		parabolic_motion_control.resetBounceCount();
		parabolic_motion_control.setRotSpeedAirPass();
		bounced = false;

		trayectory_data.start_ShootBounce(posXY());
		// Classifies the shot before any frame runs; checkGoalFrame and checkCobroOutField read
		// the result.
		checkGoalForCurrentMotion();
		replay_data_handler.addReplayStartParabolicMotionRecord();

		if (is_special) enableWindEmission_Shoot();
	}

	// el jugador desvia el balon hacia _speed_dir (x, y en el campo, z hacia arriba; normalizado)
	public virtual void sendDeflect (PlayerControl _player_control, Vector3 _speed_dir) {
		parabolic_motion_control.startParabolicMotion(
			_speed_dir.x * QuickPassData.DEFLECT_SPEED, _speed_dir.y * QuickPassData.DEFLECT_SPEED, _speed_dir.z * QuickPassData.DEFLECT_SPEED, posH());
		parabolic_motion_control.resetBounceCount();
		parabolic_motion_control.setRotSpeedAirPass();
		bounced = false;

		deflected = true;
		if (is_shoot) shoot_deflected = true;
		getMatchControl().setLastPlayerToTouchBall(_player_control.index);

		trayectory_data.start_GeneralBounce(posXY(), parabolic_motion_control.getNextBouncePos());
		checkGoalForCurrentMotion();
		replay_data_handler.addReplayStartParabolicMotionRecord();
		disableWindEmission();
	}

	public virtual void setIsQuickPassGlobito (bool _is_quick_pass_globito) {
		is_quick_pass_globito = _is_quick_pass_globito;
	}

	public virtual void addPassSkill (float _skill) {
		pass_skill += _skill;
	}

	// un defensa toco el tiro sin cortarlo: el tiro pierde habilidad (se aplica al llegar al portero)
	public virtual void increaseShootDfInterference (PlayerControl _player_control) {
		if (is_shoot) shoot_df_interference += SHOOT_DF_INTERFERENCE;
	}

	public virtual void applyShootDfInterferenceToPassSkill () {
		// The total is cleared, so it is applied once: two touches cost 0.05 a single time.
		pass_skill -= shoot_df_interference;
		shoot_df_interference = 0;
	}

	// tiro de falta con barrera: si algun jugador de la barrera que salta puede pararlo, la barrera gana;
	// si no, el balon pasa por encima de la barrera (una curva hacia arriba que acaba en el mismo punto de la porteria)
	public virtual void updateShootTrayectoryToBarrera () {
		MatchControl match_control = getMatchControl();
		ParabolicMotionControl pmc = parabolic_motion_control;
		PlayerControl barrera_player;
		float wall_time = -1;
		float goal_time;
		float h_at_wall;
		float effect_magnitude;
		int i;

		// True means the kick beats the wall. It stays true when no player in the wall is jumping.
		freekick_wins_barrera = true;
		// Only indices 1 to 10 of the defending team are checked.
		for (i = 1; i < 11; i++) {
			barrera_player = match_control.getPlayerFromTeam(match_control.getTeamWithoutBall(), i);
			if (barrera_player.field_location_handler.in_barrera && barrera_player.state_handler.next_estado == StateHandler.ESTADO_BARRERA_JUMP) {
				if (barrera_player.player_stats_control.canBlockFreeKick_Barrera(barrera_player.reception_data.ball_time_to_contact_point))
					freekick_wins_barrera = false;
				// The latest contact time among the jumpers is taken as the wall's time.
				wall_time = Mathf.Max(wall_time, barrera_player.reception_data.ball_time_to_contact_point);
			}
		}

		// The speed_y check also keeps goal_time from dividing by zero.
		if (!freekick_wins_barrera || wall_time <= 0 || !pmc.isFlying() || pmc.speed_y == 0) return;

		// wall_time is measured from now. Adding pmc.time turns it into the motion time used by
		// calc_posH and the effect.
		wall_time += pmc.time;
		h_at_wall = pmc.calc_posH(wall_time);
		// This is the motion time at which y = pos_y0 + speed_y*t reaches the goal line in the
		// direction of travel.
		goal_time = (Mathf.Sign(pmc.speed_y) * MatchControl.getFIELD_HALF_HEIGHT() - pmc.pos_y0) / pmc.speed_y;
		// Nothing changes if the ball already clears the wall, or reaches the goal line before the
		// wall.
		if (h_at_wall >= BARRERA_CLEAR_HEIGHT || goal_time <= wall_time) return;

		// el efecto va de ahora a la llegada a la linea de gol; su altura es la que falta en la barrera
		pmc.setTrayectoryEffect(ParabolicMotionControl.TRAYECTORY_EFFECT_TYPE_CURVE, Vector3.zero, pmc.time, goal_time);
		effect_magnitude = pmc.getCurveEffectMagnitude(wall_time);
		// Scaled so the curve adds exactly the missing height at the wall. Example: 1.5 m at the
		// wall needs 2.22 - 1.5 = 0.72; with a curve magnitude of 0.5 there, the vector height is
		// 1.44.
		pmc.trayectory_effect_vector = new Vector3(0, 0, (BARRERA_CLEAR_HEIGHT - h_at_wall) / effect_magnitude);
		replay_data_handler.addReplayStartEffectRecord();
	}

	// los que iban a recibir o cortar el balon dejan de hacerlo
	public virtual void cancelActiveCatchings () {
		cancelActiveCatchings(0);
		cancelActiveCatchings(1);
	}

	public virtual void cancelActiveCatchings (int _team) {
		int i;
		for (i = 0; i < 11; i++) getMatchControl().getPlayerFromTeam(_team, i).state_handler.cancelActiveCatchings();
	}

	public virtual void cancelActiveCatchings_NoAtajada (int _team) {
		int i;
		for (i = 0; i < 11; i++) getMatchControl().getPlayerFromTeam(_team, i).state_handler.cancelActiveCatchings_NoAtajada();
	}

	/* GOAL / FIELD LIMITS */
	public virtual void setShootAim (int _shoot_aim) {
		shoot_aim = _shoot_aim;
	}

	// un bote que cae en _fall_pos tras _time segundos, con esa velocidad en el plano y velocidad vertical inicial _speed_h0
	// (si _is_contact_point, el balon llega rodando hasta pararse en _fall_pos): si cruza la linea de gol en este bote,
	// shoot_aim queda en SHOOT_AIM_GOAL_INSIDE (entre los palos y bajo el larguero, sin tocarlos) o SHOOT_AIM_GOAL_OUTSIDE
	public virtual void checkGoal (float _fall_pos_x, float _fall_pos_y, float _speed_x, float _speed_y, float _time, float _speed_h0, bool _is_contact_point) {
		float goal_line_y;
		float start_x, start_y;
		float cross_time;
		float cross_x, cross_h;
		float deaccel;

		if (Mathf.Abs(_fall_pos_y) < MatchControl.getFIELD_HALF_HEIGHT() || _speed_y == 0) return;
		goal_line_y = Mathf.Sign(_fall_pos_y) * MatchControl.getFIELD_HALF_HEIGHT();

		if (_is_contact_point) {
			// rodando hasta pararse: recorre la mitad de lo que recorreria sin frenar
			start_x = _fall_pos_x - 0.5f*_speed_x*_time;
			start_y = _fall_pos_y - 0.5f*_speed_y*_time;
			if (Mathf.Abs(start_y) >= MatchControl.getFIELD_HALF_HEIGHT()) return;
			// y(t) = start_y + speed_y t - speed_y t^2 / (2 _time)
			deaccel = _speed_y / _time;
			cross_time = (_speed_y - Mathf.Sign(_speed_y)*Mathf.Sqrt(Mathf.Max(0, _speed_y*_speed_y - 2*deaccel*(goal_line_y - start_y)))) / deaccel;
			cross_x = start_x + _speed_x*cross_time - 0.5f*(_speed_x/_time)*cross_time*cross_time;
			cross_h = BALL_RADIUS;
		} else {
			start_x = _fall_pos_x - _speed_x*_time;
			start_y = _fall_pos_y - _speed_y*_time;
			if (Mathf.Abs(start_y) >= MatchControl.getFIELD_HALF_HEIGHT()) return;
			cross_time = (goal_line_y - start_y) / _speed_y;
			cross_x = start_x + _speed_x*cross_time;
			// Height is taken relative to the landing point, which is at BALL_RADIUS at _time, so
			// the start height of the bounce is not needed: h(t) - h(_time) = v0*(t - _time) -
			// g/2*(t^2 - _time^2).
			cross_h = BALL_RADIUS + _speed_h0*(cross_time - _time) - 0.5f*MatchControl.GRAVITY*(cross_time*cross_time - _time*_time);
		}

		// The ball must clear posts and crossbar by its radius to count as inside. INSIDE makes
		// checkGoalFrame skip the post and crossbar test. OUTSIDE keeps checkCobroOutField from
		// giving a goal.
		if (Mathf.Abs(cross_x) < MatchControl.HALF_GOAL_WIDTH - BALL_RADIUS && cross_h < MatchControl.GOAL_HEIGHT - BALL_RADIUS)
			setShootAim(SHOOT_AIM_GOAL_INSIDE);
		else
			setShootAim(SHOOT_AIM_GOAL_OUTSIDE);
	}

	// checkGoal para el bote actual y los siguientes, hasta que el balon cruza la linea de gol o se para
	private void checkGoalForCurrentMotion () {
		ParabolicMotionControl pmc = parabolic_motion_control;
		SimpleVector fall_pos = pmc.getNextBouncePos();
		float speed_x = pmc.speed_x;
		float speed_y = pmc.speed_y;
		float speed_h0 = pmc.speed_h0;
		float bounce_time = pmc.t_back_to_ground;
		float roll_time;

		setShootAim(SHOOT_AIM_GOAL_NO);
		checkGoal(fall_pos.x, fall_pos.y, speed_x, speed_y, bounce_time, speed_h0, false);

		// Each pass predicts one more bounce. The loop stops once a bounce is classified, a
		// landing falls past the goal line, or the bounce drops below min_speed_h0 and the ball
		// rolls.
		while (shoot_aim == SHOOT_AIM_GOAL_NO && Mathf.Abs(fall_pos.y) < MatchControl.getFIELD_HALF_HEIGHT()) {
			// Vertical speed on landing is g*T - v0 downward, scaled by the bounce loss. This is
			// the same rule as doBounce, so the prediction matches the motion that follows.
			speed_h0 = (MatchControl.GRAVITY*bounce_time - speed_h0) * ParabolicMotionControl.bounce_speed_conservation_height;
			speed_x *= ParabolicMotionControl.bounce_speed_conservation_plane;
			speed_y *= ParabolicMotionControl.bounce_speed_conservation_plane;
			if (speed_h0 < ParabolicMotionControl.min_speed_h0) {
				// Rolling to rest takes speed/deaccel and covers half of speed*roll_time. For
				// example, speed 6 with deceleration 3 stops after 2 s, 6 m on.
				roll_time = SimpleVector.magnitude(speed_x, speed_y) / ParabolicMotionControl.roll_speed_deaccel;
				if (roll_time > 0) checkGoal(fall_pos.x + 0.5f*speed_x*roll_time, fall_pos.y + 0.5f*speed_y*roll_time, speed_x, speed_y, roll_time, 0, true);
				return;
			}
			bounce_time = 2*speed_h0 / MatchControl.GRAVITY;
			fall_pos.add(speed_x*bounce_time, speed_y*bounce_time);
			checkGoal(fall_pos.x, fall_pos.y, speed_x, speed_y, bounce_time, speed_h0, false);
		}
	}

	// (MatchControl, con el juego en marcha) si el balon acaba de salir del campo: gol, corner, saque de meta o de banda;
	// en la tanda de penaltis tambien si se ha parado
	public virtual void checkCobroOutField () {
		MatchControl match_control = getMatchControl();
		PlayerControl last_player = match_control.getLastPlayerToTouchBallControl();
		Vector3 last_pos = parabolic_motion_control.lastPos;
		float limit_x = MatchControl.getFIELD_HALF_WIDTH() + BALL_RADIUS;
		float limit_y = MatchControl.getFIELD_HALF_HEIGHT() + BALL_RADIUS;
		int last_team;
		int goal_team;

		// When no last touch is recorded, the team with the ball is used.
		if (last_player != null) last_team = last_player.team;
		else last_team = match_control.team_with_ball;

		// This fires only on the frame the ball passes the limit, since lastPos was still inside.
		// BALL_RADIUS is added so the whole ball must be out.
		if (Mathf.Abs(posY()) > limit_y && Mathf.Abs(last_pos.y) <= limit_y) {
			// la linea de fondo de la porteria que defiende goal_team (el equipo 0 defiende la de y negativa)
			if (posY() > 0) goal_team = 1;
			else goal_team = 0;

			// A goal needs the ball to have entered the mouth without being classified OUTSIDE; 1
			// - goal_team is the side attacking that end. Otherwise, a last touch by the defending
			// side gives a corner and any other gives a goal kick, both placed on the goal line.
			if (in_goal && shoot_aim != SHOOT_AIM_GOAL_OUTSIDE)
				match_control.activateCobro(posX(), posY(), 1 - goal_team, MatchControl.COBRO_SAQUE_GOAL);
			else if (last_team == goal_team)
				match_control.activateCobro(posX(), Mathf.Sign(posY()) * MatchControl.getFIELD_HALF_HEIGHT(), goal_team, MatchControl.COBRO_TIRO_DE_ESQUINA);
			else
				match_control.activateCobro(posX(), Mathf.Sign(posY()) * MatchControl.getFIELD_HALF_HEIGHT(), last_team, MatchControl.COBRO_SAQUE_DE_META);
		} else if (Mathf.Abs(posX()) > limit_x && Mathf.Abs(last_pos.x) <= limit_x) {
			match_control.activateCobro(Mathf.Sign(posX()) * MatchControl.getFIELD_HALF_WIDTH(), posY(), last_team, MatchControl.COBRO_SAQUE_DE_BANDA);
		} else if (match_control.match_half == 4 && !parabolic_motion_control.isFlying() && !parabolic_motion_control.isRolling()) {
			// en la tanda de penaltis el balon parado (atajado, rechazado o fuera) es el penalti fallado
			match_control.activateCobro(posX(), posY(), last_team, MatchControl.COBRO_PENALTY);
		}
	}

	/* MOTION */
	// avanza el movimiento _dt segundos: botes, rodada hasta pararse, palos, larguero y malla
	private void doMotion (float _dt) {
		ParabolicMotionControl pmc = parabolic_motion_control;
		// These values are captured before advancing, because checkGoalFrame needs this frame's
		// start point.
		float last_x = pmc.posX;
		float last_y = pmc.posY;
		float last_h = pmc.posH;

		if (!pmc.isFlying() && !pmc.isRolling()) return;

		// Bounces are handled in a loop, so one long frame can pass several of them, each keeping
		// its leftover time.
		pmc.time += _dt;
		while (pmc.isFlying() && pmc.time >= pmc.t_back_to_ground) doBounce();

		if (pmc.isFlying()) {
			pmc.calc_plane_pos(pmc.time);
			pmc.posH = pmc.calc_posH(pmc.time) + pmc.getTrayectoryEffectTranslationH(pmc.time);
		} else if (pmc.time >= pmc.rolling_stop_time) {
			// The position is taken at rolling_stop_time, not the later frame time, before
			// stopping.
			pmc.calc_roll_plane_pos(pmc.rolling_stop_time);
			pmc.stop(pmc.posX, pmc.posY);
			replay_data_handler.addReplayStopRecord();
		} else {
			pmc.calc_roll_plane_pos(pmc.time);
			pmc.setRotSpeedFromRolling();
		}

		// This must run before updatePositionToObject, since a rebound or the net rewrites the pmc
		// positions.
		checkGoalFrame(last_x, last_y, last_h);

		pmc.updatePositionToObject();
		pmc.apply_rotation_speed();
		bounced = pmc.bounce_count > 0;
	}

	// el balon toca el suelo: rebota con menos velocidad, o se pone a rodar si el rebote es pequeno
	private void doBounce () {
		ParabolicMotionControl pmc = parabolic_motion_control;
		// The time past the landing is carried into the new motion, so no time is lost.
		float extra_time = pmc.time - pmc.t_back_to_ground;
		SimpleVector fall_pos = pmc.getNextBouncePos();
		// Plane and vertical speeds each lose a fixed factor. Example with g 10: leaving at 5 from
		// BALL_RADIUS lands at T = 1, going down at 10 - 5 = 5; a height factor of 0.5 leaves 2.5.
		float speed_x = pmc.speed_x * ParabolicMotionControl.bounce_speed_conservation_plane;
		float speed_y = pmc.speed_y * ParabolicMotionControl.bounce_speed_conservation_plane;
		// la velocidad vertical al llegar al suelo, y la que le queda al rebotar
		float speed_h0 = (MatchControl.GRAVITY*pmc.t_back_to_ground - pmc.speed_h0) * ParabolicMotionControl.bounce_speed_conservation_height;

		// An effect lasts for one flight only and is cleared at the first bounce.
		if (pmc.trayectory_effect_type != ParabolicMotionControl.TRAYECTORY_EFFECT_TYPE_NO) {
			pmc.clearTrayectoryEffect();
			replay_data_handler.addReplayStopEffectRecord();
		}
		pmc.bounce_count++;

		pmc.posX = fall_pos.x;
		pmc.posY = fall_pos.y;
		pmc.posH = BALL_RADIUS;
		if (speed_h0 < ParabolicMotionControl.min_speed_h0) {
			pmc.startRollingMotion(fall_pos.x, fall_pos.y, speed_x, speed_y);
			pmc.time = extra_time;
			replay_data_handler.addReplayStartRollingMotionRecord();
		} else {
			pmc.startParabolicMotion(speed_x, speed_y, speed_h0, BALL_RADIUS);
			pmc.time = extra_time;
			replay_data_handler.addReplayStartParabolicMotionRecord();
		}
	}

	// al cruzar la linea de gol: palos y larguero (el balon rebota hacia el campo) o entra en la porteria;
	// dentro de la porteria, la malla lo para y cae
	private void checkGoalFrame (float _last_x, float _last_y, float _last_h) {
		ParabolicMotionControl pmc = parabolic_motion_control;
		float field_half_height = MatchControl.getFIELD_HALF_HEIGHT();
		float goal_line_y;
		float k;
		float cross_x, cross_h;
		float post_dist, bar_dist;
		float speed_h;

		if (Mathf.Abs(_last_y) < field_half_height && Mathf.Abs(pmc.posY) >= field_half_height) {
			goal_line_y = Mathf.Sign(pmc.posY) * field_half_height;
			// k is the fraction of this frame's step at which the ball reaches the line. With the
			// line at 50, last_y 49.8 and posY 50.3 give k = 0.4; x and h are interpolated with
			// it.
			k = (goal_line_y - _last_y) / (pmc.posY - _last_y);
			cross_x = _last_x + k*(pmc.posX - _last_x);
			cross_h = _last_h + k*(pmc.posH - _last_h);

			// distancia del centro del balon al eje del palo y al del larguero (por fuera del hueco de la porteria)
			post_dist = Mathf.Abs(Mathf.Abs(cross_x) - (MatchControl.HALF_GOAL_WIDTH + MatchControl.GOAL_BAR_RADIUS));
			bar_dist = Mathf.Abs(cross_h - (MatchControl.GOAL_HEIGHT + MatchControl.GOAL_BAR_RADIUS));
			// Shots already classified INSIDE by checkGoal skip this test, so they never rebound
			// here.
			if (shoot_aim != SHOOT_AIM_GOAL_INSIDE &&
				((post_dist < BALL_RADIUS + MatchControl.GOAL_BAR_RADIUS && cross_h < MatchControl.GOAL_HEIGHT + MatchControl.GOAL_BAR_RADIUS) ||
				 (bar_dist < BALL_RADIUS + MatchControl.GOAL_BAR_RADIUS && Mathf.Abs(cross_x) < MatchControl.HALF_GOAL_WIDTH + MatchControl.GOAL_BAR_RADIUS))) {
				// The ball is put back one radius on the field side of the line, so the next frame
				// does not cross it again.
				reboundOnGoalFrame(cross_x, goal_line_y - Mathf.Sign(goal_line_y)*BALL_RADIUS, cross_h, bar_dist < BALL_RADIUS + MatchControl.GOAL_BAR_RADIUS);
				return;
			}
			// Entry is judged by the ball centre only; the radius margin is applied in checkGoal.
			in_goal = Mathf.Abs(cross_x) < MatchControl.HALF_GOAL_WIDTH && cross_h < MatchControl.GOAL_HEIGHT;
		} else if (Mathf.Abs(pmc.posY) < field_half_height) {
			// Once back on the field, the net test no longer applies.
			in_goal = false;
		}

		// la malla: el fondo, los lados y el techo de la porteria
		if (in_goal && !collided_malla &&
			(Mathf.Abs(pmc.posY) >= field_half_height + GOAL_DEPTH - BALL_RADIUS ||
			 Mathf.Abs(pmc.posX) >= MatchControl.HALF_GOAL_WIDTH - BALL_RADIUS ||
			 pmc.posH >= MatchControl.GOAL_HEIGHT - BALL_RADIUS)) {
			// The flag makes this happen once per goal. The ball is clamped inside the net and
			// restarted with no plane speed and no upward speed, so it drops.
			collided_malla = true;
			pmc.posX = Mathf.Clamp(pmc.posX, -MatchControl.HALF_GOAL_WIDTH + BALL_RADIUS, MatchControl.HALF_GOAL_WIDTH - BALL_RADIUS);
			pmc.posY = Mathf.Sign(pmc.posY) * Mathf.Min(Mathf.Abs(pmc.posY), field_half_height + GOAL_DEPTH - BALL_RADIUS);
			pmc.posH = Mathf.Min(pmc.posH, MatchControl.GOAL_HEIGHT - BALL_RADIUS);
			speed_h = Mathf.Min(0, pmc.getSpeedH());
			pmc.startParabolicMotion(0, 0, speed_h, pmc.posH);
			replay_data_handler.addReplayStartParabolicMotionRecord_Malla();
		}
	}

	// rebote en el palo o en el larguero: vuelve hacia el campo, perdiendo velocidad como en un bote
	private void reboundOnGoalFrame (float _x, float _y, float _h, bool _crossbar) {
		ParabolicMotionControl pmc = parabolic_motion_control;
		MatchControl match_control = getMatchControl();
		float speed_x = pmc.getPlaneSpeedX() * ParabolicMotionControl.bounce_speed_conservation_plane;
		// Only the y speed is reversed, sending the ball back toward the field; x keeps its sign.
		float speed_y = -pmc.getPlaneSpeedY() * ParabolicMotionControl.bounce_speed_conservation_plane;
		float speed_h = pmc.getSpeedH();

		if (_crossbar) {
			// por debajo del larguero sale hacia abajo; por encima, hacia arriba
			if (_h < MatchControl.GOAL_HEIGHT + MatchControl.GOAL_BAR_RADIUS) speed_h = -Mathf.Abs(speed_h) * ParabolicMotionControl.bounce_speed_conservation_height;
			else speed_h = Mathf.Abs(speed_h) * ParabolicMotionControl.bounce_speed_conservation_height;
		}

		pmc.clearTrayectoryEffect();
		pmc.posX = _x;
		pmc.posY = _y;
		pmc.posH = Mathf.Max(_h, BALL_RADIUS);
		// A rolling ball keeps rolling; vertical speed only matters in the air.
		if (pmc.isRolling()) {
			pmc.startRollingMotion(_x, _y, speed_x, speed_y);
			replay_data_handler.addReplayStartRollingMotionRecord();
		} else {
			pmc.startParabolicMotion(speed_x, speed_y, speed_h, pmc.posH);
			replay_data_handler.addReplayStartParabolicMotionRecord();
		}

		in_goal = false;
		deflected = true;
		if (is_shoot) shoot_deflected = true;
		setShootAim(SHOOT_AIM_GOAL_NO);
		disableWindEmission();
		// In replay mode only the motion is redone. Catches, trajectory data and sounds are left
		// alone.
		if (match_control.replay_mode != MatchControl.REPLAY_MODE_ON) {
			cancelActiveCatchings();
			trayectory_data.start_GeneralBounce(new SimpleVector(_x, _y), pmc.getNextBouncePos());
			match_control.globalSoundControl.playBallHit_Deflect();
			match_control.globalSoundControl.playCrowdAlmostGoal();
		}
	}

	/* FX */
	public virtual void enableTrailRendering () {
		// These guards keep a repeated call from writing a duplicate replay record.
		if (trail_renderer.enabled) return;
		trail_renderer.enabled = true;
		replay_data_handler.addReplayEnableTrailRecord();
	}

	public virtual void disableTrailRendering () {
		if (!trail_renderer.enabled) return;
		trail_renderer.enabled = false;
		replay_data_handler.addReplayDisableTrailRecord();
	}

	// regate especial: brillo del color del equipo del que lleva el balon
	public virtual void enableGlowEmission_Dribbling () {
		startGlowEmission(getMatchControl().getPlayerWithBallControl().team, GLOW_SIZE_PASS, GLOW_LIFETIME_PASS);
	}

	public virtual void enableGlowEmission_Pass (int _team) {
		startGlowEmission(_team, GLOW_SIZE_PASS, GLOW_LIFETIME_PASS);
	}

	public virtual void enableGlowEmission_Shoot (int _team) {
		startGlowEmission(_team, GLOW_SIZE_SHOOT, GLOW_LIFETIME_SHOOT);
	}

	// el brillo del balon, del color de la camiseta del equipo
	private void startGlowEmission (int _team, float _size, float _lifetime) {
		glow_particle_system.startColor = getMatchControl().gameControl.team_uniform_data[_team].getRGB01();
		glow_particle_system.startSize = _size;
		glow_particle_system.startLifetime = _lifetime;
		glow_particle_system.enableEmission = true;
		replay_data_handler.addReplayEnableGlowRecord();
	}

	public virtual void disableGlowEmission () {
		if (!glow_particle_system.enableEmission) return;
		glow_particle_system.enableEmission = false;
		replay_data_handler.addReplayDisableGlowRecord();
	}

	// el viento detras del balon en los tiros con poder
	public virtual void enableWindEmission_Shoot () {
		wind_emission_control.enable_emission();
		replay_data_handler.addReplayEnableWindRecord();
	}

	public virtual void disableWindEmission () {
		// Only wind that is still emitting is stopped and recorded.
		if (wind_emission_control.state != wind_emission_control.STATE_ACTIVATED_EMITTING) return;
		wind_emission_control.disable_emission();
		replay_data_handler.addReplayDisableWindRecord();
	}

	// quite con barrida especial logrado: brillo, camara lenta, camara de barrida especial y sonido de poder
	public virtual void startSpecialTackleSuccessFX () {
		MatchControl match_control = getMatchControl();
		PlayerControl tackler = match_control.getPlayerWithBallControl();

		// Runs only at maximum morale and with at least one special tackle.
		if (!tackler.player_stats_control.isAtMaxMoral() || tackler.player_stats_control.special_tackles.Length == 0) return;

		startGlowEmission(tackler.team, GLOW_SIZE_SHOOT, GLOW_LIFETIME_SHOOT);
		match_control.startSlowMotion_SpecialTackleSuccessFX();
		match_control.cameraControl.setFocusMode(CameraControl.FOCUS_MODE_SPECIAL_TACKLE);
		match_control.globalSoundControl.playPowerActivatedFX();
	}

	// el material del balon segun el modo de luces, sin perder su textura (como PlayerControl)
	public virtual void updateMaterial_KeepTexture () {
		MeshRenderer mesh_renderer = (MeshRenderer)GetComponent (typeof(MeshRenderer));
		Material ball_material = null;

		if (getMatchControl ().lighting_mode == MatchControl.LIGHTING_DYNAMIC)
			ball_material = new Material (Shader.Find (LanguageHandler.BallShaderLit));
		else
			ball_material = new Material (Shader.Find (LanguageHandler.BallShaderUnLit));

		// The texture is read from the current material before that material is replaced.
		ball_material.mainTexture = mesh_renderer.material.mainTexture;
		mesh_renderer.material = ball_material;
	}
}
