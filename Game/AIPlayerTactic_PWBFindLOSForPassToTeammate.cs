/*
 * Drives the player with the ball while it looks for a clear line to pass to the strategy's target
 * teammate. start resets the search state, records where the player began, seeds
 * possible_target_player_data_default with the target player, and picks a pass delay based on
 * difficulty. Each action frame refreshes and nudges the movement target and counts down the
 * timers. Every 0.5 s it reruns tryToFindLos, then checks whether to give up and steps away from
 * blockers. found_los, the dribble-before-pass fields and the default and translated target data
 * on the player control object carry results between these methods. Once found_los is set, the
 * player's intention is settled and the tactic ends in STATE_DONE.
 */
using System;
using UnityEngine;

[Serializable]
public class AIPlayerTactic_PWBFindLOSForPassToTeammate : AIPlayerTactic_STUBGoEvadeRivals {
    /// <summary>
    /// Cleared on every evadeBlockingPlayers call. Set only by lookAtPassTarget, when the facing
    /// matches the target direction exactly and the player is in ESTADO_NORMAL.
    /// </summary>
    public bool pwb_is_looking_at_pass_target = false;
    /// <summary>
    /// Reference point for the drift limits in checkPWBGiveUp, filled in start.
    /// </summary>
    public SimpleVector tactic_player_start_pos;

    /// <summary>
    /// The dribble plan runs DISABLED to ENABLED when a close blocker loses the projected dribbling
    /// duel. It goes from ENABLED to DONE when that blocker enters a bad state, and back to
    /// DISABLED if the nearest blocker changes.
    /// </summary>
    [NonSerialized]
    public static int DRIBBLE_BEFORE_PASS_STATE_DISABLED = 0;

    [NonSerialized]
    public static int DRIBBLE_BEFORE_PASS_STATE_ENABLED = 1;

    [NonSerialized]
    public static int DRIBBLE_BEFORE_PASS_STATE_DONE = 2;

    public int dribble_before_pass_state = DRIBBLE_BEFORE_PASS_STATE_DISABLED;
    /// <summary>
    /// The blocker chosen for the dribble plan, null until the state becomes ENABLED. In
    /// tryToFindLos, a single remaining blocker counts as clear only if it is this player.
    /// </summary>
    public PlayerControl player_to_dribble_before_pass = null;
    /// <summary>
    /// Throttles tryToFindLos to once every 0.5 s. It starts at 0, so the first eligible frame
    /// searches at once.
    /// </summary>
    public float delay_to_find_blocking_players = 0.0f;
    /// <summary>
    /// Seconds before checkPWBGiveUp stops waiting for a line and gives up or resets the team AI;
    /// start sets it to 5.
    /// </summary>
    public float find_LOS_give_up_delay = 0.0f;

    public AIPlayerTactic_PWBFindLOSForPassToTeammate(MatchControl _matchControl, int _team, int _id) : base(_matchControl, _team, _id) {
        // The passing intention is what the duel projection in do_evadeBlockingPlayers is computed
        // with.
        setTacticalIntention(DuelProyectionData.PWB_INTENTION_PASSING);
    }

    override public void start() {
        base.start();
        found_los = false;
        dribble_before_pass_state = DRIBBLE_BEFORE_PASS_STATE_DISABLED;
        player_to_dribble_before_pass = null;
        // ai_controlled_player must be refreshed before its position is read below.
        updateAiControlledPlayer();
        tactic_player_start_pos = new SimpleVector();
        ai_controlled_player.assignPosXY(tactic_player_start_pos);
        // posXYToTemp fills temp_pos_xy, which the next line passes to setup, so this order is
        // required.
        getPassTargetPlayer().posXYToTemp();
        getPlayerControlObject().possible_target_player_data_default.setup(getPassTargetPlayer(), getPassTargetPlayer().temp_pos_xy);

        // Random.value lies in [0, 1], so the ranges are 5–7 s on very easy, 3–5 s on easy and 1–3
        // s otherwise. For example, a value of 0.5 on a harder level gives 2.0 s.
        if (matchControl.game_difficulty <= MatchControl.DIFFICULTY_VERY_EASY) {
            delay_to_send_pass = 5.0f + (2.0f * UnityEngine.Random.value);
        }
        else if (matchControl.game_difficulty == MatchControl.DIFFICULTY_EASY) {
            delay_to_send_pass = 3.0f + (2.0f * UnityEngine.Random.value);
        }
        else {
            delay_to_send_pass = 1.0f + (2.0f * UnityEngine.Random.value);
        }

        find_LOS_give_up_delay = 5.0f;
    }

    override public void action() {
        base.action();
        updateAiControlledPlayer();
        // The target is reloaded from the team strategy each frame, so the nudges below never add
        // up across frames.
        setTargetPos(matchControl.playerAI[team].ai_strategy.target_pos);

        // Nudges apply only when the player is within 3 units of the target (squared distance
        // under 9). Before the small goal area line in the attacking direction, the target moves 6
        // units forward.
        if ((ai_controlled_player.getDistToRefPosPow2_SimpleVector(target_pos) < 9)) {
            if ((ai_controlled_player.posY() * team_sign) < MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.SMALL_GOAL_AREA_SIZE_Y) {
                target_pos.y += 6.0f * team_sign;
            }

            // Before the goal area line the target also shifts sideways. If the player is more
            // than 6 units from the sideline, it moves 6 units toward that sideline, otherwise 6
            // units back toward the centre. With a half width of 30, x = 10 gives +6 and x = 26
            // gives −6; Mathf.Sign(0) is 1, so x = 0 moves right.
            if ((ai_controlled_player.posY() * team_sign) < (MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y)) {
                if ((Mathf.Abs(ai_controlled_player.posX()) < (MatchControl.getFIELD_HALF_WIDTH() - 6.0f))) {
                    target_pos.x += 6.0f * Mathf.Sign(ai_controlled_player.posX());
                }
                else if ((Mathf.Abs(ai_controlled_player.posX()) > (MatchControl.getFIELD_HALF_WIDTH() - 10.0f))) {
                    target_pos.x += -6.0f * Mathf.Sign(ai_controlled_player.posX());
                }
            }
        }

        // Both timers run down every frame, whether or not a line has been found.
        delay_to_find_blocking_players -= matchControl.getDeltaTime();
        find_LOS_give_up_delay -= matchControl.getDeltaTime();

        if (!found_los) {
            // A search needs the throttle to have expired and the dribbling handler to be in its
            // normal or stop-ball state. The default transport target is written first because
            // tryToFindLos may overwrite it.
            if ((delay_to_find_blocking_players <= 0.0) && (ai_controlled_player.ball_dribbling_handler.isEstadoNormalOrStopBall())) {
                setDefaultTransportPassTargetPos();
                tryToFindLos();
                delay_to_find_blocking_players = 0.5f;
            }

            // Refreshes the rival distances and duel data read by checkPWBGiveUp and evadeRivals.
            updateRivalsVars();

            checkPWBGiveUp();

            // A player that gave up keeps evading only when the strategy has no follow-up tactic
            // after a transport give-up.
            if ((state != AIPlayerTactic.STATE_GAVE_UP) || (getPlayerControlObject().ai_strategy.after_transport_gaveup_tactic == AIPlayerStrategy.NOTHING)) {
                evadeBlockingPlayers();
            }
        }

        // This is a separate if, so a line found by tryToFindLos in this frame takes effect in the
        // same frame.
        if (found_los) {
            // While twxbHasChargingPlayer holds, the intention is held at the current facing,
            // truncated to int. Otherwise it is zeroed so the player stops.
            if (matchControl.twxbHasChargingPlayer()) {
                setIntentionX((int)ai_controlled_player.anglesXY.x);
                setIntentionY((int)ai_controlled_player.anglesXY.y);
                ai_controlled_player.setIntentionX(ai_controlled_player.anglesXY.x);
                ai_controlled_player.setIntentionY(ai_controlled_player.anglesXY.y);
            }
            else {
                setIntentionX(0);
                setIntentionY(0);
                ai_controlled_player.setIntentionX(0);
                ai_controlled_player.setIntentionY(0);
            }

            // The guard makes setState fire only once while the line stays found.
            if (state != AIPlayerTactic.STATE_DONE) {
                setState(AIPlayerTactic.STATE_DONE);
            }
        }
    }

    virtual public void setDefaultTransportPassTargetPos() {
        // Writes the target player's position as the strategy's transport target. An aggressive
        // strategy adds 5 units forward; for example, (2, 15) with team_sign −1 becomes (2, 10).
        getPlayerControlObject().ai_strategy.setTransportPassTargetPos(getPassTargetPlayer().posX(), getPassTargetPlayer().posY());

        if (getPlayerControlObject().ai_strategy.is_aggressive_strat) {
            getPlayerControlObject().ai_strategy.transport_pass_target_pos.add(0.0f, 5.0f * team_sign);
        }
    }

    /// <summary>
    /// Gives the target player's temp_pos_xy after posXYToTemp, shifted 5 units forward by add when
    /// the strategy is aggressive.
    /// </summary>
    virtual public SimpleVector getDefaultTransportPassTargetPos() {
        SimpleVector default_target;

        getPassTargetPlayer().posXYToTemp();
        default_target = getPassTargetPlayer().temp_pos_xy;

        if (getPlayerControlObject().ai_strategy.is_aggressive_strat) {
            default_target.add(0.0f, 5.0f * team_sign);
        }

        return default_target;
    }

    //*****************************
    // UTILITY AI FUNCTIONS
    //*****************************

    virtual public void tryToFindLos() {
        // The default data is recomputed only when it is not already marked updated.
        // updatePassTargetPos must run before calcData.
        if (!getPlayerControlObject().possible_target_player_data_default.updated) {
            getPlayerControlObject().possible_target_player_data_default.updatePassTargetPos();
            getPlayerControlObject().possible_target_player_data_default.calcData();
        }

        // The strategy's transport target follows the default data's pass target even while the
        // pass delay blocks a decision below.
        getPlayerControlObject().ai_strategy.setTransportPassTargetPos(getPlayerControlObject().possible_target_player_data_default.pass_target_pos);

        // While the team AI's pass delay is still positive, only the target is refreshed and
        // found_los is not touched.
        if (matchControl.playerAI[team].delay_to_send_pass > 0) return;

        // With exactly one close blocker, the line counts as clear only when the dribble plan is
        // DONE and that blocker is the dribbled player. Any other single blocker never falls
        // through to the isFreeNoTranslatedTarget test.
        if (getPlayerControlObject().possible_target_player_data_default.getCloseBlockersFoundCount() == 1) {
            if ((dribble_before_pass_state == DRIBBLE_BEFORE_PASS_STATE_DONE) && (matchControl.getPlayer(getPlayerControlObject().possible_target_player_data_default.blocking_players_indexes[0]).index == player_to_dribble_before_pass.index)) {
                getPlayerControlObject().possible_target_player_data_default.setUpdated(true);
                found_los = true;
            }
        }
        else if (getPlayerControlObject().possible_target_player_data_default.isFreeNoTranslatedTarget()) {
            getPlayerControlObject().possible_target_player_data_default.setUpdated(true);
            found_los = true;
        }

        if (!found_los) {
            // The default data is marked stale and cloned into the translated data, which is then
            // moved to avoid the blockers.
            getPlayerControlObject().possible_target_player_data_default.setUpdated(false);
            getPlayerControlObject().possible_target_player_data_translated.setupClone(getPlayerControlObject().possible_target_player_data_default);

            getPlayerControlObject().possible_target_player_data_translated.translatePassTarget(ai_controlled_player, PossibleTargetPlayerData.TRANSLATE_AVOID_BLOCKERS);

            // If no blockers remain after translation, its target is adopted and copied back into
            // the default data, so later frames and do_evadeBlockingPlayers use the translated
            // target.
            if (getPlayerControlObject().possible_target_player_data_translated.after_translation_blocking_players_count == 0) {
                getPlayerControlObject().ai_strategy.setTransportPassTargetPos(getPlayerControlObject().possible_target_player_data_translated.pass_target_pos);
                getPlayerControlObject().possible_target_player_data_default.setupClone(getPlayerControlObject().possible_target_player_data_translated);
                getPlayerControlObject().possible_target_player_data_translated.setUpdated(true);
                found_los = true;
            }
            else if (matchControl.playerAI[team].ai_strategy.findDefaultTransportPassTarget()) {
                    found_los = true;
            }
        }
    }

    virtual public void evadeBlockingPlayers() {
        pwb_is_looking_at_pass_target = false;
        // delay_to_send_pass here is this tactic's own counter, set in start and decreased only in
        // this method.
        delay_to_send_pass -= matchControl.getDeltaTime();

        // This branch runs when tryToFindLos set found_los earlier in the same action frame and
        // the delay has run out. Every path through it ends with need_to_evade_rivals cleared. A
        // rival counts as a threat when it is within 2 units (squared ≤ 4), not in a bad state,
        // and its pass duel result is ≤ 0.
        if (found_los && (delay_to_send_pass <= 0.0f)) {
            if (need_to_evade_rivals) {     // we found the LOS, but there are rivals just behind, cover them until pass time...
                if (!((pwb_to_main_rival_dist_pow2 <= 4) && 
                      (!main_rival.state_handler.isInBadState()) && 
                      (getPlayerControlObject().duel_proyection_data[0].pass_duel_result <= 0))) {
                    if ((!((pwb_to_closest_rival_dist_pow2 <= 4) &&
                           (!closest_rival.state_handler.isInBadState()) &&
                           (getPlayerControlObject().duel_proyection_data[1].pass_duel_result <= 0)))) {
                        need_to_evade_rivals = false;
                        return;
                    }
                }
                need_to_evade_rivals = false;
            }
        }
        else {
            // Otherwise the player steps away from blockers, then evades rivals if
            // updateRivalsVars flagged any.
            do_evadeBlockingPlayers();

            if (need_to_evade_rivals) {
                evadeRivals();
            }
        }
    }

    virtual public void do_evadeBlockingPlayers() {
        int i;
        SimpleVector new_target_move;
        SimpleVector controlled_player_to_current_player_orientation;
        SimpleVector current_player_to_current_ball_concact_point_orientation;
        float _dist;
        PlayerControl blocker;
        int closest_blocker_array_index = -1;
        float closest_dist = float.MaxValue;
        
        ai_controlled_player.posXYToTemp();
        getPassTargetPlayer().posXYToTemp();
        controlled_player_to_current_player_orientation = 
            GameUtils.getOrientationFromStartPosToEndPos(ai_controlled_player.temp_pos_xy, getPassTargetPlayer().temp_pos_xy);

        // With no close blockers this method leaves the intention unchanged.
        if (getPlayerControlObject().possible_target_player_data_default.getCloseBlockersFoundCount() == 0) {
            return;
        }

        // Picks the blocker nearest to the controlled player by squared distance.
        for (i = 0; i < getPlayerControlObject().possible_target_player_data_default.getCloseBlockersFoundCount(); i++) {
            _dist = matchControl.getPlayer(getPlayerControlObject().possible_target_player_data_default.blocking_players_indexes[i]).getDistToPlayerPow2_ByControl(ai_controlled_player);
            
            if (_dist < closest_dist) {
                closest_dist = _dist;
                closest_blocker_array_index = i;
            }
        }

        blocker = matchControl.getPlayer(getPlayerControlObject().possible_target_player_data_default.blocking_players_indexes[closest_blocker_array_index]);

        // A dribble plan is considered only when none is active and the nearest blocker is within
        // about 1.73 units (squared < 3). The duel is projected against main_rival, and a positive
        // dribbling result adopts the plan.
        if ((dribble_before_pass_state == DRIBBLE_BEFORE_PASS_STATE_DISABLED) && (ai_controlled_player.getDistToPlayerPow2_ByControl(blocker) < 3.0f)) {
            getPlayerControlObject().t_duel_proyection_data.setPlayers(ai_controlled_player, main_rival);
            getPlayerControlObject().t_duel_proyection_data.calcPWBProyection(tactical_intention);

            if (getPlayerControlObject().t_duel_proyection_data.dribbling_duel_result > 0) {
                dribble_before_pass_state = DRIBBLE_BEFORE_PASS_STATE_ENABLED;
                player_to_dribble_before_pass = blocker;
            }
        }

        // While the plan is ENABLED no movement intention is set here. Losing the nearest-blocker
        // match cancels it, and the blocker falling into a bad state completes it.
        if (dribble_before_pass_state == DRIBBLE_BEFORE_PASS_STATE_ENABLED) {
            if (blocker.index != player_to_dribble_before_pass.index) {
                dribble_before_pass_state = DRIBBLE_BEFORE_PASS_STATE_DISABLED;
            }
            else if (player_to_dribble_before_pass.state_handler.isInBadState()) {
                dribble_before_pass_state = DRIBBLE_BEFORE_PASS_STATE_DONE;
            }
        }
        else {
            // The GameUtils shared temp vectors are reused as scratch space, so their values only
            // hold within this call.
            new_target_move = GameUtils.temp_simple_vector;
            new_target_move.x = 0; new_target_move.y = 0;
            current_player_to_current_ball_concact_point_orientation = GameUtils.temp_simple_vector2;
            current_player_to_current_ball_concact_point_orientation.setOrientationFromStartPosToEndPos(ai_controlled_player.posX(), ai_controlled_player.posY(), getPlayerControlObject().possible_target_player_data_default.pass_target_pos.x, getPlayerControlObject().possible_target_player_data_default.pass_target_pos.y);

            for (i = 0; i < getPlayerControlObject().possible_target_player_data_default.getCloseBlockersFoundCount(); i++) {
                PlayerControl current_blocker;

                current_blocker = matchControl.getPlayer(getPlayerControlObject().possible_target_player_data_default.blocking_players_indexes[i]);

                // The blocker already dribbled past is ignored when choosing the escape direction.
                if ((!(dribble_before_pass_state == DRIBBLE_BEFORE_PASS_STATE_DONE) || (current_blocker.index != player_to_dribble_before_pass.index))) {
                    SimpleVector current_player_to_ball_catch_point_orientation;

                    current_player_to_ball_catch_point_orientation = GameUtils.temp_simple_vector3;
                    current_player_to_ball_catch_point_orientation.setOrientationFromStartPosToEndPos(current_blocker.posX(), current_blocker.posY(), current_blocker.reception_data.ball_contact_point.x, current_blocker.reception_data.ball_contact_point.y);

                    // A blocker's direction to its ball contact point is used unless it exactly
                    // matches, or exactly opposes, the direction from the player to the pass
                    // target. When several blockers qualify, the last one wins.
                    if ((!current_player_to_ball_catch_point_orientation.equals(current_player_to_current_ball_concact_point_orientation.x, current_player_to_current_ball_concact_point_orientation.y)) &&
                        (!current_player_to_ball_catch_point_orientation.equals(-current_player_to_current_ball_concact_point_orientation.x, -current_player_to_current_ball_concact_point_orientation.y))) {
                        new_target_move.Set(current_player_to_ball_catch_point_orientation);
                    }
                }
            }

            // floatToBinValue converts the chosen direction into int intentions.
            if ((new_target_move.x != 0) || (new_target_move.y != 0)) {
                setIntentionX((int)GameUtils.floatToBinValue(new_target_move.x));
                setIntentionY((int)GameUtils.floatToBinValue(new_target_move.y));
            }
            else if (Mathf.Abs(ai_controlled_player.posX()) < 0.3f * MatchControl.getFIELD_HALF_WIDTH()) {
                setIntentionX((int)Mathf.Sign(ai_controlled_player.posX()));
            }
            else {
                setIntentionX((int)(-Mathf.Sign(ai_controlled_player.posX())));
            }
        }
    }

    virtual public void lookAtPassTarget() {
        SimpleVector controlled_player_to_current_player_orientation;

        ai_controlled_player.posXYToTemp();

        // Turns toward target_pos; casting to int truncates each component of the orientation.
        controlled_player_to_current_player_orientation = GameUtils.getOrientationFromStartPosToEndPos(ai_controlled_player.temp_pos_xy, target_pos);
        setIntentionX((int)controlled_player_to_current_player_orientation.x);
        setIntentionY((int)controlled_player_to_current_player_orientation.y);

        // Facing has to equal the orientation exactly, and the player must be in ESTADO_NORMAL,
        // before the flag is set.
        if ((ai_controlled_player.anglesXY.x == controlled_player_to_current_player_orientation.x) &&
            (ai_controlled_player.anglesXY.y == controlled_player_to_current_player_orientation.y) &&
            (ai_controlled_player.state_handler.estado == StateHandler.ESTADO_NORMAL)) {
            pwb_is_looking_at_pass_target = true;
        }
    }

    virtual public void checkPWBGiveUp() {
        // The timed checks run only while someone has the ball and is not ground passing or
        // pre-passing.
        if (matchControl.player_with_ball != -1) {
            if (!matchControl.getPlayerWithBallControl().state_handler.isGroundPassingOrPrePassing()) {
                // Once the 5 s search budget is spent, the tactic gives up if the player with the
                // ball is at risk; otherwise the team AI is reset.
                if (find_LOS_give_up_delay <= 0.0) {
                    if (matchControl.playerAI[team].ai_strategy.isPWBAtRisk()) {
                        setState(AIPlayerTactic.STATE_GAVE_UP);
                    } else {
                        matchControl.teamAI[team].resetTeamAI();
                    }
                } else {
                    // Before then, the tactic gives up early only while working and evading, if
                    // the main rival is too close.
                    if ((state == AIPlayerTactic.STATE_WORKING) && (need_to_evade_rivals)) {
                        if (needToGiveUpOnMainRivalTooClose()) {
                            setState(AIPlayerTactic.STATE_GAVE_UP);
                        }
                    }
                }
            }
        }

        // Drift limit, checked every call: a goalkeeper gives up after moving more than a quarter
        // of the half width in X from the start point. Other players give up after moving more
        // than 8 units in Y; for example, a start at y = 10 and y = 18.5 now differ by 8.5.
        if (ai_controlled_player.isGK()) {
            if (Mathf.Abs(tactic_player_start_pos.x - ai_controlled_player.posX()) > 0.25f * MatchControl.getFIELD_HALF_WIDTH()) {
                setState(AIPlayerTactic.STATE_GAVE_UP);
            }
        }
        else {
            if (Mathf.Abs(tactic_player_start_pos.y - ai_controlled_player.posY()) > 8.0f) {
                setState(AIPlayerTactic.STATE_GAVE_UP);
            }
        }
    }

    virtual public void checkFoundLOS() {
        if (found_los) {
            // && binds tighter than ||, so the tactic is DONE when no evasion is needed, or when
            // the main rival is no threat and either fewer than 2 rivals are tracked or the
            // closest rival is no threat too. A rival is no threat when it is farther than 2
            // units, loses the pass duel, or has been in a bad state for at most 0.4 s.
            if ((!need_to_evade_rivals) ||
                (((pwb_to_main_rival_dist_pow2 > 4) || (getPlayerControlObject().duel_proyection_data[0].pass_duel_result > 0)) || (main_rival.state_handler.isInBadState() && (main_rival.state_handler.estado_time <= 0.4f))) &&
                ((debug_num_rivals_to_evade < 2) ||
                (((pwb_to_closest_rival_dist_pow2 > 4) || (getPlayerControlObject().duel_proyection_data[1].pass_duel_result > 0)) || (closest_rival.state_handler.isInBadState() && (closest_rival.state_handler.estado_time <= 0.4f)))))
            {            
                setState(AIPlayerTactic.STATE_DONE);
            }
        }
    }

    virtual public PlayerControl getPassTargetPlayer() {
        // The target always comes from the team's strategy, so a strategy change retargets the
        // pass, the nudges and the drift checks together.
        return matchControl.playerAI[team].ai_strategy.target_player_control;
    }
}
