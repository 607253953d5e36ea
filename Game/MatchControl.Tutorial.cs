public partial class MatchControl : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Runs one completion check for the current tutorial_phase. The phases form a single if/else
    /// chain, so at most one branch runs per call. When a phase's goal is met, it calls
    /// startTutorialPhase, normally with the next value up. Many phases also call activateCobro
    /// with COBRO_SAQUE_TUTORIAL when the rival team (team 1) takes the ball, or when the ball lies
    /// loose, so the drill restarts. The cobro == 0 guards stop that call from repeating while a
    /// cobro is already active.
    /// </summary>
    public virtual void handleTutorial()
    {
        // The START phase has no condition: the first call moves straight on.
        if (tutorial_phase == TUTORIAL_PHASE_START)
        {
            startTutorialPhase(tutorial_phase + 1);
        }
        else
        {
            // Every check below that reads players[player_with_ball] first tests player_with_ball
            // != -1, because -1 means nobody holds the ball and would be an invalid index.
            if (tutorial_phase == TUTORIAL_PHASE_DPAD)
            {
                // The DPAD step is done once the ball carrier is moving while in the plain
                // ESTADO_NORMAL state, not in some action state.
                if (player_with_ball != -1 && players[player_with_ball].motion_handler.isMoving() && players[player_with_ball].state_handler.estado == StateHandler.ESTADO_NORMAL)
                {
                    startTutorialPhase(tutorial_phase + 1);
                }
            }
            else
            {
                if (tutorial_phase == TUTORIAL_PHASE_RUN)
                {
                    // In this phase a rival can still win the ball. When that happens and no cobro
                    // is running, play is restarted with the tutorial cobro.
                    if (player_with_ball != -1 && players[player_with_ball].team == 1 && cobro == 0)
                    {
                        activateCobro(0, 0, 0, COBRO_SAQUE_TUTORIAL);
                    }
                    // startTutorialPhase sets tutorial_timer to 2, so tutorial_timer < -0.5f means
                    // the timer has dropped by more than 2.5 since the phase began. Running too
                    // early does not count.
                    if (player_with_ball != -1 && players[player_with_ball].motion_handler.is_running && players[player_with_ball].state_handler.estado == StateHandler.ESTADO_NORMAL && tutorial_timer < -0.5f)
                    {
                        startTutorialPhase(tutorial_phase + 1);
                    }
                }
                else
                {
                    if (tutorial_phase == TUTORIAL_PHASE_PASS)
                    {
                        // Passing is enabled only once the timer has fallen below 1, which is more
                        // than 1 below the starting value of 2. Before that, the flag keeps the
                        // value it had.
                        if (tutorial_timer < 1)
                        {
                            tutorial_flag_pass_enabled = true;
                        }
                        // A free ball (no holder) is taken as the sign that the pass has left the
                        // player's feet.
                        if (player_with_ball == -1)
                        {
                            startTutorialPhase(tutorial_phase + 1);
                        }
                    }
                    else
                    {
                        if (tutorial_phase == TUTORIAL_PHASE_DRIBBLING)
                        {
                            // Done when team 0 keeps the ball, the carrier is not in the middle of
                            // sending a quick pass, and rival 17 or rival 18 is in a failed-tackle
                            // state. In other words, the player dribbled past a tackle.
                            if (player_with_ball != -1 && players[player_with_ball].team == 0 && players[player_with_ball].state_handler.estado != StateHandler.ESTADO_SEND_QUICK_PASS_R && (players[17].state_handler.isInFailedTackleState() || players[18].state_handler.isInFailedTackleState()))
                            {
                                // The phase is advanced first and the cobro is activated after it.
                                // startTutorialPhase's own cobro checks therefore run before this
                                // cobro starts.
                                startTutorialPhase(tutorial_phase + 1);
                                activateCobro(0, 0, 0, COBRO_SAQUE_TUTORIAL);
                            }
                            else
                            {
                                // If instead the rival team holds the ball, restart with the
                                // tutorial cobro so the drill can be tried again.
                                if (cobro == 0 && player_with_ball != -1 && getPlayerWithBallControl().team == 1)
                                {
                                    activateCobro(0, 0, 0, COBRO_SAQUE_TUTORIAL);
                                }
                            }
                        }
                        else
                        {
                            if (tutorial_phase == TUTORIAL_PHASE_PASS_TRANSLATED)
                            {
                                // Passing stays enabled on every call for as long as this phase
                                // lasts.
                                tutorial_flag_pass_enabled = true;
                                // Done once the carrier is sending a quick pass while the run
                                // arrow is visible.
                                if (player_with_ball != -1 && players[player_with_ball].state_handler.estado == StateHandler.ESTADO_SEND_QUICK_PASS_R && player_run_arrow_control.visible)
                                {
                                    startTutorialPhase(tutorial_phase + 1);
                                }
                                else
                                {
                                    if (cobro == 0 && player_with_ball != -1 && getPlayerWithBallControl().team == 1)
                                    {
                                        activateCobro(0, 0, 0, COBRO_SAQUE_TUTORIAL);
                                    }
                                }
                            }
                            else
                            {
                                if (tutorial_phase == TUTORIAL_PHASE_PASS_TRANSLATED_B)
                                {
                                    // This follows PASS_TRANSLATED. It is done as soon as someone
                                    // holds the ball and is no longer in the quick-pass send
                                    // state. The restart cobro is then started straight away.
                                    if (player_with_ball != -1 && players[player_with_ball].state_handler.estado != StateHandler.ESTADO_SEND_QUICK_PASS_R)
                                    {
                                        startTutorialPhase(tutorial_phase + 1);
                                        activateCobro(0, 0, 0, COBRO_SAQUE_TUTORIAL);
                                    }
                                    else
                                    {
                                        if (cobro == 0 && player_with_ball != -1 && getPlayerWithBallControl().team == 1)
                                        {
                                            activateCobro(0, 0, 0, COBRO_SAQUE_TUTORIAL);
                                        }
                                    }
                                }
                                else
                                {
                                    if (tutorial_phase == TUTORIAL_PHASE_SHOOT)
                                    {
                                        // Done when the ball is free and ball_control.is_shoot is
                                        // set, meaning the ball left the carrier as a shot rather
                                        // than as a pass.
                                        if (player_with_ball == -1 && ball_control.is_shoot)
                                        {
                                            startTutorialPhase(tutorial_phase + 1);
                                        }
                                        else
                                        {
                                            // Rival possession during the shooting drill triggers
                                            // the same restart as in the earlier phases.
                                            if (cobro == 0 && player_with_ball != -1 && getPlayerWithBallControl().team == 1)
                                            {
                                                activateCobro(0, 0, 0, COBRO_SAQUE_TUTORIAL);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (tutorial_phase == TUTORIAL_PHASE_POST_SHOOT)
                                        {
                                            // After the shot, the phase moves on as soon as
                                            // anyone, on either team, picks up the ball.
                                            if (player_with_ball != -1)
                                            {
                                                startTutorialPhase(tutorial_phase + 1);
                                            }
                                        }
                                        else
                                        {
                                            if (tutorial_phase == TUTORIAL_PHASE_TAKE_BALL)
                                            {
                                                // Drives the scripted rival. When player 11 holds
                                                // the ball in ESTADO_NORMAL, the timer is below 0,
                                                // and team 1 has no quick pass queued, one pass to
                                                // player 17 is queued. The quick_pass_count[1] == 0
                                                // test keeps it to one pass at a time.
                                                if (tutorial_timer < 0 && player_with_ball == 11 && players[player_with_ball].state_handler.estado == StateHandler.ESTADO_NORMAL && quick_pass_count[1] == 0)
                                                {
                                                    // posXYToTemp fills temp_pos_xy, which is then used
                                                    // as the pass target. The pass therefore aims at
                                                    // where player 17 stands at this moment.
                                                    players[17].posXYToTemp();
                                                    addQuickPass(1, new QuickPassData(players[17], players[17].temp_pos_xy));
                                                }
                                                // The step is done when a team-0 player wins the
                                                // ball. The cobro is activated before the phase
                                                // changes here, which is the opposite order from
                                                // DRIBBLING.
                                                if (player_with_ball != -1 && players[player_with_ball].team == 0 && cobro == 0)
                                                {
                                                    activateCobro(0, 0, 0, COBRO_SAQUE_TUTORIAL);
                                                    startTutorialPhase(tutorial_phase + 1);
                                                }
                                            }
                                            else
                                            {
                                                if (tutorial_phase == TUTORIAL_PHASE_POST_TAKE_BALL)
                                                {
                                                    // Done once player 11 has the ball again after the
                                                    // tutorial restart.
                                                    if (player_with_ball == 11)
                                                    {
                                                        startTutorialPhase(tutorial_phase + 1);
                                                    }
                                                }
                                                else
                                                {
                                                    if (tutorial_phase == TUTORIAL_PHASE_DF_CHANGE_PLAYER)
                                                    {
                                                        // This phase has no completion test in this method.
                                                        // It only keeps the same scripted 11-to-17 pass
                                                        // going whenever the conditions hold.
                                                        if (tutorial_timer < 0 && player_with_ball == 11 && players[player_with_ball].state_handler.estado == StateHandler.ESTADO_NORMAL && quick_pass_count[1] == 0)
                                                        {
                                                            players[17].posXYToTemp();
                                                            addQuickPass(1, new QuickPassData(players[17], players[17].temp_pos_xy));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (tutorial_phase == TUTORIAL_PHASE_BASIC_CONTROLS_END)
                                                        {
                                                            // Same as DF_CHANGE_PLAYER: this only keeps the
                                                            // scripted rival pass running, and nothing here ends
                                                            // the phase.
                                                            if (tutorial_timer < 0 && player_with_ball == 11 && players[player_with_ball].state_handler.estado == StateHandler.ESTADO_NORMAL && quick_pass_count[1] == 0)
                                                            {
                                                                players[17].posXYToTemp();
                                                                addQuickPass(1, new QuickPassData(players[17], players[17].temp_pos_xy));
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (tutorial_phase == TUTORIAL_PHASE_CHARGE)
                                                            {
                                                                // The first way to finish: team 1's controlled
                                                                // player is in ESTADO_AUTO_QUITE_R with extra_flag
                                                                // set to 1. startTutorialPhase clears a stale
                                                                // extra_flag when CHARGE starts, so this cannot be
                                                                // met by a state left over from before.
                                                                if (getTeamControlledPlayer(1).state_handler.estado == StateHandler.ESTADO_AUTO_QUITE_R && getTeamControlledPlayer(1).state_handler.extra_flag == 1)
                                                                {
                                                                    activateCobro(0, 0, 0, COBRO_SAQUE_TUTORIAL);
                                                                    startTutorialPhase(tutorial_phase + 1);
                                                                }
                                                                else
                                                                {
                                                                    // The second way to finish: team 1's controlled
                                                                    // player is charging while team 0's controlled
                                                                    // player is sending a quick pass.
                                                                    if (getTeamControlledPlayer(1).state_handler.inChargeState() && getTeamControlledPlayer(0).state_handler.estado == StateHandler.ESTADO_SEND_QUICK_PASS_R)
                                                                    {
                                                                        activateCobro(0, 0, 0, COBRO_SAQUE_TUTORIAL);
                                                                        startTutorialPhase(tutorial_phase + 1);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (cobro == 0 && player_with_ball != -1 && getPlayerWithBallControl().team == 1)
                                                                        {
                                                                            activateCobro(0, 0, 0, COBRO_SAQUE_TUTORIAL);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (tutorial_phase == TUTORIAL_PHASE_TACKLE)
                                                                {
                                                                    // The scripted rival pass from 11 to 17 runs here
                                                                    // too, giving the player a pass to tackle.
                                                                    if (tutorial_timer < 0 && player_with_ball == 11 && players[player_with_ball].state_handler.estado == StateHandler.ESTADO_NORMAL && quick_pass_count[1] == 0)
                                                                    {
                                                                        players[17].posXYToTemp();
                                                                        addQuickPass(1, new QuickPassData(players[17], players[17].temp_pos_xy));
                                                                    }
                                                                    // Whenever team 0 wins the ball, the drill restarts.
                                                                    // It only counts as done if the new carrier is in
                                                                    // ESTADO_TACKLE_R, meaning the ball was won by a
                                                                    // tackle.
                                                                    if (player_with_ball != -1 && players[player_with_ball].team == 0 && cobro == 0)
                                                                    {
                                                                        activateCobro(0, 0, 0, COBRO_SAQUE_TUTORIAL);
                                                                        if (players[player_with_ball].state_handler.estado == StateHandler.ESTADO_TACKLE_R)
                                                                        {
                                                                            startTutorialPhase(tutorial_phase + 1);
                                                                            // The timer, just reset to 2 by startTutorialPhase,
                                                                            // is extended by the time already spent in the
                                                                            // tackle state. For example, an estado_time of 0.4
                                                                            // gives 2.4.
                                                                            tutorial_timer += players[player_with_ball].state_handler.estado_time;
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (tutorial_phase == TUTORIAL_PHASE_AIR_PASS_TWB)
                                                                    {
                                                                        // && binds tighter than ||. The test passes if team
                                                                        // 0's controlled player is in either chest-catch
                                                                        // state while someone holds the ball, or is in
                                                                        // ESTADO_SEND_QUICK_PASS_CABEZAZO, or is in
                                                                        // ESTADO_SHOOT_CABEZAZO while ball_control.is_shoot
                                                                        // is set.
                                                                        if ((getTeamControlledPlayer(0).state_handler.estado == StateHandler.ESTADO_CATCH_QUICK_PASS_PECHO || getTeamControlledPlayer(0).state_handler.estado == StateHandler.ESTADO_CATCH_QUICK_PASS_PECHO_TRANSLATED) && player_with_ball != -1 || (getTeamControlledPlayer(0).state_handler.estado == StateHandler.ESTADO_SEND_QUICK_PASS_CABEZAZO || getTeamControlledPlayer(0).state_handler.estado == StateHandler.ESTADO_SHOOT_CABEZAZO && ball_control.is_shoot))
                                                                        {
                                                                            activateCobro(0, 0, 0, COBRO_SAQUE_TUTORIAL);
                                                                            startTutorialPhase(tutorial_phase + 1);
                                                                        }
                                                                        else
                                                                        {
                                                                            // When the drill fails, it restarts: either the
                                                                            // rival has the ball, or the ball is free and no
                                                                            // longer in parabolic flight, so it is rolling on
                                                                            // the ground.
                                                                            if (cobro == 0 && player_with_ball != -1 && getPlayerWithBallControl().team == 1)
                                                                            {
                                                                                activateCobro(0, 0, 0, COBRO_SAQUE_TUTORIAL);
                                                                            }
                                                                            else
                                                                            {
                                                                                // This is reached only when no rival holds the ball.
                                                                                // A loose ball counts as a failure only after its
                                                                                // flight has ended.
                                                                                if (cobro == 0 && player_with_ball == -1 && !ball_control.parabolic_motion_control.isFlying())
                                                                                {
                                                                                    activateCobro(0, 0, 0, COBRO_SAQUE_TUTORIAL);
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        if (tutorial_phase == TUTORIAL_PHASE_HEADUP_TWB)
                                                                        {
                                                                            // Done when a header pass has made contact
                                                                            // (state_post_contacted) or a header shot has
                                                                            // actually produced a shot.
                                                                            if (getTeamControlledPlayer(0).state_handler.estado == StateHandler.ESTADO_SEND_QUICK_PASS_CABEZAZO && getTeamControlledPlayer(0).state_handler.state_post_contacted || getTeamControlledPlayer(0).state_handler.estado == StateHandler.ESTADO_SHOOT_CABEZAZO && ball_control.is_shoot)
                                                                            {
                                                                                activateCobro(0, 0, 0, COBRO_SAQUE_TUTORIAL);
                                                                                startTutorialPhase(tutorial_phase + 1);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (cobro == 0)
                                                                                {
                                                                                    // With no cobro running, restart if any of these is
                                                                                    // true: the controlled player chested the ball down
                                                                                    // instead of heading it, the rival has the ball, or
                                                                                    // the ball lies loose and is not flying.
                                                                                    if (player_with_ball != -1 && (getTeamControlledPlayer(0).state_handler.estado == StateHandler.ESTADO_CATCH_QUICK_PASS_PECHO || getTeamControlledPlayer(0).state_handler.estado == StateHandler.ESTADO_CATCH_QUICK_PASS_PECHO_TRANSLATED) || (player_with_ball != -1 && getPlayerWithBallControl().team == 1 || player_with_ball == -1 && !ball_control.parabolic_motion_control.isFlying()))
                                                                                    {
                                                                                        activateCobro(0, 0, 0, COBRO_SAQUE_TUTORIAL);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            if (tutorial_phase == TUTORIAL_PHASE_HEADUP_TWXB)
                                                                            {
                                                                                // Done when team 0's controlled player makes an
                                                                                // interception header.
                                                                                if (getTeamControlledPlayer(0).state_handler.estado == StateHandler.ESTADO_SEND_QUICK_PASS_INTERCEPTION_CABEZAZO)
                                                                                {
                                                                                    activateCobro(0, 0, 0, COBRO_SAQUE_TUTORIAL);
                                                                                    startTutorialPhase(tutorial_phase + 1);
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Any holder other than player 17 means the
                                                                                    // interception failed, and the drill restarts.
                                                                                    if (cobro == 0 && player_with_ball != -1 && player_with_ball != 17)
                                                                                    {
                                                                                        activateCobro(0, 0, 0, COBRO_SAQUE_TUTORIAL);
                                                                                    }
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                // Player 9's moral is set to 100 on every call, so
                                                                                // it cannot drain during these phases. Completion
                                                                                // needs a free ball with ball_control.pass_skill of
                                                                                // at least 2. The phase then jumps two values ahead,
                                                                                // not one.
                                                                                if (tutorial_phase == TUTORIAL_PHASE_MORAL02 || tutorial_phase == TUTORIAL_PHASE_MORAL03)
                                                                                {
                                                                                    players[9].player_stats_control.current_moral = 100;
                                                                                    if (player_with_ball == -1 && !(ball_control.pass_skill < 2))
                                                                                    {
                                                                                        startTutorialPhase(tutorial_phase + 2);
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    // The same moral and pass_skill test as
                                                                                    // MORAL02/MORAL03, but this phase moves only one
                                                                                    // value ahead.
                                                                                    if (tutorial_phase == TUTORIAL_PHASE_POWERS)
                                                                                    {
                                                                                        players[9].player_stats_control.current_moral = 100;
                                                                                        if (player_with_ball == -1 && !(ball_control.pass_skill < 2))
                                                                                        {
                                                                                            startTutorialPhase(tutorial_phase + 1);
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Enters a tutorial phase. It runs the end hook, stores the phase, resets tutorial_timer to 2,
    /// and does one-off setup for the new phase. In the last step, it starts a tutorial cobro if
    /// the wrong team holds the ball for the drill that is starting.
    /// </summary>
    public virtual void startTutorialPhase(int _phase)
    {
        // endCurrentTutorialPhase runs before tutorial_phase is overwritten. Inside it,
        // tutorial_phase is still the phase being left, and _next_phase is the one being entered.
        endCurrentTutorialPhase(_phase);
        tutorial_phase = _phase;
        // Every phase starts with the timer at 2. handleTutorial measures its delays against this
        // value, for example < -0.5f, < 1 and < 0.
        tutorial_timer = 2;
        if (tutorial_phase == TUTORIAL_PHASE_PASS)
        {
            // If player 6 has card RED_CARD, the card is cleared, the player is placed near the
            // carrier, and include_teammate is set. A player whose card is already 0 is not moved.
            if (players[6].card == PlayerControl.RED_CARD)
            {
                players[6].card = 0;
                // Entering PASS needs a ball carrier, because player_with_ball is used as an index
                // here. The teammate goes 5 units from the carrier toward x = 0, and 9 units lower
                // in y. For example, a carrier at (20, 3) gives (15, -6). Mathf.Sign(0) is 1, so a
                // carrier at x = 0 gives x = -5.
                players[6].setPosXY(players[player_with_ball].posX() - 5 * UnityEngine.Mathf.Sign(players[player_with_ball].posX()), players[player_with_ball].posY() - 9);
                include_teammate = true;
            }
        }
        else
        {
            if (tutorial_phase == TUTORIAL_PHASE_SHOOT)
            {
                // Passing stays enabled from here on, and shooting is allowed later in this
                // branch.
                tutorial_flag_pass_enabled = true;
                if (players[11].card == PlayerControl.RED_CARD)
                {
                    players[11].card = 0;
                    // The keeper is placed 5 units from the centre line on the same x side as the
                    // controlled player of the team with the ball, and 1 unit inside the field
                    // edge given by getFIELD_HALF_HEIGHT. For example, a controlled player at x =
                    // -12 puts the keeper at x = -5.
                    players[11].setPosXY(5 * UnityEngine.Mathf.Sign(getTeamWithBallControlledPlayer().posX()), getFIELD_HALF_HEIGHT() - 1);
                    include_rival_gk = true;
                }
                tutorial_flag_shoot_allowed = true;
            }
            else
            {
                if (tutorial_phase == TUTORIAL_PHASE_TAKE_BALL)
                {
                    if (players[17].card == PlayerControl.RED_CARD)
                    {
                        players[17].card = 0;
                        // Player 17 goes on the opposite x side at half the half-width, and 9
                        // units lower in y than the controlled player. For example, with a
                        // half-width of 40 and the controlled player at x = 10, x becomes -20.
                        players[17].setPosXY(-0.5f * getFIELD_HALF_WIDTH() * UnityEngine.Mathf.Sign(getTeamWithBallControlledPlayer().posX()), getTeamWithBallControlledPlayer().posY() - 9);
                        include_rival_player = true;
                    }
                    // The rival name label is shown only the first time. The flag stays set until
                    // resetTutorialFlags clears it.
                    if (!tutorial_flag_rival_player_name_visible)
                    {
                        tutorial_flag_rival_player_name_visible = true;
                        field_player_names[1].setVisible(true);
                    }
                }
                else
                {
                    if (tutorial_phase == TUTORIAL_PHASE_AIR_PASS_TWB)
                    {
                        // The aerial-pass drill starts from a tutorial cobro, unless a cobro is
                        // already running. delay_to_cobro is set to 2 either way when a cobro is
                        // started here.
                        if (cobro == 0)
                        {
                            activateCobro(0, 0, 0, COBRO_SAQUE_TUTORIAL);
                            delay_to_cobro = 2;
                        }
                    }
                    else
                    {
                        if (tutorial_phase == TUTORIAL_PHASE_HEADUP_TWB)
                        {
                            if (cobro == 0)
                            {
                                activateCobro(0, 0, 0, COBRO_SAQUE_TUTORIAL);
                                delay_to_cobro = 2;
                            }
                        }
                        else
                        {
                            if (tutorial_phase == TUTORIAL_PHASE_HEADUP_TWXB)
                            {
                                if (players[18].card == PlayerControl.RED_CARD)
                                {
                                    players[18].card = 0;
                                    players[18].setPosXY(-0.5f * getFIELD_HALF_WIDTH() * UnityEngine.Mathf.Sign(getTeamWithBallControlledPlayer().posX()), getTeamWithBallControlledPlayer().posY() - 9);
                                    include_rival_player2 = true;
                                }
                                // The timer gets delay_to_cobro - 1 added to the 2 it was just
                                // given. For example, a delay_to_cobro of 2 gives 3. This uses the
                                // delay_to_cobro value as it stands before the cobro checks at the
                                // end of this method.
                                tutorial_timer += delay_to_cobro - 1;
                                // The rival team's current tactic timer is set to
                                // AITeamTactic_TutorialPWBGo.DEFAULT_TIME_INTERVAL.
                                teamAI[1].selected_tactic.ai_timer = AITeamTactic_TutorialPWBGo.DEFAULT_TIME_INTERVAL;
                            }
                            else
                            {
                                if (tutorial_phase == TUTORIAL_PHASE_MORAL02 || tutorial_phase == TUTORIAL_PHASE_MORAL03)
                                {
                                    // The power is given only once across MORAL02 and MORAL03.
                                    // tutorial_flags_power_added stays true until
                                    // resetTutorialFlags clears it.
                                    if (!tutorial_flags_power_added)
                                    {
                                        tutorial_flags_power_added = true;
                                        tutorial_flags_power_allowed = true;
                                        // Player 9's ground special shots are replaced by a
                                        // single-element array holding the PowerData from
                                        // getRemateExplosivo. Element 0 then gets a simple skill
                                        // bonus of 2.
                                        players[9].player_stats_control.special_shoots_ground = new PowerData[] { PowerData.getRemateExplosivo() };
                                        players[9].player_stats_control.special_shoots_ground[0].setSimpleSkillBonus(2);
                                        players[9].player_stats_control.has_special_powers = true;
                                    }
                                }
                                else
                                {
                                    if (tutorial_phase == TUTORIAL_PHASE_DRIBBLING)
                                    {
                                        // The rival AI is told to choose a new strategy when the
                                        // dribbling drill starts.
                                        teamAI[1].setNeedToSelectStrategy(true);
                                    }
                                    else
                                    {
                                        if (tutorial_phase == TUTORIAL_PHASE_CHARGE)
                                        {
                                            tutorial_flag_charge_allowed = true;
                                            teamAI[1].setNeedToSelectStrategy(true);
                                            // A leftover AUTO_QUITE_R state with extra_flag == 1
                                            // would meet handleTutorial's CHARGE completion test
                                            // at once. Clearing the flag here means only a new one
                                            // counts.
                                            if (getTeamControlledPlayer(1).state_handler.estado == StateHandler.ESTADO_AUTO_QUITE_R && getTeamControlledPlayer(1).state_handler.extra_flag == 1)
                                            {
                                                getTeamControlledPlayer(1).state_handler.extra_flag = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (tutorial_phase == TUTORIAL_PHASE_TACKLE)
                                            {
                                                tutorial_flag_tackle_allowed = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // These phases are drills for team 0 with the ball. If a rival holds it when the phase
        // starts, a tutorial cobro is begun, unless one is already running.
        if (tutorial_phase == TUTORIAL_PHASE_AIR_PASS_TWB || tutorial_phase == TUTORIAL_PHASE_HEADUP_TWB || tutorial_phase == TUTORIAL_PHASE_PASS || tutorial_phase == TUTORIAL_PHASE_PASS_TRANSLATED || tutorial_phase == TUTORIAL_PHASE_DRIBBLING || tutorial_phase == TUTORIAL_PHASE_SHOOT || tutorial_phase == TUTORIAL_PHASE_POWERS)
        {
            if (cobro == 0 && player_with_ball != -1 && players[player_with_ball].team == 1)
            {
                activateCobro(0, 0, 0, COBRO_SAQUE_TUTORIAL);
                delay_to_cobro = 2;
            }
        }
        else
        {
            // These phases are defending drills. When a team-0 player holds the ball as the phase
            // starts, a cobro is begun so the rival gets the ball.
            if (tutorial_phase == TUTORIAL_PHASE_DF_CHANGE_PLAYER || tutorial_phase == TUTORIAL_PHASE_TAKE_BALL || tutorial_phase == TUTORIAL_PHASE_HEADUP_TWXB)
            {
                if (cobro == 0 && player_with_ball != -1 && players[player_with_ball].team == 0)
                {
                    activateCobro(0, 0, 0, COBRO_SAQUE_TUTORIAL);
                    delay_to_cobro = 2;
                }
            }
        }
    }
    /// <summary>
    /// Hook called by startTutorialPhase before the phase changes. Its body is empty here, so it
    /// has no effect unless overridden.
    /// </summary>
    public virtual void endCurrentTutorialPhase(int _next_phase)
    {
    }
    /// <summary>
    /// Sets tutorial_phase back to 0 and clears every include_ and tutorial_ flag that the phases
    /// set. tutorial_timer and delay_to_cobro are left as they are.
    /// </summary>
    public virtual void resetTutorialFlags()
    {
        tutorial_phase = 0;
        include_teammate = false;
        include_rival_gk = false;
        include_rival_player = false;
        include_rival_player2 = false;
        tutorial_flags_power_added = false;
        tutorial_flags_power_allowed = false;
        tutorial_flag_shoot_allowed = false;
        tutorial_flag_tackle_allowed = false;
        tutorial_flag_charge_allowed = false;
        tutorial_flag_pass_enabled = false;
        tutorial_flag_rival_player_name_visible = false;
    }
    /// <summary>
    /// Jumps straight to TUTORIAL_PHASE_DETAILED_CONTROLS_START and clears only the include_ flags.
    /// The allow and enable flags keep whatever values they had.
    /// </summary>
    public virtual void configAdvancedTutorial()
    {
        tutorial_phase = TUTORIAL_PHASE_DETAILED_CONTROLS_START;
        include_teammate = false;
        include_rival_gk = false;
        include_rival_player = false;
        include_rival_player2 = false;
    }
    /// <summary>
    /// Returns true only when the game is in tutorial mode, the phase is not one of the exempt
    /// phases checked below, and tutorial_timer is still above -5. Each step runs only while the
    /// result is still true. For example, in tutorial mode in TAKE_BALL, a timer of 1 gives true
    /// and a timer of -6 gives false. Outside tutorial mode the result is always false.
    /// </summary>
    public virtual bool tutorialForbidsAutoTakeBall()
    {
        bool forbids = gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL;
        if (forbids)
        {
            forbids = !(tutorial_phase == TUTORIAL_PHASE_DRIBBLING);
        }
        if (forbids)
        {
            forbids = !(tutorial_phase == TUTORIAL_PHASE_CHARGE);
        }
        if (forbids)
        {
            forbids = !(tutorial_phase == TUTORIAL_PHASE_MORAL02);
        }
        if (forbids)
        {
            forbids = !(tutorial_phase == TUTORIAL_PHASE_MORAL03);
        }
        if (forbids)
        {
            forbids = !(tutorial_phase == TUTORIAL_PHASE_POWERS);
        }
        if (forbids)
        {
            forbids = !(tutorial_phase == TUTORIAL_PHASE_END);
        }
        if (forbids)
        {
            // The last test lifts the ban once the phase timer has dropped more than 7 below its
            // starting value of 2.
            forbids = tutorial_timer > -5;
        }
        return forbids;
    }
    /// <summary>
    /// Turns tackle particle emission on for the controlled player of the defending team when all
    /// three hold: that player is at max moral, has at least one special tackle, and is in a tackle
    /// or pre-tackle state. Otherwise emission is turned off. action() runs on every call either
    /// way, so the particle control is updated even while emission is off.
    /// </summary>
    public virtual void handleTackleParticles()
    {
        PlayerControl pc = null;
        pc = getTeamWithoutBallControlledPlayer();
        if (pc.player_stats_control.isAtMaxMoral() && ((System.Array)pc.player_stats_control.special_tackles).Length != 0 && pc.state_handler.isInTackleOrPreTackleState())
        {
            tackle_particles_control.enableEmission(pc);
        }
        else
        {
            tackle_particles_control.disableEmission();
        }
        tackle_particles_control.action();
    }
    /// <summary>
    /// Shows the loading icon and marks unloading as started from team 0. The unloading itself
    /// happens elsewhere, using these fields.
    /// </summary>
    public virtual void startUnloadingResources()
    {
        gameControl.createLoadingIcon();
        unloading_resources = true;
        loading_team = 0;
    }
    /// <summary>
    /// Marks loading as started and resets both loading_team and loading_player_index to 0, so
    /// loading begins with the first player of the first team.
    /// </summary>
    public virtual void startLoadingResources()
    {
        loading_resources = true;
        loading_team = 0;
        loading_player_index = 0;
    }
    /// <summary>
    /// Waits while the loading icon is showing; need_to_reload_textures stays set and is acted on
    /// by a later call. Once acted on, the flag is cleared even outside APP_STATE_INGAME, so a
    /// request made outside a match is dropped rather than kept.
    /// </summary>
    public virtual void reloadTexturesIfNeeded()
    {
        if (need_to_reload_textures && !gameControl.is_loading_icon_enabled)
        {
            if (app_state == APP_STATE_INGAME)
            {
                startUnloadingResources();
            }
            need_to_reload_textures = false;
        }
    }
    /// <summary>
    /// Same deferral rule as reloadTexturesIfNeeded. The loop covers players 0 to 31, so this needs
    /// players to have at least 32 entries, even though doPlayerActions drives only the first 22.
    /// </summary>
    public virtual void reloadMaterials()
    {
        if (need_to_reload_materials && !gameControl.is_loading_icon_enabled)
        {
            if (app_state == APP_STATE_INGAME)
            {
                int i = 0;
                for (; i < 32; ++i)
                {
                    players[i].updateMaterial_KeepTexture();
                }
            }
            need_to_reload_materials = false;
        }
    }
    /// <summary>
    /// Steps lighting_mode through 0..LIGHTING_DYNAMIC and wraps back to 0. A material reload is
    /// requested only when the step moves into LIGHTING_DYNAMIC or out of it. Steps between other
    /// modes keep the current materials.
    /// </summary>
    public virtual void selectNextLightingMode()
    {
        if (lighting_mode == LIGHTING_DYNAMIC || lighting_mode + 1 == LIGHTING_DYNAMIC)
        {
            need_to_reload_materials = true;
        }
        lighting_mode++;
        if (lighting_mode > LIGHTING_DYNAMIC)
        {
            lighting_mode = 0;
        }
        configureLightObject();
        // reloadMaterials does nothing unless the flag was set above and no loading icon is
        // showing. The ball's material is updated on every call.
        reloadMaterials();
        ball_control.updateMaterial_KeepTexture();
    }
    /// <summary>
    /// Steps texture_detail through 0..TEXTURE_DETAIL_HI, wraps back to 0, and always requests a
    /// texture reload. The reload may be put off if the loading icon is showing.
    /// </summary>
    public virtual void selectNextTextureDetail()
    {
        texture_detail++;
        if (texture_detail > TEXTURE_DETAIL_HI)
        {
            texture_detail = 0;
        }
        need_to_reload_textures = true;
        reloadTexturesIfNeeded();
    }
    /// <summary>
    /// Stores the focus mode and, during a match, applies it at once when the camera is in an
    /// action focus mode. _force is passed because the selected value has already been updated, so
    /// setFocusMode's change check would otherwise see no difference and do nothing.
    /// </summary>
    public virtual void setSelectedFocusMode(int _focus_mode)
    {
        selected_cam_focus_mode = _focus_mode;
        if (match_phase != MATCH_PHASE_PREGAME && cameraControl.inActionFocusMode())
        {
            setFocusMode(selected_cam_focus_mode, selected_cam_invert, true);
        }
    }
    /// <summary>
    /// Same as setSelectedFocusMode, but for the invert setting. The forced apply is needed for the
    /// same reason.
    /// </summary>
    public virtual void setSelectedInvertMode(int _invert)
    {
        selected_cam_invert = _invert;
        if (match_phase != MATCH_PHASE_PREGAME && cameraControl.inActionFocusMode())
        {
            setFocusMode(selected_cam_focus_mode, selected_cam_invert, true);
        }
    }
    /// <summary>
    /// Non-forced form: it changes nothing if both values already match the current selection.
    /// </summary>
    public virtual void setFocusMode(int _focus_mode, int _invert)
    {
        setFocusMode(_focus_mode, _invert, false);
    }
    /// <summary>
    /// The order matters. The default collider mesh is restored based on the old selection before
    /// the fields change. The backward mesh is then applied based on the new selection. The camera
    /// and radar are updated in between.
    /// </summary>
    public virtual void setFocusMode(int _focus_mode, int _invert, bool _force)
    {
        if (_force || _focus_mode != selected_cam_focus_mode || _invert != selected_cam_invert)
        {
            setMarcoClicColliderDefault_IfNeeded();
            selected_cam_focus_mode = _focus_mode;
            selected_cam_invert = _invert;
            cameraControl.setInvert(selected_cam_invert);
            cameraControl.setFocusMode_Smooth(selected_cam_focus_mode);
            camOrientationToRadarOrientation();
            setMarcoClicColliderBackward_IfNeeded();
        }
    }
    /// <summary>
    /// The two side focus modes use a horizontal radar, and all other modes use a vertical one.
    /// Invert is read from cameraControl.camera_invert, not from selected_cam_invert.
    /// </summary>
    public virtual void camOrientationToRadarOrientation()
    {
        if (selected_cam_focus_mode == CameraControl.FOCUS_MODE_REALTIME_SIDE || selected_cam_focus_mode == CameraControl.FOCUS_MODE_REALTIME_SIDE_WIDE)
        {
            radar_handler.setOrientation(Radar.ORIENTATION_HORIZONTAL);
        }
        else
        {
            radar_handler.setOrientation(Radar.ORIENTATION_VERTICAL);
        }
        radar_handler.setInvert_Inmediate(cameraControl.camera_invert);
    }
    /// <summary>
    /// Puts the default mesh back on marco_collider[1] when the current selection is a side mode,
    /// or a back mode with invert 1.
    /// </summary>
    public virtual void setMarcoClicColliderDefault_IfNeeded()
    {
        if (selected_cam_focus_mode == CameraControl.FOCUS_MODE_REALTIME_SIDE || selected_cam_focus_mode == CameraControl.FOCUS_MODE_REALTIME_SIDE_WIDE || selected_cam_invert == 1 && (selected_cam_focus_mode == CameraControl.FOCUS_MODE_REALTIME_BACK || selected_cam_focus_mode == CameraControl.FOCUS_MODE_REALTIME_BACK_TOP))
        {
            marco_collider[1].sharedMesh = marco_collider_model_default;
        }
    }
    /// <summary>
    /// The backward mesh is used only for the two back focus modes with invert -1.
    /// </summary>
    public virtual void setMarcoClicColliderBackward_IfNeeded()
    {
        if (selected_cam_invert == -1)
        {
            if (selected_cam_focus_mode == CameraControl.FOCUS_MODE_REALTIME_BACK || selected_cam_focus_mode == CameraControl.FOCUS_MODE_REALTIME_BACK_TOP)
            {
                marco_collider[1].sharedMesh = marco_collider_model_backward;
            }
        }
    }
    /// <summary>
    /// Turns a pending shot request from the team with the ball into a shot. In normal or stop-ball
    /// dribbling, the shot starts at once. From ESTADO_COBRO_PRE_STANDING, the taker first runs to
    /// the ball, with the shot set as the next state. In any other state the request stays pending
    /// and is tried again on a later call.
    /// </summary>
    public virtual void shootIfNeeded()
    {
        PlayerControl current_player = null;
        SimpleVector shoot_target_pos = null;
        if (trying_to_shoot[team_with_ball] && player_with_ball != -1)
        {
            current_player = players[player_with_ball];
            if (current_player.ball_dribbling_handler.isEstadoNormalOrStopBall())
            {
                shoot_target_pos = shoot_target_control.posXY();
                current_player.state_handler.setState(StateHandler.ESTADO_SHOOT_R);
                trying_to_shoot[team_with_ball] = false;
            }
            else
            {
                if (players[player_with_ball].state_handler.estado == StateHandler.ESTADO_COBRO_PRE_STANDING)
                {
                    players[player_with_ball].state_handler.setState(StateHandler.ESTADO_COBRO_PRE_RUNNING_TO_BALL);
                    players[player_with_ball].state_handler.setNextState(StateHandler.ESTADO_SHOOT_R);
                    trying_to_shoot[team_with_ball] = false;
                    // Starting the set piece hides the change-player button, turns off the
                    // automatic taker, and points the camera at the taker.
                    setEstadoCobro(ESTADO_COBRO_INICIADO);
                    onscreenChangePlayerButton_SetVisible(false);
                    auto_cobro_handler.disable();
                    cameraControl.setReferences(player_with_ball, -1);
                    // When match_half is 4, the ground camera, onscreen joystick and replay
                    // recording are skipped. Only the dpad penalty cleanup below still runs.
                    if (match_half != 4)
                    {
                        setCamGroundMode();
                        gameControl.showOnscreenJoystick();
                        startRecordingReplay();
                    }
                    destroyDpadPenalty();
                }
            }
        }
    }
    /// <summary>
    /// Empty here: calling it sends nothing.
    /// </summary>
    public virtual void sendHiPassIfNeeded()
    {
    }
    /// <summary>
    /// Sends the next queued quick pass for the team with the ball. It handles three cases: open
    /// play, a set piece where the taker is standing, and the ESTADO_SAQUE_DE_BANDA_PRE state. In
    /// each case the receiver must be in a ready state before the pass is set up. Control then
    /// moves to the receiver.
    /// </summary>
    public virtual void sendPWBQuickPassIfNeeded()
    {
        QuickPassData qp_data = null;
        PlayerControl receptor_control = null;
        PlayerControl pass_sender_control = null;
        if (player_with_ball == -1)
        {
            return;
        }
        pass_sender_control = getPlayerWithBallControl();
        // The result is null when no queued pass has a receiver other than the sender.
        qp_data = getNextValidQuickPassForPassSender(pass_sender_control);
        if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator((object)qp_data, (object)null) && player_with_ball != -1)
        {
            receptor_control = qp_data.receptor_control;
            if (pass_sender_control.ball_dribbling_handler.isEstadoNormalOrStopBall())
            {
                // In open play the receiver may be in ESTADO_NORMAL or ESTADO_WAITING_FOR_KICKOFF.
                // If the receiver is in another state, nothing is sent on this call, but the
                // camera lines below still run.
                if (receptor_control.state_handler.estado == StateHandler.ESTADO_NORMAL || receptor_control.state_handler.estado == StateHandler.ESTADO_WAITING_FOR_KICKOFF)
                {
                    qp_data.limitQuickPassTargetAndSpeed(receptor_control);
                    receptor_control.state_handler.setState(StateHandler.ESTADO_PRE_CATCH_QUICK_PASS);
                    // An attached ball goes through configPlayerPassSenderGK, which picks a
                    // hand-pass state by distance. A kickoff or goal-kick cobro uses the kickoff
                    // pass state and camera. Anything else is a normal quick pass.
                    if (ball_control.isAttached())
                    {
                        configPlayerPassSenderGK(pass_sender_control, qp_data.target_pos, false);
                    }
                    else
                    {
                        if (cobro == COBRO_SAQUE_INICIAL || cobro == COBRO_SAQUE_GOAL)
                        {
                            pass_sender_control.state_handler.setState(StateHandler.ESTADO_SEND_PASS_KICKOFF);
                            cameraControl.setFocusMode(CameraControl.FOCUS_MODE_SAQUEINICIAL);
                        }
                        else
                        {
                            pass_sender_control.state_handler.setState(StateHandler.ESTADO_SEND_QUICK_PASS_R);
                        }
                    }
                    setControlledPlayer(team_with_ball, qp_data.receptor_control.index);
                }
                // For kickoff and goal kicks the camera follows the receiver. For other cobros
                // outside tutorial mode it follows the carrier in ground mode. In open play the
                // camera is left as it is.
                if (cobro == COBRO_SAQUE_INICIAL || cobro == COBRO_SAQUE_GOAL)
                {
                    cameraControl.setReferences(receptor_control.index, -1);
                }
                else
                {
                    if (cobro != 0 && gameControl.game_mode != GameControl.GAME_MODE_TUTORIAL)
                    {
                        cameraControl.setReferences(player_with_ball, -1);
                        setCamGroundMode();
                    }
                }
            }
            else
            {
                // From ESTADO_COBRO_PRE_STANDING, only a receiver in ESTADO_NORMAL is accepted.
                // The taker runs to the ball first and sends the pass as the next state.
                if (pass_sender_control.state_handler.estado == StateHandler.ESTADO_COBRO_PRE_STANDING)
                {
                    if (receptor_control.state_handler.estado == StateHandler.ESTADO_NORMAL)
                    {
                        qp_data.limitQuickPassTargetAndSpeed(receptor_control);
                        receptor_control.state_handler.setState(StateHandler.ESTADO_PRE_CATCH_QUICK_PASS);
                        pass_sender_control.state_handler.setState(StateHandler.ESTADO_COBRO_PRE_RUNNING_TO_BALL);
                        pass_sender_control.state_handler.setNextState(StateHandler.ESTADO_SEND_QUICK_PASS_R);
                        setControlledPlayer(team_with_ball, qp_data.receptor_control.index);
                    }
                    // The cobro is marked as started and the camera switches even when the
                    // receiver was not ready and no pass was set up.
                    setEstadoCobro(ESTADO_COBRO_INICIADO);
                    onscreenChangePlayerButton_SetVisible(false);
                    auto_cobro_handler.disable();
                    cameraControl.setReferences(player_with_ball, -1);
                    setCamGroundMode();
                    startRecordingReplay();
                }
                else
                {
                    // For ESTADO_SAQUE_DE_BANDA_PRE, the sender moves to
                    // ESTADO_SAQUE_DE_BANDA_LANZA at once. The cobro start and camera steps then
                    // run whether or not the receiver was ready.
                    if (pass_sender_control.state_handler.estado == StateHandler.ESTADO_SAQUE_DE_BANDA_PRE)
                    {
                        if (receptor_control.state_handler.estado == StateHandler.ESTADO_NORMAL)
                        {
                            qp_data.limitQuickPassTargetAndSpeed(receptor_control);
                            receptor_control.state_handler.setState(StateHandler.ESTADO_PRE_CATCH_QUICK_PASS);
                            pass_sender_control.state_handler.setState(StateHandler.ESTADO_SAQUE_DE_BANDA_LANZA);
                            setControlledPlayer(team_with_ball, qp_data.receptor_control.index);
                        }
                        setEstadoCobro(ESTADO_COBRO_INICIADO);
                        onscreenChangePlayerButton_SetVisible(false);
                        auto_cobro_handler.disable();
                        cameraControl.setReferences(player_with_ball, -1);
                        setCamGroundMode();
                        startRecordingReplay();
                    }
                }
            }
        }
    }
    /// <summary>
    /// Skips queued passes whose receiver is the sender, and returns the first one that has a
    /// different receiver. That pass is not consumed. For example, with a queue of [to 5, to 7] and
    /// sender 5, the first entry is consumed and the pass to 7 is returned. The loop ends only when
    /// a valid pass turns up or quick_pass_count[team_with_ball] reaches 0, so consumeQuickPass
    /// must lower that count.
    /// </summary>
    public virtual QuickPassData getNextValidQuickPassForPassSender(PlayerControl _pass_sender)
    {
        bool valid = false;
        QuickPassData qp_data = null;
        PlayerControl receptor_control = null;
        valid = false;
        while (!valid && quick_pass_count[team_with_ball] > 0)
        {
            qp_data = getCurrentQuickPass(team_with_ball);
            receptor_control = qp_data.receptor_control;
            if (_pass_sender.index == receptor_control.index)
            {
                consumeQuickPass(team_with_ball);
            }
            else
            {
                valid = true;
            }
        }
        if (!valid)
        {
            return null;
        }
        return qp_data;
    }
    /// <summary>
    /// Turns the goalkeeper toward the target, using 0.3f as rotatePlayerToAngles' third argument,
    /// and picks a hand-pass state. _hi_pass always gives the long state. Otherwise the squared
    /// distance to the target chooses LONG, HI or LOW. Comparing squared values avoids a square
    /// root. The automatic cobro taker is turned off in every case.
    /// </summary>
    public virtual void configPlayerPassSenderGK(PlayerControl _pass_sender_player, SimpleVector _target_pos, bool _hi_pass)
    {
        SimpleVector orientation = null;
        float dist_pow_2;
        dist_pow_2 = default(float);
        _pass_sender_player.posXYToTemp();
        orientation = GameUtils.getOrientationFromStartPosToEndPos(_pass_sender_player.temp_pos_xy, _target_pos);
        _pass_sender_player.rotation_handler.rotatePlayerToAngles(orientation.x, orientation.y, 0.3f, 0);
        if (_hi_pass)
        {
            _pass_sender_player.state_handler.setState(StateHandler.ESTADO_GK_PASS_HAND_LONG);
        }
        else
        {
            dist_pow_2 = _pass_sender_player.getDistToRefPosPow2_SimpleVector(_target_pos);
            // The order of the checks decides the state. For example, if GK_PASS_LOW_MAX_DIST_POW2
            // were 100 and MAX_QUICK_PASS_LOW_DIST_POW2 were 400, a target 15 units away gives
            // 225, which is the HI state. A target 25 units away gives LONG, and one 8 units away
            // gives LOW.
            if (dist_pow_2 > PassData.MAX_QUICK_PASS_LOW_DIST_POW2)
            {
                _pass_sender_player.state_handler.setState(StateHandler.ESTADO_GK_PASS_HAND_LONG);
            }
            else
            {
                if (dist_pow_2 > PassData.GK_PASS_LOW_MAX_DIST_POW2)
                {
                    _pass_sender_player.state_handler.setState(StateHandler.ESTADO_GK_PASS_HAND_HI);
                }
                else
                {
                    _pass_sender_player.state_handler.setState(StateHandler.ESTADO_GK_PASS_HAND_LOW);
                }
            }
        }
        auto_cobro_handler.disable();
    }
    /// <summary>
    /// Picks the foot-specific state from the target direction in the player's own space.
    /// _set_next_state decides whether that state is queued as the next state or set at once.
    /// </summary>
    public virtual void configPlayerPassSender(PlayerControl _pass_sender_player, bool _is_shoot, SimpleVector _target_pos, int _rfoot_state, int _lfoot_state, int _back_state, bool _set_next_state)
    {
        SimpleVector local_orientation = null;
        int true_state;
        true_state = 0;
        local_orientation = _pass_sender_player.getPlayerToTargetOrientationInPlayerSpace(_target_pos);
        // Only an x of exactly 1 selects the left-foot state. Any other x, including values close
        // to 1, selects the right-foot state.
        if (local_orientation.x == 1)
        {
            true_state = _lfoot_state;
        }
        else
        {
            true_state = _rfoot_state;
        }
        if (_set_next_state)
        {
            _pass_sender_player.state_handler.setNextState(true_state);
        }
        else
        {
            _pass_sender_player.state_handler.setState(true_state);
        }
    }
    /// <summary>
    /// Runs think for all players first, then action for players 0 to 21. All decisions in one call
    /// are therefore made before anyone acts. The team with the ball thinks in index order. The
    /// other team thinks line by line, from the middle of each line outward.
    /// </summary>
    public virtual void doPlayerActions()
    {
        int p = 0;
        int team = 0;
        int line = 0;
        int i = 0;
        int start_player = 0;
        team = team_with_ball;
        // Each team owns 11 consecutive slots: team 0 uses 0 to 10 and team 1 uses 11 to 21.
        p = 11 * team;
        while (p < 11 * team + 11)
        {
            players[p].think();
            ++p;
        }
        team = 1 - team_with_ball;
        // The defending team has 7 lines, numbered 7 * team to 7 * team + 6. Lines with no players
        // are skipped.
        line = 7 * team;
        while (line < 7 * team + 7)
        {
            if (num_jugadores_linea[line] != 0)
            {
                start_player = first_line_player[line];
                // Odd count: the middle player goes first, then pairs outward. For 5 players with
                // i = 2, the order is 2, then (3, 1), then (4, 0), counted from start_player.
                if (num_jugadores_linea[line] % 2 != 0)
                {
                    i = num_jugadores_linea[line] / 2;
                    players[start_player + i].think();
                    p = 1;
                    while (p < num_jugadores_linea[line] / 2 + 1)
                    {
                        players[start_player + i + p].think();
                        players[start_player + i - p].think();
                        ++p;
                    }
                }
                else
                {
                    // Even count: the pairs grow outward from the two central players. For 4
                    // players with i = 2, the order is (2, 1), then (3, 0).
                    i = num_jugadores_linea[line] / 2;
                    p = 0;
                    while (p < num_jugadores_linea[line] / 2)
                    {
                        players[start_player + i + p].think();
                        players[start_player + i - p - 1].think();
                        ++p;
                    }
                }
            }
            ++line;
        }
        // The player in the defending team's first slot thinks again here, after the lines.
        // Whether it also appeared in a line depends on first_line_player and num_jugadores_linea.
        players[11 * team].think();
        p = 0;
        while (p < 22)
        {
            players[p].action();
            ++p;
        }
    }
    /// <summary>
    /// Moves the on-field joystick marker onto the user team's controlled player and sets its two
    /// flags. The first flag needs all three of these: a tackle attempt, the player's team not
    /// having the ball, and the player being in a pre-quite, charge or tackle state. The second
    /// flag is set when run is pressed or the player is in a pre-quite or charge state.
    /// </summary>
    public virtual void updatePlayerfieldJoystick()
    {
        PlayerControl player = null;
        player = getTeamControlledPlayer(user_controlled_team);
        player_field_joystick.setPosition(player.posX(), player.posY());
        player_field_joystick.setFlags(user_interface[player.team].is_trying_to_tackle && (team_with_ball != player.team) && (player.state_handler.inPreQuiteOrChargState() || player.state_handler.estado == StateHandler.ESTADO_TACKLE_R), user_interface[player.team].runPressed || player.state_handler.inPreQuiteOrChargState());
        updatePlayerFieldJoystickDir_TouchScreen();
    }
    /// <summary>
    /// Both inputs, the dpad intention and the normalized touch joystick axis, are turned into the
    /// selected camera's perspective before being handed to the marker. Both directions therefore
    /// match what the user sees on screen.
    /// </summary>
    public virtual void updatePlayerFieldJoystickDir_TouchScreen()
    {
        SimpleVector dpad_dir = null;
        SimpleVector joystick_dir = null;
        dpad_dir = new SimpleVector(user_interface[user_controlled_team].intentionX, user_interface[user_controlled_team].intentionY);
        joystick_dir = SimpleVector.fromVector2(user_interface[user_controlled_team].user_input.getTouchJoystickScript().joystick_element[0].getAxisPositionNormalized());
        dpad_dir = orientationInSelectedCamPerspective(dpad_dir);
        joystick_dir = orientationInSelectedCamPerspective(joystick_dir);
        player_field_joystick.setUserDirection(joystick_dir, dpad_dir);
    }
}
