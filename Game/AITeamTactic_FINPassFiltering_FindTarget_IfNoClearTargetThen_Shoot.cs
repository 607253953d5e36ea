/*
 * Variant that shoots instead of handing over when no clear target exists, and that filters the
 * last-chance target more strictly after a failed translation.
 */
using UnityEngine;

[System.Serializable]
public class AITeamTactic_FINPassFiltering_FindTarget_IfNoClearTargetThen_Shoot : AITeamTactic_FINPassFiltering_FindTarget {

   public AITeamTactic_FINPassFiltering_FindTarget_IfNoClearTargetThen_Shoot(MatchControl _matchControl, int _team, int _id) : base(_matchControl, _team, _id){}

   //OVERRIDED
   public override void doReplaceFailedTranslationWithLastChanceTargetPlayer() {
      PlayerControl target_player = null;
      PossibleTargetPlayerData list_target_data = null;
      
      list_target_data = getPlayerControlObject().possible_target_players_data_list[getPlayerControlObject().last_chance_target_list_index];
      // A last-chance candidate with any close blocker is rejected outright.
      if(list_target_data.getCloseBlockersFoundCount() == 0){
         //allow shooting.
         if(list_target_data.getTotalMarkersFoundCount() == 0 && list_target_data.receptor_player_control.posY()*team_sign > MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y - 3){
            // Accepts an unmarked candidate who is deeper than GOAL_AREA_SIZE_Y + 3 from the end
            // line; a half height of 50 and a depth of 16 need Y above 31.
            base.doReplaceFailedTranslationWithLastChanceTargetPlayer();
         }
         //standard/air marked expecially floaters
         else if(list_target_data.getStdOrAirMarkingPlayersCount() == 0 && (list_target_data.receptor_player_control.posY()*team_sign > MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y + 2 || list_target_data.receptor_player_control.posY()*team_sign > ai_controlled_player.posY()*team_sign - 3)){
            // Otherwise the candidate needs no standard or air markers, and must be either 2
            // inside the goal-area depth or no more than 3 behind the controlled player in attack
            // direction.
            base.doReplaceFailedTranslationWithLastChanceTargetPlayer();
         }
         else{
            handleNoClearTarget();
         }
      }
      else{
         handleNoClearTarget();
      }
   }

   //OVERRIDED
   public override void handleNoClearTarget() {
      Debug.Log("NO clear target => SHOOT");
      // Every rejection and every empty case lands here, and the player shoots at the best target.
      getPlayerControlObject().setAITactic(AIPlayerTactic.PWB_SHOOT_TO_BEST_TARGET);
   }
}
