/*
 * Changes only the definition step of the penetration strategy. It shoots when a charging rival
 * makes shooting win while dribbling and passing both lose, and otherwise hands the decision to a
 * team tactic that looks for a pass and shoots if none is clear.
 */
using UnityEngine;

[System.Serializable]
public class AIPlayerStrategy_FINPenetration_MortalPass : AIPlayerStrategy_FINPenetration
{
	public AIPlayerStrategy_FINPenetration_MortalPass(MatchControl _matchControl, int _team, int _id):base(_matchControl, _team, _id)
	{}

	public override void startDefinitionTactic()
	{
		if(!getPlayerControlObject().inShootTactic())
			if(matchControl.twxbHasChargingPlayer() &&
			   getPlayerControlObject().duel_proyection_data[0].shoot_duel_result >= 0 &&
			   getPlayerControlObject().duel_proyection_data[0].dribbling_duel_result < 0 &&
			   getPlayerControlObject().duel_proyection_data[0].pass_duel_result < 0
			)
					setPlayerTactic(AIPlayerTactic.PWB_SHOOT_TO_BEST_TARGET);
			else
				getTeamControlObject().setTeamAiTactic(AITeamTactic.FINALIZATION_PASS_FILTERING_FIND_TARGET_IF_NO_CLEAR_TARGET_THEN_SHOOT);
	}
}
