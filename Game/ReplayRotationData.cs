/*
 * Stores one recorded rotation order with the level time it was made, and replays it through the
 * player's rotation handler according to order_id. For ORDER_SET_ROTATION the four angle and
 * timing fields carry a quaternion's x, y, z and w.
 */
using System;
using UnityEngine;

[Serializable()]
public class ReplayRotationData {
	public int order_id;
	public float time;
	public float start_angle;
	public float end_angle;
	public float start_time;
	public float duration;
	public float delay;
	public int debug_st;
	
	[NonSerialized()]
	public static int ORDER_SET_ROTATION = 1;
	[NonSerialized()]
	public static int ORDER_BEGIN_TWEEN = 2;
	[NonSerialized()]
	public static int ORDER_BEGIN_TWEEN_FROM_CURRENT_ROT = 3;
	
	public virtual void assign(int _id, float _start_angle, float _end_angle, float _start_time, float _duration, float _delay, int _debug_st) {
		order_id = _id;
		time = Time.timeSinceLevelLoad;
		start_angle = _start_angle;
		end_angle = _end_angle;
		start_time = _start_time;
		duration = _duration;
		delay = _delay;
		debug_st = _debug_st;
	}
	
	public virtual void assign(ReplayRotationData _other) {
		order_id = _other.order_id;
		time = _other.time;
		start_angle = _other.start_angle;
		end_angle = _other.end_angle;
		start_time = _other.start_time;
		duration = _other.duration;
		delay = _other.delay;
		debug_st = _other.debug_st;
	}
	
	//angles are passed as quaternion since we save them to a replay record
	public virtual Quaternion getQuaternion() {
		// Field order must match the recording side, which passes x, y, z and w into start_angle,
		// end_angle, start_time and duration.
		return new Quaternion(start_angle,end_angle,start_time,duration);
	}
	
	public virtual void apply(PlayerControl _player_control) {
		if(order_id == ORDER_SET_ROTATION) {
			_player_control.rotation_handler.setRotation(getQuaternion());
			// The transform is assigned straight from end_rotation so the new facing takes effect
			// at once.
			_player_control.transform.rotation = _player_control.rotation_handler.end_rotation;
		}
		else if(order_id == ORDER_BEGIN_TWEEN)
			_player_control.rotation_handler.beginTween(start_angle,end_angle,start_time,duration, delay);
		else if(order_id == ORDER_BEGIN_TWEEN_FROM_CURRENT_ROT)
			_player_control.rotation_handler.beginTween(end_angle,start_time,duration, delay);
	}
}
