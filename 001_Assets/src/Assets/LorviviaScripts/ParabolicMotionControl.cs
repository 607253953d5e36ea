using UnityEngine;
using System;

// MOTION OF THE BALL: PARABOLIC (FLYING, BOUNCING) OR ROLLING ON THE GROUND
// pos = pos0 + speed * time ; h = h0 + speed_h0 * time - GRAVITY * time^2 / 2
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

	// curve effect of the trayectory
	public int trayectory_effect_type;
	public Vector3 trayectory_effect_vector;
	public float trayectory_effect_time01;
	public float trayectory_effect_time02;

	[NonSerialized]  public static int TRAYECTORY_EFFECT_TYPE_NO = 0;

	[NonSerialized]  public static float roll_speed_deaccel = 3f;
	[NonSerialized]  public static float bounce_speed_conservation_plane = 0.7f;
	[NonSerialized]  public static float bounce_speed_conservation_height = 0.5f;
	[NonSerialized]  public static float min_speed_h0 = 1f;

	/* STATE */
	public virtual bool isFlying () {
		return is_flying;
	}

	public virtual bool isRolling () {
		return is_rolling;
	}

	public virtual void stop (float _pos_x, float _pos_y) {
		throw new System.NotImplementedException();
	}

	public virtual void resetBounceCount () {
		throw new System.NotImplementedException();
	}

	public virtual void resetFuturePosCalculator () {
		throw new System.NotImplementedException();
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

	public virtual void startParabolicMotion (float _speed_x, float _speed_y, float _speed_h0, float _h0) {
		throw new System.NotImplementedException();
	}

	public virtual void startParabolicMotion_GROUND (float _speed_h0) {
		throw new System.NotImplementedException();
	}

	public virtual void startParabolicMotionMaxHeight (float _max_height, float _h0) {
		throw new System.NotImplementedException();
	}

	public virtual void startParabolicMotionFromMaxTime (float _speed_x, float _speed_y, float _h0, float _max_time) {
		throw new System.NotImplementedException();
	}

	public virtual void startParabolicMotionFromMaxTime_GROUND (float _max_time) {
		throw new System.NotImplementedException();
	}

	public virtual void startParabolicMotionToHeightFromTime (float _speed_x, float _speed_y, float _time, float _h0, float _height) {
		throw new System.NotImplementedException();
	}

	public virtual void startParabolicMotionToHeightFromTime (float _speed_x, float _speed_y, float _time, float _h0, float _height, bool _flag) {
		throw new System.NotImplementedException();
	}

	public virtual void startParabolicMotionToHeightFromTime_GROUND (float _time, float _height) {
		throw new System.NotImplementedException();
	}

	public virtual void startRollingMotion (float _pos_x0, float _pos_y0, float _speed_x, float _speed_y) {
		throw new System.NotImplementedException();
	}

	public virtual void assignRollingPlaneSpeed (SimpleVector _speed, float _time) {
		throw new System.NotImplementedException();
	}

	/* POSITION */
	public virtual void calc_plane_pos (float _time) {
		throw new System.NotImplementedException();
	}

	public virtual float calc_posH (float _time) {
		throw new System.NotImplementedException();
	}

	public virtual void calc_roll_plane_pos (float _time) {
		throw new System.NotImplementedException();
	}

	public virtual void updatePositionToObject () {
		throw new System.NotImplementedException();
	}

	public virtual float getPlanePosX (float _time) {
		throw new System.NotImplementedException();
	}

	public virtual float getPlanePosY (float _time) {
		throw new System.NotImplementedException();
	}

	public virtual float getRollPlanePosX (float _time) {
		throw new System.NotImplementedException();
	}

	public virtual float getRollPlanePosY (float _time) {
		throw new System.NotImplementedException();
	}

	public virtual SimpleVector getNextBouncePos () {
		throw new System.NotImplementedException();
	}

	/* SPEED AND TIMES */
	public virtual float getPlaneSpeedX () {
		throw new System.NotImplementedException();
	}

	public virtual float getPlaneSpeedY () {
		throw new System.NotImplementedException();
	}

	public virtual void getCurrentPlaneSpeed (SimpleVector _speed) {
		throw new System.NotImplementedException();
	}

	public virtual float getSpeedH () {
		throw new System.NotImplementedException();
	}

	public virtual float getTimeBackToGround () {
		return t_back_to_ground;
	}

	public virtual float getTimeToBounceEnd () {
		throw new System.NotImplementedException();
	}

	public virtual float getParabolicTotalFlyTime () {
		throw new System.NotImplementedException();
	}

	public virtual float getTimeForHeight (float _height, bool _falling) {
		throw new System.NotImplementedException();
	}

	public virtual float getMaxFlyHeight () {
		throw new System.NotImplementedException();
	}

	public virtual float getRollingStopTime () {
		return rolling_stop_time;
	}

	/* TRAYECTORY EFFECT (curve) */
	public virtual void setTrayectoryEffect (int _type, Vector3 _vector, float _time01, float _time02) {
		throw new System.NotImplementedException();
	}

	public virtual void clearTrayectoryEffect () {
		throw new System.NotImplementedException();
	}

	public virtual float getCurveEffectMagnitude (float _time) {
		throw new System.NotImplementedException();
	}

	public virtual Vector3 getTrayectoryEffectTranslation (float _time) {
		throw new System.NotImplementedException();
	}

	public virtual float getTrayectoryEffectTranslationX (float _time) {
		throw new System.NotImplementedException();
	}

	public virtual float getTrayectoryEffectTranslationY (float _time) {
		throw new System.NotImplementedException();
	}

	public virtual float getTrayectoryEffectTranslationH (float _time) {
		throw new System.NotImplementedException();
	}

	/* ROTATION OF THE BALL */
	public virtual void setRotSpeedSlow () {
		throw new System.NotImplementedException();
	}

	public virtual void setRotSpeedAirPass () {
		throw new System.NotImplementedException();
	}

	public virtual void setRotSpeedFromRolling () {
		throw new System.NotImplementedException();
	}

	public virtual void apply_rotation_speed () {
		throw new System.NotImplementedException();
	}
}
