/*
 * Static helpers for a match simulation on a 2D field whose x and y map to world x and z.
 * Eight-way orientation vectors with components -1, 0 or 1 are turned into indices, angles and
 * rotations, and points are moved between a player's orientation space and world space. Player
 * searches scan two teams of eleven (global index 11*team + i) for the nearest eligible player.
 * Every search skips red-carded players and indices in an except array, returns -1 when nothing
 * qualifies, and keeps the first of equal candidates. Several methods write shared static scratch
 * vectors or each player's temp_pos_xy, so their results must be read before another such call.
 */
using UnityEngine;

[System.Serializable]
public class GameUtils {
	/// <summary>
	/// Three-decimal approximations of sines and cosines; they are public static fields rather than
	/// constants, so any code can overwrite them, and SimpleVectorFromDirAnglesMagnitude reads
	/// COS45.
	/// </summary>
	public static float SIN15 = 0.258f;
	public static float SIN30 = 0.500f;
	public static float SIN45 = 0.707f;
	public static float SIN60 = 0.866f;
	public static float SIN75 = 0.965f;
	
	public static float COS15 = 0.965f;
	public static float COS30 = 0.866f; 
	public static float COS45 = 0.707f;
	public static float COS60 = 0.500f;
	public static float COS75 = 0.258f;
	
	/// <summary>
	/// Rotations of 30 degrees either way about world up; in Unity's left-handed frame a positive
	/// angle turns forward toward +x.
	/// </summary>
	public static Quaternion ROT30 = Quaternion.AngleAxis(30, Vector3.up);
	public static Quaternion ROTm30 = Quaternion.AngleAxis(-30, Vector3.up);	
	
	
	/// <summary>
	/// Shared scratch instances open to any caller; a value left in one is overwritten by the next
	/// user.
	/// </summary>
	public static SimpleVector temp_simple_vector = new SimpleVector();
	public static SimpleVector temp_simple_vector2 = new SimpleVector();
	public static SimpleVector temp_simple_vector3 = new SimpleVector();
	public static SimpleVector temp_simple_vector4 = new SimpleVector();
	public static SimpleVector temp_simple_vector5 = new SimpleVector();
	public static SimpleVector temp_simple_vector6 = new SimpleVector();
	public static SimpleVector temp_simple_vector7 = new SimpleVector();
	/// <summary>
	/// temp_vector2 is overwritten by getPlayersInsideRect_Controls for every player it tests.
	/// </summary>
	public static Vector2 temp_vector2 = new Vector2();
	public static Vector3 temp_vector3 = new Vector3();
	
	/// <summary>
	/// Private scratch for getCloserPlayerIndexToRefPos_WithOrientation_OrMinDistPow2; it keeps the
	/// last computed orientation between iterations and between calls.
	/// </summary>
	static SimpleVector p_temp_simple_vector = new SimpleVector();




// -------------------------------
// ORIENTATION
//
public static int orientationSimpleVectorToOrientationIndex(SimpleVector _orientation)
{
	return orientationSimpleVectorToOrientationIndex(_orientation.x, _orientation.y);
}
/// <summary>
/// Maps an orientation to 0..7 clockwise from forward-left: (-1,1)=0, (0,1)=1, (1,1)=2, (1,0)=3,
/// (1,-1)=4, (0,-1)=5, (-1,-1)=6, and anything else, including (-1,0) and (0,0), is 7. Fractional
/// components are truncated by the int cast.
/// </summary>
public static int orientationSimpleVectorToOrientationIndex(float _orientation_x, float _orientation_y)
{
	if (_orientation_y == 1) return (int)(1 + _orientation_x);
	else if (_orientation_y == -1) return (int)(5 - _orientation_x);
	else if (_orientation_x == 1) return 3;
	else return 7;
}

public static float orientationSimpleVectorToYawAngle(SimpleVector _orientation)
{
	return orientationSimpleVectorToYawAngle(_orientation.x, _orientation.y);
}
public static float orientationSimpleVectorToYawAngle(float _orientation_x, float _orientation_y)
{
	// Index 0 gives -45, indices 1..5 give 0, 45, 90, 135, 180, and 6 and 7 give -135 and -90, so
	// the yaw lies in (-180, 180] with (0,1) at 0 and right turns positive.
	int diroindex = orientationSimpleVectorToOrientationIndex(_orientation_x, _orientation_y);
	if (diroindex == 0) return -45.0f;
	else if (diroindex <= 5) return 45.0f*(diroindex-1);
	else return -90.0f - 45.0f*(7-diroindex);
}


/// <summary>
/// A virtual instance method, unlike its neighbours; each call allocates a new SimpleVector and
/// fills it through SetFromOrientationIndex.
/// </summary>
public virtual SimpleVector availabilityIndexToOrientationVector(int _index)
{
	SimpleVector orientation = null;
	orientation = new SimpleVector();
	orientation.SetFromOrientationIndex(_index);
	// return
	return orientation;
}

// -------------------------------
//                MATH UTILITIES
//
// rand 
public static bool numberIsBetween(float _n, float _b1, float _b2)
{
	// Swapping makes bound order irrelevant; both ends are excluded, so numberIsBetween(5, 10, 0)
	// is true and numberIsBetween(10, 10, 0) is false.
	if (_b2 < _b1) {
		float _temp = _b2;
		_b2 = _b1;
		_b1 = _temp;
	}
		
	return (_b1 < _n && _n < _b2);
}

public static float RandomPlusOrMinus()
{
	// Random.value covers [0,1] including both ends; draws up to 0.5 map to -1 and the rest to +1,
	// returned as a float.
	float _v = Random.value;
	if (_v <= 0.5f) return -1;
	else return 1;
}

public static float RandomRange_Discrete(float _min, float _max)
{
	// Rounds a float draw, so the two end integers get half-width intervals: for 0..2 each end is
	// roughly half as likely as 1. The result is an integer value typed as float, and swapped
	// bounds give the same range.
	if (_min <= _max) return Mathf.RoundToInt(Random.Range(_min, _max));
	else return Mathf.RoundToInt(Random.Range(_max, _min));
}



// -------------------------------
//              GEOMETRY/ROTATIONS
//

// interporla respecto un angulo de 0-90 grados
public static float Sinerp0to1(float _start, float _end, float _val)
{
	// Maps _val linearly from [_start,_end] onto 0..90 degrees and returns its sine: 0 at _start,
	// 1 at _end, about 0.707 halfway, rising fast then flattening. Values outside the range are
	// not clamped, and equal bounds divide by zero.
	float _angle = 90*(_val - _start)/(_end-_start);
	float _sin = Mathf.Sin(_angle*Mathf.Deg2Rad);
	return _sin;
}

/// <summary>
/// Returns 1 minus the cosine of the same mapped angle: 0 at _start, 1 at _end, about 0.293
/// halfway, rising slowly at first. Each call writes two debug log lines.
/// </summary>
public static float Coserp(float _start, float _end, float _val)
{
	float _angle = 90*(_val - _start)/(_end-_start);
	float _cos = Mathf.Cos(_angle*Mathf.Deg2Rad);
	float _coserp = 1 - _cos;
	Debug.Log("COSERP: " + _start + " -> " + _val + " -> " + _end + " : " + _coserp);
	Debug.Log("    ang: " + _angle + " cos: " + _cos);
	return _coserp;
}





/// <summary>
/// Returns the eight-way world orientation a player should take toward field_point, or null when
/// the player is moving and the target lies behind. As a side effect it sets
/// player_control.next_frame_is_run, except in that null case, where the flag is left unchanged.
/// </summary>
public static SimpleVector getPlayerOrientationToTargetFieldPoint
	(PlayerControl player_control, SimpleVector field_point)
{
	SimpleVector _oangles = null;
	SimpleVector _pos = null;
	SimpleVector _target = null;
	SimpleVector _oangles_final = null;
	bool _is_backward_run = false;
	_pos = new SimpleVector(player_control.posX(), player_control.posY());
	_oangles = getOrientationFromStartPosToEndPos( _pos, field_point );
	// From here (0,1) means straight along the player's current anglesXY and y == -1 means
	// somewhere behind it; the decisions below rely on that frame.
	_oangles = transformOrientationAnglesToOrientationSpace( _oangles, player_control.anglesXY );
	
	// si solo caminando, no puede ir hacia atras (-1)
	if (_oangles.y == -1 && player_control.motion_handler.isMoving()) _is_backward_run = true;
	else {
			
		// corroborar si no se debe correr, y empujar a corrar
		if (_oangles.y == 0 
			&& (!player_control.motion_handler.isMoving() || player_control.motion_handler.is_running)
			) {
			
			// A target exactly to the side, for a stationary or running player, becomes the
			// forward diagonal on that side, and the next frame is flagged as a run.
			_oangles.y = 1;
			player_control.next_frame_is_run = true;
			
			_is_backward_run = false;
		} else
			player_control.next_frame_is_run = false;
			
	}

	
	// retornar las ondas a la posicion de campo, para seguir campeon
	if ( _is_backward_run ) _oangles_final = null;
	else {
		// A stationary player with a target behind also reaches here and keeps that backward
		// orientation; rotating back snaps components to -1, 0 or 1.
		_oangles = transformOrientationAnglesFromOrientationSpaceToWorldSpace( _oangles, player_control.anglesXY );
		_oangles_final = _oangles;
	}
	
	return _oangles_final;
}	
	
/// <summary>
/// Clamps field_point toward the player's facing and returns it, writing the new coordinates into
/// the caller's own instance; returns null when the point lies too far off the facing. A stationary
/// player gets field_point back untouched.
/// </summary>
public static SimpleVector limitTargetFieldPointAngleFromPlayerOrientation
	(PlayerControl player_control, SimpleVector field_point)
{
	float angle_to_target, dist_to_target, angle_to_field_point, angle_diff;
	float faiw_angle, faiw_angle_correr;
	Vector3 real_target;
	bool break_out = false;
	
	dist_to_target = new Vector2(field_point.x - player_control.posX(),
	                              field_point.y - player_control.posY()).magnitude;
	// angle_to_target holds the player's own facing angle taken from anglesXY, not the direction
	// to the point; angle_diff is the normalized difference from that facing to the point's
	// direction, treated below as signed.
	angle_to_target = RotationHandler.dirXY_to_RotationAngle(player_control.anglesXY);
	angle_to_field_point = getRotationAngleFromStartPosToEndPos(new SimpleVector(player_control.posX(), player_control.posY()), field_point);
	angle_diff = RotationHandler.getAnglesDifference_Normalized(angle_to_target, angle_to_field_point);
		
	//
	// Calcular desviacion de la mira
	//
	if (player_control.motion_handler.isMoving()) {		
		// Walking allows a 90-degree deviation and gives up beyond 135; running narrows these to
		// 45 and 90.
		if (!player_control.motion_handler.is_running) {
			faiw_angle = 90;
			faiw_angle_correr = 135;
		} else {
			faiw_angle = 45;
			faiw_angle_correr = 90;
		}
		
		if (Mathf.Abs(angle_diff) > faiw_angle_correr) {
			break_out = true;
		} else {
			// Example, running: if angle_diff is 60 at distance 10, it is within 90, so it is
			// clamped to 45 and the point is placed 45 degrees off the facing, still 10 from the
			// player.
			if (angle_diff > faiw_angle) angle_diff = faiw_angle;
			else if (angle_diff < -faiw_angle) angle_diff = -faiw_angle;
			
			angle_diff = RotationHandler.helper_normalize_angle(angle_to_target + angle_diff);
			real_target = getDirVectorFromRotationAngleMagnitude(angle_diff, dist_to_target);
			// The direction vector uses world x and z, which map to field x and y.
			field_point.x = player_control.posX() + real_target.x;
			field_point.y = player_control.posY() + real_target.z;
			
		}
	}
	
	return (break_out?null:field_point);
}	






// ------------------

public static Vector2 VectorFromStartPosToEndPosMagnitude
	(SimpleVector _start_pos, SimpleVector _end_pos, float _magnitude)
{
	// Vector from start to end rescaled to _magnitude; coincident points yield the zero vector.
	float _X,_Y;
	
	_X = _end_pos.x - _start_pos.x;
	_Y = _end_pos.y - _start_pos.y;
	
	return VectorFromAnglesMagnitude(new Vector2(), _X,_Y, _magnitude);
}

public static SimpleVector SimpleVectorFromStartPosToEndPosMagnitude
	(SimpleVector _start_pos, SimpleVector _end_pos, float _magnitude)
{
	float _X,_Y;
	
	_X = _end_pos.x - _start_pos.x;
	_Y = _end_pos.y - _start_pos.y;
	
	return SimpleVectorFromAnglesMagnitude(_X,_Y, _magnitude);
}



/// <summary>
/// Vector2 is a value type, so the caller's _vector is not changed; only the returned copy carries
/// the result. Example: (3,4) with magnitude 10 normalizes to (0.6,0.8) and returns (6,8). Zero
/// input returns zero whatever the magnitude.
/// </summary>
public static Vector2 VectorFromAnglesMagnitude
	( Vector2 _vector, float _X, float _Y, float _magnitude)
{
	if (_X == 0 && _Y == 0) return new Vector2(0,0);
	_vector.x = _X;
	_vector.y = _Y;	
	_vector.Normalize();
	_vector.x = _vector.x * _magnitude;
	_vector.y = _vector.y* _magnitude;
	return _vector;
}	

/// <summary>
/// Same scaling, always into a new SimpleVector, with the length computed by hand; zero length
/// returns a default-constructed SimpleVector.
/// </summary>
public static SimpleVector SimpleVectorFromAnglesMagnitude
	( float _X, float _Y, float _magnitude)
{
	SimpleVector _vector = new SimpleVector(_X, _Y);
	
	float _mag = Mathf.Sqrt(_X*_X + _Y*_Y); 
	if (_mag == 0) return new SimpleVector();
	
	_vector.x = _vector.x/_mag;
	_vector.y = _vector.y/_mag;
	_vector.x = _vector.x * _magnitude;
	_vector.y = _vector.y* _magnitude;
	return _vector;
}	

 

/// <summary>
/// Axis directions get the full magnitude. A diagonal gets magnitude*COS45 on each axis, so (1,1)
/// with magnitude 2 gives about (1.414,1.414), a length close to 2. Directions are not checked:
/// (0,0) yields (0,0) through the first branch, and (2,0) doubles the length.
/// </summary>
public static SimpleVector SimpleVectorFromDirAnglesMagnitude
	( int _dirX, int _dirY, float _magnitude)
{
	SimpleVector _vector = null;
	if (_dirX == 0) {
		_vector = new SimpleVector(0, _dirY*1.0f*_magnitude);
		return _vector;
	}		
	
	else if (_dirY == 0) {
		_vector = new SimpleVector(_dirX*1.0f*_magnitude, 0);
		return _vector;
	} else	{
		_vector = new SimpleVector(
			_dirX * COS45 *_magnitude, 
			_dirY * COS45 *_magnitude
			);
		return _vector;
	}
	
}	



/// <summary>
/// These overloads funnel into SimpleVector.setOrientationFromDirXY on a fresh vector, except the
/// one taking _vector, which writes into and returns the caller's instance so scratch vectors can
/// be reused.
/// </summary>
public static SimpleVector getOrientationFromStartPosToEndPos(float _start_pos_x, float _start_pos_y, float _end_pos_x, float _end_pos_y)
{
	return getOrientationFromDirXY( new SimpleVector(), (_end_pos_x - _start_pos_x), (_end_pos_y - _start_pos_y) );
}

public static SimpleVector getOrientationFromStartPosToEndPos(SimpleVector _start_pos, SimpleVector _end_pos)
{
	return getOrientationFromStartPosToEndPos(new SimpleVector(), _start_pos, _end_pos);
}

public static SimpleVector getOrientationFromStartPosToEndPos(SimpleVector _vector, SimpleVector _start_pos, SimpleVector _end_pos)
{
	return getOrientationFromDirXY( _vector, (_end_pos.x - _start_pos.x), (_end_pos.y - _start_pos.y) );
}


public static SimpleVector getOrientationFromDirXY(SimpleVector dir)
{
	return getOrientationFromDirXY(dir.x,dir.y);
}


public static SimpleVector getOrientationFromDirXY(float _dir_x, float _dir_y)
{
	return getOrientationFromDirXY(new SimpleVector(), _dir_x, _dir_y);
}

public static SimpleVector getOrientationFromDirXY(SimpleVector _vector, float _dir_x, float _dir_y)
{
	_vector.setOrientationFromDirXY(_dir_x, _dir_y);
	
	return _vector;
}

/// <summary>
/// Gives a clockwise angle in [0,360): (0,1)=0, (1,1)=45, (1,0)=90, (1,-1)=135, (0,-1)=180,
/// (-1,-1)=225, (-1,0)=270, (-1,1)=315, and (0,0)=90. This range differs from
/// orientationSimpleVectorToYawAngle, which gives -45 for (-1,1).
/// </summary>
public static float getRotationAngleFromOrientation(SimpleVector _orientation)
{
	if (_orientation.x != 0) {
		if (_orientation.y != 0) {
			if (_orientation.x <= 0)
				return 270 + 45*_orientation.y;
			else
				return 90 - 45*_orientation.y;
		} else
			return 180 - 90*_orientation.x; 
	} else 
		return 90 - 90* _orientation.y; 
}

public static float getRotationAngleFromStartPosToEndPos(SimpleVector _start_pos, SimpleVector _end_pos)
{
	SimpleVector _vector = new SimpleVector( 
			_end_pos.x - _start_pos.x, 
			_end_pos.y - _start_pos.y
			);
	
	return getRotationAngleFromDirXY(_vector);
}

public static float getRotationAngleFromSpeedXY(SimpleVector _speed_xy)
{
	return getRotationAngleFromDirXY(_speed_xy);
}

public static float getRotationAngleFromDirXY(SimpleVector _dir)
{
	return getRotationAngleFromDirXY(_dir.x, _dir.y);
}

/// <summary>
/// For x == 0 the result is 0 or 180; Mathf.Sign returns 1 for zero, so (0,0) gives 0. Otherwise
/// the unsigned 0..180 angle from forward, after helper_normalize_angle, takes the sign of x, so
/// left-hand directions come out negative.
/// </summary>
public static float getRotationAngleFromDirXY(float  _dir_x, float _dir_y)
{
	float _angle, _side;
	if (_dir_x == 0)
		return 90 - 90*Mathf.Sign(_dir_y);
	else {
		_angle = Vector3.Angle(Vector3.forward, new Vector3(_dir_x, 0, _dir_y));
		_side = Mathf.Sign(_dir_x);
		_angle = _side*RotationHandler.helper_normalize_angle(_angle);
		
		return _angle;
	}
}




/// <summary>
/// Buckets a signed angle: (0,1) for |a| &lt;= 30, (1,1) for 30 &lt; a &lt; 60, (1,0) for 60 &lt;=
/// a &lt;= 120, (1,-1) for 120 &lt; a &lt; 150, (0,-1) for |a| &gt;= 150, mirrored for negative
/// angles. Axis sectors are thus 60 degrees wide and diagonal ones 30. Angles are not wrapped, so
/// 270 gives (0,-1).
/// </summary>
public static SimpleVector getOrientationAnglesFromRotationAngle(float _rot_angle)
{
	SimpleVector _angles = new SimpleVector(0,0);
	if (_rot_angle >= 0 && _rot_angle < 60 || _rot_angle < 0 && _rot_angle > -60) 
		_angles.y = 1;
	else if (_rot_angle > 120 || _rot_angle < -120)
		_angles.y = -1;
	else
		_angles.y = 0;
	
	if (_rot_angle > 30 && _rot_angle < 150) 
		_angles.x = 1;
	else if (_rot_angle < -30 && _rot_angle > -150)
		_angles.x = -1;
	else
		_angles.x = 0;
	
	return _angles;
}


/// <summary>
/// Rotating world forward about up gives (sin a, 0, cos a) times the magnitude: 0 degrees points
/// along +z (field +y) and 90 along +x.
/// </summary>
public static Vector3 getDirVectorFromRotationAngleMagnitude(float _rotation_angle, float _magnitude)
{
	Quaternion rot;
	Vector3 dir;
	
	rot = Quaternion.AngleAxis(_rotation_angle, Vector3.up);
	dir = rot * Vector3.forward;
	dir *= _magnitude;
	
	return dir;
}


/// <summary>
/// A sign function that keeps zero: positive gives 1, zero gives 0, negative gives -1, and NaN
/// fails both comparisons and gives -1.
/// </summary>
public static float floatToBinValue(float _value) {
	if (_value > 0) return 1;
	else if (_value >= 0) return 0;
	else return -1;
}




public static int getClosestPlayerIndexFromRefPos
(MatchControl _matchControl, int _team, SimpleVector ref_pos, int[] _except)
{
	// closerdist holds the candidate's value and currentdist the best so far. With _team -1 both
	// teams are scanned, otherwise only team 0 or 1. _except must be non-null because its Length
	// is read.
	float closerdist = float.MaxValue;
	float currentdist = float.MaxValue;
	int closerplayer = -1;
	for (int eq=0; eq < 2; eq ++)
	if (_team == -1 || eq == _team)  
	for (int i=0; i<11; i++) {
		if ( _matchControl.getPlayer(11*eq + i).card != PlayerControl.RED_CARD
			&& !GameUtils.indexIsInExceptList(11*eq + i, _except) ) {
			
			closerdist = _matchControl.getPlayer(11*eq + i).getDistToRefPosPow2(ref_pos.x, ref_pos.y);
			if (closerdist < currentdist) {
				currentdist = closerdist;
				closerplayer = 11*eq + i;
			}
		}
		
	}
	return closerplayer;
}

public static int getClosestPlayerIndexFromRefPos_NormalState
(MatchControl _matchControl, int _team, SimpleVector ref_pos, int[] _except)
{
	float closerdist = float.MaxValue;
	float currentdist = float.MaxValue;
	float closestdist = float.MaxValue;
	float closestdist_ref = float.MaxValue;
	int closerplayer = -1;
	PlayerControl _player = null;
	for (int eq=0; eq < 2; eq ++)
	if (_team == -1 || eq == _team)  
	for (int i=0; i<11; i++) {
		if ( _matchControl.getPlayer(11*eq + i).card != PlayerControl.RED_CARD
			&& !GameUtils.indexIsInExceptList(11*eq + i, _except) ) {
			
			_player = _matchControl.getPlayer(11*eq + i);
			// Only players passing inEstadoNormalOrTurning are candidates here.
			if (_player.state_handler.inEstadoNormalOrTurning()) {
				closerdist = _player.getDistToRefPosPow2(ref_pos.x, ref_pos.y);
				currentdist = _player.getDistToRefPosSquare(ref_pos.x, ref_pos.y);
				if (closerdist < closestdist && !(currentdist > 1.5f*closestdist_ref)) {
					closestdist = closerdist;
					closerplayer = 11*eq + i;
				}
			}
		}
		
	}
	return closerplayer;
}

public static int getClosestPlayerIndexFromRefPos_CalcBadStateDelay
(MatchControl _matchControl, int _team, SimpleVector ref_pos, int[] _except)
{
	float closerdist = float.MaxValue;
	float currentdist = float.MaxValue;
	float closestdist = float.MaxValue;
	float closestdist_ref = float.MaxValue;
	int closerplayer = -1;
	PlayerControl _player = null;
	for (int eq=0; eq < 2; eq ++)
	if (_team == -1 || eq == _team)  
	for (int i=0; i<11; i++) {
		if ( _matchControl.getPlayer(11*eq + i).card != PlayerControl.RED_CARD
			&& !GameUtils.indexIsInExceptList(11*eq + i, _except) ) {
			
			_player = _matchControl.getPlayer(11*eq + i);
			
			// Every state is considered. A player not in normal or turning state is projected
			// along its speed for estado_time, so speed (2,0) with estado_time 0.5 moves (0,0) to
			// (1,0). Each player's temp_pos_xy is overwritten.
			_player.posXYToTemp();
			if (!_player.state_handler.inEstadoNormalOrTurning())
				_player.temp_pos_xy.add(_player.motion_handler.speed_x*_player.state_handler.estado_time,
										_player.motion_handler.speed_y*_player.state_handler.estado_time);
			
			// The true Euclidean distance from the projected position, plus
			// badStateDelayToHandycapDist, ranks the players.
			closerdist = Mathf.Sqrt(_player.temp_pos_xy.distPow2To(ref_pos));
			closerdist += _player.state_handler.badStateDelayToHandycapDist();
			
			if (closerdist < closestdist && !(currentdist > 1.5f*closestdist_ref)) {
				closestdist = closerdist;
				closerplayer = 11*eq + i;
			}
		}
		
	}
	return closerplayer;
}



public static PlayerControl getCloserPlayerControlToRefPos(MatchControl _matchControl, int _team, SimpleVector _ref_pos,
											int _side_preference_y, bool _normal_state_only, int[] _except, int _additional_allowed_state)
{
	int _player_index;
	_player_index = getCloserPlayerIndexToRefPos(_matchControl, _team, _ref_pos,
									 _side_preference_y, _normal_state_only, _except, _additional_allowed_state);
	// Converts the -1 "none" index into null.
	return (_player_index==-1?null:_matchControl.getPlayer(_player_index));
}

public static int getCloserPlayerIndexToRefPos(MatchControl _matchControl, int _team, SimpleVector _ref_pos,
											int _side_preference_y, bool _normal_state_only, int[] _except, int _additional_allowed_state)
{
	// Passes -1 as the handicap-time limit.
	return getCloserPlayerIndexToRefPos_MaxBadStateHandycapTime(_matchControl, _team, _ref_pos, _side_preference_y, _normal_state_only, _except, _additional_allowed_state, -1);
}

public static int getCloserPlayerIndexToRefPos_MaxBadStateHandycapTime(MatchControl _matchControl, int _team, SimpleVector _ref_pos,
											int _side_preference_y, bool _normal_state_only, int[] _except, int _additional_allowed_state,
											float _max_badstate_handycap_time)
{
	int _player_index = -1;
	float _closest_dist_pow2 = float.MaxValue;
	PlayerControl _player = null;
	float _dist_pow2;
	
	for (int eq=0; eq < 2; eq ++)
	if (eq == _team || _team == -1)  
	for (int i=0; i<11; i++) {
		if ( _matchControl.getPlayer(11*eq + i).card != PlayerControl.RED_CARD
			&& !GameUtils.indexIsInExceptList(11*eq + i, _except) ) {
			
			_player = _matchControl.getPlayerFromTeam(eq, i);
			// A candidate passes if state filtering is off, or it is normal or turning, or its
			// estado equals _additional_allowed_state, or its handicap time is below the limit.
			// With the -1 limit from getCloserPlayerIndexToRefPos, that last clause admits only
			// times below -1 or NaN.
			if (!_normal_state_only || _player.state_handler.inEstadoNormalOrTurning() || _additional_allowed_state == _player.state_handler.estado || !(_player.state_handler.getBadStateHandycapTime() >= _max_badstate_handycap_time )) {
				// With side preference 1, a player below the ref y is measured to a point pushed
				// further up by a quarter of its y gap, so it looks farther away. Example: ref
				// (0,10), player (0,6): gap 4, target y 11, squared distance 25 instead of 16. A
				// preference of -1 mirrors this; other values measure plainly.
				if (_side_preference_y == 1 && (_player.posY() < _ref_pos.y))
					_dist_pow2 = _player.getDistToRefPosPow2(_ref_pos.x, _ref_pos.y + 0.25f*Mathf.Abs(_player.posY() - _ref_pos.y));
				else if (_side_preference_y == -1 && (_player.posY() > _ref_pos.y))
					_dist_pow2 = _player.getDistToRefPosPow2(_ref_pos.x, _ref_pos.y - 0.25f*Mathf.Abs(_player.posY() - _ref_pos.y));
				else
					_dist_pow2 = _player.getDistToRefPosPow2(_ref_pos.x, _ref_pos.y);
				if (_dist_pow2 < _closest_dist_pow2) {
					_closest_dist_pow2 = _dist_pow2;
					_player_index = 11*eq + i;
				}
			}
		}
		
	}
	return _player_index;
}


public static PlayerControl getCloserPlayerControlToRefPos_WithOrientation(MatchControl _matchControl, int _team, SimpleVector _ref_pos,
											 SimpleVector _ref_orientation, bool _exact_orientation,
											bool _normal_state_only, int[] _except)
{
	int _player_index;
	_player_index = getCloserPlayerIndexToRefPos_WithOrientation(_matchControl, _team, _ref_pos,
		 _ref_orientation, _exact_orientation, _normal_state_only, _except);
	return (_player_index==-1?null:_matchControl.getPlayer(_player_index));
}

public static int getCloserPlayerIndexToRefPos_WithOrientation(MatchControl _matchControl, int _team, SimpleVector _ref_pos,
											 SimpleVector _ref_orientation, bool _exact_orientation,
											bool _normal_state_only, int[] _except)
{
	// Passes 0 as the minimum distance, so only a player exactly on the ref position skips the
	// orientation test.
	return getCloserPlayerIndexToRefPos_WithOrientation_OrMinDistPow2(_matchControl, _team, _ref_pos, _ref_orientation, 
											 _exact_orientation, 0, _normal_state_only, _except);
}

public static PlayerControl getCloserPlayerControlToRefPos_WithOrientation_OrMinDistPow2(MatchControl _matchControl, int _team, SimpleVector _ref_pos,
											 SimpleVector _ref_orientation, bool _exact_orientation, float _min_dist_pow2,
											bool _normal_state_only, int[] _except)
{
	int _player_index;
	_player_index = getCloserPlayerIndexToRefPos_WithOrientation_OrMinDistPow2(_matchControl, _team, _ref_pos,
		 _ref_orientation, _exact_orientation, _min_dist_pow2, _normal_state_only, _except);
	return (_player_index==-1?null:_matchControl.getPlayer(_player_index));
}

public static int getCloserPlayerIndexToRefPos_WithOrientation_OrMinDistPow2(MatchControl _matchControl, int _team, SimpleVector _ref_pos,
											 SimpleVector _ref_orientation, bool _exact_orientation, float _min_dist_pow2,
											bool _normal_state_only, int[] _except)
{
	int _player_index = -1;
	float _closest_dist_pow2 = float.MaxValue;
	PlayerControl _player = null;
	float _dist_pow2;
	for (int eq=0; eq < 2; eq ++)
	if (eq == _team || _team == -1)  
	for (int i=0; i<11; i++) {
		if ( _matchControl.getPlayer(11*eq + i).card != PlayerControl.RED_CARD
			&& !GameUtils.indexIsInExceptList(11*eq + i, _except) ) {
			
			_player = _matchControl.getPlayerFromTeam(eq, i);
			if (!_normal_state_only || _player.state_handler.inEstadoNormalOrTurning() ) {
				_dist_pow2 = _player.getDistToRefPosPow2(_ref_pos.x, _ref_pos.y);
				// The orientation is computed only for players beyond the minimum distance; the ||
				// below tests distance first, so close players never read the stale scratch value.
				if (!(_dist_pow2 <= _min_dist_pow2)) {
					p_temp_simple_vector.setOrientationFromStartPosToEndPos(_ref_pos.x, _ref_pos.y, _player.posX(), _player.posY());
					p_temp_simple_vector.transformOrientationAnglesToOrientationSpace(_ref_orientation);
				}
				// && binds tighter than ||. A player qualifies when within _min_dist_pow2; or,
				// with _exact_orientation, when its direction from the ref, in _ref_orientation
				// space, is (0,1); or, without it, when that direction has y == 1, any of the
				// three forward ways.
				if (_dist_pow2 <= _min_dist_pow2 || (_exact_orientation && p_temp_simple_vector.equals(0,1) || !_exact_orientation && p_temp_simple_vector.y == 1))
					if (_dist_pow2 < _closest_dist_pow2) {
						_closest_dist_pow2 = _dist_pow2;
						_player_index = 11*eq + i;
					}
			}
		}
		
	}
	return _player_index;
}




public static int getCloserPlayerIndexFromLineToRefPos(MatchControl _matchControl, int _linea_global, SimpleVector _ref_pos,
											int _side_preference_y, bool _normal_state_only, int[] _except)
{
	int _player_index = -1;
	float _closest_dist_pow2 = float.MaxValue;
	PlayerControl _player = null;
	float _dist_pow2;
	
	int i = _matchControl.first_line_player[_linea_global];
	// Scans one line's global index range, num_jugadores_linea[_linea_global] players from
	// first_line_player[_linea_global], with no team split.
	for (i=_matchControl.first_line_player[_linea_global]; i<_matchControl.first_line_player[_linea_global]+_matchControl.num_jugadores_linea[_linea_global]; i++) {
		if ( _matchControl.getPlayer(i).card != PlayerControl.RED_CARD
			&& !GameUtils.indexIsInExceptList(i, _except) ) {
			
			_player = _matchControl.players[i];
			// This state filter differs from the team searches: players in a bad state or with
			// in_barrera set are excluded.
			if (!_normal_state_only || (!_player.state_handler.isInBadState() && !_player.field_location_handler.in_barrera) ) {
				if (_side_preference_y == 1 && (_player.posY() < _ref_pos.y))
					_dist_pow2 = _player.getDistToRefPosPow2(_ref_pos.x, _ref_pos.y + 0.25f*Mathf.Abs(_player.posY() - _ref_pos.y));
				else if (_side_preference_y == -1 && (_player.posY() > _ref_pos.y))
					_dist_pow2 = _player.getDistToRefPosPow2(_ref_pos.x, _ref_pos.y - 0.25f*Mathf.Abs(_player.posY() - _ref_pos.y));
				else
					_dist_pow2 = _player.getDistToRefPosPow2(_ref_pos.x, _ref_pos.y);
				// Logs every candidate's distance.
				Debug.Log("   test p. " + i + " d: " + _dist_pow2);
				if (_dist_pow2 < _closest_dist_pow2) {
					_closest_dist_pow2 = _dist_pow2;
					_player_index = i;
				}
			}
		}
		
	}
	return _player_index;
}

public static int getBestDefenderIndexFromLineToRefPos(MatchControl _matchControl, int _linea_global, SimpleVector _ref_pos,
											bool _normal_state_only, int[] _except)
{
	int _player_index = -1;
	float _closest_dist_pow2 = float.MaxValue;
	PlayerControl _player = null;
	float _dist_pow2;
	float _difxr, _difyr;
	int posx;
	
	// Lines numbered up to 6 use side preference -1 and all others 1, with the same quarter-gap
	// shift as getCloserPlayerIndexFromLineToRefPos.
	if (_linea_global <= 6) posx = -1;
	else posx = 1;
	
	for (int i=_matchControl.first_line_player[_linea_global]; i<_matchControl.first_line_player[_linea_global]+_matchControl.num_jugadores_linea[_linea_global]; i++) {
		if ( _matchControl.getPlayer(i).card != PlayerControl.RED_CARD
			&& !GameUtils.indexIsInExceptList(i, _except) ) {
			
			_player = _matchControl.players[i];
			_difxr = Mathf.Abs(_player.posX() - _ref_pos.x);
			_difyr = Mathf.Abs(_player.posY() - _ref_pos.y);
			if (!_normal_state_only || (!_player.state_handler.isInBadState() && !_player.field_location_handler.in_barrera) ) {
				if (posx == 1 && (_player.posY() < _ref_pos.y))
					_dist_pow2 = _player.getDistToRefPosPow2(_ref_pos.x, _ref_pos.y + 0.25f*Mathf.Abs(_player.posY() - _ref_pos.y));
				else if (posx == -1 && (_player.posY() > _ref_pos.y))
					_dist_pow2 = _player.getDistToRefPosPow2(_ref_pos.x, _ref_pos.y - 0.25f*Mathf.Abs(_player.posY() - _ref_pos.y));
				else
					_dist_pow2 = _player.getDistToRefPosPow2(_ref_pos.x, _ref_pos.y);
				// When the x gap exceeds the y gap, the difference is added linearly to the
				// squared distance: offsets (3,1) score 10 + 2 = 12, while (1,3) stays at 10.
				if (_difxr > _difyr)
					_dist_pow2 += (_difxr-_difyr);
				if (_dist_pow2 < _closest_dist_pow2) {
					_closest_dist_pow2 = _dist_pow2;
					_player_index = i;
				}
			}
		}
		
	}
	return _player_index;
}



public static int getPlayersInsideRect_Controls(MatchControl _matchControl, int _team, Rect _rect,
								bool _normal_state_only, int[] _except, PlayerControl[] _players_list)
{
	PlayerControl _player;
	// Fills _players_list from index 0 and returns the count. Entries past the count keep old
	// values, and the array must hold every match, up to 22, or the write throws
	// IndexOutOfRangeException.
	int _num_players = 0;
	
	for (int eq=0; eq < 2; eq ++)
	if (eq == _team || _team == -1)  
	for (int i=0; i<11; i++) {
		if ( _matchControl.getPlayer(11*eq + i).card != PlayerControl.RED_CARD
			&& !GameUtils.indexIsInExceptList(11*eq + i, _except) ) {
			
			_player = _matchControl.getPlayerFromTeam(eq, i);
			if (!_normal_state_only || (!_player.state_handler.isInBadState() && !_player.field_location_handler.in_barrera) ) {
				_player.posXYToTemp();
				temp_vector2.Set(_player.temp_pos_xy.x, _player.temp_pos_xy.y);
				// Unity's Rect.Contains includes the min edges and excludes the max edges.
				if (_rect.Contains(temp_vector2)) {
					_players_list[_num_players] = _player;
					_num_players ++;
				}
			}
		}		
	}
	
	return _num_players;
}


public static void getClosestPlayerIndexFromRefPos_WithinRef2Range_NormalState
(MatchControl _matchControl, int _team, SimpleVector ref_pos, SimpleVector ref_pos2,
	 float ref_pos2_range, int[] _except)
{
	// Runs the ranged search with _normal_state_only set to true.
	getClosestPlayerIndexFromRefPos_WithinRef2Range(_matchControl, _team, ref_pos, ref_pos2,
	 ref_pos2_range, _except, true);
}
public static int getClosestPlayerIndexFromRefPos_WithinRef2Range
(MatchControl _matchControl, int _team, SimpleVector ref_pos, SimpleVector ref_pos2,
	 float ref_pos2_range, int[] _except, bool _normal_state_only)
{
	PlayerControl _player = null;
	float closerdist = float.MaxValue;
	float closestdist = float.MaxValue;
	int closerplayer = -1;
	float _range2_pow2;
	// Comparing squared distances avoids a square root; a negative range acts like its absolute
	// value once squared.
	_range2_pow2 = ref_pos2_range*ref_pos2_range;
	
	for (int eq=0; eq < 2; eq ++)
	if (_team == -1 || eq == _team)  
	for (int i=0; i<11; i++) {
		if ( _matchControl.getPlayer(11*eq + i).card != PlayerControl.RED_CARD
			&& !GameUtils.indexIsInExceptList(11*eq + i, _except) ) {
			
			_player = _matchControl.getPlayer(11*eq + i);
			if (!_normal_state_only || _player.state_handler.inEstadoNormalOrTurning())
			if (!_player.field_location_handler.in_barrera) {
				closerdist = _player.getDistToRefPosPow2(ref_pos.x, ref_pos.y);
				// A candidate must be nearer ref_pos than the best so far and strictly within
				// ref_pos2_range of ref_pos2.
				if (closerdist < closestdist
				 && (_player.getDistToRefPosPow2_SimpleVector(ref_pos2) < _range2_pow2)) {
					closestdist = closerdist;
					closerplayer = 11*eq + i;
				}
			}
		}
	}
	
	return closerplayer;
}



public static bool indexIsInExceptList(int index, int[] _except)
{
	// -1 ends the list, so entries after the first -1 are ignored: with {4, -1, 7}, index 7 is not
	// excluded. An empty array excludes nothing.
	for (int i = 0; i < _except.Length; i ++) {
		if (_except[i] == -1) return false;
		if (_except[i] == index) return true;
	}	
	
	return false;
}

public static float getDistBetweenPointsPow2(SimpleVector pos0, SimpleVector pos1)
{
	float _difx, _dify;

	_difx = pos1.x - pos0.x;
	_dify = pos1.y - pos0.y;
	// Squared distance, enough for comparisons.
	return (_difx*_difx + _dify*_dify);
}





// ---------
// TRANSFORMATIONS




public static SimpleVector transformOrientationAnglesFromOrientationSpaceToWorldSpace
	(SimpleVector _oangles, SimpleVector _ospace)
{
	// Rotates by the orientation _ospace, with components truncated to int, then snaps each
	// component to -1, 0 or 1.
	return rotateOrientationVectorFromDirAngles(_oangles, (int)_ospace.x, (int)_ospace.y);
}

public static SimpleVector transformSimpleVectorFromOrientationSpaceToWorldSpace
	(SimpleVector _vector, SimpleVector _ospace)
{
	// The same rotation without snapping.
	return rotatePointFromDirAngles(_vector, (int)_ospace.x, (int)_ospace.y);
}



public static SimpleVector transformOrientationAnglesToOrientationSpace
	(SimpleVector _oangles, SimpleVector _ospace)
{
	// An orientation equal to the space itself is straight ahead.
	if (_oangles.equals(_ospace)) return new SimpleVector(0,1);
	
	// Otherwise the inverse rotation is applied and each component snapped with floatToBinValue.
	SimpleVector _position = transformSimpleVectorToOrientationSpace(_oangles, _ospace);
	return new SimpleVector(floatToBinValue(_position.x), floatToBinValue(_position.y));
}


public static SimpleVector transformSimpleVectorToOrientationSpace(SimpleVector _vector, SimpleVector _ospace)
{
	// Mirroring x gives the opposite turn under getRotationAngleFromOrientation's angles: (1,0) at
	// 90 inverts to (-1,0) at 270, (1,1) at 45 to (-1,1) at 315, and (0,-1) at 180 is its own
	// inverse.
	SimpleVector inverse_old_oangles = new SimpleVector(-_ospace.x, _ospace.y);
	
	Vector3 _position = rotatePointFromDirAngles(_vector.toVector3(), (int)inverse_old_oangles.x, (int)inverse_old_oangles.y);
	return new SimpleVector(_position.x, _position.y);
}


public static Vector3 rotatePointFromDirAngles(Vector3 rot_point, int _angleX, int _angleY)
{
	Vector3 ret;
	// The 2D rotation runs through the SimpleVector overload; the result's z is then copied from
	// the input.
	ret = rotatePointFromDirAngles(SimpleVector.fromVector3XYH(rot_point), _angleX, _angleY).toVector3();
	ret.z = rot_point.z;
	return ret;		
}




public static SimpleVector rotateOrientationVectorFromDirAngles(SimpleVector _ovector, int _angleX, int _angleY)
{
	SimpleVector _ret;
	
	_ret = rotatePointFromDirAngles(_ovector, _angleX, _angleY);
	
	// Only signs survive, so a rotated diagonal near (0.707, 0.707) becomes (1,1).
	_ret.x = floatToBinValue(_ret.x);
	_ret.y = floatToBinValue(_ret.y);
	
	return _ret;
}

// when this function is passed a SimpleVector 
public static SimpleVector rotatePointFromDirAngles(SimpleVector rot_point, SimpleVector _anglesXY)
{
	return rotatePointFromDirAngles(rot_point, (int)_anglesXY.x, (int)_anglesXY.y);
}
public static SimpleVector rotatePointFromDirAngles(SimpleVector rot_point, int _angleX, int _angleY)
{
	SimpleVector _point = null;
	// Cloning leaves the caller's rot_point unchanged; SimpleVector.rotatePointFromDirAngles
	// rotates the copy.
	_point = rot_point.clone();
	_point.rotatePointFromDirAngles(_angleX, _angleY);
	
	return _point;
}


/// <summary>
/// Returns the direction 90 degrees clockwise from the diagonal (_dirX,_dirY) under
/// getRotationAngleFromOrientation's angles, e.g. (1,1) at 45 gives (1,-1) at 135, scaled to a
/// length of about _component_x. Any non-diagonal input falls to the last branch and gives (1,1).
/// </summary>
private static SimpleVector rotateXComponentFromDirAnglesDiagonal(int _dirX, int _dirY, float _component_x)
{
	SimpleVector _vector = null;
	
	if (_dirX == 1 && _dirY == 1)
		_vector = SimpleVectorFromDirAnglesMagnitude( 1, -1, _component_x);
	else if (_dirX == 1 && _dirY == -1)
		_vector = SimpleVectorFromDirAnglesMagnitude(-1, -1, _component_x);
	else if (_dirX == -1 && _dirY == -1)
		_vector = SimpleVectorFromDirAnglesMagnitude(-1,  1, _component_x);
	else
		_vector = SimpleVectorFromDirAnglesMagnitude( 1,  1, _component_x);
	
	return _vector;
}


private static SimpleVector rotateYComponentFromDirAnglesDiagonal(int _dirX, int _dirY, float _component_y)
{	
	// The y component runs along the diagonal itself.
	return SimpleVectorFromDirAnglesMagnitude(_dirX, _dirY, _component_y);
}



// available list of powers concat
public static PowerData[] powerDataListsConcat(PowerData[] list1, PowerData[] list2)
{
	int i;
	// Builds a new array of both lengths, list1's items first, then list2's; a null list throws on
	// its Length.
	PowerData[] list3 = new PowerData[list1.Length + list2.Length];
	
	for (i = 0; i < list1.Length; i++) list3[i] = list1[i];
	for (i = 0; i < list2.Length; i++) list3[list1.Length+i] = list2[i];
	
	return list3;
}

public static PowerModifier[] powerModifierListsConcat(PowerModifier[] list1, PowerModifier[] list2)
{
	int i;
	// Same concatenation for PowerModifier arrays.
	PowerModifier[] list3 = new PowerModifier[list1.Length + list2.Length];
	
	for (i = 0; i < list1.Length; i++) list3[i] = list1[i];
	for (i = 0; i < list2.Length; i++) list3[list1.Length+i] = list2[i];
	
	return list3;
}

public static void powerDataArrayConcat(UnityScript.Lang.Array list1, PowerData[] list2)
{
	// Appends to list1 in place; nothing is returned.
	for (int i = 0; i < list2.Length; i++) list1.Add(list2[i]);
}




// ----------------
// position calculations

public static bool playerIsNearReference(PlayerControl ref_player,
		float _distx, float _disty,
		float _limitx, float _fwy, float _backy, float _r_backy)
{
	// Offsets are multiplied by teamSign so forward is the team's own direction. The player is
	// near if |dx| < _limitx and signed dy < _fwy, and signed dy exceeds _backy, or _r_backy when
	// its anglesXY.y equals -teamSign, facing against that direction.
	if (Mathf.Abs(_distx) < _limitx
	 && ref_player.teamSign()*_disty < _fwy
	 && ((ref_player.anglesXY.y != -ref_player.teamSign()
	    && (ref_player.teamSign()*_disty > _backy)) 
	   || (ref_player.anglesXY.y == -ref_player.teamSign()
	        && (ref_player.teamSign()*_disty > _r_backy)) )) {
			
			return true;
		} else { return false; }
}



public static Vector3 getRotatedPointFromOrientationXY(Vector3 _p, float _dirX, float _dirY)
{
	float aux, angle;
	
	// Axis cases are done by hand: (0,-1) turns 180, (1,0) maps (x,y) to (y,-x), and (-1,0) maps
	// it to (-y,x). (0,1), (0,0) and non-unit axis values leave the point as is, and z is kept.
	if (_dirX == 0) {
		if (_dirY == -1) {
			_p.x = -_p.x;
			_p.y = -_p.y;	
		}
	} else if (_dirY == 0) {
		if (_dirX == 1) {
			aux = _p.x; _p.x = _p.y; _p.y = -aux;
		} else if (_dirX == -1) {
			aux = _p.x; _p.x = -_p.y; _p.y = aux;					
		}
	} else {
		// Diagonals use atan2(-dirY, dirX) plus 90, so (1,1) gives 45 and (1,-1) gives 135,
		// matching getRotationAngleFromOrientation.
		angle = RotationHandler.helper_normalize_angle(Mathf.Rad2Deg * Mathf.Atan2(-_dirY, _dirX) + 90);
		_p = getRotatedPointFromAngle(_p, angle);
	}
	
	return _p;
}

public static float getAngleBetweenVectors(Vector3 _main_vector, Vector3 _compare_vector)
{
	Vector3 _side_vector;
	float _angle, _side, angle;
	
	// Cross(up, main) points to main's right in Unity's frame, so compare vectors on the right
	// give positive angles: main forward with compare (1,0,1) gives 45, and (-1,0,1) gives -45. A
	// zero dot product counts as positive, since Mathf.Sign(0) is 1.
	_side_vector = Vector3.Cross(Vector3.up, _main_vector);
	_angle = Vector3.Angle(_compare_vector, _main_vector);
	_side = Mathf.Sign(Vector3.Dot(_compare_vector, _side_vector));
	angle = _side * _angle;
	
	return angle;
}


// -----------
public static Vector3 getRotatedPointFromAngle(Vector3 point, float _angle)
{
	Quaternion _rot;
	Vector3 _p;
	
	// Swapping y and z puts field x,y into Unity's x-z plane, so a rotation about up turns them
	// and leaves the input z, now in the y slot, untouched; the swap is undone on return. Example:
	// 90 degrees takes (1,0,5) to (0,-1,5).
	_p = new Vector3(point.x, point.z, point.y);
	// Each call writes two debug log lines.
	Debug.Log("angle: " + _angle);
	_rot = Quaternion.AngleAxis(_angle, Vector3.up);
	_p = _rot * _p;
	
	Debug.Log("contact.pos.1: " + _p.x + ", " + _p.z + ", " + _p.y);
	return new Vector3(_p.x, _p.z, _p.y);
}




}
