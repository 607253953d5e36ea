/*
 * Pools NUM_WIND_OBJECTS copies of this object's first child. While emitting, it places one at the
 * ball's last computed position every MAX_EMISSION_DELAY seconds of match time, turned to face the
 * ball's transform, and shows it for MAX_WIND_OBJECT_LIFE seconds. Start must run before action,
 * and action must be driven by other code each frame because the class has no Update.
 * enable_emission, disable_emission and deactivate move between three states; after disabling,
 * visible objects run out their life before the state returns to deactivated.
 */
using UnityEngine;

[System.Serializable]
public class BallWindEmissionControl : MonoBehaviour {

	public Transform[] wind_objects;
	public float[] wind_objects_life;
	public int current_active_objects;
	public int next_object_index;
	public float next_emission_delay;
	public int state;

	/// <summary>
	/// Has no initializer, so it is 0, which is also state's default; a fresh component therefore
	/// starts deactivated.
	/// </summary>
	public int STATE_DEACTIVATED;
	public int STATE_ACTIVATED_EMITTING = 1;
	public int STATE_ACTIVATED_NOT_EMITTING = 2;

	[System.NonSerialized]
	public static int NUM_WIND_OBJECTS = 30;
	[System.NonSerialized]
	public static float MAX_WIND_OBJECT_LIFE = 0.07f;
	[System.NonSerialized]
	public static float MAX_EMISSION_DELAY = 0.016f;

	private MatchControl matchControl;

	public virtual void Start () {
		matchControl = (MatchControl) Camera.main.GetComponent(typeof(MatchControl)); // The game control component, that controls the game
		
		wind_objects = new Transform[NUM_WIND_OBJECTS];
		wind_objects_life = new float[NUM_WIND_OBJECTS];
		// Unparenting the template and its clones keeps their world positions from following the
		// ball after they are placed.
		wind_objects[0] = this.transform.GetChild(0);
		wind_objects[0].parent = null;
		wind_objects[0].renderer.enabled = false; //prefab  original

		for (int fn = 1; fn < NUM_WIND_OBJECTS; fn++) //0th object alredy instantiated
		{//create all NUM_WIND_OBJECTS objects:
			wind_objects[fn] = (Transform) Instantiate( wind_objects[0] );
			wind_objects[fn].parent = null;
			wind_objects[fn].renderer.enabled = false; //prefab  original
		}
	}

	public virtual void action () {


		if (state != STATE_DEACTIVATED)
		{
			if (state == STATE_ACTIVATED_EMITTING) 
			{
				// Only one object is emitted per call, and the delay is reset to
				// MAX_EMISSION_DELAY rather than adding to it, so a long frame does not produce a
				// burst.
				next_emission_delay -= matchControl.getDeltaTime();

				if (next_emission_delay <= 0)
				{//emit one object at pos = 0,0,0 ... so, mind that matchControl.onMatchStart can't do this if called before that...
					Vector3 position;

					wind_objects [next_object_index].renderer.enabled = true;

					position = wind_objects [next_object_index].position;
					// lastPos maps x to world x, y to world z and z to world y, turning plane
					// coordinates plus height into world space.
					position.x = matchControl.ball_control.parabolic_motion_control.lastPos.x;
					wind_objects [next_object_index].position = position;

					position = wind_objects [next_object_index].position;
					position.z = matchControl.ball_control.parabolic_motion_control.lastPos.y;
					wind_objects [next_object_index].position = position;

					position = wind_objects [next_object_index].position;
					position.y = matchControl.ball_control.parabolic_motion_control.lastPos.z;
					wind_objects [next_object_index].position = position;

					wind_objects [next_object_index].LookAt ( matchControl.ball_control.transform.position );
					wind_objects_life[next_object_index] = MAX_WIND_OBJECT_LIFE;
					current_active_objects ++;
					next_object_index ++;
					// The index cycles through the ring. With a life of 0.07 and a delay of 0.016,
					// only about 0.07 / 0.016 ≈ 4 to 5 objects are live at once, far fewer than
					// the 30 slots.
					if (next_object_index == NUM_WIND_OBJECTS) next_object_index = 0;
					//set next_emission_delay for next iteration
					next_emission_delay = MAX_EMISSION_DELAY;
				}
			}

			if (current_active_objects >0)
			{
				// An object emitted in this same call is aged here immediately.
				for (int fn = 0; fn<NUM_WIND_OBJECTS; fn++) if (wind_objects_life[fn]>0)
					{
						wind_objects_life [fn] -= matchControl.getDeltaTime();

						if (wind_objects_life[fn] <= 0)
						{//deactivate
							wind_objects[fn].renderer.enabled = false;
							current_active_objects --;
						}
						//else do nothing
					}

				// The state becomes deactivated only once the last live object has expired after
				// emission was disabled.
				if (current_active_objects == 0 && state == STATE_ACTIVATED_NOT_EMITTING)
					state = STATE_DEACTIVATED;
			}
		}
	}

	//acciones
	public virtual void enable_emission(){
		// Calling this again while already emitting keeps the pending delay; otherwise a delay of
		// 0 makes the next action emit at once.
		if (state != STATE_ACTIVATED_EMITTING) 
		{
			next_emission_delay = 0;
			state = STATE_ACTIVATED_EMITTING;
		}
	}

	public virtual void disable_emission(){
		// Existing objects are not hidden here; they fade out as their life runs down in action.
		state = STATE_ACTIVATED_NOT_EMITTING;
	}

	public virtual void deactivate(){
		// Hides every object at once but leaves wind_objects_life and current_active_objects as
		// they were. action skips all work while deactivated.
		for (int fn = 0; fn<NUM_WIND_OBJECTS; fn++)
			wind_objects[fn].renderer.enabled = false;

		state = STATE_DEACTIVATED;
	}
	
}
