/*
 * Records one animation command for a player, stamped with the level time at which assign ran, so
 * a replay can issue the same command later. The copy overload duplicates a stored record field by
 * field, and apply dispatches on order_id to the player's animation handler.
 */
using System;
using UnityEngine;

[Serializable()]
public class ReplayAnimationData {
	public int order_id;
	/// <summary>
	/// Replay compares this level time against the replay start timestamp to decide when the record
	/// is due.
	/// </summary>
	public float time;
	/// <summary>
	/// Stored as a float, but assign receives an int and apply truncates it back with an int cast.
	/// </summary>
	public float animation_id;
	/// <summary>
	/// For the set-time orders this carries an animation time rather than a fade length, because
	/// apply passes it to setAnimationTime.
	/// </summary>
	public float crossfade_time;
	public int debug_st;
	
	[NonSerialized()]
	public static int ORDER_CROSSFADE_ANIMATION = 1;
	[NonSerialized()]
	public static int ORDER_SET_ANIMATION_TIME = 2;
	[NonSerialized()]
	public static int ORDER_START_ANIMATION_NO_BLENDING = 3;
	[NonSerialized()]
	public static int ORDER_START_ANIMATION_NO_BLENDING_AND_SET_TIME = 4;
	
	[NonSerialized()]
	public static int ORDER_START_FX = 1000;
	
	public virtual void assign(int _id, int _animation_id, float _crossfade_time, int _debug_st) {
		order_id = _id;
		time = Time.timeSinceLevelLoad;
		animation_id = _animation_id;
		crossfade_time = _crossfade_time;
		debug_st = _debug_st;
	}
	
	/// <summary>
	/// Only order_id changes, offset by ORDER_START_FX, so type 3 becomes 1003; time and the other
	/// fields keep their earlier values, and apply matches no branch for such ids.
	/// </summary>
	public virtual void assign_fx(int _fx_type) {
		order_id = ORDER_START_FX + _fx_type;
	}
	
	public virtual void assign(ReplayAnimationData _other) {
		order_id = _other.order_id;
		time = _other.time;
		animation_id = _other.animation_id;
		crossfade_time = _other.crossfade_time;
		debug_st = _other.debug_st;
	}
	
	public virtual void apply(PlayerControl _player_control) {
		// Order ids outside 1 to 4 fall through every branch and leave the player unchanged.
		if(order_id == ORDER_CROSSFADE_ANIMATION)
			_player_control.animation_handler.crossFadeAnimation((int)animation_id, crossfade_time);
		else if(order_id == ORDER_SET_ANIMATION_TIME)
			_player_control.animation_handler.setAnimationTime((int)animation_id, crossfade_time);
		else if(order_id == ORDER_START_ANIMATION_NO_BLENDING)
			_player_control.animation_handler.startAnimationNoBlending((int)animation_id);
		else if(order_id == ORDER_START_ANIMATION_NO_BLENDING_AND_SET_TIME) {
			// Starting without blending and then setting the time lets playback resume a clip
			// part-way through.
			_player_control.animation_handler.startAnimationNoBlending((int)animation_id);
			_player_control.animation_handler.setAnimationTime((int)animation_id, crossfade_time);
		}
	}
}
