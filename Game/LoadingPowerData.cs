/*
 * Tracks a charge meter that picks one of a player's powers by how far it has filled. A start
 * method stores the shooter, the powers and one threshold per power, sums them into the full level
 * and sets the loading state. Shoot charging fills by itself from real time through action, while
 * tackle charging grows only through load calls. The chosen power is read from the current level.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadingPowerData {
	public int shooter_index;
	public float base_skill;
	public float power_ammount;
	public int power_style;
	
	
	public float load_start_time;
	public float max_loading_level;
	public float loading_level;
	public PowerData[] player_powers;
	public float[] power_loading_levels;
	
	//STATE
	[NonSerialized]
	public static int STATE_DISABLED;
	[NonSerialized]
	public static int STATE_LOADING = 1;
	[NonSerialized]
	public static int STATE_READY = 2;
	[NonSerialized]
	public static int STATE_SHOOTING = 3;
	public int state; 

	//TYPE
	[NonSerialized]
	public static float LOAD_PROGRESS_LONG = 1;
	[NonSerialized]
	public static float LOAD_PROGRESS_SHORT = 0.6f;
	[NonSerialized]
	public static float LOAD_PROGRESS_FINAL = 0.3f;
	[NonSerialized]
	public static float LOADING_SPEED = 4;
	public int type;
	public bool autoload;
	private MatchControl matchControl;

	public LoadingPowerData(MatchControl _matchControl) {
		matchControl = _matchControl;
		setState(STATE_DISABLED);
		power_loading_levels = new float[0];
		player_powers = new PowerData[0];
	}

	public virtual void action() {
		if (state==STATE_LOADING && autoload) autoLoad();
	}

	public virtual void autoLoad() {
		// The level is recomputed from elapsed real time rather than added to: with three powers
		// the full level is 0.6+1+0.3 = 1.9, reached after 1.9/4 = 0.475 s.
		loading_level = Mathf.Clamp(LOADING_SPEED*(Time.realtimeSinceStartup-load_start_time), 0, max_loading_level);
		if (isFullyLoaded()) setState(STATE_READY);
	}

	public virtual void load() {
		// Adds speed times the match's real-time delta, so the meter only grows while this keeps
		// being called.
		loading_level = Mathf.Clamp(loading_level+LOADING_SPEED*matchControl.time_real.getDeltaTime(), 0, max_loading_level);
	}

	public virtual void startLoading_TypeShoot(int _shooter_index, PowerData[] _player_powers) {
		setType(PowerData.TYPE_SHOOT);
		autoload = true;
		startLoading(_shooter_index, _player_powers);
	}
	
	public virtual void startLoading_TypeTackle(int _shooter_index, PowerData[] _player_powers) {
		autoload = false;
		// Restarts only when the type or shooter changes, so repeated calls for the same shooter
		// keep the charge already built.
		if (type!=PowerData.TYPE_TACKLE || shooter_index!=_shooter_index) {
			setType(PowerData.TYPE_TACKLE);
			startLoading(_shooter_index, _player_powers);
		}
	}
	
	public virtual void startLoading(int _shooter_index, PowerData[] _player_powers) {
		int i;
		shooter_index = _shooter_index;
		load_start_time = Time.realtimeSinceStartup;
		player_powers = _player_powers;
		power_loading_levels = getPowerLoadingLevels(player_powers.Length);
		max_loading_level = 0;
		for (i=0; i<_player_powers.Length; i++) max_loading_level += power_loading_levels[i];
		loading_level = 0;
		setState(STATE_LOADING);
	}
	
	public static float[] getPowerLoadingLevels(int _num_powers) {
		switch (_num_powers) {
			case 1: return new float[] {LOAD_PROGRESS_FINAL};
			case 2: return new float[] {LOAD_PROGRESS_LONG, LOAD_PROGRESS_FINAL};
			case 3: return new float[] {LOAD_PROGRESS_SHORT, LOAD_PROGRESS_LONG, LOAD_PROGRESS_FINAL};
		}
		return null;
	}
	
	public virtual PowerData getSelectedPower() {
		return player_powers[getSelectedPowerIndexFromLoadingLevel()];
	}

	public virtual int getSelectedPowerIndexFromLoadingLevel() {
		// With three powers, 0.7 passes 0.6 but not 1.6, giving index 1, while 1.7 gives 2. Two
		// powers never go past 1, and one power always gives 0.
		return power_loading_levels.Length>1 && loading_level>=power_loading_levels[0] ? 
			(power_loading_levels.Length!=2 && loading_level>=power_loading_levels[0]+power_loading_levels[1] ? 2 : 1) : 0;
	}
	
	public virtual bool isFullyLoaded() {
		// Exact equality works because Clamp returns max_loading_level itself once the level
		// reaches it.
		return loading_level == max_loading_level;
	}

	public virtual void disable() {
		setState(STATE_DISABLED);
		loading_level = 0;
	}
	
	//SET

	public virtual void setState(int _state) {
		state = _state;
	}
	public virtual void setType(int _type) {
		type = _type;
	}

}
