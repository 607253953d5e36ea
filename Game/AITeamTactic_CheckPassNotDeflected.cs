/// <summary>
/// Runs the same deflected-ball handling as AITeamTactic.action, then calls do_action on every
/// other tick without waiting for a deflection-chasing player tactic to finish; do_action itself
/// does nothing.
/// </summary>
[System.Serializable]
public class AITeamTactic_CheckPassNotDeflected : AITeamTactic
{
	public bool configured = false;
	public bool done = false;
	
	public AITeamTactic_CheckPassNotDeflected( MatchControl _matchControl, int _team, int _id ) : base( _matchControl, _team, _id )
	{
	}

	public override void action()
	{
		int deflected_status;
		
		deflected_status = handleDeflectedBall();
		
		
		if(deflected_status == DEFLECTED_BALL_ENDED)
		{
			handleDeflectedBall_Ended();
			return;
		}
		
		if(deflected_status == DEFLECTED_BALL_WORKING)
			return;
		
		
		do_action();
	}
		
		
	
	public override void do_action()
	{
	}
}
