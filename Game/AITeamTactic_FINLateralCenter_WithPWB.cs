/*
 * Variant in which the AI-controlled player becomes the crosser unconditionally: configuration
 * skips the rival checks and jumps straight to step 2.
 */
using UnityEngine;

[System.Serializable]
public class AITeamTactic_FINLateralCenter_WithPWB : AITeamTactic_FINLateralCenter {
   
   public AITeamTactic_FINLateralCenter_WithPWB(MatchControl _matchControl, int _team, int _id) : base(_matchControl, _team, _id){}

   //OVERRIDED
   public override void configureTactic() {
      updateAiControlledPlayer();
      player_to_send_center = ai_controlled_player;

      Debug.Log("==== PLAYER TO SEND CENTER READY: " + player_to_send_center.index);

      setStep(2);
   }
}
