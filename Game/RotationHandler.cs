/*
 * Turns the player about the vertical axis by interpolating between two quaternions built from
 * angles in degrees, and reports each rotation order to the replay handler. A begin or set method
 * fixes the start rotation, end rotation and timing. action, fed frame deltas, then advances
 * current_time and moves current_rotation after the delay until duration plus delay has passed.
 * The set methods finish almost at once by placing current_time just below that end.
 */
using System;
using UnityEngine;

//rotates the whole avatar 2d object
[Serializable()]
public class RotationHandler {
	//rotation values are in degrees
	public float start_angle;
	/// <summary>
	/// Stays within -180 to 180 after setRotationEnd; the five-argument beginTween compares
	/// start_angle against it to choose the short way round.
	/// </summary>
	public float end_angle;
	public float end_angle_normalized;
	public float rotation_speed;
	public Quaternion start_rotation;
	public Quaternion end_rotation;
	public float delay; //delay before starting the tween
	public float duration;
	public float start_time;
	public float current_time;
	public Quaternion current_rotation;
	public float current_angle;
	
	//other entities
	private PlayerControl player_control;
	
	public RotationHandler(PlayerControl _player_control) {
		player_control = _player_control;
		current_rotation = player_control.transform.rotation;
		start_rotation = new Quaternion(current_rotation.x, current_rotation.y, current_rotation.z, current_rotation.w);
		end_rotation = new Quaternion(current_rotation.x, current_rotation.y, current_rotation.z, current_rotation.w);
	}
	
	/// <summary>
	/// Returns true while a tween runs; current_rotation holds still during the delay. With delay
	/// 0.2, duration 0.5 and current_time 0.45, it lerps halfway. At the end it snaps to
	/// end_rotation and clamps the time so isRotating turns false.
	/// </summary>
	public virtual bool action( float _dt) {
		if(current_time < (duration + delay)) {
			current_time += _dt;
			
			if(current_time >= (duration + delay)) {
				current_time = duration + delay;
				current_rotation.Set(end_rotation.x, end_rotation.y, end_rotation.z, end_rotation.w);
			} else if(current_time > delay) {
				current_rotation = Quaternion.Lerp(start_rotation, end_rotation, (current_time - delay) / duration);
			}
			
			return true;
		}
		return false;
	}
	
	public virtual void rotatePlayerToAngles(SimpleVector _anglesXY, float _duration, float _delay) {
		rotatePlayerToAngles(_anglesXY.x,_anglesXY.y, _duration, _delay);
	}
	
	/// <summary>
	/// Inputs of -1, 0 or 1 map to a target angle: (0, 1) gives 0, (1, 0) gives 90, (-1, 0) gives
	/// 270, (1, 1) gives 45 and (-1, -1) gives 225.
	/// </summary>
	public virtual void rotatePlayerToAngles(float _angleX, float _angleY, float _duration, float _delay) {
		if(_angleX == 0) beginRotationTweenFromCurrentAngle(90 - 90*_angleY, _duration, _delay);
		else if(_angleY == 0) beginRotationTweenFromCurrentAngle(180 - 90*_angleX, _duration, _delay);
		else if(_angleX > 0) beginRotationTweenFromCurrentAngle(90 - 45*_angleY, _duration, _delay);
		else beginRotationTweenFromCurrentAngle(270 + 45*_angleY, _duration, _delay);
		
		player_control.setAngles(_angleX,_angleY);
	}
	
	public virtual void beginRotationTweenFromCurrentAngle(float _target_angle, float _duration, float _delay) {
		beginTween(_target_angle, Time.timeSinceLevelLoad, _duration, _delay);
	}
	
	/// <summary>
	/// Starts from the present current_rotation, so an interrupted tween continues smoothly;
	/// rotation_speed and the short-route end_angle are left unchanged.
	/// </summary>
	public virtual void beginTween(float _end_angle, float _start_time, float _duration, float _delay) {
		start_rotation = new Quaternion(current_rotation.x, current_rotation.y, current_rotation.z, current_rotation.w);
		setRotationEnd(_end_angle);
		
		if(Single.IsNaN(start_angle) || Single.IsNaN(end_angle)) {
			Debug.Log(" =========  ALERTA: ANGLE NAN ("+player_control.getIndex()+")=======");
			Debug.Log("    -> "+start_angle+" / "+end_angle);
		}
		
		delay = _delay;
		// start_time is when turning actually begins, so 12.0 with a delay of 0.3 gives 12.3; the
		// replay record keeps the undelayed time.
		start_time = delay + _start_time;
		duration = _duration;
		
		current_time = 0;
		
		player_control.replay_data_handler.addReplayRotationRecord(ReplayRotationData.ORDER_BEGIN_TWEEN_FROM_CURRENT_ROT, -1, _end_angle, _start_time, _duration, _delay);
	}
	
	public virtual void beginTween(float _start_angle, float _end_angle, float _start_time, float _duration, float _delay) {
		setRotationStart(_start_angle);
		setRotationEnd(_end_angle);
		
		if(Single.IsNaN(start_angle) || Single.IsNaN(end_angle)) {
			Debug.Log(" =========  ALERTA: ANGLE NAN ("+player_control.getIndex()+")=======");
			Debug.Log("    -> "+start_angle+" / "+end_angle);
		}
		
		delay = _delay;
		start_time = delay + _start_time;
		duration = _duration;
		
		current_time = 0;
		
		//ini computa a rotação mais próxima da rotação normalizada pretendida (tem de ser o menor angulo possivel para a animação)
		float angle;
		// start_angle is already normalized, so it can reach this branch only by equalling exactly
		// 180.
		if(end_angle_normalized == 0 && start_angle >=180) //caso especifico que estamos em 0 graus e passamos para -1
			angle = 360 - start_angle; //se fizessemos calc normal, chegariamos próximo de -360 quando é mais inteligente faze-lo para 0
		else angle = end_angle_normalized - start_angle;
		
		//This part makes sure the rotation is from between -180 and 180 (otherwise we would be rotating the long route around)
		angle = helper_normalize_angle(angle);
		// A start of 170 with target -170 gives a raw -340, which normalizes to 20, so end_angle
		// becomes 190. Only end_angle and rotation_speed change here, because end_rotation was
		// already built from the target.
		end_angle = start_angle + angle;
		//fin
		
		rotation_speed = (end_angle - start_angle) / duration;
		
		player_control.replay_data_handler.addReplayRotationRecord(ReplayRotationData.ORDER_BEGIN_TWEEN, _start_angle, _end_angle, _start_time, _duration, _delay);
	}
	
	/// <summary>
	/// current_time is set just below duration, so the next action call finishes the tween.
	/// </summary>
	public virtual void setAngle(float _angle) {
		setRotationEnd(_angle);
		setRotationStart(_angle);
		current_rotation.Set(end_rotation.x, end_rotation.y, end_rotation.z, end_rotation.w);
		
		//make it end the tween now
		current_time = 0.0001f;
		duration = 0.0009f;
		delay = 0;
		
		player_control.replay_data_handler.addReplayRotationRecord(ReplayRotationData.ORDER_SET_ROTATION, end_rotation.x, end_rotation.y, end_rotation.z, end_rotation.w, -1);
	}
	
	/// <summary>
	/// Unlike setAngle, current_rotation keeps its old value until the next action call snaps it to
	/// the new rotation.
	/// </summary>
	public virtual void setRotation(Quaternion _rotation) {
		setRotationEnd(_rotation);
		setRotationStart(_rotation);
		
		//make it end the tween now
		current_time = 0.0001f;
		duration = 0.0009f;
		delay = 0;
		
		player_control.replay_data_handler.addReplayRotationRecord(ReplayRotationData.ORDER_SET_ROTATION, end_rotation.x, end_rotation.y, end_rotation.z, end_rotation.w, -1);
	}
	
	public virtual void addRotationAngle(float _angle) {
		setRotation(current_rotation * Quaternion.Euler(0, _angle, 0));
	}
	
	public virtual void setRotationStart(float _start_angle) {
		start_angle = helper_normalize_angle(_start_angle);
		setRotationStart(Quaternion.Euler(0, start_angle, 0));
	}
	
	public virtual void setRotationStart(Quaternion _rotation_start) {
		start_rotation = _rotation_start;
	}
	
	public virtual void setRotationEnd(float _end_angle) {
		end_angle = helper_normalize_angle(_end_angle);
		// Normalizing twice changes nothing, so both values match here until beginTween extends
		// end_angle for the short route.
		end_angle_normalized = helper_normalize_angle(end_angle);
		
		setRotationEnd(Quaternion.Euler(0, end_angle, 0));
	}
	
	public virtual void setRotationEnd(Quaternion _rotation_end) {
		end_rotation = _rotation_end;
	}
	
	/// <summary>
	/// 540 becomes 180 and -190 becomes 170; a NaN fails both comparisons and passes through
	/// unchanged.
	/// </summary>
	public static float helper_normalize_angle(float _angle) {
		while(_angle > 180) _angle -= 360;
		while(_angle < -180) _angle += 360;
		
		return _angle;
	}
	
	public virtual float getCurrentAngle() {
		return current_angle;
	}
	
	public virtual float getTargetAngle() {
		return end_angle_normalized;
	}
	
	public virtual float getRotationSpeed() {
		return rotation_speed;
	}
	
	public virtual bool isRotating() {
		if(current_time >= (duration + delay)) return false;
		return true;
	}
	
	public static float dirXY_to_RotationAngle(SimpleVector dir) {
		return RotationHandler.dirXY_to_RotationAngle((int) dir.x, (int) dir.y);
	}
	
	public static float dirXY_to_RotationAngle(int dirX, int dirY) {
		if (dirX == 0) return 90 - 90 * dirY;
		if (dirY == 0) return 180 - 90 * dirX;
		if (dirX > 0) return 90 - 45 * dirY;
		return 270 + 45 * dirY;
	}
	
	/// <summary>
	/// From 350 to 10 the raw difference of -340 becomes 20, the signed shorter turn.
	/// </summary>
	public static float getAnglesDifference_Normalized(float _start_angle, float _end_angle) {
		float a = 0;
		a = _end_angle - _start_angle;
		while(a > 180) a -= 360;
		while(a < -180) a += 360;
		
		return a;
	}
}
