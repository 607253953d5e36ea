/// <summary>
/// Chases a deflected ground pass only while working. Below easy difficulty, or with the controlled
/// player out of reception range, it finishes; otherwise it runs the inherited wing quick-pass
/// behaviour.
/// </summary>
[System.Serializable]
public class AIPlayerTactic_TWBGoForDeflectedGroundPass : AIPlayerTactic_PWBQuickpassToTeammateSamelineWing
{
	public AIPlayerTactic_TWBGoForDeflectedGroundPass(MatchControl _matchControl, int _team, int _id):base(_matchControl, _team, _id)
	{
	}
	
	public override void action()
	{
		if(state == AIPlayerTactic.STATE_WORKING)
		{
			if(matchControl.game_difficulty < MatchControl.DIFFICULTY_EASY)
				setState(AIPlayerTactic.STATE_DONE);
			else if(matchControl.getTeamControlledPlayer(team).reception_data.range_mode == ReceptionData.OUT_OF_RANGE)
				setState(AIPlayerTactic.STATE_DONE);
			else
				base.action();
		}
	}
}
