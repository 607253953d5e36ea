/*
 * Chooses a finishing pass among candidates that the team control finds after a 14-unit rival
 * scan, ranked by fewest blockers with ground-finishing forwards preferred. A target with no close
 * blockers is used unchanged. A blocked target is translated to break lines; if that fails, the
 * last-chance target is used when the player tactic allows it, and otherwise handleNoClearTarget
 * runs, which here hands over to the diagonal-centre tactic. Every accepted target gets the same
 * quick-pass tactic and becomes the strategy's target player.
 */
using UnityEngine;

[System.Serializable]
public class AITeamTactic_FINPassFiltering_FindTarget : AITeamTactic_FINPassFiltering_ToStrategyTargetPlayer {

   public bool configured;
   public bool done;

   public AITeamTactic_FINPassFiltering_FindTarget(MatchControl _matchControl, int _team, int _id) : base(_matchControl, _team, _id){}

   public override void configureTactic() {
      PlayerControl target_player = null;

      // The returned rival count is not used here.
      getTeamControlObject().findFinalizationRivals_Sorted(14);
      getTeamControlObject().findFinalizationPossibleTargets();

      // An empty candidate list skips ranking and goes straight to the no-target handler.
      if(getPlayerControlObject().possible_target_players_count == 0){
         handleNoClearTarget();
      }
      else{
         getPlayerControlObject().buildPossibleTargetPlayersData(AIPlayerControl.BPTP_MODE_BREAK_DF_LINES);
         getPlayerControlObject().buildLessBlockedTargetPlayersData();
         getPlayerControlObject().setDefaultTargetPlayerDataFromBestLestBlocked(getPlayerControlObject().getBestLessBlockedTargetPlayerDataIndex_PreferFW_GroundFinisher());
         target_player = getPlayerControlObject().possible_target_player_data_default.receptor_player_control;

         //free target.
         if(getPlayerControlObject().possible_target_player_data_default.getCloseBlockersFoundCount() == 0){
            //keep same pass, no translation possible.
            getPlayerControlObject().possible_target_player_data_translated.setupClone(getPlayerControlObject().possible_target_player_data_default);
            // With no close blockers, the translated slot becomes a copy of the default and is
            // marked current, so the pass goes to the untranslated target.
            getPlayerControlObject().possible_target_player_data_translated.setUpdated(true);

            //strategy => tactic + action.
            getPlayerControlObject().setAITactic(AIPlayerTactic.PWB_QUICKPASS_TO_STRATEGY_TARGET_PLAYER_IF_INSIDE_AREA_GLOBITO_SHOOT);
               // If the pass proves unsafe when executed, finalization restarts.
               getPlayerControlObject().ai_tactic.setOnNotSafePassTargetAction(AIPlayerTactic.NOT_SAFE_PASS_ACT_RESTART_FINALIZATION);

            //target player.
            getPlayerControlObject().ai_strategy.setTargetPlayer(target_player);
         }
         else{
            getPlayerControlObject().possible_target_player_data_translated.setupClone(getPlayerControlObject().possible_target_player_data_default);
            getPlayerControlObject().possible_target_player_data_translated.translatePassTarget(ai_controlled_player, PossibleTargetPlayerData.TRANSLATE_USE_FW_SPACE_BREAK_LINES);
            if(getPlayerControlObject().possible_target_player_data_translated.isSuccessfullTranslation()){
               // Only a successful translation is used; its shifted target becomes the current
               // data.
               getPlayerControlObject().possible_target_player_data_translated.setUpdated(true);

               //strategy => tactic + action.
               getPlayerControlObject().setAITactic(AIPlayerTactic.PWB_QUICKPASS_TO_STRATEGY_TARGET_PLAYER_IF_INSIDE_AREA_GLOBITO_SHOOT);
                  getPlayerControlObject().ai_tactic.setOnNotSafePassTargetAction(AIPlayerTactic.NOT_SAFE_PASS_ACT_RESTART_FINALIZATION);

               //target player.
               getPlayerControlObject().ai_strategy.setTargetPlayer(target_player);
            }
            else if(getPlayerControlObject().ai_tactic.canReplaceFailedTranslationWithLastChanceTargetPlayer_PassFilteringMode()){
               doReplaceFailedTranslationWithLastChanceTargetPlayer();
            }
            else{
               handleNoClearTarget();
            }
         }
      }
   }

   /// <summary>
   /// Replaces the default target data with the stored list entry at last_chance_target_list_index,
   /// marks it current with the translated data stale, and issues the quick-pass tactic to
   /// last_chance_target_player.
   /// </summary>
   public virtual void doReplaceFailedTranslationWithLastChanceTargetPlayer() {
      PlayerControl target_player = null;

      target_player = getPlayerControlObject().last_chance_target_player;

      //change targeted players.
      getPlayerControlObject().possible_target_player_data_default.setupClone(getPlayerControlObject().possible_target_players_data_list[getPlayerControlObject().last_chance_target_list_index]);
      getPlayerControlObject().possible_target_player_data_default.setUpdated(true);
      getPlayerControlObject().possible_target_player_data_translated.setUpdated(false);
      // Clearing the flag stops the same last-chance target from being offered again.
      getPlayerControlObject().has_last_chance_target_player = false;

      //strategy => tactic + action.
      getPlayerControlObject().setAITactic(AIPlayerTactic.PWB_QUICKPASS_TO_STRATEGY_TARGET_PLAYER_IF_INSIDE_AREA_GLOBITO_SHOOT);
         getPlayerControlObject().ai_tactic.setOnNotSafePassTargetAction(AIPlayerTactic.NOT_SAFE_PASS_ACT_RESTART_FINALIZATION);

      //target player.
      getPlayerControlObject().ai_strategy.setTargetPlayer(target_player);
   }

   //OVERRIDE
   public virtual void handleNoClearTarget() {
      // Base fallback hands the finish to the diagonal-centre team tactic; subclasses override
      // this.
      getTeamControlObject().setTeamAiTactic(AITeamTactic.FINALIZATION_DIAGONAL_CENTER);
   }
}
