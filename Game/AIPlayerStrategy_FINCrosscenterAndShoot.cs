/*
 * Finishing strategy that starts with the cross-to-centre-and-shoot tactic and, in action,
 * switches to shooting at the best target, or entering if free, once no player holds the ball.
 */
using UnityEngine;

[System.Serializable]
public class AIPlayerStrategy_FINCrosscenterAndShoot:AIPlayerStrategy
{

	public AIPlayerStrategy_FINCrosscenterAndShoot (MatchControl _matchControl,int _team,int _id):base(_matchControl,_team,_id)
	{

	}

	public override void start ()
	{
		setPlayerTactic (AIPlayerTactic.FINALIZATION_CROSSCENTER_AND_SHOOT);

	}

	public override void action ()
	{
		// Checking the current tactic keeps the switch from being re-applied on later calls.
		if (getCurrentPlayerTacticId () == AIPlayerTactic.FINALIZATION_CROSSCENTER_AND_SHOOT && matchControl.player_with_ball == -1) {
			
			setPlayerTactic(AIPlayerTactic.PWB_SHOOT_TO_BEST_TARGET_OR_IF_FREE_ENTER);
		}
	}


}
