using System;
using UnityEngine;

// MOTION OF PLAYER WHEN HE IS WALKING ( PRESSING UP/DOWN/LEFT/RIGHT ): moves in one of the 8 directions during move_time
// Una motion angular es una velocidad (MotionHandler.speed_x, speed_y) que dura move_time (-1 = hasta que otra la cambie).
// La de andar (ANGULAR_MOTION_TYPE_WALKING) sale de la intencion del jugador o de su orientacion, y se renueva mientras
// la intencion siga en su direccion; las demas (raw) las dan los estados y la IA.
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
	private bool just_started;		// empezo a moverse en este frame
	private bool restarted;			// la motion de andar se renovo en este frame
	private bool just_stopped;		// la motion de andar acabo y el jugador se paro
	private SimpleVector motion_orientation = new SimpleVector();	// la direccion (de las 8) de la motion actual
	private SimpleVector new_orientation = new SimpleVector();

	public AngularMotionHandler(PlayerControl _player_control){
		player_control = _player_control;
	}

	// pasa el tiempo de la motion; al acabar, la de andar se renueva si la intencion sigue en su direccion, y si no el jugador se para
	public virtual  void  action (){
		// A move_time of 0 (finished) or -1 (no limit) is skipped, so a -1 motion never ends here;
		// it only ends when another motion replaces it.
		if (move_time <= 0) return;

		move_time -= player_control.matchControl.getDeltaTime();
		if (move_time > 0) return;

		// The overshoot is dropped. For example, 0.05 left with a delta of 0.07 gives -0.02, which
		// is reset to 0, and a renewal starts a full step.
		move_time = 0;
		if (angular_motion_type == ANGULAR_MOTION_TYPE_WALKING && intentionIsMotionOrientation()) {
			move_time = getMaxAngularMoveTime();
			restarted = true;
		} else {
			// Only the walking motion raises just_stopped, so a raw motion stops without starting
			// the standing animation.
			if (angular_motion_type == ANGULAR_MOTION_TYPE_WALKING) just_stopped = true;
			player_control.motion_handler.stop();
		}
	}

	private bool intentionIsMotionOrientation (){
		// A zero intention never matches, so releasing the direction ends walking at the end of
		// the current step.
		return (player_control.intentionX != 0 || player_control.intentionY != 0) &&
			motion_orientation.equals(player_control.intentionX, player_control.intentionY);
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

	// el que lleva el balon corriendo da pasos mas largos
	public virtual  float  getMaxAngularMoveTime (){
		// For example, 0.5 s steps while running with the ball, 0.25 s otherwise.
		if (player_control.motion_handler.is_running && player_control.matchControl.player_with_ball == player_control.index)
			return MAX_MOVE_TIME_RUNNING_DRIBBLING;
		return MAX_MOVE_TIME;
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

	// corriendo, en el ultimo frame de la motion
	public virtual  bool  isAboutToFinishRunning (){
		// True only in the frame where the next action() will end the motion; a -1 motion never
		// qualifies.
		return player_control.motion_handler.is_running && move_time > 0 && move_time <= player_control.matchControl.getDeltaTime();
	}

	// andando, en el ultimo frame de la motion
	public virtual  bool  walkingAngularMotionAboutToEnd (){
		return angular_motion_type == ANGULAR_MOTION_TYPE_WALKING && move_time > 0 && move_time <= player_control.matchControl.getDeltaTime();
	}

	// la velocidad y el correr que pide ahora el jugador: la motion en curso sigue con ellos
	public virtual  void  setRequiredSpeedMagnitudeRunIntention (float _speed_magnitude,bool _runIntention){
		player_control.motion_handler.setIsRunning(_runIntention);
		if (player_control.motion_handler.isMoving()) player_control.motion_handler.setSpeedMagnitude(_speed_magnitude);
		// Only a running timed motion is refreshed, and it gets a full step again even mid-step;
		// -1 and 0 are left alone.
		if (move_time > 0) move_time = getMaxAngularMoveTime();
	}

	// START OF A MOTION
	// move_time -1: sin limite de tiempo
	public virtual  void  startRawAngularMotion (float _speed_x,float _speed_y,float _move_time){
		doStartMotion(_speed_x, _speed_y, _move_time, ANGULAR_MOTION_TYPE_NO);
	}

	public virtual  void  startRawAngularMotion_DirMagnitude (int _dir_x,int _dir_y,float _speed_magnitude,float _move_time){
		SimpleVector speed = GameUtils.SimpleVectorFromDirAnglesMagnitude(_dir_x, _dir_y, _speed_magnitude);
		startRawAngularMotion(speed.x, speed.y, _move_time);
	}

	public virtual  void  startRawAngularMotion_FromPlayerDirAngles (float _speed_magnitude,float _move_time){
		startRawAngularMotion_DirMagnitude((int)player_control.anglesXY.x, (int)player_control.anglesXY.y, _speed_magnitude, _move_time);
	}

	// andar (o correr, con runIntention) hacia donde indica la intencion; sin intencion la motion en curso sigue hasta acabar
	public virtual  void  startWalkingAngularMotion_FromIntention (){
		// With no intention, the current motion keeps its speed and direction until its time runs
		// out.
		if (player_control.intentionX == 0 && player_control.intentionY == 0) return;
		startWalkingAngularMotion(player_control.intentionX, player_control.intentionY, player_control.runIntention);
	}

	// andar hacia donde mira el jugador
	public virtual  void  startWalkingAngularMotion_FromPlayerAngles (){
		startWalkingAngularMotion((int)player_control.anglesXY.x, (int)player_control.anglesXY.y, player_control.runIntention);
	}

	// andar hacia donde apunta la velocidad dada, con la animacion y el giro ya puestos
	public virtual  void  startWalkingAngularMotion_FromSpeed_Inmediate (float _speed_x,float _speed_y,bool _runIntention){
		SimpleVector orientation = GameUtils.getOrientationFromDirXY(_speed_x, _speed_y);
		startWalkingAngularMotion((int)orientation.x, (int)orientation.y, _runIntention);
		setWalkingAngularMotionAnimationAndRotationIfNeeded();
	}

	private void startWalkingAngularMotion (int _dir_x, int _dir_y, bool _runIntention){
		float speed_magnitude;

		player_control.motion_handler.setIsRunning(_runIntention);
		if (_runIntention) speed_magnitude = player_control.player_stats_control.getCurrentMaxSpeed();
		else speed_magnitude = player_control.player_stats_control.getCurrentBaseSpeed();

		SimpleVector speed = GameUtils.SimpleVectorFromDirAnglesMagnitude(_dir_x, _dir_y, speed_magnitude);
		doStartMotion(speed.x, speed.y, getMaxAngularMoveTime(), ANGULAR_MOTION_TYPE_WALKING);
	}

	private void doStartMotion (float _speed_x, float _speed_y, float _move_time, int _type){
		bool was_moving = player_control.motion_handler.isMoving();

		// The new direction is compared before motion_orientation is overwritten. Exactly one flag
		// is set: just_started when standing, changed_angle when the direction differs, otherwise
		// restarted.
		new_orientation.setOrientationFromDirXY(_speed_x, _speed_y);
		if (!was_moving) just_started = true;
		else if (!new_orientation.equals(motion_orientation)) changed_angle = true;
		else restarted = true;
		motion_orientation.Set(new_orientation);
		// A new motion cancels a pending stand animation from a previous stop.
		just_stopped = false;

		player_control.motion_handler.setSpeedXY(_speed_x, _speed_y);
		player_control.motion_handler.setMotionMode(MotionHandler.MOTION_MODE_ANGULAR);
		move_time = _move_time;
		angular_motion_type = _type;
	}

	// ANIMATION AND ROTATION OF THE PLAYER FOR THE CURRENT MOTION
	// al empezar a moverse o cambiar de direccion: gira hacia la marcha y pone la carrera; al pararse: la de parado
	public virtual  void  setAngularMotionAnimationAndRotationIfNeeded (){
		if (player_control.motion_handler.isMoving() && (just_started || changed_angle)) {
			player_control.startRunAnimationFaceBall();
			just_started = false;
			changed_angle = false;
		} else if (just_stopped) {
			player_control.startStandAnimationFaceBall();
			just_stopped = false;
		}
	}

	// lo mismo, solo para la motion de andar
	public virtual  void  setWalkingAngularMotionAnimationAndRotationIfNeeded (){
		// just_stopped also passes through here, because after a stop the motion type can still be
		// walking and the stand animation is still owed.
		if (angular_motion_type == ANGULAR_MOTION_TYPE_WALKING || just_stopped) setAngularMotionAnimationAndRotationIfNeeded();
	}
}
