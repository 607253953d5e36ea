/*
 * Tracks a high pass as a small state machine: disabled, preparing (target following input), ready
 * (receiver and target fixed) and flying. _setStatePreparing resets flags and places the target;
 * setStateReady locks receiver and position, after which moveTo is ignored unless clear mode is
 * on. Cancelling during preparation disables the pass and ends targeting on the MatchControl
 * passed in.
 */
using UnityEngine;
using System;

using Boo.Lang;

[Serializable]
public class HiPassData {
	public static int STATE_DISABLED;
	public static int STATE_PREPARING	= 1;
	public static int STATE_READY		= 2;
	public static int STATE_FLYING		= 3;

	public int state;
	public SimpleVector fly_start_pos;
	public SimpleVector target_pos;
	public bool deflected;
	public PlayerControl pass_receptor;
	public bool clear_mode;
	public float state_preparing_start_time;

	private MatchControl matchControl;

	public virtual void action() {
		if (state == STATE_DISABLED) {
			return;
		}
	}

	public HiPassData(MatchControl _matchControl) {
		matchControl = _matchControl;
		state = STATE_DISABLED;
	}

	public virtual void setStateDisabled() {
		state = STATE_DISABLED;
		pass_receptor = null;
	}
	public virtual void _setStatePreparing(SimpleVector _pos) {
		state = STATE_PREPARING;
		// Uses real time, so the stamp is unaffected by Time.timeScale.
		state_preparing_start_time = Time.realtimeSinceStartup;
		pass_receptor = null;
		deflected = false;
		clear_mode = false;

		moveTo(_pos);
	}
	public virtual void setStateReady(PlayerControl _pass_receptor, SimpleVector _pos) {
		setPassReceptor(_pass_receptor);
		setPos(_pos);

		deflected = false;

		// setPos is called directly above because moveTo would skip the update once the state is
		// ready.
		setStateReady();
	}
	public virtual void setStateReady() {
		state = STATE_READY;
	}
	public virtual void setStateFlying() {
		Debug.Log("STATE FLYING");
		state = STATE_FLYING;
	}

	public virtual void notifyUserCancelled() {
		// Cancelling only has an effect while preparing; later states ignore it.
		if (state == STATE_PREPARING) {
			setStateDisabled();

			matchControl.pass_target_control.finishTargeting();
		}
	}

	public virtual void moveTo(float _pos_x, float _pos_y) {
		moveTo(new SimpleVector(_pos_x, _pos_y));
	}

	public virtual void moveTo(SimpleVector _pos) {
		// Once ready the target stays fixed unless clear mode was enabled, which lets the target
		// keep moving.
		if ((state == STATE_READY) && (!clear_mode)) {
			return;
		}

		setPos(_pos);
	}

	public virtual void setPos(SimpleVector _pos) {
		target_pos = _pos;
	}

	public virtual void setPassReceptor(PlayerControl _pass_receptor) {
		pass_receptor = _pass_receptor;
	}

	public virtual void enableClearMode() {
		clear_mode = true;
	}
}
