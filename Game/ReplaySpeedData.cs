/*
 * Holds one speed order stamped with the level time at which assign ran; the copy overload
 * duplicates all four fields.
 */
using System;
using UnityEngine;

[Serializable()]
public class ReplaySpeedData {
	[NonSerialized()]
	public static int ORDER_SET_SPEED;
	public int order_id;
	public float time;
	public float speed_x;
	public float speed_y;
	
	public virtual void assign(int _id, float _sx, float _sy) {
		order_id = _id;
		time = Time.timeSinceLevelLoad;
		speed_x = _sx;
		speed_y = _sy;
	}
	
	public virtual void assign(ReplaySpeedData _other) {
		order_id = _other.order_id;
		time = _other.time;
		speed_x = _other.speed_x;
		speed_y = _other.speed_y;
	}
}
