/*
 * Set-piece strategy whose start only sets the PWB_QUICKPASS_TO_PENALTY_POINT tactic, without
 * calling base.start and with no action override.
 */
using UnityEngine;

[System.Serializable]
public class AIPlayerStrategy_CobroQuickpassToPenaltyPoint:AIPlayerStrategy
{

	public AIPlayerStrategy_CobroQuickpassToPenaltyPoint (MatchControl _matchControl,int _team,int _id):base(_matchControl,_team,_id)
	{

	}



	public override void start ()
	{
		setPlayerTactic (AIPlayerTactic.PWB_QUICKPASS_TO_PENALTY_POINT);
	}


}
