/*
 * Records one ball-control order as a serializable snapshot and later replays it on a BallControl.
 * Each assign overload fills one group of fields for a kind of order and stamps the current
 * Time.timeSinceLevelLoad, while the copy overload duplicates another record along with its
 * original time. apply then dispatches on order_id through an if/else chain. Depending on the
 * order, it pushes motion parameters into parabolic_motion_control or toggles attachment, shoot
 * aim, trail, wind and glow effects. Fields an overload does not set keep their previous values,
 * and apply reads only the fields its branch needs.
 */
using UnityEngine;

[System.Serializable]
public class BallReplayPositionData{

	/*In-Game variables pointers for BALL CONTROL
	- pos_x0, pos_y0, t0, speed_x, speed_y and speed_h0 used by Parabolic Motion Behaviour
	- effect_X variables used by Trayectory Effects
	*/

	public int order_id;
	/// <summary>
	/// Set only from Time.timeSinceLevelLoad at assignment, or copied by assign(other); apply never
	/// reads it.
	/// </summary>
	public float time;
	public float speed_x;
	public float speed_y;
	public float speed_h0;
	public float pos_x0;
	public float pos_y0;
	public float pos_h0;
	public float t_current;
	public float t_back_to_ground;
	/// <summary>
	/// Besides the trajectory effect type, the attach orders read this as a player index for
	/// getPlayerControl_DefaultIndex, and ORDER_SET_SHOOT_AIM reads it as the aim value.
	/// </summary>
	public int effect_type;
	/// <summary>
	/// effect_x, effect_y and effect_z also carry the glow start colour's r, g and b, while
	/// effect_t1 and effect_t2 carry its start size and lifetime.
	/// </summary>
	public float effect_x;
	public float effect_y;
	public float effect_z;
	public float effect_t1;
	public float effect_t2;

	/// <summary>
	/// The codes are not contiguous: 5, 12 to 14 and 17 to 19 have no constant. apply compares by
	/// equality, so an order_id matching none of these does nothing.
	/// </summary>
	[System.NonSerialized]
	public static int ORDER_STOP = 1;
	[System.NonSerialized]
	public static int ORDER_START_PARABOLIC_MOTION = 2;
	[System.NonSerialized]
	public static int ORDER_START_ROLLING_MOTION = 3;
	[System.NonSerialized]
	public static int ORDER_STOP_EFFECT = 4;
	[System.NonSerialized]
	public static int ORDER_START_PARABOLIC_MOTION_WITH_EFFECT = 6;
	[System.NonSerialized]
	public static int ORDER_SET_ROTATION_SPEED = 7;
	[System.NonSerialized]
	public static int ORDER_DEATTACH = 8;
	[System.NonSerialized]
	public static int ORDER_ATTACH_TO_CHEST = 9;
	[System.NonSerialized]
	public static int ORDER_ATTACH_TO_HAND_R = 10;
	[System.NonSerialized]
	public static int ORDER_ATTACH_TO_HAND_L = 11;
	[System.NonSerialized]
	public static int ORDER_NOTIFY_EFFECT_GOAL = 15;
	[System.NonSerialized]
	public static int ORDER_NOTIFY_GOAL = 16;
	[System.NonSerialized]
	public static int ORDER_ENABLE_TRAIL_EMISSION = 20;
	[System.NonSerialized]
	public static int ORDER_ENABLE_GLOW_EMISSION = 21;
	[System.NonSerialized]
	public static int ORDER_ENABLE_WIND_EMISSION = 22;
	[System.NonSerialized]
	public static int ORDER_DISABLE_TRAIL_EMISSION = 23;
	[System.NonSerialized]
	public static int ORDER_DISABLE_GLOW_EMISSION = 24;
	[System.NonSerialized]
	public static int ORDER_DISABLE_WIND_EMISSION = 25;
	
	[System.NonSerialized]
	public static int ORDER_SET_SHOOT_AIM = 30;	

	/// <summary>
	/// Motion-only overload: the effect fields keep whatever the instance held before.
	/// </summary>
	public virtual  void assign( int _id, float _speed_x, float _speed_y, float _speed_h0, float _pos_x0, float _pos_y0, float _pos_h0, float _t_current, float _t_back_to_ground) {
		order_id = _id;
		time = Time.timeSinceLevelLoad;		
		speed_x = _speed_x;
		speed_y = _speed_y;
		speed_h0 = _speed_h0;
		pos_x0 = _pos_x0;
		pos_y0 = _pos_y0;
		pos_h0 = _pos_h0;
		t_current = _t_current;
		t_back_to_ground = _t_back_to_ground;
	}
	/// <summary>
	/// Effect-only overload: speeds, positions and times keep their previous values.
	/// </summary>
	public virtual  void assign( int _id, int _effect_type, float _effect_x, float _effect_y, float _effect_z, float _effect_t1, float _effect_t2) {
		//Handler for Trayectory Effects replays
		order_id = _id;
		time = Time.timeSinceLevelLoad;
		effect_type = _effect_type;
		effect_x = _effect_x;
		effect_y = _effect_y;
		effect_z = _effect_z;
		effect_t1 = _effect_t1;
		effect_t2 = _effect_t2;
	}

	#region some assignment convenient methods for certain actions

	/// <summary>
	/// Sets only the effect type and start position; speeds, t_current, t_back_to_ground and
	/// effect_x through effect_t2 keep their earlier values.
	/// </summary>
	public virtual void assign(int _id, int _effect_type, float _pos_x0, float _pos_y0, float _pos_h0)
	{ //used for oder start parabolic With Effect
		order_id = _id;
		time = Time.timeSinceLevelLoad;
		effect_type = _effect_type;		
		pos_x0 = _pos_x0;
		pos_y0 = _pos_y0;
		pos_h0 = _pos_h0;
	}	

	/// <summary>
	/// Fills both the motion and the effect groups, which is what the
	/// START_PARABOLIC_MOTION_WITH_EFFECT branch of apply reads.
	/// </summary>
	public virtual void assign( int _id, float _speed_x, float _speed_y, float _speed_h0, float _pos_x0, float _pos_y0, float _pos_h0, float _t_current, float _t_back_to_ground, int _effect_type, float _effect_x, 
							float _effect_y, float _effect_z, float _effect_t1, float _effect_t2) 
	{
		order_id = _id;
		time = Time.timeSinceLevelLoad;
		speed_x = _speed_x;
		speed_y = _speed_y;
		speed_h0 = _speed_h0;
		pos_x0 = _pos_x0;
		pos_y0 = _pos_y0;
		pos_h0 = _pos_h0;
		t_current = _t_current;
		t_back_to_ground = _t_back_to_ground;
		effect_type = _effect_type;
		effect_x = _effect_x;
		effect_y = _effect_y;
		effect_z = _effect_z;
		effect_t1 = _effect_t1;
		effect_t2 = _effect_t2;
	}


	#endregion

	/// <summary>
	/// Copies every field including time, so the copy keeps the original timestamp instead of
	/// taking a new one.
	/// </summary>
	public virtual void assign(BallReplayPositionData _other)
	{
		order_id = _other.order_id;
		time = _other.time;
		speed_x = _other.speed_x;
		speed_y = _other.speed_y;
		speed_h0 = _other.speed_h0;
		pos_x0 = _other.pos_x0;
		pos_y0 = _other.pos_y0;
		pos_h0 = _other.pos_h0;
		t_current = _other.t_current;
		t_back_to_ground = _other.t_back_to_ground;
		effect_type = _other.effect_type;
		effect_x = _other.effect_x;
		effect_y = _other.effect_y;
		effect_z = _other.effect_z;
		effect_t1 = _other.effect_t1;
		effect_t2 = _other.effect_t2;
	}

	/// <summary>
	/// Exactly one branch runs per call; which fields are meaningful depends on the branch chosen
	/// by order_id.
	/// </summary>
	public virtual void apply(BallControl _ball_control)
	{
		PlayerControl player = null;

		if (order_id == ORDER_STOP)
		{
			// The stop position comes from pos_x0/pos_y0, and the shadow is relocated afterwards
			// to match the stopped ball.
			_ball_control.parabolic_motion_control.stop(pos_x0,pos_y0);
			_ball_control.locate_shadow();
		}
		else if(order_id == ORDER_START_PARABOLIC_MOTION)
		{
			// Parameters are written straight into the controller fields rather than through a
			// start method, so the flags and lastPos below must be set here as well.
			_ball_control.parabolic_motion_control.pos_x0 = pos_x0;
			_ball_control.parabolic_motion_control.pos_y0 = pos_y0;
			_ball_control.parabolic_motion_control.speed_h0 = speed_h0;
			_ball_control.parabolic_motion_control.speed_x = speed_x;
			_ball_control.parabolic_motion_control.speed_y = speed_y;
			_ball_control.parabolic_motion_control.time = t_current;
			_ball_control.parabolic_motion_control.t_back_to_ground = t_back_to_ground;

			_ball_control.parabolic_motion_control.is_flying = true;
			_ball_control.parabolic_motion_control.is_rolling = false;

			//as it's a new flying motion, the returned variables can be directly saved as current position
			_ball_control.parabolic_motion_control.calc_plane_pos(t_current);
			// lastPos is assembled as (posX, posY, posH), with height in z;
			// BallWindEmissionControl reads lastPos.z back as the world y coordinate.
			_ball_control.parabolic_motion_control.posH = _ball_control.parabolic_motion_control.calc_posH(t_current);
			_ball_control.parabolic_motion_control.lastPos.Set(_ball_control.parabolic_motion_control.posX, _ball_control.parabolic_motion_control.posY, _ball_control.parabolic_motion_control.posH);
		}
		else if (order_id == ORDER_START_ROLLING_MOTION)
		{//enter the set of variables that allowed to calculate and return the current position
			// The clock is set after startRollingMotion and before calc_roll_plane_pos(t_current).
			// The rotation speed is derived from the rolling state before the position and
			// rotation are pushed to the object.
			_ball_control.parabolic_motion_control.startRollingMotion(pos_x0,pos_y0, speed_x, speed_y);/*initial position*/
			_ball_control.parabolic_motion_control.time = t_current;

			_ball_control.parabolic_motion_control.is_flying = false;
			
			_ball_control.parabolic_motion_control.calc_roll_plane_pos(t_current);
			_ball_control.parabolic_motion_control.setRotSpeedFromRolling();

			_ball_control.parabolic_motion_control.updatePositionToObject();		
			_ball_control.parabolic_motion_control.apply_rotation_speed();
		}
		else if (order_id == ORDER_STOP_EFFECT)
		{//to be executed only in REPLAY mode
			_ball_control.parabolic_motion_control.clearTrayectoryEffect();
		}
		else if(order_id == ORDER_START_PARABOLIC_MOTION_WITH_EFFECT)
		{//does basically an start_parabolic motion and then set the trayectory effect
			_ball_control.parabolic_motion_control.pos_x0 = pos_x0;
			_ball_control.parabolic_motion_control.pos_y0 = pos_y0;
			_ball_control.parabolic_motion_control.speed_h0 = speed_h0;
			_ball_control.parabolic_motion_control.speed_x = speed_x;
			_ball_control.parabolic_motion_control.speed_y = speed_y;
			_ball_control.parabolic_motion_control.time = t_current;
			_ball_control.parabolic_motion_control.t_back_to_ground = t_back_to_ground;

			_ball_control.parabolic_motion_control.is_flying = true;
			_ball_control.parabolic_motion_control.is_rolling = false;

			// No effect is set when the type is TRAYECTORY_EFFECT_TYPE_NO. The fourth argument is
			// effect_t1 + effect_t2: for example, 0.2 and 0.5 give 0.2 and 0.7, so effect_t2 is
			// stored relative to effect_t1.
			if (effect_type != ParabolicMotionControl.TRAYECTORY_EFFECT_TYPE_NO) 
						_ball_control.parabolic_motion_control.setTrayectoryEffect(effect_type, new Vector3(effect_x, effect_y, effect_z), effect_t1, effect_t1+ effect_t2);
		}
		else if (order_id == ORDER_SET_ROTATION_SPEED)
		{
			// Actually this Quaternion is used in REPLAY only, as RotSpeedQuaternion_RT = aTimeDeltaRotation quaternion is only used there....
			_ball_control.transform.localRotation = new Quaternion(speed_x,
																				speed_y,
																				speed_h0,
																				pos_x0);
		}
		else if (order_id == ORDER_DEATTACH)
		{
			_ball_control.deAttach();
		}
		else if(order_id == ORDER_NOTIFY_EFFECT_GOAL)
		{
			// The effect-goal order also re-enables the collider and clears collided_malla before
			// setting the aim; the plain goal order only sets the aim.
			_ball_control.ball_collider.enabled = true;
			_ball_control.collided_malla = false;
			_ball_control.setShootAim ( BallControl.SHOOT_AIM_GOAL_INSIDE);
		}
		else if(order_id == ORDER_NOTIFY_GOAL)
		{
			_ball_control.setShootAim ( BallControl.SHOOT_AIM_GOAL_INSIDE);
		}
		else if (order_id == ORDER_ATTACH_TO_CHEST)
		{
			// effect_type is used here as the player index, not as an effect type.
			player = _ball_control.getMatchControl().getPlayerControl_DefaultIndex(effect_type);
			_ball_control.attachToChest(player);
		}
		else if (order_id == ORDER_ATTACH_TO_HAND_R)
		{
			player = _ball_control.getMatchControl().getPlayerControl_DefaultIndex(effect_type);
			_ball_control.attachToHandR(player);
		}
		else if (order_id == ORDER_ATTACH_TO_HAND_L)
		{
			player = _ball_control.getMatchControl().getPlayerControl_DefaultIndex(effect_type);
			_ball_control.attachToHandL(player);
		}
		else if( order_id == ORDER_ENABLE_TRAIL_EMISSION)
		{
			// The trail is toggled through the renderer's enabled flag only; the record carries no
			// trail data.
			_ball_control.trail_renderer.enabled = true;
		}
		else if(order_id == ORDER_DISABLE_TRAIL_EMISSION)
		{
			_ball_control.trail_renderer.enabled = false;
		}
		else if (order_id == ORDER_ENABLE_WIND_EMISSION)
		{
			_ball_control.enableWindEmission_Shoot ( );
		}
		else if (order_id == ORDER_DISABLE_WIND_EMISSION)
		{
			_ball_control.disableWindEmission ( );
		}
		else if (order_id == ORDER_ENABLE_GLOW_EMISSION)
		{
			Color color;

			// startColor is a struct property, so each channel is read, changed and written back.
			// Alpha keeps its current value.
			color = _ball_control.glow_particle_system.startColor;
			color.r = effect_x;
			_ball_control.glow_particle_system.startColor = color;

			color = _ball_control.glow_particle_system.startColor;
			color.g = effect_y;
			_ball_control.glow_particle_system.startColor = color;

			color = _ball_control.glow_particle_system.startColor;
			color.b = effect_z;
			_ball_control.glow_particle_system.startColor = color;

			// Size and lifetime come from effect_t1 and effect_t2, and emission is switched on
			// only after colour, size and lifetime are in place.
			_ball_control.glow_particle_system.startSize = effect_t1;
			_ball_control.glow_particle_system.startLifetime = effect_t2;
			_ball_control.glow_particle_system.enableEmission = true;
		}
		else if (order_id == ORDER_DISABLE_GLOW_EMISSION)
		{
			_ball_control.glow_particle_system.enableEmission = false;
		}
		else if (order_id == ORDER_SET_SHOOT_AIM)
		{
			// effect_type is passed through unchanged as the shoot-aim value.
			_ball_control.setShootAim ( effect_type);
		}
	}
}
