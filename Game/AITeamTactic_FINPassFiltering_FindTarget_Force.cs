/*
 * Forced variant: with no clear target, it still issues the quick-pass tactic to the receiver held
 * in the translated target data, which is marked current. It shoots at goal if that pass proves
 * unsafe, instead of leaving for the diagonal-centre tactic.
 */
using UnityEngine;

[System.Serializable]
public class AITeamTactic_FINPassFiltering_FindTarget_Force : AITeamTactic_FINPassFiltering_FindTarget {

   public AITeamTactic_FINPassFiltering_FindTarget_Force(MatchControl _matchControl, int _team, int _id) : base(_matchControl, _team, _id){}

   //OVERRIDE
   public override void handleNoClearTarget() {
      getPlayerControlObject().possible_target_player_data_translated.setUpdated(true);

      //handle not safe.
      getPlayerControlObject().setAITactic(AIPlayerTactic.PWB_QUICKPASS_TO_STRATEGY_TARGET_PLAYER_IF_INSIDE_AREA_GLOBITO_SHOOT);
      getPlayerControlObject().ai_tactic.setOnNotSafePassTargetAction(AIPlayerTactic.NOT_SAFE_PASS_ACT_SHOOT_TO_GOAL);

      //first of possible targets.
      getPlayerControlObject().ai_strategy.setTargetPlayer(getPlayerControlObject().possible_target_player_data_translated.receptor_player_control);
   }
}
