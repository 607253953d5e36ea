/*
 * Drives a wing attack toward a lateral cross as a step machine held in `step`. On the first
 * action call, configureTactic picks one of three plans: the controlled player carries the cross
 * himself (step 2), he first passes to a support teammate (step 50), or the tactic hands over to
 * forced pass filtering (step -100). do_action then moves through the steps: 50 waits for the pass
 * to leave, 1 passes to a deeper wide player, 15 waits, 2 sets the crosser dribbling, 3 crosses, 4
 * waits for the ball to leave, and 5 picks the receiver's action. The player control's candidate
 * list and its default and translated target data are shared scratch state, filled by the find
 * methods and read by the pass setups.
 */
using UnityEngine;

[System.Serializable]
public class AITeamTactic_FINLateralCenter : AITeamTactic {
   /// <summary>
   /// Receiver of the preliminary support pass, recorded when sendPassToSupportTeammateInmediate or
   /// its translated variant issues it.
   /// </summary>
   public PlayerControl support_teammate;

   /// <summary>
   /// Player who is to carry and send the cross. Step 2 compares his index with the ball holder to
   /// decide whether the plan still holds.
   /// </summary>
   public PlayerControl player_to_send_center;
   public bool need_to_use_special_dribblings;

   /// <summary>
   /// Y of the crosser when his dribble starts at step 2. Step 3 compares the current Y with it, in
   /// attack direction, to choose between re-running step 2 and resetting the team AI.
   /// </summary>
   public float ai_start_pos_y;

   /// <summary>
   /// Makes the first action call run configureTactic; later calls go to base.action.
   /// </summary>
   public bool configured;
   /// <summary>
   /// Besides the numbered steps, -100 marks a hand-over to pass filtering, and do_action has no
   /// branch for it.
   /// </summary>
   public int step;
   public bool done;

   public AITeamTactic_FINLateralCenter(MatchControl _matchControl, int _team, int _id) : base(_matchControl, _team, _id){}

   /// <summary>
   /// Clears the flags so a reused instance configures again, and blanks the player's strategy and
   /// tactic before the step machine issues new ones.
   /// </summary>
   public override void start() {
      configured = false;
      done = false;
      need_to_use_special_dribblings = false;

      step = 0;
      getPlayerControlObject().setAiStrategy(AIPlayerControl.STRATEGY_NOTHING);
      getPlayerControlObject().setAITactic(AIPlayerControl.TACTIC_NOTHING);
   }

   /// <summary>
   /// Configuration and base.action never run in the same call, so the first step handling waits at
   /// least one call after configuring.
   /// </summary>
   public override void  action() {
      if(!configured){
         configureTactic();
         configured = true;
      }
      //wait/handle tactic interruption.
      else base.action();
   }

   /// <summary>
   /// Counts rivals within 8 units that threaten the finish. If there are none, or none is totally
   /// superior to the controlled player, he crosses himself. Otherwise a support pass is arranged;
   /// when he stands wider than WING_STRATEGY_LIMIT_X the wing hook is used, and here that hook
   /// does the same as the central case. Step 2 calls this again when someone other than the
   /// planned crosser holds the ball.
   /// </summary>
   public virtual void configureTactic() {
      float max_threat_dist;
      int finalization_rivals_found_count;
      bool make_defensive_center;

      max_threat_dist = 8;
      // Refreshes ai_controlled_player before the superiority check and the X test read it.
      updateAiControlledPlayer();
      finalization_rivals_found_count = getTeamControlObject().findFinalizationRivals_Sorted(max_threat_dist);

      if(finalization_rivals_found_count == 0){
         configureAsNoSignificantRivalsFound();
      }
      else{
         make_defensive_center = getTeamControlObject().isTotallySuperiorRivalInFinalizationRivals(ai_controlled_player, finalization_rivals_found_count);

         if(!make_defensive_center){
            configureAsNoSignificantRivalsFound();
         }
         else if(Mathf.Abs(ai_controlled_player.posX()) > AITeamStrategy.WING_STRATEGY_LIMIT_X){
            configureAsRivalsFound_PWBInLateralPosition();
         }
         else{
            configureAsRivalsFound();
         }
      }
   }

   /// <summary>
   /// Skips steps 50, 1 and 15: the controlled player becomes the crosser, and step 2 waits for him
   /// to hold the ball.
   /// </summary>
   public virtual void configureAsNoSignificantRivalsFound() {
      player_to_send_center = ai_controlled_player;

      setStep(2);
   }

   /// <summary>
   /// Overridable hook for the wide case; the base version is the same as configureAsRivalsFound.
   /// </summary>
   public virtual void configureAsRivalsFound_PWBInLateralPosition() {
      configureAsRivalsFound();
   }

   /// <summary>
   /// Looks for a teammate behind or level, then tries a pass to him. The pass is used directly if
   /// the receiver is already past the half-way Y between the end line and the goal-area depth, for
   /// example 0.5*(50-16)=17 with a half height of 50 and a depth of 16. Otherwise the target is
   /// moved to that Y and used if free. Failing that, a translated target with zero blockers is
   /// used, and if none exists the tactic hands over to forced pass filtering.
   /// </summary>
   public virtual void configureAsRivalsFound() {
      findSupportTeammate();

      // With no candidate, the tactic hands over to forced pass filtering; step -100 then leaves
      // this tactic idle.
      if(getPlayerControlObject().possible_target_players_count == 0){
         getTeamControlObject().setTeamAiTactic(AITeamTactic.FINALIZATION_PASS_FILTERING_FIND_TARGET_FORCE);
         setStep(-100);
      }
      //handle possible broken pass to cb.
      else if(getPlayerControlObject().possible_target_player_data_default.receptor_player_control.posY()*team_sign > 0.5f*(MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y)){
         sendPassToSupportTeammateInmediate();
      }
      else{
         // Keeps the target X, moves Y to the half-way line scaled by team_sign, and rebuilds the
         // data. temp_simple_vector is a shared scratch vector that is only read by setup here.
         GameUtils.temp_simple_vector.Set(getPlayerControlObject().possible_target_player_data_default.pass_target_pos.x, 0.5f*(MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y)*team_sign);
         getPlayerControlObject().possible_target_player_data_default.setup(getPlayerControlObject().possible_target_player_data_default.receptor_player_control, GameUtils.temp_simple_vector);
         getPlayerControlObject().possible_target_player_data_default.calcData();
         if(getPlayerControlObject().possible_target_player_data_default.isFreeNoTranslatedTarget()){
            sendPassToSupportTeammateInmediate();
         }
         else{
            // Clones into the translated slot so the default data survives, then shifts the target
            // into forward space. Only a translation that leaves no blocking players is accepted.
            getPlayerControlObject().possible_target_player_data_translated.setupClone(getPlayerControlObject().possible_target_player_data_default);
            getPlayerControlObject().possible_target_player_data_translated.translatePassTarget(ai_controlled_player, PossibleTargetPlayerData.TRANSLATE_USE_FW_SPACE);
            if(getPlayerControlObject().possible_target_player_data_translated.after_translation_blocking_players_count == 0){
               sendTranslatedPassToSupportTeammateInmediate();
            }
            else{
               getTeamControlObject().setTeamAiTactic(AITeamTactic.FINALIZATION_PASS_FILTERING_FIND_TARGET_FORCE);
               setStep(-100);
            }
         }
      }
   }

   /// <summary>
   /// Refreshes the controlled player, then runs the single branch that matches step on each call.
   /// </summary>
   public override void do_action() {
      updateAiControlledPlayer();

      if(step == 50){
         // player_with_ball == -1 means nobody holds the ball, so the support pass has been
         // struck.
         if(matchControl.player_with_ball == -1)setStep(1);
      }
      //find teammate to send center => team to assist.
      else if(step == 1){
         // Once someone holds the ball, picks a deeper wide teammate and orders an aggressive
         // immediate pass to him; that receiver becomes the crosser.
         if(matchControl.player_with_ball != -1){
            findPlayerToSendCenter();
            player_to_send_center = getPlayerControlObject().possible_target_player_data_default.receptor_player_control;

            setPlayerStrategy(AIPlayerStrategy.PASS_TO_TEAMMATE_INMEDIATE);
            getPlayerControlObject().ai_strategy.setTargetPlayer(player_to_send_center);
            getPlayerControlObject().ai_strategy.setTransportPassTargetPos_FromTargetPlayer();
            getPlayerControlObject().ai_strategy.is_aggressive_strat = true;

            // Recomputes the chosen target and marks the default data current and the translated
            // data stale, so the pass uses the untranslated target.
            getPlayerControlObject().possible_target_player_data_default.calcData();
            getPlayerControlObject().possible_target_player_data_default.setUpdated(true);
            getPlayerControlObject().possible_target_player_data_translated.setUpdated(false);

            setStep(15);
         }
      }
      //wait..
      else if(step == 15){
         // Waits for the pass to the crosser to leave before step 2 checks who receives it.
         if(matchControl.player_with_ball == -1)setStep(2);
      }
      //send center or wait.
      else if(step == 2){
         if(matchControl.player_with_ball != -1){
            // If the ball went to someone other than the planned crosser, the tactic re-plans from
            // scratch.
            if(player_to_send_center.index != matchControl.player_with_ball){
               //reconfigure.
               configureTactic();
            }
            //infiltration.
            else{
               // Forces a carry-and-act strategy that falls back to a wall-pass tactic if the
               // carry is given up. The target Y is 5 beyond getCenterPosY in attack direction. A
               // crosser inside GOAL_AREA_HALF_SIZE_X - 2 is pushed out to that X on his own side:
               // with a half size of 20, x=-5 gives -18 and x=25 stays 25. Mathf.Sign(0) is 1, so
               // x=0 goes to +18.
               setPlayerStrategy_Force(AIPlayerStrategy.PWB_GOTO_AND_DO);
               getPlayerControlObject().ai_strategy.setAfterTransportGaveUpTactic(AIPlayerTactic.PWB_PARED_FIND_TARGET);
               //check for box sides.
               if(Mathf.Abs(player_to_send_center.posX()) < MatchControl.GOAL_AREA_HALF_SIZE_X - 2){
                  getPlayerControlObject().ai_strategy.setTransportTargetPos(Mathf.Sign(player_to_send_center.posX()) * (MatchControl.GOAL_AREA_HALF_SIZE_X - 2), player_to_send_center.teamSign() * (getCenterPosY() + 5), 4);
               }
               else{
                  getPlayerControlObject().ai_strategy.setTransportTargetPos(player_to_send_center.posX(), player_to_send_center.teamSign() * (getCenterPosY() + 5), 4);
               }
               getPlayerControlObject().ai_strategy.setTransportType(AIPlayerStrategy.TRANSPORT_TYPE_OTHER);
               getPlayerControlObject().ai_strategy.setCarefulDribbling(false);
               getPlayerControlObject().ai_strategy.setRunToRivalSpaces(true);
               getPlayerControlObject().ai_strategy.setUseSpecialDribblings(true);
               getPlayerControlObject().ai_strategy.setGiveUpOnMainRivalTooClose(true);
               // Stores the start Y for step 3's progress test.
               ai_start_pos_y = ai_controlled_player.posY();

               setStep(3);
            }
         }
      }
      else if(step == 3){ 
         // Step 3 first checks whether the carrier's tactic has left
         // PWB_GOTO_STRATEGY_TARGET_POINT, which means he gave up or finished. Otherwise it checks
         // for a close rival or enough depth to cross.
         updateAiControlledPlayer();

         //give up.
         if(getPlayerControlObject().ai_tactic.id != AIPlayerTactic.PWB_GOTO_STRATEGY_TARGET_POINT){
            //if entering and there is a free rival => direct penetration.
            if(needToChangeToDirectPenetration()){
               // A give-up deep in the centre, as judged by needToChangeToDirectPenetration,
               // switches to a penetration team tactic.
               changeToDirectPenetration();
            }
            //if not entering - shot or pass or a tactic not performed => finalize.
            else if(getPlayerControlObject().ai_tactic.id != AIPlayerTactic.PWB_TRANSFER_BALL_POSESION && getPlayerControlObject().ai_tactic.state == AIPlayerTactic.STATE_DONE){
               // A finished tactic other than ball transfer, such as a shot or pass, ends this
               // tactic and restarts the team finalization strategy.
               getTeamControlObject().setTeamAiTactic(AITeamTactic.NOTHING);
               getTeamControlObject().setTeamAIStrategy(AITeamStrategy.FINALIZATION, true);
            }
            //wait pass and handle manual control not updated issue. Sometimes a wing goes to finalization position...
            else if(ai_controlled_player.index == matchControl.player_with_ball &&
               ai_controlled_player.state_handler.estado == StateHandler.ESTADO_NORMAL &&
               matchControl.quick_pass_count[team] == 0 || (
                  (getPlayerControlObject().ai_tactic.id == AIPlayerTactic.PWB_PARED_FIND_TARGET && getPlayerControlObject().playerIsAboutToCatchPass(player_to_send_center)) ||
                  (getPlayerControlObject().ai_tactic.id != AIPlayerTactic.PWB_PARED_FIND_TARGET && getPlayerControlObject().playerIsAboutToCatchPass(ai_controlled_player))
               )
            ){
               // The condition reads as: (holder, in normal state, with zero quick passes) OR
               // either catch test, because && binds tighter than ||. At or past the start Y the
               // carrier re-runs step 2. Behind it, for example with team_sign 1, a start of 30
               // and a current Y of 28, the team AI is reset.
               if(ai_controlled_player.posY()*team_sign >= ai_start_pos_y*team_sign){
                  setStep(2);
               }
               else{
                  getTeamControlObject().resetTeamAI();
               }
            }
         }
         //pass to defender -or keep dribbling if no defender available.
         else if(matchControl.getTeamWithoutBallControlledPlayer().getDistToPlayerPow2_ByControl(ai_controlled_player) < AIPlayerTactic_STUBGoEvadeRivals.MAIN_RIVAL_TOO_CLOSE_GIVE_UP_DIST_POW2){         
            //pass to closest defender.
            if(ai_controlled_player.posY()*ai_controlled_player.teamSign() >= MatchControl.getFIELD_HALF_HEIGHT() - 3 && ai_controlled_player.anglesXY.y == ai_controlled_player.teamSign()){
               // The main rival is closer than the give-up distance (squared distances are
               // compared), and the carrier is within 3 of the end line facing the attack
               // direction. He crosses at once, and step 4 waits.
               setPlayerStrategy(AIPlayerStrategy.PASS_TO_SHOOTER_INMEDIATE);
               getPlayerControlObject().sendLateralCenter();

               setStep(4);
            }
            //keep dribbling as finalization duel is interesting.
            else if(ai_controlled_player.posY()*ai_controlled_player.teamSign() >= getForcedCenterPosY()){
               // Between getForcedCenterPosY and the end line, projects a duel with the nearest
               // rival. The carrier crosses if dribbling_duel_result <= 0 or pass_duel_result >=
               // 0. If a charging player exists and the pass result is below 0, the support pass
               // is re-planned instead. In any other case he keeps dribbling.
               getPlayerControlObject().t_duel_proyection_data.setPlayers(ai_controlled_player, matchControl.getTeamWithoutBallControlledPlayer());
               getPlayerControlObject().t_duel_proyection_data.calcPWBProyection(DuelProyectionData.PWB_INTENTION_PASSING);
               if(getPlayerControlObject().t_duel_proyection_data.dribbling_duel_result <= 0 || getPlayerControlObject().t_duel_proyection_data.pass_duel_result >= 0){
                  if(matchControl.twxbHasChargingPlayer() && getPlayerControlObject().t_duel_proyection_data.pass_duel_result < 0){
                     configureAsRivalsFound();
                  }
                  else{
                     setPlayerStrategy(AIPlayerStrategy.PASS_TO_SHOOTER_INMEDIATE);
                     getPlayerControlObject().sendLateralCenter();

                     setStep(4);
                  }
               }
            }
         }
         //pass to defender -or keep dribbling if no defender available.
         else if(ai_controlled_player.posY()*ai_controlled_player.teamSign() >= getCenterPosY()){
            // With no rival close, the carrier crosses as soon as he passes getCenterPosY in
            // attack direction.
            setPlayerStrategy(AIPlayerStrategy.PASS_TO_SHOOTER_INMEDIATE);
            getPlayerControlObject().sendLateralCenter();

            setStep(4);
         }
      }
      //wait..
      else if(step == 4){
         // Waits for the cross to leave the crosser.
         if(matchControl.player_with_ball == -1)setStep(5);
      }
      //change to second step infiltration -if not controlled player keep control.
      else if(step == 5){
         updateAiControlledPlayer();

         // Step 5 acts only when the controlled player is about to catch the cross or already
         // holds it; otherwise it keeps waiting.
         if(getPlayerControlObject().playerIsAboutToCatchPass(ai_controlled_player) || ai_controlled_player.index == matchControl.player_with_ball){
            //special action for point inside box.
            if(matchControl.pointIsInsideTeamGoalArea(matchControl.ball_control.trayectory_data.fall_pos.x, matchControl.ball_control.trayectory_data.fall_pos.y, matchControl.getTeamWithoutBall())){
               // If the ball's landing point lies inside the goal area of the team without the
               // ball, the strategy is cleared so the receiver shoots or enters. Otherwise
               // handleNoDFBlockingPWBPath decides.
               setPlayerStrategy(AIPlayerStrategy.NOTHING);
               setPlayerTactic(AIPlayerTactic.PWB_SHOOT_TO_BEST_TARGET_OR_IF_FREE_ENTER);
            }
            //break line and look for target -use threat as permission to break lines.
            else{
               handleNoDFBlockingPWBPath();
            }
            // do_action has no branch for step 6, so the step machine goes no further.
            setStep(6);
         }
      }
   }

   /// <summary>
   /// yside = -teamSign keeps teammates behind or level with the controlled player. The non-strict
   /// search also admits sideways ones. They are ranked in default mode.
   /// </summary>
   public virtual void findSupportTeammate() {
      float yside;

      updateAiControlledPlayer();

      yside = -1*ai_controlled_player.teamSign();
      fillPossibleTargetPlayersCountList(yside, false);
      findBestLessBlockedTarget(AIPlayerControl.BPTP_MODE_DEFAULT);
   }

   /// <summary>
   /// Searches forward (yside = teamSign) in strict mode and ranks to break defensive lines on the
   /// wing. The winner becomes the crosser at step 1.
   /// </summary>
   public virtual void findPlayerToSendCenter() {
      float yside;

      updateAiControlledPlayer();

      yside = ai_controlled_player.teamSign();
      fillPossibleTargetPlayersCountList(yside, true);
      findBestLessBlockedTarget(AIPlayerControl.BPTP_MODE_BREAK_DF_LINES_WING);
   }

   /// <summary>
   /// Scans teammates 1 to 10, skipping the controlled player. A teammate is in line when he is on
   /// the _yside side (any side if 0; non-strict also admits a smaller Y gap than X gap), less than
   /// 15 behind in attack direction, on the same X sign, and lateral or wider than
   /// WING_STRATEGY_LIMIT_X (non-strict also admits 8 wider than the controlled player). All
   /// in-line teammates go into the list. If none is in line, the single nearest of the rest to the
   /// attacking corner on this side fills slot 0.
   /// </summary>
   public virtual void fillPossibleTargetPlayersCountList(float _yside, bool _strict) {
      PlayerControl target_player = null;
      PlayerControl best_target_player = null;
      float xside;
      float dist_pow2;
      float ref_posX;
      float ref_posY;
      float max_dist_pow2;
      bool found_at_least_one_in_line = false;
      bool in_line;
      
      // Mathf.Sign(0) is 1, so a player at x=0 counts as on the positive side.
      xside = Mathf.Sign(ai_controlled_player.posX());

      getPlayerControlObject().possible_target_players_count = 0;
      found_at_least_one_in_line = false;
      max_dist_pow2 = -1;
      ref_posX = xside*MatchControl.getFIELD_HALF_WIDTH();
      ref_posY = team_sign*MatchControl.getFIELD_HALF_HEIGHT();
      for(int i = 1; i < 11; ++i){
         target_player = matchControl.getPlayerFromTeam(team, i);
         if(target_player.index != ai_controlled_player.index){
            //check for central advanced positions, lateral farther central-back positions and lateral positions.
            if((_yside == 0 || target_player.posY()*_yside >= ai_controlled_player.posY()*_yside || (!_strict && Mathf.Abs(target_player.posY() - ai_controlled_player.posY()) < Mathf.Abs(target_player.posX() - ai_controlled_player.posX()))) &&
               (target_player.posY()*team_sign > ai_controlled_player.posY()*team_sign - 15 && Mathf.Sign(target_player.posX()) == xside) &&
               (target_player.isLateralPlayer() || target_player.posX()*xside > AITeamStrategy.WING_STRATEGY_LIMIT_X || (!_strict && target_player.posX()*xside > ai_controlled_player.posX()*xside + 8)))in_line = true;
            else in_line = false;

            //found a target.
            if(in_line){
               //clear if no other in line was found;
               if(!found_at_least_one_in_line){
                  // The first in-line hit discards any fallback already stored in slot 0.
                  getPlayerControlObject().possible_target_players_count = 0;
                  found_at_least_one_in_line = true;
               }

               getPlayerControlObject().possible_target_players_list[getPlayerControlObject().possible_target_players_count] = target_player;
               getPlayerControlObject().possible_target_players_count++;
            }
            //best dist pow2 as backup target if not in_line target was found.
            else if(!found_at_least_one_in_line){
               // -1 marks that no fallback exists yet. Despite its name, max_dist_pow2 holds the
               // smallest squared distance seen; only a strictly nearer teammate replaces it, so a
               // tie keeps the earlier index.
               if(max_dist_pow2 == -1){
                  max_dist_pow2 = target_player.getDistToRefPosPow2(ref_posX, ref_posY);
                  getPlayerControlObject().possible_target_players_list[0] = target_player;
                  getPlayerControlObject().possible_target_players_count = 1;
               }
               else{
                  dist_pow2 = target_player.getDistToRefPosPow2(ref_posX, ref_posY);
                  if(dist_pow2 >= max_dist_pow2)continue;

                  max_dist_pow2 = dist_pow2;
                  getPlayerControlObject().possible_target_players_list[0] = target_player;
                  getPlayerControlObject().possible_target_players_count = 1;
                }
            }
         }
      }
   }

   /// <summary>
   /// Builds target data in the given mode, ranks by fewest blockers with lateral midfielders
   /// preferred, and makes the winner the default target. A receiver more than 6 behind in attack
   /// direction gets his target moved 6 forward: with team_sign 1, a holder at Y 20 and a receiver
   /// at 12, 12 &lt; 14 applies. An empty list changes nothing.
   /// </summary>
   public virtual void findBestLessBlockedTarget(int _build_possible_target_data_mode) {
      if(getPlayerControlObject().possible_target_players_count > 0){
         getPlayerControlObject().buildPossibleTargetPlayersData(_build_possible_target_data_mode);
         getPlayerControlObject().buildLessBlockedTargetPlayersData();
         getPlayerControlObject().setDefaultTargetPlayerDataFromBestLestBlocked(getPlayerControlObject().getBestLessBlockedTargetPlayerDataIndex_PreferLateralMF());

         //backup tweak - PassFiltering tactic.
         if(getPlayerControlObject().possible_target_player_data_default.receptor_player_control.posY()*team_sign < ai_controlled_player.posY()*team_sign - 6){
            getPlayerControlObject().possible_target_player_data_default.setup(getPlayerControlObject().possible_target_player_data_default.receptor_player_control, getPlayerControlObject().possible_target_player_data_default.pass_target_pos.x, getPlayerControlObject().possible_target_player_data_default.pass_target_pos.y + team_sign*6);
            getPlayerControlObject().possible_target_player_data_default.calcData();
         }

         // Marks the default data current and the translated data stale, so later pass setups read
         // the default target.
         getPlayerControlObject().possible_target_player_data_default.setUpdated(true);
         getPlayerControlObject().possible_target_player_data_translated.setUpdated(false);
      }
   }

   public virtual void setStep(int _s) {
      step = _s;
   }

   public virtual int getStep() {
      return step;
   }

   /// <summary>
   /// Y line for crossing: 2 short of the small-area depth from the end line. A half height of 50
   /// and a small area of 5.5 give 42.5.
   /// </summary>
   public virtual float getCenterPosY() {
      return MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.SMALL_GOAL_AREA_SIZE_Y - 2;
   }

   public virtual float getForcedCenterPosY() {
      // Deeper than 10 from the end line, a close rival triggers the duel check in step 3 instead
      // of a give-up.
      return MatchControl.getFIELD_HALF_HEIGHT() - 10;
   }

   public virtual bool needToChangeToDirectPenetration() {
      // True when the player is more than 3 past the penalty-spot Y toward goal and within 10.5 of
      // the centre in X. A half height of 50 and a spot distance of 11 need Y above 42.
      bool change = ai_controlled_player.posY()*team_sign > MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.PENALTY_POINT_DIST_TO_GOAL + 3;
      if(change){
         change = Mathf.Abs(ai_controlled_player.posX()) < 10.5f;
      }
      return change;
   }

   public virtual void changeToDirectPenetration() {
      // The mortal-pass variant needs pass strictly above both dribbling and shoot; any tie
      // selects plain penetration.
      if(ai_controlled_player.player_stats_control.pass > ai_controlled_player.player_stats_control.dribbling && ai_controlled_player.player_stats_control.pass > ai_controlled_player.player_stats_control.shoot){
         getTeamControlObject().setTeamAiTactic(AITeamTactic.FINALIZATION_PENETRATION_PWB_MORTAL_PASS);
      }
      else{
         getTeamControlObject().setTeamAiTactic(AITeamTactic.FINALIZATION_PENETRATION_PWB);
      }
   }

   public virtual void sendPassToSupportTeammateInmediate() {
      // Passes to the default receiver at its pass target, records him as support teammate, and
      // waits at step 50 for the ball to leave.
      setPlayerStrategy(AIPlayerStrategy.PASS_TO_TEAMMATE_INMEDIATE);
      getPlayerControlObject().ai_strategy.setTargetPlayer(getPlayerControlObject().possible_target_player_data_default.receptor_player_control);
      getPlayerControlObject().ai_strategy.setTransportPassTargetPos(getPlayerControlObject().possible_target_player_data_default.pass_target_pos);
      support_teammate = getPlayerControlObject().ai_strategy.target_player_control;
      getPlayerControlObject().possible_target_player_data_default.setUpdated(true);
      setStep(50);
   }

   public virtual void sendTranslatedPassToSupportTeammateInmediate() {
      // Same as the default version, but reads the translated target data and marks it current.
      setPlayerStrategy(AIPlayerStrategy.PASS_TO_TEAMMATE_INMEDIATE);
      getPlayerControlObject().ai_strategy.setTargetPlayer(getPlayerControlObject().possible_target_player_data_translated.receptor_player_control);
      getPlayerControlObject().ai_strategy.setTransportPassTargetPos(getPlayerControlObject().possible_target_player_data_translated.pass_target_pos);
      support_teammate = getPlayerControlObject().ai_strategy.target_player_control;
      getPlayerControlObject().possible_target_player_data_translated.setUpdated(true);
      setStep(50);
   }
}
