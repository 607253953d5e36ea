/*
 * Finishing strategy whose start only runs base.start; it sets no tactic and has no action
 * override.
 */
using UnityEngine;

[System.Serializable]
public class AIPlayerStrategy_FINHipassAndShoot:AIPlayerStrategy
{

	public AIPlayerStrategy_FINHipassAndShoot (MatchControl _matchControl,int _team,int _id):base(_matchControl,_team,_id)
	{

	}



	public override void start ()
	{
		base.start ();
	}
}
