using System;
using UnityEngine;

// MOTION OF PLAYER WHEN HE IS WALKING ( PRESSING UP/DOWN/LEFT/RIGHT ): moves in one of the 8 directions during move_time
[System.Serializable]
public class AngularMotionHandler {

	public float move_time;			// time left of the current angular motion
	public int angular_motion_type;	// ANGULAR_MOTION_TYPE_*
	public bool changed_angle;		// the direction changed in the last action

	[NonSerialized]  public static int ANGULAR_MOTION_TYPE_NO=0;
	[NonSerialized]  public static int ANGULAR_MOTION_TYPE_WALKING=1;

	[NonSerialized]  public static float MIN_STEP_DIST = 0.25f;
	[NonSerialized]  public static float MAX_MOVE_TIME = 0.25f;
	[NonSerialized]  public static float MAX_MOVE_TIME_RUNNING_DRIBBLING = 0.5f;
	[NonSerialized]  public static float MAX_FIX_DIAGONAL_TIME = 0.1f;

	private PlayerControl player_control;
	private bool just_started;
	private bool restarted;

	public AngularMotionHandler(PlayerControl _player_control){
		player_control = _player_control;
	}

	public virtual  void  action (){
		throw new System.NotImplementedException();
	}

	public virtual  void  setMoveTime (float _move_time){
		move_time = _move_time;
	}

	public virtual  void  addMoveTime (float _move_time){
		move_time += _move_time;
	}

	public virtual  void  setAngularMotionType (int _type){
		angular_motion_type = _type;
	}

	public virtual  float  getMaxAngularMoveTime (){
		throw new System.NotImplementedException();
	}

	public virtual  void  clearJustStartedFlag (){
		just_started = false;
	}

	public virtual  void  clearRestartedFlag (){
		restarted = false;
	}

	public virtual  void  clearChangedAngleFlag (){
		changed_angle = false;
	}

	public virtual  bool  isAboutToFinishRunning (){
		throw new System.NotImplementedException();
	}

	public virtual  bool  walkingAngularMotionAboutToEnd (){
		throw new System.NotImplementedException();
	}

	public virtual  void  setRequiredSpeedMagnitudeRunIntention (float _speed_magnitude,bool _runIntention){
		throw new System.NotImplementedException();
	}

	// START OF A MOTION
	public virtual  void  startRawAngularMotion (float _speed_x,float _speed_y,float _move_time){
		throw new System.NotImplementedException();
	}

	public virtual  void  startRawAngularMotion_DirMagnitude (int _dir_x,int _dir_y,float _speed_magnitude,float _move_time){
		throw new System.NotImplementedException();
	}

	public virtual  void  startRawAngularMotion_FromPlayerDirAngles (float _speed_magnitude,float _move_time){
		throw new System.NotImplementedException();
	}

	public virtual  void  startWalkingAngularMotion_FromIntention (){
		throw new System.NotImplementedException();
	}

	public virtual  void  startWalkingAngularMotion_FromPlayerAngles (){
		throw new System.NotImplementedException();
	}

	public virtual  void  startWalkingAngularMotion_FromSpeed_Inmediate (float _speed_x,float _speed_y,bool _runIntention){
		throw new System.NotImplementedException();
	}

	// ANIMATION AND ROTATION OF THE PLAYER FOR THE CURRENT MOTION
	public virtual  void  setAngularMotionAnimationAndRotationIfNeeded (){
		throw new System.NotImplementedException();
	}

	public virtual  void  setWalkingAngularMotionAnimationAndRotationIfNeeded (){
		throw new System.NotImplementedException();
	}
}
