/*
 * Set-piece strategy whose start does nothing: it neither calls base.start nor sets a tactic.
 */
using UnityEngine;

[System.Serializable]
public class AIPlayerStrategy_CobroHipassToPenaltyPoint:AIPlayerStrategy
{

	public AIPlayerStrategy_CobroHipassToPenaltyPoint (MatchControl _matchControl,int _team,int _id):base(_matchControl,_team,_id)
	{

	}


	public override void start ()
	{

	}


}
