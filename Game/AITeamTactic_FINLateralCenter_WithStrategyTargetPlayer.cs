/*
 * Variant whose configuration takes the crosser from the current strategy's target player, orders
 * an immediate pass to him, and waits at step 2 for him to receive it, skipping the rival checks
 * and the support-pass search.
 */
using UnityEngine;

[System.Serializable]
public class AITeamTactic_FINLateralCenter_WithStrategyTargetPlayer : AITeamTactic_FINLateralCenter {
   
   public AITeamTactic_FINLateralCenter_WithStrategyTargetPlayer(MatchControl _matchControl, int _team, int _id) : base(_matchControl, _team, _id){}

   //OVERRIDED
   public override void configureTactic() {
      player_to_send_center = getPlayerControlObject().ai_strategy.target_player_control;

      Debug.Log("==== SEND BALL TO (STRAT-TARGET) PLAYER TO SEND CENTER " + player_to_send_center.index);

      //pass to player to send center.
      setPlayerStrategy(AIPlayerStrategy.PASS_TO_TEAMMATE_INMEDIATE);
      getPlayerControlObject().ai_strategy.setTargetPlayer(player_to_send_center);

      setStep(2);
   }
}
