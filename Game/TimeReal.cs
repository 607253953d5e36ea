using UnityEngine;

// Tiempo real: delta time of the frame that does not depend on Time.timeScale nor on the pause
// (camera, input, menus). MatchControl.Update calls action() once per frame.
[System.Serializable]
public class TimeReal {

	private float last_time;
	private float delta_time;
	private bool started;

	public virtual void action () {
		float current_time = Time.realtimeSinceStartup;

		// Each delta spans the time since the previous action() call, so frames where action() is
		// not called fall into the next delta.
		if (started) delta_time = current_time - last_time;
		else delta_time = 0;	// first frame: nothing to measure yet

		last_time = current_time;
		started = true;
	}

	public virtual float getDeltaTime () {
		return delta_time;
	}
}
