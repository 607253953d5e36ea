/*
 * Set-piece strategy whose start only sets the COBRO_QUICKPASS_TO_CONTROLLED_PLAYER tactic,
 * without calling base.start and with no action override.
 */
using UnityEngine;

[System.Serializable]
public class AIPlayerStrategy_CobroQuickpassToControlledPlayer:AIPlayerStrategy
{

	public AIPlayerStrategy_CobroQuickpassToControlledPlayer (MatchControl _matchControl,int _team,int _id):base(_matchControl,_team,_id)
	{

	}


	public override void start ()
	{
		setPlayerTactic (AIPlayerTactic.COBRO_QUICKPASS_TO_CONTROLLED_PLAYER);
	}


}
