/*
 * Tracks the pause mode and freezes the game by setting Time.timeScale to 0, saving the previous
 * scale to restore when the mode returns to PAUSE_MODE_NO. time_scale_is_zero stops a second pause
 * from saving 0 over the stored scale.
 */
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[System.Serializable]
public class PauseHandler {
	public int pause_mode;
	public static int PAUSE_MODE_NO = 0;
	public static int PAUSE_MODE_OPTIONS = 1;
	public static int PAUSE_MODE_TACTICS_USER = 2;
	public static int PAUSE_MODE_TACTICS_AUTO = 3;
	
	public float pre_pause_timescale;
	
	public bool time_scale_is_zero;
	
	private MatchControl matchControl;
	
	public PauseHandler(MatchControl _matchControl)
	{
		// Starts at 1 so recovering before any pause restores normal speed.
		pre_pause_timescale = 1;
		matchControl = _matchControl;
	}
	
	public virtual void setPauseMode(int _mode)
	{
		Debug.Log(((("setPauseMode: " + pause_mode) + " -> ") + _mode));
		
		if (_mode != PAUSE_MODE_NO)
			setTimeScaleZero();
		else
			recoverTimeScale();
		
		pause_mode = _mode;
	}
	
	public virtual bool isPaused()
	{
		return pause_mode != PAUSE_MODE_NO;
	}
	
	public virtual void setTimeScaleZero()
	{
		if (!time_scale_is_zero)
		{
			pre_pause_timescale = Time.timeScale;
			Time.timeScale = 0;
			setTimeScaleZero(true);
		}
	}
	
	public virtual void recoverTimeScale()
	{ 
	
		Debug.Log("recoverTimeScale " + pre_pause_timescale);
		Time.timeScale = pre_pause_timescale;
		
		// When the saved scale was itself 0 the flag stays set, so a later pause keeps the saved
		// value.
		if (pre_pause_timescale != 0)
			setTimeScaleZero(false);
	}
	
	public virtual void setTimeScaleZero(bool _is_zero)
	{
		time_scale_is_zero = _is_zero;
	}
}
