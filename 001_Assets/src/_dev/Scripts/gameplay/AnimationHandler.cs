using UnityEngine;
using System;

// ANIMATIONS OF THE PLAYER MESH: anim ids are LanguageHandler.ANIM_ID_*
[System.Serializable]
public class AnimationHandler {

	public int last_animation_name_id;	// LanguageHandler.ANIM_ID_* of the last started animation

	private PlayerControl player_control;

	public AnimationHandler (PlayerControl _player_control) {
		player_control = _player_control;
	}

	public virtual void action () {
		throw new System.NotImplementedException();
	}

	public virtual void startAnimation (int _anim_id, float _blend_time) {
		throw new System.NotImplementedException();
	}

	public virtual void startAnimation_NoBlending (int _anim_id) {
		throw new System.NotImplementedException();
	}

	public virtual void startAnimationNoBlending (int _anim_id) {
		throw new System.NotImplementedException();
	}

	public virtual void startOrResetAnimation (int _anim_id, float _blend_time) {
		throw new System.NotImplementedException();
	}

	public virtual void startLoopAnimation (int _anim_id, float _blend_time) {
		throw new System.NotImplementedException();
	}

	public virtual void crossFadeAnimation (int _anim_id, float _blend_time) {
		throw new System.NotImplementedException();
	}

	public virtual void setAnimationTime (int _anim_id, float _time) {
		throw new System.NotImplementedException();
	}

	public virtual AnimationState getLastAnimationState () {
		throw new System.NotImplementedException();
	}

	public virtual void startStandingAnimation () {
		throw new System.NotImplementedException();
	}

	public virtual void startStandingAnimation_GKAlert () {
		throw new System.NotImplementedException();
	}

	public virtual void startAngularMotionRunAnimation () {
		throw new System.NotImplementedException();
	}

	public virtual void startAngularMotionRunAnimation_NoBlending () {
		throw new System.NotImplementedException();
	}

	public virtual void startAngularMotionRunAnimation_GKAlert () {
		throw new System.NotImplementedException();
	}

	public virtual void startAngularMotionRunAnimation_GKAlert_NoBlending () {
		throw new System.NotImplementedException();
	}

	public virtual void updateMeshRotation () {
		throw new System.NotImplementedException();
	}
}
