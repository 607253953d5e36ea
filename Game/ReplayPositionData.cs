/*
 * Holds one recorded position order, stamped with the level time at which assign ran. apply
 * replays it by placing the player and restarting its motion at the stored speed.
 */
using System;
using UnityEngine;

[Serializable()]
public class ReplayPositionData {
	public int order_id;
	public float time;
	public float pos_x;
	public float pos_y;
	public float speed_x;
	public float speed_y;
	public int debug_st;
	
	[NonSerialized()]
	public static int ORDER_SET_POSITION = 1;
	
	public virtual void assign(int _id, float _pos_x, float _pos_y, float _speed_x, float _speed_y, int _debug_st) {
		order_id = _id;
		time = Time.timeSinceLevelLoad;
		pos_x = _pos_x;
		pos_y = _pos_y;
		speed_x = _speed_x;
		speed_y = _speed_y;
		debug_st = _debug_st;
	}
	
	public virtual void assign(ReplayPositionData _other) {
		order_id = _other.order_id;
		time = _other.time;
		pos_x = _other.pos_x;
		pos_y = _other.pos_y;
		speed_x = _other.speed_x;
		speed_y = _other.speed_y;
		debug_st = _other.debug_st;
	}
	
	/// <summary>
	/// Setting speed along with position keeps the player moving between records.
	/// </summary>
	public virtual void apply(PlayerControl _player_control) {
		_player_control.setPosXY(pos_x, pos_y);
		_player_control.motion_handler.startRawAngularMotion(speed_x,speed_y,-1);
	}
}
