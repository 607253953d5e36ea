/*
 * Set-piece strategy that sends the controlled player to the penalty point and then gives it the
 * NOTHING tactic.
 */
using UnityEngine;

[System.Serializable]
public class AIPlayerStrategy_CobroControlledPlayerGotoPenaltyPoint:AIPlayerStrategy_PWBGotoAndDo
{

	public AIPlayerStrategy_CobroControlledPlayerGotoPenaltyPoint (MatchControl _matchControl,int _team,int _id):base(_matchControl,_team,_id)
	{

	}



	public override void start ()
	{
		base.start ();
		// x = 0 and y = team_sign × (half height − penalty distance), so team_sign selects the end
		// of the field.
		setTransportTargetPos (new SimpleVector (0f, team_sign * (MatchControl.getFIELD_HALF_HEIGHT () - MatchControl.PENALTY_POINT_DIST_TO_GOAL)), 4f);
		setAfterTransportTactic (AIPlayerTactic.NOTHING);
	}

}
