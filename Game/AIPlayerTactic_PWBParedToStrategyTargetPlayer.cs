/*
 * Plays a one-two. The first action sends a quick pass to the strategy's target player and records
 * the passer. When that receiver is about to catch or has the ball, it rebuilds the target data
 * with the passer as the only candidate and checks for blockers. If the return line is clear, or
 * can be cleared by translation, it passes back and ends in STATE_DONE once the passer is about to
 * catch or holds the ball. If not, it hands control to another team or player tactic. pared_state
 * tracks the phases WAITING, TRAVELING_01, TRAVELING_02 and ENDED.
 */
using System;
using UnityEngine;

[Serializable]
public class AIPlayerTactic_PWBParedToStrategyTargetPlayer : AIPlayerTactic_STUBQuickpassToPlayer {
    [NonSerialized]
    public static int STATE_PARED_WAITING = 0;

    [NonSerialized]
    public static int STATE_PARED_TRAVELING_01 = 1;

    [NonSerialized]
    public static int STATE_PARED_TRAVELING_02 = 2;

    [NonSerialized]
    public static int STATE_PARED_ENDED = 3;

    /// <summary>
    /// Set from the team's controlled player just before the first pass; this player receives the
    /// return pass.
    /// </summary>
    public PlayerControl original_pass_sender;
    public int pared_state = STATE_PARED_WAITING;

    public AIPlayerTactic_PWBParedToStrategyTargetPlayer(MatchControl _matchControl, int _team, int _id): base(_matchControl, _team, _id) {
    }

    override public void start() {
        base.start();

        pared_state = STATE_PARED_WAITING;

        // Turns off the inherited allowance for long passes under pressure during the one-two.
        allow_under_pressure_long_pass = false;
    }

    override public void action() {
        if (!pass_sent) {
            receptor_control = getReceptorControl();

            if (receptor_control != null) {
                original_pass_sender = matchControl.getTeamWithBallControlledPlayer();
                sendPassTo(receptor_control);
                pared_state = STATE_PARED_TRAVELING_01;
            }
            else {
                // With no receptor the tactic gives up at once.
                setState(AIPlayerTactic.STATE_GAVE_UP);
            }
        }
        else {
            if (pared_state == STATE_PARED_TRAVELING_01) {
                updateAiControlledPlayer();

                // The return pass is planned once the receiver is about to catch a loose ball or
                // already holds it.
                if ((getPlayerControlObject().playerIsAboutToCatchPass(receptor_control) && (matchControl.player_with_ball == -1)) || (receptor_control.index == matchControl.player_with_ball)) {
                    // The target list is cut to the single original passer before the finalization
                    // rivals and targets are rebuilt, with 14 passed as the argument.
                    getPlayerControlObject().possible_target_players_list[0] = original_pass_sender;
                    getPlayerControlObject().possible_target_players_count = 1;

                    getTeamControlObject().findFinalizationRivals_Sorted(14.0f);
                    getTeamControlObject().findFinalizationPossibleTargets();

                    getPlayerControlObject().buildPossibleTargetPlayersData(AIPlayerControl.BPTP_MODE_BREAK_DF_LINES);
                    getPlayerControlObject().has_last_chance_target_player = false;

                    getPlayerControlObject().possible_target_player_data_translated.setupClone(getPlayerControlObject().possible_target_players_data_list[0]);

                    // If the translated return line is still blocked: near the rival end line
                    // (within the goal area plus 12) the team switches to a finalization tactic.
                    // Otherwise it resets the team AI, or transfers possession if the player with
                    // the ball is at risk. No return pass is sent in any of these cases.
                    if (getPlayerControlObject().possible_target_players_data_list[0].getCloseBlockersFoundCount() > 0) {
                        getPlayerControlObject().possible_target_player_data_translated.translatePassTarget(ai_controlled_player, PossibleTargetPlayerData.TRANSLATE_USE_FW_SPACE);

                        if (getPlayerControlObject().possible_target_player_data_translated.after_translation_blocking_players_count > 0) {
                            if (((ai_controlled_player.posY()  * team_sign) > (MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y - 12.0f))) {
                                getTeamControlObject().setTeamAiTactic(AITeamTactic.FINALIZATION_DIAGONAL_CENTER_INMEDIATE_OR_KEEP_IF_NO_SAFE_PASS);
                            }
                            else if (!matchControl.playerAI[team].ai_strategy.isPWBAtRisk()) {
                                matchControl.teamAI[team].resetTeamAI(); 
                            } else {
                                getPlayerControlObject().setAITactic(AIPlayerTactic.PWB_TRANSFER_BALL_POSESION);
                            }
                            
                            return;
                        }
                    }

                    // A clear line marks the translated data fresh before the ball goes back to
                    // the passer.
                    getPlayerControlObject().possible_target_player_data_translated.setUpdated(true);
                    sendPassTo(original_pass_sender);
                    pared_state = STATE_PARED_TRAVELING_02;
                }
                else if (passIsNotSentToPlayer(receptor_control)) {
                    // The phase steps back by one, so TRAVELING_01 returns to WAITING.
                    pared_state--;
                }
            }
            else if (pared_state == STATE_PARED_TRAVELING_02) {
                if (getPlayerControlObject().playerIsAboutToCatchPass(original_pass_sender) || (original_pass_sender.index == matchControl.player_with_ball)) {
                    setState(AIPlayerTactic.STATE_DONE);
                    pared_state = STATE_PARED_ENDED;
                }
                else if (passIsNotSentToPlayer(original_pass_sender)) {
                    // The phase steps back by one, from TRAVELING_02 to TRAVELING_01.
                    pared_state--;
                }
            }
        }
    }

    virtual public bool passIsNotSentToPlayer(PlayerControl _test_player) {
        // True when the controlled player is not the test player, someone holds the ball, the team
        // has no quick pass counted, and the controlled player is in ESTADO_NORMAL.
        return (ai_controlled_player.index != _test_player.index) && 
               (matchControl.player_with_ball != -1) && 
               (matchControl.quick_pass_count[team] == 0) && 
               (ai_controlled_player.state_handler.estado == StateHandler.ESTADO_NORMAL);
    }

    override public PlayerControl getReceptorControl() {
        return getPlayerControlObject().ai_strategy.getTargetPlayerControl();
    }

    override public void onNotSafePassTarget() {
        // Same fallback as a blocked return: reset the team AI, or transfer possession if the
        // player with the ball is at risk.
        if (!matchControl.playerAI[team].ai_strategy.isPWBAtRisk()) {
            matchControl.teamAI[team].resetTeamAI();
        } else {
            matchControl.playerAI[team].setAITactic(AIPlayerTactic.PWB_TRANSFER_BALL_POSESION);
        }
    }
}
