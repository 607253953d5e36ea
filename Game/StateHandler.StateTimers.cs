/*
 * Each frame, counts down the current state's duration and contact delay, ends the state when its
 * time runs out, then runs the state actions.
 */
using UnityEngine;

public partial class StateHandler
{
	public virtual void action()
	{
		processStateTimers ();
		processStateActions ();
		clearTimeIncreasing ();
	}
	public virtual void processStateTimers()
	{
		// A switch happens only after a state has ended and a different next state has been set.
		if(state_ended & next_estado!=estado) changeToNextState();
		if (estado != ESTADO_NORMAL) {
			processStateTime();
			if (estado_time <= 0) {
				terminateState ();
			}
			// Reset every frame, so state_contacted is true only on the frame the contact time
			// reaches zero.
			state_contacted = false;
			if (estado_contact_time > 0) {
				processStateContactTime ();
				if (estado_contact_time <= 0) {
					state_contacted = true;
					state_post_contacted=true;
				}
			}
		}
	}

	void processStateTime ()
	{
		if (!state_frozen) {
			estado_time -= matchControl.getDeltaTime ();
			// time_increasing shortens the state beyond the elapsed time.
			estado_time -= time_increasing;
		}
	}
	
	void processStateContactTime ()
	{
		if (!state_frozen) {
			estado_contact_time -= matchControl.getDeltaTime ();
			estado_contact_time -= time_increasing;
		}
	}
	

	
	public virtual void setNextState(int _state)
	{
		next_estado = _state;
	}
	
	
	public virtual void terminateState_IfNotTacticalPersistent()
	{
		if (tactical_persistence==0) {
			terminateState();
			setNextState(ESTADO_NORMAL);
		}
	}

	
	public virtual void terminateState()
	{
        state_ended = true;
		estado_time = 0;
		tactical_persistence = 0;
	}
	
}
