using UnityEngine;
using System;

// ANIMATIONS OF THE PLAYER MESH: anim ids are LanguageHandler.ANIM_ID_*
// cada id es el clip LanguageHandler.animation_names[id] de player_control.mesh_animation; lo que se empieza queda grabado
// para la repeticion (ReplayDataHandler). action() tambien lleva el giro del jugador (RotationHandler) a su transform.
[System.Serializable]
public class AnimationHandler {

	public int last_animation_name_id;	// LanguageHandler.ANIM_ID_* of the last started animation

	// mezcla de las animaciones de parado y de carrera que elige este handler
	[NonSerialized]  public static float DEFAULT_BLEND_TIME = 0.25f;

	private PlayerControl player_control;

	public AnimationHandler (PlayerControl _player_control) {
		player_control = _player_control;
	}

	public virtual void action () {
		// The rotation is advanced before it is copied to the transform, so the mesh shows this
		// frame's rotation.
		player_control.rotation_handler.action(player_control.matchControl.getDeltaTime());
		updateMeshRotation();
	}

	private string getAnimationName (int _anim_id) {
		return LanguageHandler.animation_names[_anim_id];
	}

	// pasa a la animacion mezclandola durante _blend_time (si ya sonaba, sigue)
	public virtual void startAnimation (int _anim_id, float _blend_time) {
		crossFadeAnimation(_anim_id, _blend_time);
		player_control.replay_data_handler.addReplayAnimationRecord(ReplayAnimationData.ORDER_CROSSFADE_ANIMATION, _anim_id, _blend_time);
	}

	public virtual void startAnimation_NoBlending (int _anim_id) {
		// The recording is done here and not in startAnimationNoBlending, so replay playback can
		// call that one without recording again.
		startAnimationNoBlending(_anim_id);
		player_control.replay_data_handler.addReplayAnimationRecord(ReplayAnimationData.ORDER_START_ANIMATION_NO_BLENDING, _anim_id, 0);
	}

	// la animacion desde su principio, sin mezcla (la repeticion la usa tal cual)
	public virtual void startAnimationNoBlending (int _anim_id) {
		player_control.mesh_animation.Play(getAnimationName(_anim_id));
		last_animation_name_id = _anim_id;
	}

	// si es la que suena, vuelve a empezar
	public virtual void startOrResetAnimation (int _anim_id, float _blend_time) {
		// A restart needs the same id still playing. A clip that has ended, or a different one,
		// goes through startAnimation with blending instead.
		if (last_animation_name_id == _anim_id && player_control.mesh_animation.IsPlaying(getAnimationName(_anim_id)))
			setAnimationTime(_anim_id, 0);
		else
			startAnimation(_anim_id, _blend_time);
	}

	public virtual void startLoopAnimation (int _anim_id, float _blend_time) {
		// The wrap mode stays on that clip's AnimationState, so later non-loop starts of the same
		// clip also loop.
		player_control.mesh_animation[getAnimationName(_anim_id)].wrapMode = WrapMode.Loop;
		startAnimation(_anim_id, _blend_time);
	}

	public virtual void crossFadeAnimation (int _anim_id, float _blend_time) {
		player_control.mesh_animation.CrossFade(getAnimationName(_anim_id), _blend_time);
		last_animation_name_id = _anim_id;
	}

	public virtual void setAnimationTime (int _anim_id, float _time) {
		player_control.mesh_animation[getAnimationName(_anim_id)].time = _time;
		player_control.replay_data_handler.addReplayAnimationRecord(ReplayAnimationData.ORDER_SET_ANIMATION_TIME, _anim_id, _time);
	}

	public virtual AnimationState getLastAnimationState () {
		return player_control.mesh_animation[getAnimationName(last_animation_name_id)];
	}

	// parado: con el balon en las manos (portero), cansado (vida <= 25, como MotionHandler) o atento
	public virtual void startStandingAnimation () {
		if (hasBallInHands())
			startAnimation(LanguageHandler.ANIM_ID_GK_STAND_BALLHAND, DEFAULT_BLEND_TIME);
		else if (isTired())
			startAnimation(LanguageHandler.ANIM_ID_HALFALERT_STAND_TIRED, DEFAULT_BLEND_TIME);
		else
			startAnimation(LanguageHandler.ANIM_ID_HALFALERT_STAND, DEFAULT_BLEND_TIME);
	}

	// portero en alerta (el rival ataca): agachado, esperando el tiro
	public virtual void startStandingAnimation_GKAlert () {
		if (isTired())
			startAnimation(LanguageHandler.ANIM_ID_BLOCKING_STAND_TIRED, DEFAULT_BLEND_TIME);
		else
			startAnimation(LanguageHandler.ANIM_ID_BLOCKING_STAND, DEFAULT_BLEND_TIME);
	}

	// la carrera del movimiento angular, segun corre o trota, lleve el balon, y donde quede el balon (face_ball_handler.calcData)
	public virtual void startAngularMotionRunAnimation () {
		startAnimation(getAngularMotionRunAnimationId(), DEFAULT_BLEND_TIME);
	}

	public virtual void startAngularMotionRunAnimation_NoBlending () {
		startAnimation_NoBlending(getAngularMotionRunAnimationId());
	}

	public virtual void startAngularMotionRunAnimation_GKAlert () {
		startAnimation(getAngularMotionRunAnimationId_GKAlert(), DEFAULT_BLEND_TIME);
	}

	public virtual void startAngularMotionRunAnimation_GKAlert_NoBlending () {
		startAnimation_NoBlending(getAngularMotionRunAnimationId_GKAlert());
	}

	private int getAngularMotionRunAnimationId () {
		SimpleVector ball_orientation = player_control.face_ball_handler.player_to_ball_orientation_in_player_space;

		if (hasBallInHands()) return LanguageHandler.ANIM_ID_RUN_SLOW_BALLHAND;
		// Order matters: ball in hands wins over running, and running wins over carrying the ball.
		if (player_control.motion_handler.is_running) return LanguageHandler.ANIM_ID_RUN;
		if (player_control.matchControl.player_with_ball == player_control.index) return LanguageHandler.ANIM_ID_RUN_SLOW_WITH_BALL;
		// trotando con el balon a un lado: mirandolo
		if (ball_orientation.y == 0 && ball_orientation.x > 0) return LanguageHandler.ANIM_ID_RUN_SLOW_FACE_R;
		if (ball_orientation.y == 0 && ball_orientation.x < 0) return LanguageHandler.ANIM_ID_RUN_SLOW_FACE_L;
		return LanguageHandler.ANIM_ID_RUN_SLOW;
	}

	private int getAngularMotionRunAnimationId_GKAlert () {
		if (player_control.motion_handler.is_running) return LanguageHandler.ANIM_ID_RUN;
		return LanguageHandler.ANIM_ID_RUN_SLOW_GK_ALERT;
	}

	private bool hasBallInHands () {
		return player_control.matchControl.player_with_ball == player_control.index &&
			player_control.ball_dribbling_handler.ball_control_state == BallDribblingHandler.BALL_CONTROL_GRAB_HAND;
	}

	private bool isTired () {
		// The limit is inclusive: a health of exactly 25 already counts as tired.
		return player_control.player_stats_control.currentHealth() <= 25;
	}

	// el jugador (su transform) gira como dice el RotationHandler
	public virtual void updateMeshRotation () {
		player_control.transform.rotation = player_control.rotation_handler.current_rotation;
	}
}
