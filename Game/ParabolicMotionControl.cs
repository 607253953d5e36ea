using UnityEngine;
using System;

// MOTION OF THE BALL: PARABOLIC (FLYING, BOUNCING) OR ROLLING ON THE GROUND
// vuelo: pos = pos0 + speed * time (+ efecto) ; h = h0 + speed_h0 * time - GRAVITY * time^2 / 2
//   cada bote queda dado por speed_h0 y t_back_to_ground: en t_back_to_ground el balon toca el suelo (h = BALL_RADIUS),
//   y de ahi sale h0 = BALL_RADIUS - speed_h0 * t_back_to_ground + GRAVITY * t_back_to_ground^2 / 2
// rodando: pos = pos0 + speed * time - rolling_deaccel_vector * time^2 / 2, hasta rolling_stop_time
// Los movimientos empiezan en la posicion actual (posX, posY), que BallControl mantiene igual a la del balon.
[System.Serializable]
public class ParabolicMotionControl {

	// start of the current bounce / roll
	public float pos_x0, pos_y0;
	public float speed_x, speed_y;
	public float speed_xy;		// magnitude of the plane speed
	public float speed_h0;
	public float time;			// time since the start of the current bounce / roll
	public float t_back_to_ground;	// duration of the current bounce

	// current position
	public float posX, posY, posH;
	public Vector3 lastPos;		// x, y, h

	public bool is_flying;
	public bool is_rolling;
	public Vector2 rolling_deaccel_vector;
	public float rolling_stop_time;

	// botes desde el ultimo golpe al balon (resetBounceCount)
	public int bounce_count;

	// curve effect of the trayectory
	public int trayectory_effect_type;
	public Vector3 trayectory_effect_vector;
	public float trayectory_effect_time01;	// tiempo del bote en el que empieza el efecto
	public float trayectory_effect_time02;	// duracion del efecto

	[NonSerialized]  public static int TRAYECTORY_EFFECT_TYPE_NO = 0;
	// el efecto curva la trayectoria: la desvia segun trayectory_effect_vector y la devuelve a su sitio al acabar
	[NonSerialized]  public static int TRAYECTORY_EFFECT_TYPE_CURVE = 1;

	[NonSerialized]  public static float roll_speed_deaccel = 3f;
	[NonSerialized]  public static float bounce_speed_conservation_plane = 0.7f;
	[NonSerialized]  public static float bounce_speed_conservation_height = 0.5f;
	[NonSerialized]  public static float min_speed_h0 = 1f;

	// giro del balon (solo visual), en grados por segundo: media vuelta por segundo en los pases bajos, dos vueltas en los altos
	[NonSerialized]  private static float ROT_SPEED_SLOW = 180f;
	[NonSerialized]  private static float ROT_SPEED_AIR_PASS = 720f;

	private float rot_speed;
	private BallControl ball_control;

	/// <summary>
	/// Every motion field starts at zero: the ball is neither flying nor rolling.
	/// </summary>
	public ParabolicMotionControl (BallControl _ball_control) {
		ball_control = _ball_control;
		lastPos = Vector3.zero;
	}

	/* STATE */
	public virtual bool isFlying () {
		return is_flying;
	}

	public virtual bool isRolling () {
		return is_rolling;
	}

	// el balon queda parado en el suelo, en _pos_x, _pos_y
	public virtual void stop (float _pos_x, float _pos_y) {
		// Everything is cleared and the transform is moved at once, so the ball rests on the
		// ground at radius height.
		is_flying = false;
		is_rolling = false;
		setPlaneStartPos(_pos_x, _pos_y);
		setPlaneSpeed(0, 0);
		speed_h0 = 0;
		time = 0;
		t_back_to_ground = 0;
		rolling_deaccel_vector = Vector2.zero;
		rolling_stop_time = 0;
		rot_speed = 0;
		clearTrayectoryEffect();

		posX = _pos_x;
		posY = _pos_y;
		posH = BallControl.BALL_RADIUS;
		updatePositionToObject();
	}

	public virtual void resetBounceCount () {
		bounce_count = 0;
	}

	// las posiciones futuras se calculan en cada llamada: no queda nada guardado que reiniciar
	public virtual void resetFuturePosCalculator () {
	}

	/* START OF A MOTION */
	public virtual void setPlaneSpeed (float _speed_x, float _speed_y) {
		speed_x = _speed_x;
		speed_y = _speed_y;
		speed_xy = Mathf.Sqrt(_speed_x*_speed_x + _speed_y*_speed_y);
	}

	public virtual void setPlaneStartPos (float _pos_x0, float _pos_y0) {
		pos_x0 = _pos_x0;
		pos_y0 = _pos_y0;
	}

	// empieza un bote en el que, en el tiempo _time del bote, el balon esta a la altura _h y sube a _speed_h (baja si es negativa)
	private void doStartFlying (float _time, float _h, float _speed_h) {
		float discriminante;

		// This solves BALL_RADIUS = _h + v*t - GRAVITY*t^2/2 for the later root. A negative
		// discriminant means the arc never reaches ground height, and clamping it to 0 ends the
		// bounce at the top of the arc.
		discriminante = _speed_h*_speed_h + 2*MatchControl.GRAVITY*(_h - BallControl.BALL_RADIUS);
		if (discriminante < 0) discriminante = 0;

		time = _time;
		// Example with GRAVITY taken as 10, _time 0, _h = BALL_RADIUS and _speed_h 10: the bounce
		// lasts 2 seconds.
		t_back_to_ground = _time + (_speed_h + Mathf.Sqrt(discriminante)) / MatchControl.GRAVITY;
		if (t_back_to_ground < _time) t_back_to_ground = _time;	// ya en el suelo y bajando: toca el suelo ahora
		// speed_h0 is the vertical speed at bounce time 0, projected back so that speed_h0 -
		// GRAVITY*_time equals _speed_h. Example: _time 0.5, _speed_h -2, GRAVITY 10 give 3.
		speed_h0 = _speed_h + MatchControl.GRAVITY*_time;

		is_flying = true;
		is_rolling = false;
		rolling_deaccel_vector = Vector2.zero;
		rolling_stop_time = 0;
	}

	public virtual void startParabolicMotion (float _speed_x, float _speed_y, float _speed_h0, float _h0) {
		setPlaneSpeed(_speed_x, _speed_y);
		setPlaneStartPos(posX, posY);
		doStartFlying(0, _h0, _speed_h0);
	}

	// desde el suelo, con la velocidad en el plano ya dada (setPlaneSpeed)
	public virtual void startParabolicMotion_GROUND (float _speed_h0) {
		setPlaneStartPos(posX, posY);
		doStartFlying(0, BallControl.BALL_RADIUS, _speed_h0);
	}

	// desde la altura _h0 sube hasta _max_height, con la velocidad en el plano ya dada
	public virtual void startParabolicMotionMaxHeight (float _max_height, float _h0) {
		setPlaneStartPos(posX, posY);
		// The upward speed is sqrt(2*GRAVITY*rise). A _max_height below _h0 gives speed 0, so the
		// ball just drops from _h0.
		doStartFlying(0, _h0, Mathf.Sqrt(2*MatchControl.GRAVITY*Mathf.Max(0, _max_height - _h0)));
	}

	// desde la altura _h0 vuelve al suelo en _max_time
	public virtual void startParabolicMotionFromMaxTime (float _speed_x, float _speed_y, float _h0, float _max_time) {
		setPlaneSpeed(_speed_x, _speed_y);
		setPlaneStartPos(posX, posY);
		// v comes from BALL_RADIUS = _h0 + v*T - GRAVITY*T^2/2. _max_time must be above 0.
		doStartFlying(0, _h0, (BallControl.BALL_RADIUS - _h0 + 0.5f*MatchControl.GRAVITY*_max_time*_max_time) / _max_time);
	}

	public virtual void startParabolicMotionFromMaxTime_GROUND (float _max_time) {
		setPlaneStartPos(posX, posY);
		// From the ground this reduces to v = GRAVITY*T/2. Example: T 2 and GRAVITY 10 give 10,
		// matching the 2-second bounce above.
		doStartFlying(0, BallControl.BALL_RADIUS, 0.5f*MatchControl.GRAVITY*_max_time);
	}

	// desde la altura _h0 llega a la altura _height en _time
	public virtual void startParabolicMotionToHeightFromTime (float _speed_x, float _speed_y, float _time, float _h0, float _height) {
		startParabolicMotionToHeightFromTime(_speed_x, _speed_y, _time, _h0, _height, false);
	}

	// _keep_start: el bote sigue contando desde pos_x0, pos_y0 y el tiempo actual (la repeticion los ajusta antes)
	public virtual void startParabolicMotionToHeightFromTime (float _speed_x, float _speed_y, float _time, float _h0, float _height, bool _keep_start) {
		setPlaneSpeed(_speed_x, _speed_y);
		if (_keep_start) {
			// The bounce clock keeps running, and the arc passes _h0 at the current time and
			// _height _time seconds later. pos_x0, pos_y0 are not moved.
			doStartFlying(time, _h0, (_height - _h0 + 0.5f*MatchControl.GRAVITY*_time*_time) / _time);
		} else {
			setPlaneStartPos(posX, posY);
			doStartFlying(0, _h0, (_height - _h0 + 0.5f*MatchControl.GRAVITY*_time*_time) / _time);
		}
	}

	public virtual void startParabolicMotionToHeightFromTime_GROUND (float _time, float _height) {
		setPlaneStartPos(posX, posY);
		doStartFlying(0, BallControl.BALL_RADIUS, (_height - BallControl.BALL_RADIUS + 0.5f*MatchControl.GRAVITY*_time*_time) / _time);
	}

	// rueda desde _pos_x0, _pos_y0 frenando con roll_speed_deaccel
	public virtual void startRollingMotion (float _pos_x0, float _pos_y0, float _speed_x, float _speed_y) {
		setPlaneStartPos(_pos_x0, _pos_y0);
		setPlaneSpeed(_speed_x, _speed_y);
		speed_h0 = 0;
		time = 0;
		t_back_to_ground = 0;
		is_flying = false;
		is_rolling = true;
		// At zero speed there is nothing to divide by, so the ball stays where it is.
		if (speed_xy > 0) {
			// The deceleration points against the motion with magnitude roll_speed_deaccel.
			// Example: speed 6 stops after 2 s, having covered 6*6/(2*3) = 6 units.
			rolling_deaccel_vector = new Vector2(roll_speed_deaccel*_speed_x/speed_xy, roll_speed_deaccel*_speed_y/speed_xy);
			rolling_stop_time = speed_xy / roll_speed_deaccel;
		} else {
			rolling_deaccel_vector = Vector2.zero;
			rolling_stop_time = 0;
		}
		// Only the fields move here; the transform follows on the next updatePositionToObject.
		clearTrayectoryEffect();

		posX = _pos_x0;
		posY = _pos_y0;
		posH = BallControl.BALL_RADIUS;
	}

	// la velocidad del balon rodando a los _time segundos de empezar a rodar
	public virtual void assignRollingPlaneSpeed (SimpleVector _speed, float _time) {
		// The time is clamped to the stop time so a stopped ball never rolls backwards.
		float t = Mathf.Clamp(_time, 0, rolling_stop_time);
		_speed.Set(speed_x - rolling_deaccel_vector.x*t, speed_y - rolling_deaccel_vector.y*t);
	}

	/* POSITION */
	// la posicion actual en el tiempo _time del bote o de la rodada
	public virtual void calc_plane_pos (float _time) {
		if (is_rolling) {
			calc_roll_plane_pos(_time);
		} else {
			// In flight only posX and posY are set; the height comes from calc_posH.
			posX = pos_x0 + speed_x*_time + getTrayectoryEffectTranslationX(_time);
			posY = pos_y0 + speed_y*_time + getTrayectoryEffectTranslationY(_time);
		}
	}

	public virtual float calc_posH (float _time) {
		// The height is anchored at touchdown, so calc_posH(t_back_to_ground) is exactly
		// BALL_RADIUS. Example: speed_h0 10, GRAVITY 10, T 2 at t = 1 gives BALL_RADIUS + 5.
		return BallControl.BALL_RADIUS + speed_h0*(_time - t_back_to_ground) - 0.5f*MatchControl.GRAVITY*(_time*_time - t_back_to_ground*t_back_to_ground);
	}

	public virtual void calc_roll_plane_pos (float _time) {
		posX = getRollPlanePosX(_time);
		posY = getRollPlanePosY(_time);
		posH = BallControl.BALL_RADIUS;
	}

	public virtual void updatePositionToObject () {
		// The plane y becomes world z, because Unity's y axis is up.
		ball_control.transform.position = new Vector3(posX, posH, posY);
	}

	// la posicion en el plano en el tiempo _time del bote (sin el efecto) o de la rodada
	public virtual float getPlanePosX (float _time) {
		if (is_rolling) return getRollPlanePosX(_time);
		return pos_x0 + speed_x*_time;
	}

	public virtual float getPlanePosY (float _time) {
		if (is_rolling) return getRollPlanePosY(_time);
		return pos_y0 + speed_y*_time;
	}

	public virtual float getRollPlanePosX (float _time) {
		float t = Mathf.Clamp(_time, 0, rolling_stop_time);
		return pos_x0 + speed_x*t - 0.5f*rolling_deaccel_vector.x*t*t;
	}

	public virtual float getRollPlanePosY (float _time) {
		float t = Mathf.Clamp(_time, 0, rolling_stop_time);
		return pos_y0 + speed_y*t - 0.5f*rolling_deaccel_vector.y*t*t;
	}

	// donde toca el suelo al acabar el bote (rodando: donde se para)
	public virtual SimpleVector getNextBouncePos () {
		if (is_flying) {
			// The landing point includes the curve effect, which is zero at and after the effect's
			// end.
			return new SimpleVector(pos_x0 + speed_x*t_back_to_ground + getTrayectoryEffectTranslationX(t_back_to_ground),
									pos_y0 + speed_y*t_back_to_ground + getTrayectoryEffectTranslationY(t_back_to_ground));
		} else if (is_rolling) {
			return new SimpleVector(getRollPlanePosX(rolling_stop_time), getRollPlanePosY(rolling_stop_time));
		}
		return new SimpleVector(posX, posY);
	}

	/* SPEED AND TIMES */
	// la velocidad actual en el plano (rodando va frenando; parado es 0)
	public virtual float getPlaneSpeedX () {
		if (is_flying) return speed_x;
		// The rolling speed uses the current time, clamped to the stop time.
		if (is_rolling) return speed_x - rolling_deaccel_vector.x*Mathf.Clamp(time, 0, rolling_stop_time);
		return 0;
	}

	public virtual float getPlaneSpeedY () {
		if (is_flying) return speed_y;
		if (is_rolling) return speed_y - rolling_deaccel_vector.y*Mathf.Clamp(time, 0, rolling_stop_time);
		return 0;
	}

	public virtual void getCurrentPlaneSpeed (SimpleVector _speed) {
		_speed.Set(getPlaneSpeedX(), getPlaneSpeedY());
	}

	// la velocidad vertical actual
	public virtual float getSpeedH () {
		if (is_flying) return speed_h0 - MatchControl.GRAVITY*time;
		return 0;
	}

	public virtual float getTimeBackToGround () {
		return t_back_to_ground;
	}

	// lo que falta para que acabe el bote
	public virtual float getTimeToBounceEnd () {
		if (is_flying) return t_back_to_ground - time;
		return 0;
	}

	// la duracion entera del bote
	public virtual float getParabolicTotalFlyTime () {
		return t_back_to_ground;
	}

	// el tiempo entre el suelo y el paso por la altura _height: bajando (_falling), el que va del paso al final del bote;
	// subiendo, el que va del principio del bote al paso. Si el bote no llega a esa altura, el del punto mas alto.
	public virtual float getTimeForHeight (float _height, bool _falling) {
		float h0;
		float discriminante;
		float t;

		// h0 is the height at bounce time 0; the roots solve h0 + speed_h0*t - GRAVITY*t^2/2 =
		// _height.
		h0 = calc_posH(0);
		discriminante = speed_h0*speed_h0 + 2*MatchControl.GRAVITY*(h0 - _height);
		if (discriminante < 0) discriminante = 0;

		if (_falling) {
			// Example with speed_h0 10, GRAVITY 10, start at ground and a height 3.2 above it: the
			// rise takes 0.4 and the fall from that height 0.4 of the 2-second bounce.
			t = (speed_h0 + Mathf.Sqrt(discriminante)) / MatchControl.GRAVITY;
			return Mathf.Clamp(t_back_to_ground - t, 0, t_back_to_ground);
		}
		t = (speed_h0 - Mathf.Sqrt(discriminante)) / MatchControl.GRAVITY;
		return Mathf.Clamp(t, 0, t_back_to_ground);
	}

	// la altura mas alta del bote
	public virtual float getMaxFlyHeight () {
		// The apex is at speed_h0/GRAVITY, clamped to the bounce. A non-positive speed_h0 puts it
		// at the start.
		return calc_posH(Mathf.Clamp(speed_h0 / MatchControl.GRAVITY, 0, t_back_to_ground));
	}

	public virtual float getRollingStopTime () {
		return rolling_stop_time;
	}

	/* TRAYECTORY EFFECT (curve) */
	// el efecto va del tiempo _time01 al _time02 del bote
	public virtual void setTrayectoryEffect (int _type, Vector3 _vector, float _time01, float _time02) {
		trayectory_effect_type = _type;
		trayectory_effect_vector = _vector;
		trayectory_effect_time01 = _time01;
		// The field holds the duration, while callers pass the end time: 0.2 and 0.8 store a
		// duration of 0.6.
		trayectory_effect_time02 = _time02 - _time01;
	}

	public virtual void clearTrayectoryEffect () {
		trayectory_effect_type = TRAYECTORY_EFFECT_TYPE_NO;
		trayectory_effect_vector = Vector3.zero;
		trayectory_effect_time01 = 0;
		trayectory_effect_time02 = 0;
	}

	// 0 fuera del efecto; dentro sube de 0 a 1 y vuelve a 0 (medio seno): la curva sale y vuelve a la parabola
	public virtual float getCurveEffectMagnitude (float _time) {
		if (trayectory_effect_type == TRAYECTORY_EFFECT_TYPE_NO || trayectory_effect_time02 <= 0) return 0;
		// The effect is zero at both ends, so the curve joins the parabola without a jump.
		if (_time <= trayectory_effect_time01 || _time >= trayectory_effect_time01 + trayectory_effect_time02) return 0;
		// Halfway through the effect the sine is 1, giving the full vector offset.
		return Mathf.Sin(Mathf.PI * (_time - trayectory_effect_time01) / trayectory_effect_time02);
	}

	public virtual Vector3 getTrayectoryEffectTranslation (float _time) {
		return getCurveEffectMagnitude(_time) * trayectory_effect_vector;
	}

	public virtual float getTrayectoryEffectTranslationX (float _time) {
		return getCurveEffectMagnitude(_time) * trayectory_effect_vector.x;
	}

	public virtual float getTrayectoryEffectTranslationY (float _time) {
		return getCurveEffectMagnitude(_time) * trayectory_effect_vector.y;
	}

	public virtual float getTrayectoryEffectTranslationH (float _time) {
		return getCurveEffectMagnitude(_time) * trayectory_effect_vector.z;
	}

	/* ROTATION OF THE BALL */
	public virtual void setRotSpeedSlow () {
		rot_speed = ROT_SPEED_SLOW;
	}

	public virtual void setRotSpeedAirPass () {
		rot_speed = ROT_SPEED_AIR_PASS;
	}

	// rodando sin deslizar: velocidad angular = velocidad / radio
	public virtual void setRotSpeedFromRolling () {
		// This converts rad/s to deg/s. Example: speed 1 and radius 0.1 give 10 rad/s, about 573
		// deg/s.
		rot_speed = Mathf.Sqrt(getPlaneSpeedX()*getPlaneSpeedX() + getPlaneSpeedY()*getPlaneSpeedY()) / BallControl.BALL_RADIUS * Mathf.Rad2Deg;
	}

	// gira el balon lo que toca en este frame, alrededor del eje horizontal perpendicular a su marcha
	public virtual void apply_rotation_speed () {
		// The axis is up x velocity in world axes (x, up, plane y).
		Vector3 axis = new Vector3(getPlaneSpeedY(), 0, -getPlaneSpeedX());
		// This also avoids normalizing a zero axis when the ball has no plane speed.
		if (rot_speed == 0 || axis == Vector3.zero) return;
		// Multiplying on the left spins the ball about the world axis, not its own local one.
		ball_control.transform.rotation = Quaternion.AngleAxis(rot_speed*ball_control.getMatchControl().getDeltaTime(), axis.normalized) * ball_control.transform.rotation;
	}
}
