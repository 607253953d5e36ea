/*
 * Sends one high pass to a chosen teammate. Each action call asks getReceptorControl for a
 * receiver and waits while none is returned. Once it has one, it starts hi-pass data toward
 * getPassTarget() and finishes; pass_sent stops any repeat.
 */
using UnityEngine;

[System.Serializable]
public class AIPlayerTactic_STUBHipassToPlayer : AIPlayerTactic_STUBQuickpassToPlayer
{
	public AIPlayerTactic_STUBHipassToPlayer(MatchControl _matchControl, int _team, int _id):base(_matchControl, _team, _id)
	{
	}
	
	public override void action()
	{
		// pass_sent is cleared by the inherited start, so the pass goes out once per activation of
		// the tactic.
		if(pass_sent)
			return;
		
		receptor_control = getReceptorControl();
		if(receptor_control == null)
			return;
		
		Debug.Log("Getting pass translation for: " + receptor_control.index);
		
		matchControl.startHiPassData(team, receptor_control, getPassTarget());
		
		pass_sent = true;
		setState(AIPlayerTactic.STATE_DONE);
	}
}
