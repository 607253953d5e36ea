/*
 * Moves a pending cobro, chosen by the cobro field, up to the ESTADO_COBRO_PREPARADO state and
 * then lays out the ball, the players, the controlled players and the camera for that cobro kind.
 * Each call counts delay_to_cobro down, may save a replay, may roll a card for fouler_player and
 * plays any queued cinematic; it returns early at any of these stages and carries on in a later
 * call, because its progress lives in shared MatchControl fields such as estado_cobro,
 * replay_mode, selecting_cobro_shooter_state, need_to_check_for_card and delay_to_cobro. Layout
 * works in two steps: it sets some lineaY heights and lets calculateLines and
 * locatePlayersInBasePos place both teams. It then moves chosen players with setPosXYCobro,
 * marking each team-relative index in ubicado so that getNextFreeKickUnselectedPlayerTest returns
 * a different player on the next call. Every layout branch falls through to a shared tail that
 * sets up red cards and marking data and clears support and pass data.
 */
using UnityEngine;

public partial class MatchControl : MonoBehaviour {

        /// <summary>
        /// Relies on players holding at least 22 entries, team 0 at indices 0 to 10 and team 1 at
        /// 11 to 21, and on team_with_ball and cobro_team being 0 or 1, since the other team is
        /// always taken as 1 minus that value. Per-line arrays such as lineaY, dist_lineaY,
        /// num_jugadores_linea and first_line_player hold team 0's lines at 0 to 6 and team 1's at
        /// 7 to 13.
        /// </summary>
        public void configCobroPlayers() {
                // Scratch values shared by several branches: r mostly holds a team-relative index
                // returned by getNextFreeKickUnselectedPlayerTest, k, q, n and z hold player
                // counts of line groups, and j keeps the player placed on the penalty spot in the
                // COBRO_TIRO_DE_ESQUINA layout.
                int i;
                int j;
                int k;
                int q;
                int t;
                int r;
                int s;
                int z_mask;
                // v1 and v2 are used only in the layout near the attacked end for free kicks, to
                // find barrera_limit_y and the direction handed to moveBarreraPlayer.
                Vector2 v1;
                Vector2 v2;

                // During replay playback no cobro logic runs at all, not even the delay countdown.
                if(replay_mode == REPLAY_MODE_ON) return;
                // selecting_cobro_shooter_state becomes SELECTING further down when the shooter
                // menu opens, so every later call stops here until something else changes that
                // state.
                if(selecting_cobro_shooter_state == SELECTING_COBRO_SHOOTER_STATE_SELECTING) return;
                // With ESTADO_COBRO_NO there is no cobro to drive, so the countdown below never
                // runs outside a cobro.
                if(estado_cobro == ESTADO_COBRO_NO) return;

                // The countdown advances only while no cinematic plays or while the goal or
                // own-goal cinematic plays; any other cinematic, such as a card or substitution
                // one, holds delay_to_cobro still until it ends.
                if(selecting_cobro_shooter_state != SELECTING_COBRO_SHOOTER_STATE_SELECTING)
                        if(cinematic_handler.cinematic_id == 0 || cinematic_handler.cinematic_id == CinematicHandler.CINEMATIC_ID_GOAL || cinematic_handler.cinematic_id == CinematicHandler.CINEMATIC_ID_OWN_GOAL)
                                delay_to_cobro -= getDeltaTime ();

                // While recording and still in ESTADO_COBRO_PITADO, the replay of the play that
                // led to the cobro is stored once for the listed kinds; other cobro kinds never
                // switch to a pending replay here.
                if(replay_mode == REPLAY_MODE_RECORDING && estado_cobro == ESTADO_COBRO_PITADO)
                        if(cobro == COBRO_SAQUE_DE_BANDA || cobro == COBRO_TIRO_DE_ESQUINA || cobro == COBRO_SAQUE_DE_META || cobro == COBRO_OFFSIDE ||
                                cobro == COBRO_TIRO_LIBRE || cobro == COBRO_TIRO_INDIRECTO || cobro == COBRO_PENALTY || cobro == COBRO_SAQUE_GOAL)
                                if((cobro == COBRO_SAQUE_GOAL && delay_to_cobro < 9) || (cobro != COBRO_SAQUE_GOAL && cobro != COBRO_FIN_PARTIDO && delay_to_cobro < 2)) {
                                        // Switching away from REPLAY_MODE_RECORDING makes this
                                        // block run once only, and REPLAY_MODE_PENDING is what
                                        // later holds back the end-of-match check and sends
                                        // control into the replay branch instead of the layout.
                                        replay_mode = REPLAY_MODE_PENDING;
                                        saveCurrentReplay();
                                }

                // From here on the code only runs before the cobro is prepared; once
                // ESTADO_COBRO_PREPARADO or ESTADO_COBRO_INICIADO is reached, only the countdown
                // and replay save above still run.
                if(estado_cobro == ESTADO_COBRO_PREPARADO || estado_cobro == ESTADO_COBRO_INICIADO) return;
                // The card roll happens once per cobro: only outside the tutorial, only while no
                // cinematic plays, and only when the delay is below 2, so it comes after the goal
                // and card cinematics had time to start.
                if(gameControl.game_mode != GameControl.GAME_MODE_TUTORIAL && need_to_check_for_card && cinematic_handler.cinematic_id == 0 && delay_to_cobro < 2) {
                        // With match_half equal to 4 no card is ever rolled, yet
                        // need_to_check_for_card is still cleared below, so a later call does not
                        // retry.
                        if(match_half != 4)
                                if(cobro == COBRO_TIRO_LIBRE || cobro == COBRO_TIRO_INDIRECTO) {
                                        // COBRO_TIRO_LIBRE and COBRO_TIRO_INDIRECTO give a card
                                        // 30% of the time; fouler_player is dereferenced for these
                                        // kinds and must be set.
                                        if(Random.value < 0.3f) {
                                                // applyCard decides the card; the code then reads
                                                // fouler_player.card to pick the matching cinematic
                                                // and to count it in the per-team yellow or red
                                                // tally, so any card other than YELLOW_CARD is
                                                // counted as red.
                                                fouler_player.applyCard();
                                                if(fouler_player.card == PlayerControl.YELLOW_CARD) {
                                                        cinematic_handler.addPendingCinematic(CinematicHandler.CINEMATIC_ID_YELLOW_CARD);
                                                        yellow_card_count[fouler_player.team]++;
                                                }
                                                else {
                                                        cinematic_handler.addPendingCinematic(CinematicHandler.CINEMATIC_ID_RED_CARD);
                                                        red_card_count[fouler_player.team]++;
                                                }
                                        }
                                }
                                else
                                        if(cobro == COBRO_PENALTY) {
                                                // A COBRO_PENALTY gives a card 50% of the time, with
                                                // the same yellow or red handling as for free kicks.
                                                if(Random.value < 0.5f) {
                                                        fouler_player.applyCard();
                                                        if(fouler_player.card == PlayerControl.YELLOW_CARD) {
                                                                cinematic_handler.addPendingCinematic(CinematicHandler.CINEMATIC_ID_YELLOW_CARD);
                                                                yellow_card_count[fouler_player.team]++;
                                                        }
                                                        else {
                                                                cinematic_handler.addPendingCinematic(CinematicHandler.CINEMATIC_ID_RED_CARD);
                                                                red_card_count[fouler_player.team]++;
                                                        }
                                                }
                                        }
                        // Cleared whatever the cobro kind or the random outcome, so a foul gets at
                        // most one card roll.
                        need_to_check_for_card = false;
                }
                // Once the delay is below 8, a pending goal cinematic takes precedence; the
                // own-goal one is only tried when the goal one did not activate, because || stops
                // at the first true result. If either starts, this call stops.
                if(delay_to_cobro < 8 && (cinematic_handler.activate(CinematicHandler.CINEMATIC_ID_GOAL) || cinematic_handler.activate(CinematicHandler.CINEMATIC_ID_OWN_GOAL))) return;
                // Plays the cinematic for whatever card fouler_player now carries, and stops this
                // call if it starts; a player with neither YELLOW_CARD nor RED_CARD plays nothing.
                if(fouler_player != null)
                        if(fouler_player.card == PlayerControl.YELLOW_CARD) {
                                if(cinematic_handler.activate(CinematicHandler.CINEMATIC_ID_YELLOW_CARD)) return;
                        }
                        else {
                                if(fouler_player.card == PlayerControl.RED_CARD) {
                                        if(cinematic_handler.activate(CinematicHandler.CINEMATIC_ID_RED_CARD)) return;
                                }
                        }
                // When a team no longer has enough players, the match is ended through a
                // COBRO_FIN_PARTIDO cobro, but only when no cinematic is running, no replay is
                // pending and the match is not already ending; fouler_player is dereferenced here
                // and must be non-null.
                if(cinematic_handler.cinematic_id == 0 && replay_mode != REPLAY_MODE_PENDING && cobro != COBRO_FIN_PARTIDO && !enoughPlayersToContinue()) {
                        fouler_player.setPosXY(500,0);
                        // activateCobro starts the new COBRO_FIN_PARTIDO cobro for the team
                        // opposite team_with_ball, and returning keeps this call from laying out
                        // the old cobro.
                        activateCobro(0,0,1 - team_with_ball, COBRO_FIN_PARTIDO);
                        return;
                }

                // Everything below waits for the cinematic to end; a pending replay then takes
                // precedence over laying out the cobro.
                if(cinematic_handler.cinematic_id == 0)
                        if(replay_mode == REPLAY_MODE_PENDING) {
                                // The replay starts once delay_to_cobro reaches 1 or less: control
                                // is set to automatic, the in-game options button is hidden and
                                // the camera switches to the forward replay focus before playback
                                // and scrolling begin.
                                if(delay_to_cobro <= 1) {
                                        replay_control = REPLAY_CONTROL_AUTO;
                                        gameControl.ingame_options_button.visible = false;
                                        cameraControl.setFocusMode(CameraControl.FOCUS_MODE_REPLAY_FORWARD);
                                        startShowingReplay();
                                        clic_handler.startScroll();
                                }
                        }
                        else {
                                // End-of-match kinds never get a layout. Otherwise the layout
                                // waits until delay_to_cobro is 1 or less and until neither team's
                                // substitution cinematic activates; team 1's is only tried when
                                // team 0's does not start.
                                if(cobro != COBRO_FIN_PARTIDO && cobro != COBRO_POSTFIN_PARTIDO)
                                        if(delay_to_cobro <= 1)
                                                if(!cinematic_handler.activate(CinematicHandler.CINEMATIC_ID_CAMBIO_TEAM_0) && !cinematic_handler.activate(CinematicHandler.CINEMATIC_ID_CAMBIO_TEAM_1)) {
                                                        // In the tutorial the cobro kind is always forced to
                                                        // COBRO_SAQUE_TUTORIAL, whatever was whistled.
                                                        if(gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL) {
                                                                cobro = COBRO_SAQUE_TUTORIAL;
                                                                // The listed tutorial phases give the cobro to team
                                                                // 1; every other phase gives it to team 0.
                                                                if(tutorial_phase == TUTORIAL_PHASE_DF_CHANGE_PLAYER || tutorial_phase == TUTORIAL_PHASE_TAKE_BALL ||
                                                                        tutorial_phase == TUTORIAL_PHASE_HEALTH_BAR || tutorial_phase == TUTORIAL_PHASE_TACKLE ||
                                                                        tutorial_phase == TUTORIAL_PHASE_HEADUP_TWXB)
                                                                        cobro_team = 1;
                                                                else cobro_team = 0;
                                                                // The tutorial target sits on the x = 0 line at 30%
                                                                // of the half height, where the shooter menu below
                                                                // would place the ball.
                                                                cobroTarget.x = 0;
                                                                cobroTarget.y = 0.3f * getFIELD_HALF_HEIGHT();
                                                        }
                                                        // A shooter is chosen only once per cobro, while the
                                                        // state is still
                                                        // SELECTING_COBRO_SHOOTER_STATE_PENDING; a team not
                                                        // run by CONTROL_AI gets the menu, an AI team gets
                                                        // selectBestAICobroShooter.
                                                        if(estado_cobro != ESTADO_COBRO_PREPARADO && selecting_cobro_shooter_state == SELECTING_COBRO_SHOOTER_STATE_PENDING) {
                                                                if(user_interface[cobro_team].controlled_by != UserInterface.CONTROL_AI) {
                                                                        // Instantiates the menu prefab and keeps its
                                                                        // IngameSelectShooter component, which takes over
                                                                        // until the choice is made.
                                                                        select_cobro_shooter_control = (IngameSelectShooter)((GameObject)Instantiate(select_cobro_shooter_menu_prefab)).GetComponent(typeof(IngameSelectShooter));
                                                                        // From now on the early return at the top of this
                                                                        // method fires on every call until the state leaves
                                                                        // SELECTING.
                                                                        selecting_cobro_shooter_state = SELECTING_COBRO_SHOOTER_STATE_SELECTING;
                                                                        // The ball is parked at the target, nobody holds it,
                                                                        // and both teams are reset to their base positions
                                                                        // and stopped in a standing animation, so the menu
                                                                        // is shown over a still field.
                                                                        ball_control.setPosXYStop(cobroTarget.x, cobroTarget.y);
                                                                        cameraControl.setFocusMode(CameraControl.FOCUS_MODE_SELECT_COBRO_SHOOTER);
                                                                        configureLightShaftsVisibility();
                                                                        setPlayerWithBall(-1,BallDribblingHandler.BALL_CONTROL_NO);
                                                                        movePlayersToDefaultPosition();
                                                                        locatePlayersInBasePos(0);
                                                                        locatePlayersInBasePos(1);
                                                                        for(i = 0; i < 22; i++) {
                                                                                players[i].motion_handler.stop();
                                                                                players[i].animation_handler.startStandingAnimation();
                                                                        }
                                                                        // Field position randomization is turned off while
                                                                        // the menu is shown; returning here leaves the rest
                                                                        // of the layout for a later call after the choice is
                                                                        // made.
                                                                        disableFieldPosRandomization();
                                                                        return;
                                                                }
                                                                else {
                                                                        selectBestAICobroShooter();
                                                                }
                                                        }
                                                        // The prepare-free-kick cinematic, when it
                                                        // activates, stops this call before any layout; the
                                                        // layout then runs in a later call.
                                                        if(cinematic_handler.activate(CinematicHandler.CINEMATIC_ID_PREPARE_FREE_KICK)) return;
                                                        // Clears the ball holder and every ubicado flag
                                                        // before any branch places players, so all indices
                                                        // start unplaced.
                                                        if(estado_cobro != ESTADO_COBRO_PREPARADO) {
                                                                setPlayerWithBall(-1,BallDribblingHandler.BALL_CONTROL_NO);
                                                                movePlayersToDefaultPosition();
                                                                for(i = 0; i < ubicado.Length; i++) ubicado[i] = false;
                                                        }
                                                        // Resets Unity's global time scale to normal speed
                                                        // before the cobro is set up.
                                                        Time.timeScale = 1;
                                                        // From here the cobro counts as prepared, so later
                                                        // calls return early near the top and this layout
                                                        // runs once.
                                                        setEstadoCobro(ESTADO_COBRO_PREPARADO);
                                                        clearPlayersHealthPenalty();
                                                        // Queued substitutions are applied here, before
                                                        // players are positioned, so the incoming players
                                                        // get placed too.
                                                        consumeSubstitutionsQueue();
                                                        auto_cobro_handler.start();
                                                        // The team taking the cobro becomes team_with_ball,
                                                        // which s, z_mask and every placement below are
                                                        // derived from.
                                                        setTeamWithBall(cobro_team);
                                                        ball_control.deAttach();
                                                        ball_control.setPosH(BallControl.BALL_RADIUS);
                                                        gameControl.showOnscreenJoystick();
                                                        // The change-player button shows only when
                                                        // needToShowCobroChangePlayerButton allows it.
                                                        if(needToShowCobroChangePlayerButton()) onscreenChangePlayerButton_SetVisible(true);
                                                        // With match_half equal to 4 the cobro is always
                                                        // turned into a penalty, and the shootout handler
                                                        // may start a sudden-death round.
                                                        if(match_half == 4) assignCobro(COBRO_PENALTY);
                                                        if(match_half == 4) penalty_shootout_handler.startSuddenDeathRound_IfNeeded();
                                                        // Clears any barrera flag and disables celebration
                                                        // on all 22 players, so no player keeps a role from
                                                        // the previous play.
                                                        for(i = 0; i < 22; i++) {
                                                                players[i].field_location_handler.setInBarrera(false);
                                                                players[i].celebration_handler.disable();
                                                        }
                                                        ball_control.deAttach();
                                                        // Field position randomization is turned on for
                                                        // every kind except COBRO_SAQUE_INICIAL and
                                                        // COBRO_SAQUE_GOAL; the penalty branch then turns it
                                                        // off again for most players.
                                                        if(cobro != COBRO_SAQUE_INICIAL && cobro != COBRO_SAQUE_GOAL) enableFieldPosRandomization();
                                                        // s is +1 when team 0 has the ball and -1 when team
                                                        // 1 has it. The attacked end lies at y = s *
                                                        // FIELD_HALF_HEIGHT: the penalty spot and the
                                                        // direction v1 below are both placed there.
                                                        // Multiplying a y by s turns it into a distance
                                                        // toward that end for either team.
                                                        s = 1 - 2 * team_with_ball;
                                                        // z_mask is 0 for team 0 and 7 for team 1, the
                                                        // offset of team_with_ball's block in the per-line
                                                        // arrays; 7 - z_mask is the defending team's offset.
                                                        // For example with team 1 in possession, lineaY[1 +
                                                        // z_mask] is lineaY[8].
                                                        z_mask = 0 + 7 * team_with_ball;
                                                        // t is the side of the target: +1 for positive x, -1
                                                        // for zero or negative x.
                                                        if(cobroTarget.x > 0) t = 1;
                                                        else t = -1;
                                                        // The penalty branch handles both normal penalties
                                                        // and shootout kicks (match_half 4); both put the
                                                        // ball on the penalty spot and end with the penalty
                                                        // duel handler started.
                                                        if(cobro == COBRO_PENALTY) {
                                                                cobro_penalty = true;
                                                                ejeX = 0;
                                                                cobroTarget.x = 0;
                                                                // The spot is PENALTY_POINT_DIST_TO_GOAL in from the
                                                                // end line; in normal play s turns it toward the
                                                                // attacked end, while in a shootout it always stays
                                                                // at positive y, where the shootout goalkeeper is
                                                                // placed below.
                                                                cobroTarget.y = getFIELD_HALF_HEIGHT() - PENALTY_POINT_DIST_TO_GOAL;
                                                                if(match_half != 4)
                                                                        cobroTarget.y = cobroTarget.y * s;
                                                                // Indices 1 to 10 of each team are pinned without
                                                                // randomization so the fixed positions set below are
                                                                // kept; team index 0 of each side is left as it is.
                                                                for(i = 1; i < 11; i++) {
                                                                        players[i].marking_data.setFieldPosRandomization(false);
                                                                        players[i+11].marking_data.setFieldPosRandomization(false);
                                                                }
                                                                // The ball is set at the spot before any player is
                                                                // moved, so the placement below can be measured
                                                                // against it.
                                                                ball_control.setPosXYStop(cobroTarget.x, cobroTarget.y);
                                                                // In a shootout all 22 players are scattered in a 10
                                                                // by 10 square around the centre with collisions
                                                                // off, and radar and clock are hidden; only the
                                                                // keeper and the shooter are moved out of it further
                                                                // down.
                                                                if(match_half == 4) {
                                                                        for(i = 0; i < 22; i++) {
                                                                                players[i].setPosXYCobro(Random.Range(-5.0f, 5.0f), Random.Range(-5.0f, 5.0f));
                                                                                players[i].setCollisionsEnabled(false);
                                                                        }
                                                                        radar_handler.setVisible(false);
                                                                        clock_handler.setVisible(false);
                                                                }
                                                                else {
                                                                        lineaY[z_mask] = 0;
                                                                        lineaY[7-z_mask] = lineaY[z_mask] + dist_lineaY[6 + z_mask] + 4 - 8 * team_with_ball - dist_lineaY[8-z_mask];
                                                                        // calculateLines derives the other line heights from
                                                                        // these, and both teams are then placed at base
                                                                        // positions before single players are moved out of
                                                                        // them.
                                                                        calculateLines(z_mask);
                                                                        locatePlayersInBasePos(0);
                                                                        locatePlayersInBasePos(1);
                                                                        players[1 + num_jugadores_linea[0+7*(1 - team_with_ball)] + 11 * (1 - team_with_ball) + (1-team_with_ball) * (num_jugadores_linea[1+7*(1 - team_with_ball)]-1)].setPosXYCobro(-(HALF_GOAL_WIDTH)-16.5f, s * (FIELD_HALF_HEIGHT-GOAL_AREA_SIZE_Y + 10));
                                                                        // ubicado takes the same index without the 11
                                                                        // offset, since its flags are team-relative.
                                                                        ubicado[1 + num_jugadores_linea[0+7*(1 - team_with_ball)] + (1-team_with_ball) * (num_jugadores_linea[1+7*(1 - team_with_ball)]-1)] = true;
                                                                                                        
                                                                        players[1 + num_jugadores_linea[0+7*(1 - team_with_ball)] + 11 * (1 - team_with_ball) + team_with_ball * (num_jugadores_linea[1+7*(1 - team_with_ball)]-1)].setPosXYCobro((HALF_GOAL_WIDTH)+16.5f, s * (FIELD_HALF_HEIGHT - GOAL_AREA_SIZE_Y + 10));
                                                                        ubicado[1 + num_jugadores_linea[0+7*(1 - team_with_ball)] + team_with_ball * (num_jugadores_linea[1+7*(1 - team_with_ball)]-1)] = true;
                                                                        
                                                                        // Four more defenders go two by two to mirrored x
                                                                        // positions at the line s * (FIELD_HALF_HEIGHT -
                                                                        // GOAL_AREA_SIZE_Y); the fourth argument flips
                                                                        // between -1 and 1 together with the sign of x, and
                                                                        // each result is marked in ubicado so the next call
                                                                        // returns someone else.
                                                                        r = getNextFreeKickUnselectedPlayerTest(ubicado, 1 - team_with_ball, 1, -1, -1);
                                                                        players[11 * (1 - team_with_ball) + r].setPosXYCobro(s * ((HALF_GOAL_WIDTH)+10.5f), s * (FIELD_HALF_HEIGHT - GOAL_AREA_SIZE_Y));
                                                                        ubicado[r] = true;
                                                                        r = getNextFreeKickUnselectedPlayerTest(ubicado, 1 - team_with_ball, 1, 1, -1);
                                                                        players[11 * (1 - team_with_ball) + r].setPosXYCobro(-s * ((HALF_GOAL_WIDTH)+10.5f), s * (FIELD_HALF_HEIGHT - GOAL_AREA_SIZE_Y));
                                                                        ubicado[r] = true;
                                                                        r = getNextFreeKickUnselectedPlayerTest(ubicado, 1 - team_with_ball, 1, -1, -1);
                                                                        players[11 * (1 - team_with_ball) + r].setPosXYCobro(s * ((HALF_GOAL_WIDTH)+4.5f), s * (FIELD_HALF_HEIGHT - GOAL_AREA_SIZE_Y));
                                                                        ubicado[r] = true;
                                                                        r = getNextFreeKickUnselectedPlayerTest(ubicado, 1 - team_with_ball, 1, 1, -1);
                                                                        players[11 * (1 - team_with_ball) + r].setPosXYCobro(-s * ((HALF_GOAL_WIDTH)+4.5f), s * (FIELD_HALF_HEIGHT - GOAL_AREA_SIZE_Y));
                                                                        ubicado[r] = true;
                                                                        
                                                                        // Any defending outfield player still unplaced keeps
                                                                        // its base x and goes to its line's y, unless that
                                                                        // line lies deeper than FIELD_HALF_HEIGHT -
                                                                        // GOAL_AREA_SIZE_Y toward the attacked end, in which
                                                                        // case it is held back on that line.
                                                                        for(i = 1 + 11 * (1 - team_with_ball); i < 11 + 11 * (1 - team_with_ball); i++)
                                                                                if(!ubicado[i - 11 * (1 - team_with_ball)])
                                                                                        if(lineaY[players[i].linea+7*(1 - team_with_ball)] * s < FIELD_HALF_HEIGHT - GOAL_AREA_SIZE_Y)
                                                                                                players[i].setPosXYCobro(players[i].getField_basePosX(), lineaY[players[i].linea+7*(1 - team_with_ball)]);
                                                                                        else players[i].setPosXYCobro(players[i].getField_basePosX(),s * (FIELD_HALF_HEIGHT-GOAL_AREA_SIZE_Y));
                                                                        
                                                                        // The defending team's index-0 player becomes its
                                                                        // controlled player and setGkGoingForBall(false)
                                                                        // keeps it from going after the ball during the
                                                                        // setup.
                                                                        setControlledPlayer(1-team_with_ball, 11*(1-team_with_ball));
                                                                        players[11*(1-team_with_ball)].field_location_handler.setGkGoingForBall(false);
                                                                        // The flags are cleared so the same array can track
                                                                        // the attacking team; the selected shooter is marked
                                                                        // first so none of the placements below takes it.
                                                                        for(i = 0; i < ubicado.Length; i++) ubicado[i] = false;
                                                                        if(match_half != 4) ubicado[selected_shooter[cobro_team].getIndexByTeam()] = true;
                                                                
                                                                        // Six attackers go in mirrored pairs: two at
                                                                        // GOAL_AREA_HALF_SIZE_X + 1 five units beyond the
                                                                        // defenders' line, two at HALF_GOAL_WIDTH + 7.5 two
                                                                        // units short of it and two at HALF_GOAL_WIDTH + 2.5
                                                                        // on it; the fourth argument flips with the sign of
                                                                        // x.
                                                                        r = getNextFreeKickUnselectedPlayerTest(ubicado, team_with_ball, -1, -1, -1);
                                                                        players[11 * team_with_ball + r].setPosXYCobro(s * (GOAL_AREA_HALF_SIZE_X + 1), s * (FIELD_HALF_HEIGHT - GOAL_AREA_SIZE_Y + 5));
                                                                        ubicado[r] = true;
                                                                        r = getNextFreeKickUnselectedPlayerTest(ubicado, team_with_ball, -1, 1, -1);
                                                                        players[11 * team_with_ball + r].setPosXYCobro(-s * (GOAL_AREA_HALF_SIZE_X + 1), s * (FIELD_HALF_HEIGHT - GOAL_AREA_SIZE_Y + 5));
                                                                        ubicado[r] = true;
                                                                        
                                                                        
                                                                        r = getNextFreeKickUnselectedPlayerTest(ubicado, team_with_ball, -1, -1, -1);
                                                                        players[11 * team_with_ball + r].setPosXYCobro(s * (HALF_GOAL_WIDTH + 7.5f), s * (FIELD_HALF_HEIGHT - GOAL_AREA_SIZE_Y - 2));
                                                                        ubicado[r] = true;
                                                                        r = getNextFreeKickUnselectedPlayerTest(ubicado, team_with_ball, -1, 1, -1);
                                                                        players[11 * team_with_ball + r].setPosXYCobro(-s * (HALF_GOAL_WIDTH + 7.5f), s * (FIELD_HALF_HEIGHT - GOAL_AREA_SIZE_Y - 2));
                                                                        ubicado[r] = true;
                                                                        r = getNextFreeKickUnselectedPlayerTest(ubicado, team_with_ball, -1, -1, -1);
                                                                        players[11 * team_with_ball + r].setPosXYCobro(s * (HALF_GOAL_WIDTH + 2.5f), s * (FIELD_HALF_HEIGHT - GOAL_AREA_SIZE_Y));
                                                                        ubicado[r] = true;
                                                                        r = getNextFreeKickUnselectedPlayerTest(ubicado, team_with_ball, -1, 1, -1);
                                                                        players[11 * team_with_ball + r].setPosXYCobro(-s * (HALF_GOAL_WIDTH + 2.5f), s * (FIELD_HALF_HEIGHT - GOAL_AREA_SIZE_Y));
                                                                        ubicado[r] = true;
                                                                        
                                                                        // Remaining attacking outfield players follow the
                                                                        // same rule as the defenders: their line's y, held
                                                                        // back to FIELD_HALF_HEIGHT - GOAL_AREA_SIZE_Y when
                                                                        // the line would go deeper.
                                                                        for(i = 1 + 11 * team_with_ball; i < 11 + 11 * team_with_ball; i++)
                                                                                if(!ubicado[i - 11 * team_with_ball])
                                                                                        if(lineaY[players[i].linea + 7 * team_with_ball] * s < FIELD_HALF_HEIGHT - GOAL_AREA_SIZE_Y)
                                                                                                players[i].setPosXYCobro(players[i].getField_basePosX(), lineaY[players[i].linea+7*team_with_ball]);
                                                                                        else players[i].setPosXYCobro(players[i].getField_basePosX(), s * (FIELD_HALF_HEIGHT-GOAL_AREA_SIZE_Y));
                                                                }
                                                                // In a shootout the defending team's index-0 player
                                                                // stands at (0, FIELD_HALF_HEIGHT) facing toward
                                                                // negative y, and the shooter given by
                                                                // penalty_shootout_handler stands 2 left of and 4
                                                                // short of the spot facing the goal; both are made
                                                                // visible, and both teams' AI are told the cobro
                                                                // started.
                                                                if(match_half == 4) {
                                                                        setControlledPlayer(1 - team_with_ball, 11 * (1 - team_with_ball));
                                                                        players[11 * (1 - team_with_ball)].field_location_handler.setGkGoingForBall(false);
                                                                        players[11 * (1 - team_with_ball)].setPosXYCobro(0, FIELD_HALF_HEIGHT);
                                                                        players[11 * (1 - team_with_ball)].setAngles_SyncRotation(0, -1);
                                                                        players[11 * (1 - team_with_ball)].setVisible(true);
                                                                        players[11 * (1 - team_with_ball)].field_location_handler.setGkGoingForBall(false);
                                                                        setPlayerWithBall(penalty_shootout_handler.getShooter_Index(team_with_ball), BallDribblingHandler.BALL_CONTROL_PREPARING_COBRO);
                                                                        players[player_with_ball].setPosXYCobro(cobroTarget.x - 2, cobroTarget.y - 4);
                                                                        players[player_with_ball].setAngles_SyncRotation(0,1);
                                                                        players[player_with_ball].setVisible(true);
                                                                        teamAI[0].notifyCobroStarted();
                                                                        teamAI[1].notifyCobroStarted();
                                                                }
                                                                else {
                                                                        // In a normal penalty the selected shooter takes the
                                                                        // ball and stands 2 units back on both axes, scaled
                                                                        // by s so it is always on the side away from the
                                                                        // attacked end, facing toward it.
                                                                        setPlayerWithBall(selected_shooter[cobro_team].index, BallDribblingHandler.BALL_CONTROL_PREPARING_COBRO);
                                                                        players[player_with_ball].setPosXYCobro(cobroTarget.x - 2 * s, cobroTarget.y - 2 * s);
                                                                        players[player_with_ball].setAngles_SyncRotation(0,s);
                                                                }
                                                                // Both penalty kinds leave the taker standing still
                                                                // in ESTADO_COBRO_PRE_STANDING under the penalty
                                                                // camera before penalty_duel_handler starts.
                                                                players[player_with_ball].state_handler.setState(StateHandler.ESTADO_COBRO_PRE_STANDING);
                                                                players[player_with_ball].motion_handler.stop();
                                                                cameraControl.setFocusMode_Smooth(CameraControl.FOCUS_MODE_PENALTY);
                                                                penalty_duel_handler.start();
                                                        }
                                                        else
                                                                if(cobro == COBRO_TIRO_LIBRE || cobro == COBRO_TIRO_INDIRECTO || cobro == COBRO_OFFSIDE && cobroTarget.y * s > -FIELD_QUARTER_HEIGHT * s) {
                                                                        ball_control.setPosXYStop(cobroTarget.x, cobroTarget.y);
                                                                        // Three bands by target.y * s: negative means the
                                                                        // attacking team's own half, below
                                                                        // ALLOW_SHOOT_FOR_TIRO_LIBRE_LIMIT_DIST means the
                                                                        // middle band, and anything beyond gets the set-up
                                                                        // near the attacked end.
                                                                        if(cobroTarget.y * s < 0) {
                                                                                lineaY[1+z_mask] = cobroTarget.y;
                                                                                if(lineaY[1+z_mask] * s < -FIELD_QUARTER_HEIGHT*s) lineaY[1+z_mask] = -FIELD_QUARTER_HEIGHT*s;
                                                                                lineaY[0+z_mask] = lineaY[1+z_mask] - dist_lineaY[1+z_mask];
                                                                                calculateLines(z_mask);

                                                                                locatePlayersInBasePos(0);
                                                                                locatePlayersInBasePos(1);
                                                                                
                                                                                // After the base positions, defensasACobrar picks
                                                                                // the attacking defender for this kind of free kick.
                                                                                defensasACobrar(z_mask);
                                                                        }
                                                                        else
                                                                                if(cobroTarget.y * s < ALLOW_SHOOT_FOR_TIRO_LIBRE_LIMIT_DIST) {
                                                                                        lineaY[4+z_mask] = cobroTarget.y;
                                                                                        lineaY[0+z_mask] = lineaY[4+z_mask] - dist_lineaY[4+z_mask];
                                                                                        calculateLines(z_mask);

                                                                                        locatePlayersInBasePos(0);
                                                                                        locatePlayersInBasePos(1);
                                                                                        
                                                                                        mediosACobrar(z_mask);
                                                                                }
                                                                                else {
                                                                                        lineaY[z_mask] = cobroTarget .y - (s) * 5;
                                                                                        if(lineaY[z_mask] * s < 0) lineaY[z_mask] = 0;
                                                                                        lineaY[7 - z_mask] = lineaY[z_mask] + dist_lineaY[6 + z_mask] + 4 - 8 * team_with_ball - dist_lineaY[8 - z_mask];
                                                                                        calculateLines(z_mask);

                                                                                        locatePlayersInBasePos(0);
                                                                                        locatePlayersInBasePos(1);
                                                                                        
                                                                                        // The same end-of-line-1 defenders as in the penalty
                                                                                        // set-up go to either side of the area, here level
                                                                                        // with the penalty spot and 11.5 beyond the goal
                                                                                        // width.
                                                                                        players[1 + num_jugadores_linea[0+7*(1 - team_with_ball)] + 11 * (1 - team_with_ball) + (1-team_with_ball) * (num_jugadores_linea[1+7*(1 - team_with_ball)]-1)].setPosXYCobro(-(HALF_GOAL_WIDTH)-11.5f, s * (getFIELD_HALF_HEIGHT()-PENALTY_POINT_DIST_TO_GOAL));
                                                                                        // When the ball is wide beyond HALF_GOAL_WIDTH +
                                                                                        // 16.5 on this side and more than 36 toward the
                                                                                        // attacked end, this defender instead moves in to
                                                                                        // the goal width, 2 units short of the
                                                                                        // GOAL_AREA_SIZE_Y line.
                                                                                        if(cobroTarget.x < -(HALF_GOAL_WIDTH)-16.5f && cobroTarget.y * s > 36) players[1 + num_jugadores_linea[0+7*(1 - team_with_ball)] + 11 * (1 - team_with_ball) + (1-team_with_ball) * (num_jugadores_linea[1+7*(1 - team_with_ball)]-1)].setPosXYCobro(-HALF_GOAL_WIDTH, s * (getFIELD_HALF_HEIGHT()-GOAL_AREA_SIZE_Y + 2));
                                                                                        ubicado[1 + num_jugadores_linea[0+7*(1 - team_with_ball)] +  (1-team_with_ball) * (num_jugadores_linea[1+7*(1 - team_with_ball)]-1)] = true;
                                                                                        
                                                                                        // The mirror defender, pulled in the same way when
                                                                                        // the ball is wide on the positive-x side.
                                                                                        players[1 + num_jugadores_linea[0+7*(1 - team_with_ball)] + 11 * (1 - team_with_ball) + team_with_ball * (num_jugadores_linea[1+7*(1 - team_with_ball)]-1)].setPosXYCobro((HALF_GOAL_WIDTH)+11.5f, s * (getFIELD_HALF_HEIGHT()-PENALTY_POINT_DIST_TO_GOAL));
                                                                                        if(cobroTarget.x > (HALF_GOAL_WIDTH)+16.5f && cobroTarget.y * s > 36) players[1 + num_jugadores_linea[0+7*(1 - team_with_ball)] + 11 * (1 - team_with_ball) + team_with_ball * (num_jugadores_linea[1+7*(1 - team_with_ball)]-1)].setPosXYCobro(HALF_GOAL_WIDTH, s * (getFIELD_HALF_HEIGHT()-GOAL_AREA_SIZE_Y + 2));
                                                                                        ubicado[1 + num_jugadores_linea[0+7*(1 - team_with_ball)] + team_with_ball * (num_jugadores_linea[1+7*(1 - team_with_ball)]-1)] = true;
                                                                                        
                                                                                        // v1 points from the ball to a point on the attacked
                                                                                        // end line: at half the goal width on the ball's
                                                                                        // side when the ball is wider than that, else at x =
                                                                                        // 0. For example a ball at x = 0.8 * HALF_GOAL_WIDTH
                                                                                        // aims at x = 0.5 * HALF_GOAL_WIDTH.
                                                                                        if(cobroTarget.x > 0.5f * HALF_GOAL_WIDTH) v1 = new Vector2(0.5f * HALF_GOAL_WIDTH - cobroTarget.x, s * FIELD_HALF_HEIGHT - cobroTarget.y);
                                                                                        else if(cobroTarget.x < -0.5f * HALF_GOAL_WIDTH) v1 = new Vector2(-0.5f * HALF_GOAL_WIDTH - cobroTarget.x, s * FIELD_HALF_HEIGHT - cobroTarget.y);
                                                                                        else v1 = new Vector2(0 - cobroTarget.x, s * FIELD_HALF_HEIGHT - cobroTarget.y);
                                                                                        // Scaled to COBRO_DEFENDER_TEAM_DIST plus a tiny
                                                                                        // margin, so its tip is just beyond that distance
                                                                                        // from the ball.
                                                                                        v1.Normalize();
                                                                                        v1 *= COBRO_DEFENDER_TEAM_DIST + 0.0001f;
                                                                                        // barrera_limit_y is the y of that tip; the
                                                                                        // attackers below are lined up relative to it.
                                                                                        barrera_limit_y = cobroTarget.y + v1.y;
                                                                                        
                                                                                        // v2 is perpendicular to v1 and chosen so its x part
                                                                                        // is never negative: for v1 = (0, d) it becomes (d,
                                                                                        // 0), and for v1 = (0, -d) also (d, 0). This keeps
                                                                                        // lateral slots passed to moveBarreraPlayer on the
                                                                                        // same x side for both teams.
                                                                                        if(v1.y > 0) v2 = new Vector2(v1.y, -v1.x);
                                                                                        else v2 = new Vector2(-v1.y, v1.x);
                                                                                        v2.Normalize();
                                                                                        
                                                                                        if(num_jugadores_linea[0+7*(1 - team_with_ball)] != 0) {
                                                                                                ubicado[1] = true;
                                                                                                moveBarreraPlayer(1 + 11 * (1 - team_with_ball), 0, v1, v2);
                                                                                                ubicado[2 + num_jugadores_linea[1+7*(1 - team_with_ball)]/2] = true;
                                                                                                moveBarreraPlayer(2 + 11 * (1 - team_with_ball) + num_jugadores_linea[1+7*(1 - team_with_ball)]/2, 1, v1, v2);
                                                                                                if(num_jugadores_linea[1+7*(1 - team_with_ball)] > 3) {
                                                                                                        ubicado[num_jugadores_linea[1+7*(1 - team_with_ball)]/2] = true;
                                                                                                        moveBarreraPlayer(11 * (1 - team_with_ball) + num_jugadores_linea[1+7*(1 - team_with_ball)]/2, -1, v1, v2);
                                                                                                }
                                                                                                else {
                                                                                                        k = players[5 + 11 * (1 - team_with_ball)].getLineaGlobal();
                                                                                                        ubicado[5 + (num_jugadores_linea[k]-1)] = true;
                                                                                                        moveBarreraPlayer(5 + 11 * (1 - team_with_ball) + (num_jugadores_linea[k]-1), -1, v1, v2);
                                                                                                }
                                                                                        }
                                                                                        else {
                                                                                                if(num_jugadores_linea[1+7*(1 - team_with_ball)] == 5) r = 3;
                                                                                                else r = 2;
                                                                                                moveBarreraPlayer(11 * (1 - team_with_ball) + r, 0, v1, v2);
                                                                                                ubicado[r] = true;

                                                                                                if(num_jugadores_linea[1+7*(1 - team_with_ball)] > 3) {
                                                                                                        moveBarreraPlayer(11 * (1 - team_with_ball) + r + 1, 1, v1, v2);
                                                                                                        ubicado[r+1] = true;
                                                                                                        r = getNextFreeKickUnselectedPlayerTest(ubicado, 1 - team_with_ball, 1, -1, -1);                                                                                        
                                                                                                        moveBarreraPlayer(11 * (1 - team_with_ball) + r, -1, v1, v2);
                                                                                                        ubicado[r] = true;
                                                                                                }
                                                                                                else {
                                                                                                        r = getNextFreeKickUnselectedPlayerTest(ubicado, 1 - team_with_ball, 1, 1, -1);
                                                                                                        ubicado[r] = true;
                                                                                                        
                                                                                                        moveBarreraPlayer(11 * (1 - team_with_ball) + r, 1, v1, v2);
                                                                                                        r = getNextFreeKickUnselectedPlayerTest(ubicado, 1 - team_with_ball, 1, -1, -1);
                                                                                                        ubicado[r] = true;
                                                                                                        moveBarreraPlayer(11 * (1 - team_with_ball) + r, -1, v1, v2);
                                                                                                }
                                                                                        }

                                                                                        // Two more defenders start at each side of the goal
                                                                                        // area line; when the ball is more than 11.4 off
                                                                                        // centre they move in to 3 inside the goal width.
                                                                                        r = getNextFreeKickUnselectedPlayerTest(ubicado, 1 - team_with_ball, 1, -1, -1);
                                                                                        players[11 * (1 - team_with_ball) + r].setPosXYCobro(-s * ((HALF_GOAL_WIDTH)+3.5f), s * (getFIELD_HALF_HEIGHT() - GOAL_AREA_SIZE_Y + 2));
                                                                                        if(Mathf.Abs(cobroTarget.x) > 11.4f) {
                                                                                                // The defender on the ball's side, or either one
                                                                                                // when the ball is more than 36 toward the attacked
                                                                                                // end, steps up to barrera_limit_y; the other keeps
                                                                                                // the y already given.
                                                                                                if(cobroTarget.x < -11.4f || cobroTarget.y * s > 36) players[11 * (1 - team_with_ball) + r].setPosXYCobro(-HALF_GOAL_WIDTH + 3, barrera_limit_y);
                                                                                                else players[11 * (1 - team_with_ball) + r].setPosXYCobro(-HALF_GOAL_WIDTH + 3, players[11 * (1 - team_with_ball) + r].posY());
                                                                                        }
                                                                                        ubicado[r] = true;
                                                                                        r = getNextFreeKickUnselectedPlayerTest(ubicado, 1 - team_with_ball, 1, 1, -1);
                                                                                        players[11 * (1 - team_with_ball) + r].setPosXYCobro(s * ((HALF_GOAL_WIDTH)+3.5f), s * (getFIELD_HALF_HEIGHT() - GOAL_AREA_SIZE_Y + 2));
                                                                                        if(Mathf.Abs(cobroTarget.x) > 11.4f) {
                                                                                                if(cobroTarget.x > 11.4f || cobroTarget.y * s > 36) players[11 * (1 - team_with_ball) + r].setPosXYCobro(HALF_GOAL_WIDTH - 3, barrera_limit_y);
                                                                                                else players[11 * (1 - team_with_ball) + r].setPosXYCobro(HALF_GOAL_WIDTH - 3, players[11 * (1 - team_with_ball) + r].posY());
                                                                                        }
                                                                                        ubicado[r] = true;
                                                                                        
                                                                                        // The flags are cleared so the attacking team can be
                                                                                        // tracked; only for COBRO_TIRO_LIBRE is the selected
                                                                                        // shooter marked, so for COBRO_TIRO_INDIRECTO and
                                                                                        // COBRO_OFFSIDE it can be picked for a position
                                                                                        // below.
                                                                                        for(i = 0; i < ubicado.Length; i++) ubicado[i] = false;
                                                                                        if(cobro == COBRO_TIRO_LIBRE) ubicado[selected_shooter[cobro_team].getIndexByTeam()] = true;

                                                                                        // Six attackers in three mirrored pairs stand 3
                                                                                        // units beyond barrera_limit_y toward the attacked
                                                                                        // end, with the fourth argument given as s or -s to
                                                                                        // match the side.
                                                                                        r = getNextFreeKickUnselectedPlayerTest(ubicado, team_with_ball, -1, s, -1);
                                                                                        players[11 * team_with_ball + r].setPosXYCobro(s * (HALF_GOAL_WIDTH + 8.5f), barrera_limit_y + s * 3);
                                                                                        // If that line would be deeper than 3 units outside
                                                                                        // SMALL_GOAL_AREA_SIZE_Y from the end, the attacker
                                                                                        // is held there.
                                                                                        if(barrera_limit_y * s > getFIELD_HALF_HEIGHT() - SMALL_GOAL_AREA_SIZE_Y - 3) players[11 * team_with_ball + r].setPosXYCobro(players[11 * team_with_ball + r].posX(), (getFIELD_HALF_HEIGHT() - SMALL_GOAL_AREA_SIZE_Y - 3) * s);
                                                                                        // A ball wide beyond HALF_GOAL_WIDTH + 16.5 and more
                                                                                        // than 36 deep pulls this attacker to the near goal
                                                                                        // width; otherwise a ball beyond the small area on
                                                                                        // the far side shifts it 18 units toward the centre.
                                                                                        if(cobroTarget.x < -(HALF_GOAL_WIDTH) - 16.5f && cobroTarget.y * s > 36) players[11 * team_with_ball + r].setPosXYCobro(-HALF_GOAL_WIDTH, players[11 * team_with_ball + r].posY());
                                                                                        else if(s * cobroTarget.x > SMALL_GOAL_AREA_HALF_SIZE_X) players[11 * team_with_ball + r].setPosXYCobro(players[11 * team_with_ball + r].posX() - s * 18, players[11 * team_with_ball + r].posY());
                                                                                        ubicado[r] = true;
                                                                                        r = getNextFreeKickUnselectedPlayerTest(ubicado, team_with_ball, -1, -s, -1);
                                                                                        players[11 * team_with_ball + r].setPosXYCobro(-s * (HALF_GOAL_WIDTH + 8.5f), barrera_limit_y + s * 3);
                                                                                        if(barrera_limit_y * s > getFIELD_HALF_HEIGHT() - SMALL_GOAL_AREA_SIZE_Y - 3) players[11 * team_with_ball + r].setPosXYCobro(players[11 * team_with_ball + r].posX(), (getFIELD_HALF_HEIGHT() - SMALL_GOAL_AREA_SIZE_Y - 3) * s);
                                                                                        if(cobroTarget.x > (HALF_GOAL_WIDTH) + 16.5f && cobroTarget.y * s > 36) players[11 * team_with_ball + r].setPosXYCobro(HALF_GOAL_WIDTH, players[11 * team_with_ball + r].posY());
                                                                                        else if(s * cobroTarget.x < -SMALL_GOAL_AREA_HALF_SIZE_X) players[11 * team_with_ball + r].setPosXYCobro(players[11 * team_with_ball + r].posX() + s * 18, players[11 * team_with_ball + r].posY());
                                                                                        ubicado[r] = true;

                                                                                        // The inner pair uses the same 11.4 and 36 tests as
                                                                                        // the inner defenders, so each of these attackers
                                                                                        // lines up with a defender at 3 inside the goal
                                                                                        // width.
                                                                                        r = getNextFreeKickUnselectedPlayerTest(ubicado, team_with_ball, -1, s, -1);
                                                                                        players[11 * team_with_ball + r].setPosXYCobro(s * (HALF_GOAL_WIDTH + 3.5f), barrera_limit_y + s * 3);
                                                                                        if(Mathf.Abs(cobroTarget.x) > 11.4f) {
                                                                                                if(cobroTarget.x < -11.4f || cobroTarget.y * s > 36) players[11 * team_with_ball + r].setPosXYCobro(-HALF_GOAL_WIDTH + 3, barrera_limit_y + s * 3);
                                                                                                else players[11 * team_with_ball + r].setPosXYCobro(-HALF_GOAL_WIDTH + 3, players[11 * team_with_ball + r].posY());
                                                                                        }
                                                                                        else if(s * cobroTarget.x > SMALL_GOAL_AREA_HALF_SIZE_X) players[11 * team_with_ball + r].setPosXYCobro(players[11 * team_with_ball + r].posX() - s * 18, players[11 * team_with_ball + r].posY());
                                                                                        // The depth clamp is applied after the x changes so
                                                                                        // it holds whichever case moved the player.
                                                                                        if(barrera_limit_y * s > getFIELD_HALF_HEIGHT() - SMALL_GOAL_AREA_SIZE_Y - 3) players[11 * team_with_ball + r].setPosXYCobro(players[11 * team_with_ball + r].posX(), (getFIELD_HALF_HEIGHT() - SMALL_GOAL_AREA_SIZE_Y - 3) * s);
                                                                                        ubicado[r] = true;
                                                                                        r = getNextFreeKickUnselectedPlayerTest(ubicado, team_with_ball, -1, -s, -1);
                                                                                        players[11 * team_with_ball + r].setPosXYCobro(-s * (HALF_GOAL_WIDTH + 3.5f), barrera_limit_y + s * 3);
                                                                                        if(Mathf.Abs(cobroTarget.x) > 11.4f) {
                                                                                                if(cobroTarget.x > 11.4f || cobroTarget.y * s > 36) players[11 * team_with_ball + r].setPosXYCobro(HALF_GOAL_WIDTH - 3, barrera_limit_y + s * 3);
                                                                                                else players[11 * team_with_ball + r].setPosXYCobro(HALF_GOAL_WIDTH - 3, players[11 * team_with_ball + r].posY());
                                                                                        }
                                                                                        else if(s * cobroTarget.x < -SMALL_GOAL_AREA_HALF_SIZE_X) players[11 * team_with_ball + r].setPosXYCobro(players[11 * team_with_ball + r].posX() + s * 18, players[11 * team_with_ball + r].posY());
                                                                                        if(barrera_limit_y * s > getFIELD_HALF_HEIGHT() - SMALL_GOAL_AREA_SIZE_Y - 3) players[11 * team_with_ball + r].setPosXYCobro(players[11 * team_with_ball + r].posX(), (getFIELD_HALF_HEIGHT() - SMALL_GOAL_AREA_SIZE_Y - 3) * s);
                                                                                        ubicado[r] = true;

                                                                                        // The last pair stands just outside the goal area
                                                                                        // line at HALF_GOAL_WIDTH + 5 either side.
                                                                                        r = getNextFreeKickUnselectedPlayerTest(ubicado, team_with_ball, -1, s, -1);
                                                                                        players[11 * team_with_ball + r].setPosXYCobro(s * (HALF_GOAL_WIDTH + 5), s * (FIELD_HALF_HEIGHT - GOAL_AREA_SIZE_Y + 2));
                                                                                        ubicado[r] = true;
                                                                                        r = getNextFreeKickUnselectedPlayerTest(ubicado, team_with_ball, -1, -s, -1);
                                                                                        players[11 * team_with_ball + r].setPosXYCobro(-s * (HALF_GOAL_WIDTH + 5), s * (FIELD_HALF_HEIGHT - GOAL_AREA_SIZE_Y + 2));
                                                                                        ubicado[r] = true;


                                                                                        // The taker becomes the ball holder only now, after
                                                                                        // every other attacker was placed, since the shooter
                                                                                        // was excluded from those picks for
                                                                                        // COBRO_TIRO_LIBRE.
                                                                                        setPlayerWithBall(selected_shooter[team_with_ball].index, BallDribblingHandler.BALL_CONTROL_PREPARING_COBRO);
                                                                                        // When the ball is more than 7 off centre, the
                                                                                        // defending team's index-0 player moves to 0.3 goal
                                                                                        // widths on the side opposite the ball; for example
                                                                                        // x = 10 gives -0.3 * HALF_GOAL_WIDTH.
                                                                                        if(Mathf.Abs(cobroTarget.x) > 7)
                                                                                                getPlayerFromTeam(1 - team_with_ball, 0).setPosXYCobro(-Mathf.Sign(cobroTarget.x) * 0.3f * HALF_GOAL_WIDTH, getPlayerFromTeam(1 - team_with_ball, 0).posY());
                                                                                }
                                                                        // Runs for all three bands after their placements:
                                                                        // each team's players are adjusted with its own
                                                                        // distance and its POW2 counterpart.
                                                                        moveCloserPlayers(team_with_ball, COBRO_ATTACKER_TEAM_DIST, COBRO_ATTACKER_TEAM_DIST_POW2);
                                                                        moveCloserPlayers(1 - team_with_ball, COBRO_DEFENDER_TEAM_DIST, COBRO_DEFENDER_TEAM_DIST_POW2);
                                                                                

                                                                        // The taker stands near the ball: 1 toward the
                                                                        // centre and 2 back when the ball is central, 2.5
                                                                        // further wide at the same y when it is within 5 of
                                                                        // the end line, else 2 wider and 2 back. Mathf.Sign
                                                                        // returns 1 for 0, so a ball at x = 0 gives x = -1.
                                                                        if(Mathf.Abs(cobroTarget.x) < GOAL_AREA_HALF_SIZE_X - 5) players[player_with_ball].setPosXY(cobroTarget.x - 1 * Mathf.Sign(cobroTarget.x), cobroTarget.y - 2 * s);
                                                                        else if(cobroTarget.y * s > FIELD_HALF_HEIGHT - 5) players[player_with_ball].setPosXY(cobroTarget.x + 2.5f * Mathf.Sign(cobroTarget.x), cobroTarget.y);
                                                                        else players[player_with_ball].setPosXY(cobroTarget.x + 2 * Mathf.Sign(cobroTarget.x), cobroTarget.y - 2 * s);
                                                                        
                                                                        // The position snapshot in temp_pos_xy is needed as
                                                                        // the start point for the orientation toward the
                                                                        // ball target.
                                                                        players[player_with_ball].posXYToTemp();
                                                                        players[player_with_ball].setAngles_SyncRotation(GameUtils.getOrientationFromStartPosToEndPos(players[player_with_ball].temp_pos_xy, SimpleVector.fromVector2(cobroTarget)));
                                                                        // A magnitude of -1.25 along the angles just set
                                                                        // moves the taker 1.25 units back, away from the
                                                                        // target it now faces.
                                                                        players[player_with_ball].incPosXY(GameUtils.SimpleVectorFromDirAnglesMagnitude((int)players[player_with_ball].anglesXY.x, (int)players[player_with_ball].anglesXY.y, -1.25f));
                                                                        players[player_with_ball].startPassTargeting(true, false, false, false);
                                                                        players[player_with_ball].state_handler.setState(StateHandler.ESTADO_COBRO_PRE_STANDING);
                                                                        // The taker is put in except_list so the
                                                                        // nearest-player search picks a teammate near it as
                                                                        // the controlled player, not the taker itself.
                                                                        clearExceptList();
                                                                        except_list[0] = player_with_ball;
                                                                        players[player_with_ball].posXYToTemp();
                                                                        setControlledPlayer(team_with_ball, GameUtils.getCloserPlayerIndexToRefPos(this, team_with_ball, players[player_with_ball].temp_pos_xy, 0, true, except_list, -1));
                                                                        cameraControl.setReferences(player_with_ball,-1);
                                                                        // COBRO_TIRO_INDIRECTO and COBRO_OFFSIDE use the
                                                                        // camera focus of the COBRO_SAQUE_DE_META case;
                                                                        // COBRO_TIRO_LIBRE uses its own.
                                                                        if(cobro == COBRO_TIRO_INDIRECTO || cobro == COBRO_OFFSIDE)
                                                                                cameraControl.setFocusMode_Smooth(CameraControl.FOCUS_MODE_PRE_SAQUE_DE_META);
                                                                        else cameraControl.setFocusMode_Smooth(CameraControl.FOCUS_MODE_PRE_TIRO_LIBRE_X);
                                                                }
                                                                else
                                                                        if(cobro == COBRO_SAQUE_DE_BANDA) {
                                                                                // locatePWB_CornerOrBanda handles the ball holder
                                                                                // for this kind before the lines are set.
                                                                                locatePWB_CornerOrBanda();
                                                                                lineaY[1+z_mask] = cobroTarget.y + (dist_lineaY[1+z_mask] - dist_lineaY[4 + z_mask]/2);
                                                                                lineaY[0+z_mask] = lineaY[1+z_mask] - dist_lineaY[1+z_mask];
                                                                                
                                                                                if(lineaY[0+z_mask] * s > FIELD_HALF_HEIGHT - 40) lineaY[0+z_mask] = (FIELD_HALF_HEIGHT - 40) * s;
                                                                                else if((lineaY[0+z_mask]+dist_lineaY[1+z_mask]) * s < -FIELD_HALF_HEIGHT+0.5f*GOAL_AREA_SIZE_Y) lineaY[0+z_mask] = (-FIELD_HALF_HEIGHT+0.5f*GOAL_AREA_SIZE_Y) * s - dist_lineaY[1+z_mask];
                                                                                
                                                                                lineaY[0+7*(1 - team_with_ball)] = lineaY[z_mask] + dist_lineaY[6 + z_mask] - dist_lineaY[8-z_mask];
                                                                                calculateLines(z_mask);

                                                                                locatePlayersInBasePos(0);
                                                                                locatePlayersInBasePos(1);
                                                                                
                                                                                // Moves the widest midfielder of each team to 0.75
                                                                                // of the half width on the ball's side; which
                                                                                // getLado end is widest depends on the team, 0 for
                                                                                // team 0 on the negative side and the last index for
                                                                                // team 1.
                                                                                for(i = 0; i < 22; i++)
                                                                                        if(players[i].isMidfielder()) {
                                                                                                if(cobroTarget.x < 0) {
                                                                                                        if((players[i].getTeam() == 0 && players[i].getLado() == 0) || (players[i].getTeam() == 1 && players[i].getLado() == num_jugadores_linea[players[i].getLineaGlobal()] - 1)) {
                                                                                                                if(num_jugadores_linea[3+7*players[i].getTeam()] == 0)
                                                                                                                        players[i].setPosXYCobro(-0.75f * FIELD_HALF_WIDTH, cobroTarget.y - players[i].teamSign());
                                                                                                                else players[i].setPosXYCobro(-0.75f * FIELD_HALF_WIDTH, players[i].posY());
                                                                                                                // continue skips the positive-side test for a player
                                                                                                                // already moved; a ball at exactly x = 0 moves no
                                                                                                                // midfielder.
                                                                                                                continue;
                                                                                                        }
                                                                                                }
                                                                                                if(cobroTarget.x > 0)
                                                                                                        if((players[i].getTeam() == 1 && players[i].getLado() == 0) || (players[i].getTeam() == 0 && players[i].getLado() == num_jugadores_linea[players[i].getLineaGlobal()] - 1)) {
                                                                                                                if(num_jugadores_linea[3+7*players[i].getTeam()] == 0)
                                                                                                                        players[i].setPosXYCobro(0.75f * FIELD_HALF_WIDTH, cobroTarget.y - players[i].teamSign());
                                                                                                                else players[i].setPosXYCobro(0.75f * FIELD_HALF_WIDTH, players[i].posY());
                                                                                                                continue;
                                                                                                        }
                                                                                        }
                                                                                // The thrower stands half a unit beyond the target
                                                                                // toward the nearer side of the field and faces
                                                                                // along x back into the field.
                                                                                if(cobroTarget.x < 0) {
                                                                                        players[player_with_ball].setPosXY(cobroTarget.x - 0.5f, cobroTarget.y);
                                                                                        players[player_with_ball].setAngles_SyncRotation(1, 0);
                                                                                }
                                                                                else {
                                                                                        players[player_with_ball].setPosXY(cobroTarget.x + 0.5f, cobroTarget.y);
                                                                                        players[player_with_ball].setAngles_SyncRotation(-1, 0);
                                                                                }
                                                                                
                                                                                players[player_with_ball].startPassTargeting(true, false, false, false);
                                                                                // The throw-in uses ESTADO_SAQUE_DE_BANDA_PRE
                                                                                // instead of the standing pre-cobro state the other
                                                                                // kinds use, and switches the camera to ground mode.
                                                                                players[player_with_ball].state_handler.setState(StateHandler.ESTADO_SAQUE_DE_BANDA_PRE);
                                                                                clearExceptList();
                                                                                except_list[0] = player_with_ball;
                                                                                players[player_with_ball].posXYToTemp();
                                                                                setControlledPlayer(team_with_ball, GameUtils.getCloserPlayerIndexToRefPos(this, team_with_ball, players[player_with_ball].temp_pos_xy, 0, true, except_list, -1));
                                                                                cameraControl.setReferences(player_with_ball,-1);

                                                                                setCamGroundMode();
                                                                        }
                                                                        else
                                                                                if(cobro == COBRO_SAQUE_DE_META || cobro == COBRO_OFFSIDE) {
                                                                                        // Handles COBRO_SAQUE_DE_META and the deep
                                                                                        // COBRO_OFFSIDE cases; lines_broken is reset to -1
                                                                                        // for both.
                                                                                        lines_broken = -1;
                                                                                        if(cobro == COBRO_SAQUE_DE_META) {
                                                                                                // COBRO_SAQUE_DE_META moves the target to 2 inside
                                                                                                // the small area on the ball's side, at the small
                                                                                                // area line of the team's own end, -s *
                                                                                                // (FIELD_HALF_HEIGHT - SMALL_GOAL_AREA_SIZE_Y); an
                                                                                                // offside keeps the original spot.
                                                                                                if(cobroTarget.x > 0) cobroTarget.x = SMALL_GOAL_AREA_HALF_SIZE_X - 2;
                                                                                                else cobroTarget.x = -SMALL_GOAL_AREA_HALF_SIZE_X + 2;
                                                                                                cobroTarget.y = -(getFIELD_HALF_HEIGHT() - SMALL_GOAL_AREA_SIZE_Y) * s;
                                                                                        }
                                                                                        ball_control.setPosXYStop(cobroTarget.x, cobroTarget.y);
                                                                                        // In both cases the ball goes to the team's index-0
                                                                                        // player, 11 * team_with_ball.
                                                                                        setPlayerWithBall(11*team_with_ball, BallDribblingHandler.BALL_CONTROL_PREPARING_COBRO);
                                                                                        
                                                                                        lineaY[z_mask] = -26.25f * s;
                                                                                        lineaY[1 + z_mask] = lineaY[z_mask] + dist_lineaY[1 + z_mask];
                                                                                        lineaY[7 - z_mask] = lineaY[z_mask] + dist_lineaY[6 + z_mask] + 4 - 8 * team_with_ball - dist_lineaY[8 - z_mask];
                                                                                        
                                                                                        // debug_enabled is on only for this one
                                                                                        // calculateLines call and is cleared right after.
                                                                                        debug_enabled = true;
                                                                                        calculateLines(z_mask);
                                                                                        debug_enabled = false;

                                                                                        locatePlayersInBasePos(0);
                                                                                        locatePlayersInBasePos(1);


                                                                                        // The taker stands 2 units behind the ball toward
                                                                                        // its own end and faces toward the attacked end.
                                                                                        players[player_with_ball].setPosXY(cobroTarget.x, cobroTarget.y - 2 * s);
                                                                                        players[player_with_ball].setAngles_SyncRotation(0, s);
                                                                                        players[player_with_ball].startPassTargeting(true, false, false, false);
                                                                                        
                                                                                        players[player_with_ball].state_handler.setState(StateHandler.ESTADO_COBRO_PRE_STANDING);
                                                                                        clearExceptList();
                                                                                        except_list[0] = player_with_ball;
                                                                                        players[player_with_ball].posXYToTemp();
                                                                                        setControlledPlayer(team_with_ball, GameUtils.getCloserPlayerIndexToRefPos(this, team_with_ball, players[player_with_ball].temp_pos_xy, 0, true, except_list, -1));
                                                                                        cameraControl.setReferences(player_with_ball, -1);
                                                                                        cameraControl.setFocusMode_Smooth(CameraControl.FOCUS_MODE_PRE_SAQUE_DE_META);
                                                                                }
                                                                                else {
                                                                                        // Attackers and defenders are placed by explicit
                                                                                        // formulas; the ball goes to the field edge at x =
                                                                                        // ±FIELD_HALF_WIDTH on the target's side, keeping
                                                                                        // the target's y.
                                                                                        if(cobro == COBRO_TIRO_DE_ESQUINA) {
                                                                                                // The selected shooter takes the ball without the
                                                                                                // interface update that setPlayerWithBall would do.
                                                                                                setPlayerWithBall_DontUpdateInterface(selected_shooter[team_with_ball].index, BallDribblingHandler.BALL_CONTROL_PREPARING_COBRO);
                                                                                                
                                                                                                if(cobroTarget.x < 0) ball_control.setPosXYStop(-FIELD_HALF_WIDTH, cobroTarget.y);
                                                                                                else ball_control.setPosXYStop(FIELD_HALF_WIDTH, cobroTarget.y);
                                                                                                
                                                                                                lineaY[z_mask] = 0;
                                                                                                lineaY[7-z_mask] = lineaY[z_mask] + dist_lineaY[6 + z_mask] + 4 - 8 * team_with_ball - dist_lineaY[8-z_mask];
                                                                                                // lineaY[5] and lineaY[6] of the attacking team are
                                                                                                // overwritten after calculateLines, at 34 and 37
                                                                                                // toward the attacked end, so locatePlayersInBasePos
                                                                                                // uses these fixed values.
                                                                                                calculateLines(z_mask);
                                                                                                lineaY[5+z_mask] = 34 * s;
                                                                                                lineaY[6 + z_mask] = 37 * s;
                                                                                                
                                                                                                locatePlayersInBasePos(0);
                                                                                                locatePlayersInBasePos(1);

                                                                                                int n = num_jugadores_linea[5+7*team_with_ball] + num_jugadores_linea[6+7*team_with_ball];
                                                                                                if(cobroTarget.x > 0) t = 1;
                                                                                                else t = -1;
                                                                                                // Pairs spread across from 0.75 * (HALF_GOAL_WIDTH +
                                                                                                // 8.5) on each side inward, y stepping from 35 and
                                                                                                // 36. For example n = 5: pairs at ±0.75 and ±0.375
                                                                                                // of that width, y 35/36 and 34/37, and the odd
                                                                                                // fifth player at x = 0, y 37.
                                                                                                for(i = 0; i < n/2; i++) {
                                                                                                        r = getNextFreeKickUnselectedPlayerTest(ubicado, team_with_ball, -1, t*s, -1);
                                                                                                        players[11 * team_with_ball + r].setPosXYCobro(0.75f*t*(n/2-i) * (HALF_GOAL_WIDTH + 8.5f) / (n/2), players[11 * team_with_ball + r].teamSign() * (35 - i));
                                                                                                        ubicado[r] = true;
                                                                                                        r = getNextFreeKickUnselectedPlayerTest(ubicado, team_with_ball, -1, -t*s, -1);
                                                                                                        players[11 * team_with_ball + r].setPosXYCobro(-0.75f*t*(n/2-i) * (HALF_GOAL_WIDTH + 8.5f) / (n/2), players[11 * team_with_ball + r].teamSign() * (36 + i));
                                                                                                        ubicado[r] = true;
                                                                                                }
                                                                                                // For an odd n the one left over stands in the
                                                                                                // centre at 37.
                                                                                                if(2 * (n/2) != n) {
                                                                                                        r = getNextFreeKickUnselectedPlayerTest(ubicado, team_with_ball, -1, -1, -1);
                                                                                                        players[11 * team_with_ball + r].setPosXYCobro(0, players[11 * team_with_ball + r].teamSign() * 37);
                                                                                                        ubicado[r] = true;
                                                                                                }

                                                                                                k = num_jugadores_linea[2+7*team_with_ball] + num_jugadores_linea[3+7*team_with_ball] + num_jugadores_linea[4+7*team_with_ball];
                                                                                                if(num_jugadores_linea[2+7*team_with_ball] == 0)
                                                                                                        if(k == 3 && num_jugadores_linea[3+7*team_with_ball] != 0) {
                                                                                                                if(num_jugadores_linea[3+7*team_with_ball] == 1) r = first_line_player[3+7*team_with_ball];
                                                                                                                else r = first_line_player[4+7*team_with_ball];
                                                                                                        }
                                                                                                        else if(num_jugadores_linea[4+7*team_with_ball] % 2 != 0) r = first_line_player[4+7*team_with_ball] + num_jugadores_linea[4+7*team_with_ball]/2;
                                                                                                        else r = (int)(first_line_player[4+7*team_with_ball] + float.Parse("" + (num_jugadores_linea[4+7*team_with_ball]-1))/2 - 0.5f*t*s);
                                                                                                else r = first_line_player[3+7*team_with_ball];
                                                                                                // first_line_player holds global indices, so j is
                                                                                                // subtracted by 11 * team_with_ball for the
                                                                                                // team-relative ubicado flag.
                                                                                                j = r;
                                                                                                players[j].setPosXYCobro(0, (FIELD_HALF_HEIGHT - PENALTY_POINT_DIST_TO_GOAL)*s);
                                                                                                ubicado[j - 11*team_with_ball] = true;

                                                                                                // The remaining k - 1 players go in pairs at
                                                                                                // ±(HALF_GOAL_WIDTH + 16.5) scaled down step by
                                                                                                // step, one side at y 36 and the other at 30. For k
                                                                                                // = 5 two pairs fill the full and half width; for k
                                                                                                // = 3 one pair; for k = 4 one pair plus the extra
                                                                                                // centre player at 30, so all k are placed.
                                                                                                if(k == 5) q = 2; else q = 1;
                                                                                                for(i = 0; i < q; i++) {
                                                                                                        r = getNextFreeKickUnselectedPlayerTest(ubicado, team_with_ball, -1, s*1, j);
                                                                                                        players[11 * team_with_ball + r].setPosXYCobro((k/2-i)* (HALF_GOAL_WIDTH + 16.5f) / (k/2), players[11 * team_with_ball + r].teamSign() * 36);
                                                                                                        ubicado[r] = true;
                                                                                                        r = getNextFreeKickUnselectedPlayerTest(ubicado, team_with_ball, -1, -s*1, j);
                                                                                                        players[11 * team_with_ball + r].setPosXYCobro(-(k/2-i)* (HALF_GOAL_WIDTH + 16.5f) / (k/2), players[11 * team_with_ball + r].teamSign() * 30);
                                                                                                        ubicado[r] = true;
                                                                                        
                                                                                                }
                                                                                                if(k == 4) {
                                                                                                                r = getNextFreeKickUnselectedPlayerTest(ubicado, team_with_ball, -1, -1, j);
                                                                                                                players[11 * team_with_ball + r].setPosXYCobro(0, players[11 * team_with_ball + r].teamSign() * 30);
                                                                                                                ubicado[r] = true;
                                                                                                }

                                                                                                // Only the first 11 flags are cleared, enough for
                                                                                                // one team, before the defending team's players are
                                                                                                // placed.
                                                                                                for(i = 0; i < 11; i++) ubicado[i] = false;

                                                                                                int x;
                                                                                                if(num_jugadores_linea[9-7*team_with_ball] > 0) x = first_line_player[9-7*team_with_ball];
                                                                                                else if(num_jugadores_linea[10-7*team_with_ball] > 0) x = first_line_player[10-7*team_with_ball];
                                                                                                else x = first_line_player[11-7*team_with_ball];
                                                                                                // Since the ball was moved to the side of the
                                                                                                // target, this test matches the target's side; for
                                                                                                // team 0 with the ball at negative x, and team 1 at
                                                                                                // positive x, the last player of the line is used
                                                                                                // instead of the first.
                                                                                                if(team_with_ball == 0 && ball_control.posX() < 0 || team_with_ball == 1 && ball_control.posX() > 0)
                                                                                                        x = x + num_jugadores_linea[players[x].getLineaGlobal()] - 1;
                                                                                                players[x].setPosXYCobro(t * (GOAL_AREA_HALF_SIZE_X - 2.5f), s * (FIELD_HALF_HEIGHT - SMALL_GOAL_AREA_SIZE_Y));
                                                                                                ubicado[x - 11 * (1-team_with_ball)] = true;

                                                                                                if(num_jugadores_linea[7-7*team_with_ball] > 0) x = first_line_player[7-7*team_with_ball];
                                                                                                else {
                                                                                                        x = first_line_player[8-7*team_with_ball];
                                                                                                        if(team_with_ball == 0 && ball_control.posX() < 0 || team_with_ball == 1 && ball_control.posX() > 0)
                                                                                                                x = x + num_jugadores_linea[players[x].getLineaGlobal()] - 1;
                                                                                                }
                                                                                                players[x].setPosXYCobro(t * HALF_GOAL_WIDTH, s * (FIELD_HALF_HEIGHT - 0.5f));
                                                                                                players[x].marking_data.setFieldPosRandomization(false);
                                                                                                ubicado[x - 11 * (1-team_with_ball)] = true;

                                                                                                if(num_jugadores_linea[9-7*team_with_ball] > 0) x = first_line_player[9-7*team_with_ball];
                                                                                                else if(num_jugadores_linea[10-7*team_with_ball] > 1) x = first_line_player[10-7*team_with_ball];
                                                                                                else if(num_jugadores_linea[11-7*team_with_ball] % 2 != 0) x = first_line_player[11-7*team_with_ball] + num_jugadores_linea[11-7*team_with_ball]/2;
                                                                                                else x = (int)(first_line_player[11-7*team_with_ball] + float.Parse("" + (num_jugadores_linea[11-7*team_with_ball]-1))/2 + 0.5f*t*s);
                                                                                                // On the opposite side test the last player of the
                                                                                                // chosen line is used, except for a player whose
                                                                                                // getLinea() is 4, which keeps the middle index
                                                                                                // picked above.
                                                                                                if(team_with_ball == 0 && ball_control.posX() > 0 || team_with_ball == 1 && ball_control.posX() < 0)
                                                                                                        if(players[x].getLinea() != 4) x = x + num_jugadores_linea[players[x].getLineaGlobal()] - 1;
                                                                                                players[x].setPosXYCobro(0, (FIELD_HALF_HEIGHT - PENALTY_POINT_DIST_TO_GOAL + 2)*s);
                                                                                                ubicado[x - 11*(1-team_with_ball)] = true;

                                                                                                int z = num_jugadores_linea[7-7*team_with_ball] + num_jugadores_linea[8-7*team_with_ball];
                                                                                                for(i = 0; i < (z-1)/2; i++) {
                                                                                                        r = getNextFreeKickUnselectedPlayerTest(ubicado, 1 - team_with_ball, 1, s, -1);
                                                                                                        // The spacing reuses n, the count of attackers sent
                                                                                                        // in, so the defenders mirror the attackers' x
                                                                                                        // spread. For n of 1 or less each iteration places
                                                                                                        // only one player at x = 0.
                                                                                                        if(n <= 1) players[11 * (1 - team_with_ball) + r].setPosXYCobro(0, -players[11 * (1-team_with_ball) + r].teamSign() * 37);
                                                                                                        else players[11 * (1 - team_with_ball) + r].setPosXYCobro(-(n/2-i) * (HALF_GOAL_WIDTH + 8.5f) / (n/2), -players[11 * (1-team_with_ball) + r].teamSign() * 37);
                                                                                                        ubicado[r] = true;
                                                                                                        if(n > 1) {
                                                                                                                r = getNextFreeKickUnselectedPlayerTest(ubicado, 1 - team_with_ball, 1, -s, -1);
                                                                                                                players[11 * (1 - team_with_ball) + r].setPosXYCobro((n/2-i) * (HALF_GOAL_WIDTH + 8.5f) / (n/2), -players[11 * (1-team_with_ball) + r].teamSign() * 37);
                                                                                                                ubicado[r] = true;
                                                                                                        }
                                                                                                }
                                                                                                // An even z leaves one player over, placed at x = 0;
                                                                                                // for example z = 4 gives one pair, this centre
                                                                                                // player and the near-post one.
                                                                                                if(2 * (z/2) == z) {
                                                                                                        r = getNextFreeKickUnselectedPlayerTest(ubicado, 1 - team_with_ball, 1, -1, -1);
                                                                                                        players[11 * (1-team_with_ball) + r].setPosXYCobro(0, -players[11 * (1-team_with_ball) + r].teamSign() * 37);
                                                                                                        ubicado[r] = true;
                                                                                                }

                                                                                                k = num_jugadores_linea[9-7*team_with_ball] + num_jugadores_linea[10-7*team_with_ball] + num_jugadores_linea[11-7*team_with_ball];
                                                                                                q = (k-2)/2;
                                                                                                if(num_jugadores_linea[9-7*team_with_ball] == 2) {
                                                                                                        r = first_line_player[11-7*team_with_ball];
                                                                                                        players[r].setPosXYCobro(s*(HALF_GOAL_WIDTH + 16.5f), -players[r].teamSign() * 30);
                                                                                                        ubicado[r - 11 * (1-team_with_ball)] = true;
                                                                                                        // first_line_player plus the line count minus 1
                                                                                                        // gives the line's last global index.
                                                                                                        r += num_jugadores_linea[11-7*team_with_ball] - 1;
                                                                                                        players[r].setPosXYCobro(-s*(HALF_GOAL_WIDTH + 16.5f), -players[r].teamSign() * 30);
                                                                                                        ubicado[r - 11 * (1-team_with_ball)] = true;
                                                                                                }
                                                                                                else {
                                                                                                        for(i = 0; i < q; i++) {
                                                                                                                r = getNextFreeKickUnselectedPlayerTest(ubicado, 1 - team_with_ball, 1, s*1, -1);
                                                                                                                players[11 * (1 - team_with_ball) + r].setPosXYCobro(-(k/2-i)* (HALF_GOAL_WIDTH + 16.5f) / (k/2), -players[11 * (1-team_with_ball) + r].teamSign() * 30);
                                                                                                                ubicado[r] = true;
                                                                                                                r = getNextFreeKickUnselectedPlayerTest(ubicado, 1 - team_with_ball, 1, -s*1, -1);
                                                                                                                players[11 * (1 - team_with_ball) + r].setPosXYCobro((k/2-i)* (HALF_GOAL_WIDTH + 16.5f) / (k/2), -players[11 * (1-team_with_ball) + r].teamSign() * 30);
                                                                                                                ubicado[r] = true;
                                                                                                        }
                                                                                                }
                                                                                                // An odd k puts one more defender at the centre at
                                                                                                // 30.
                                                                                                if(2 * (k/2) != k) {
                                                                                                        r = getNextFreeKickUnselectedPlayerTest(ubicado, 1 - team_with_ball, 1, -1, -1);
                                                                                                        players[11 * (1-team_with_ball) + r].setPosXYCobro(0, -players[11 * (1-team_with_ball) + r].teamSign() * 30);
                                                                                                        ubicado[r] = true;
                                                                                                }

                                                                                                // The taker stands 2 units outside the target on its
                                                                                                // side and faces along x into the field.
                                                                                                if(cobroTarget.x < 0) {
                                                                                                        players[player_with_ball].setPosXYCobro(cobroTarget.x - 2, cobroTarget.y);
                                                                                                        players[player_with_ball].setAngles_SyncRotation(1,0);
                                                                                                }
                                                                                                else {
                                                                                                        players[player_with_ball].setPosXYCobro(cobroTarget.x + 2, cobroTarget.y);
                                                                                                        players[player_with_ball].setAngles_SyncRotation(-1,0);
                                                                                                }
                                                                                                
                                                                                                players[player_with_ball].state_handler.setState(StateHandler.ESTADO_COBRO_PRE_STANDING);
                                                                                                clearExceptList();
                                                                                                except_list[0] = player_with_ball;
                                                                                                players[player_with_ball].posXYToTemp();
                                                                                                // The controlled player of the attacking team is the
                                                                                                // teammate nearest to the taker, with the taker
                                                                                                // excluded.
                                                                                                setControlledPlayer(team_with_ball, GameUtils.getCloserPlayerIndexToRefPos(this, team_with_ball, players[player_with_ball].temp_pos_xy, 0, true, except_list, -1));
                                                                                                players[player_with_ball].startPassTargeting(true, false, false, false);
                                                                                                
                                                                                                cameraControl.setFocusMode_Smooth(CameraControl.FOCUS_MODE_PRE_TIRO_DE_ESQUINA);
                                                                                        }
                                                                                        else
                                                                                                if(cobro == COBRO_SAQUE_INICIAL || cobro == COBRO_SAQUE_GOAL) {
                                                                                                        configSaqueGoalFormation();
                                                                                                        selectSaqueGoalPlayers();
                                                                                                        
                                                                                                        // With except_list empty, the controlled player of
                                                                                                        // the team without the ball is its player nearest to
                                                                                                        // the ball holder.
                                                                                                        clearExceptList();
                                                                                                        players[player_with_ball].posXYToTemp();
                                                                                                        setControlledPlayer(1-team_with_ball, GameUtils.getCloserPlayerIndexToRefPos(this, 1-team_with_ball, players[player_with_ball].temp_pos_xy, 0, false, except_list, -1));
                                                                                                        
                                                                                                        players[player_with_ball].startPassTargeting(true, false, false, false);
                                                                                                        
                                                                                                        // Only for the 4-3-3 formation with FORMATION_FW_V,
                                                                                                        // team index 8 is moved to the edge of the centre
                                                                                                        // circle, one unit back into its own half, facing
                                                                                                        // toward the attacked end.
                                                                                                        if(getCurrentFormationData(team_with_ball, FormationData.INFO_FORMATION_GENERAL) == FormationData.FORMATION_GENERAL_4_3_3 && getCurrentFormationData(team_with_ball, FormationData.INFO_FORMATION_FW) == FormationData.FORMATION_FW_V)  {
                                                                                                                r = 8 + 11 * team_with_ball;
                                                                                                                players[r].setPosXYCobro(-FIELD_CENTER_RADIUS*s, -s);
                                                                                                                players[r].setAngles_SyncRotation(0, s);
                                                                                                        }
                                                                                                        
                                                                                                        // Both team AI strategies are set to NOTHING during
                                                                                                        // the kickoff set-up.
                                                                                                        teamAI[0].setTeamAIStrategy(AITeamStrategy.NOTHING);
                                                                                                        teamAI[1].setTeamAIStrategy(AITeamStrategy.NOTHING);
                                                                                                        limitPlayersMoral();
                                                                                                        cameraControl.setFocusMode(CameraControl.FOCUS_MODE_PRE_SAQUEINICIAL);
                                                                                                        configureLightShaftsVisibility();
                                                                                                        player_field_joystick.setVisible(false);

                                                                                                }
                                                                                                else
                                                                                                        if(cobro == COBRO_SAQUE_TUTORIAL) {
                                                                                                                // Cards are cleared for all but the ball holder
                                                                                                                // before the formation is rebuilt.
                                                                                                                for(i = 0; i < 22; i++)
                                                                                                                        if(i != player_with_ball) 
                                                                                                                                players[i].card = PlayerControl.NO_CARD;

                                                                                                                configSaqueGoalFormation();
                                                                                                                // In these phases team 1's index-0 player holds the
                                                                                                                // ball in hand and is team 1's controlled player.
                                                                                                                if(tutorial_phase == TUTORIAL_PHASE_POST_SHOOT || tutorial_phase == TUTORIAL_PHASE_DF_CHANGE_PLAYER ||
                                                                                                                        tutorial_phase == TUTORIAL_PHASE_TAKE_BALL || tutorial_phase == TUTORIAL_PHASE_POST_TAKE_BALL ||
                                                                                                                        tutorial_phase == TUTORIAL_PHASE_HEALTH_BAR || tutorial_phase == TUTORIAL_PHASE_TACKLE) {
                                                                                                                        setPlayerWithBall(11, BallDribblingHandler.BALL_CONTROL_GRAB_HAND);
                                                                                                                        setControlledPlayer(1, 11);
                                                                                                                        ball_control.attachToHandR(players[11]);
                                                                                                                }
                                                                                                                else {
                                                                                                                        // In TUTORIAL_PHASE_HEADUP_TWXB player 17 dribbles;
                                                                                                                        // in any other phase player 9 gets the ball placed 5
                                                                                                                        // across and one unit ahead of its own spot.
                                                                                                                        if(tutorial_phase == TUTORIAL_PHASE_HEADUP_TWXB) {
                                                                                                                                setPlayerWithBall(17, BallDribblingHandler.BALL_CONTROL_DRIBBLING);
                                                                                                                                setControlledPlayer(1, 17);
                                                                                                                        }
                                                                                                                        else {
                                                                                                                                player_with_ball = 9;
                                                                                                                                setControlledPlayer(1, 17);
                                                                                                                                ball_control.setPosXYStop(5, 0.3f*getFIELD_HALF_HEIGHT() + 1);
                                                                                                                                setPlayerWithBall(9, BallDribblingHandler.BALL_CONTROL_DRIBBLING);
                                                                                                                        }
                                                                                                                }
                                                                                                                
                                                                                                                // Team 1's index-0 player stands 2 units inside the
                                                                                                                // positive end; player 17 stands 10 units to a
                                                                                                                // random side and player 18 at its mirrored x, both
                                                                                                                // facing toward negative y.
                                                                                                                players[11].setPosXYCobro(0, getFIELD_HALF_HEIGHT() - 2);
                                                                                                                players[11].setAngles_SyncRotation(0, -1);
                                                                                                                players[17].setPosXYCobro(10*GameUtils.RandomPlusOrMinus(),getFIELD_HALF_HEIGHT() - GOAL_AREA_SIZE_Y - 3);
                                                                                                                players[17].setAngles_SyncRotation(0, -1);
                                                                                                                players[18].setPosXYCobro(-players[17].posX(), getFIELD_HALF_HEIGHT() - GOAL_AREA_SIZE_Y - 3);
                                                                                                                players[18].setAngles_SyncRotation(0, -1);
                                                                                                                        
                                                                                                                // Player 9 starts at (5, 5) in the head-up and
                                                                                                                // air-pass phases, else at 30% of the half height;
                                                                                                                // player 6 goes near player 18 in
                                                                                                                // TUTORIAL_PHASE_HEADUP_TWXB, at a fixed spot in the
                                                                                                                // other two, else 5 units to a random side.
                                                                                                                if(tutorial_phase == TUTORIAL_PHASE_HEADUP_TWXB || tutorial_phase == TUTORIAL_PHASE_HEADUP_TWB || tutorial_phase == TUTORIAL_PHASE_AIR_PASS_TWB) players[9].setPosXYCobro(5, 5);
                                                                                                                else players[9].setPosXYCobro(5, 0.3f*getFIELD_HALF_HEIGHT());
                                                                                                                players[9].setAngles_SyncRotation(0, 1);
                                                                                                                if(tutorial_phase == TUTORIAL_PHASE_HEADUP_TWXB) players[6].setPosXYCobro(players[18].posX(), players[18].posY() - 2);
                                                                                                                else {
                                                                                                                        if(tutorial_phase == TUTORIAL_PHASE_HEADUP_TWB || tutorial_phase == TUTORIAL_PHASE_AIR_PASS_TWB) players[6].setPosXYCobro(-15, 0.5f*getFIELD_HALF_HEIGHT() + 10);
                                                                                                                        else players[6].setPosXYCobro(5*GameUtils.RandomPlusOrMinus(), 0.3f * getFIELD_HALF_HEIGHT() + 5);
                                                                                                                }
                                                                                                                players[6].setAngles_SyncRotation(0, 1);
                                                                                                                
                                                                                                                // Team 0's controlled player is always player 9 in
                                                                                                                // the tutorial.
                                                                                                                setControlledPlayer(0, 9);
                                                                                                                
                                                                                                                players[player_with_ball].startPassTargeting(true, false, false, false);
                                                                                                                
                                                                                                                teamAI[0].setTeamAIStrategy(AITeamStrategy.NOTHING);
                                                                                                                teamAI[1].setTeamAIStrategy(AITeamStrategy.NOTHING);
                                                                                                                limitPlayersMoral();
                                                                                                                cameraControl.setFocusMode(CameraControl.FOCUS_MODE_TUTORIAL);
                                                                                                                configureLightShaftsVisibility();
                                                                                                                cameraControl.setReferences(getTeamControlledPlayerIndex(0), getTeamControlledPlayerIndex(1));
                                                                                                                
                                                                                                                // Overwrites the ESTADO_COBRO_PREPARADO set earlier
                                                                                                                // by direct assignment, not through setEstadoCobro,
                                                                                                                // and calls finalizeCobro at once, so the tutorial
                                                                                                                // goes straight on within this same call.
                                                                                                                estado_cobro = ESTADO_COBRO_INICIADO;
                                                                                                                finalizeCobro();
                                                                                                                
                                                                                                                // Every player gets RED_CARD except player 9 and
                                                                                                                // whichever of players 6, 11, 17 and 18 the include
                                                                                                                // flags keep; this must run before the
                                                                                                                // configureRedCardIfNeeded loop below, which acts on
                                                                                                                // these cards.
                                                                                                                for(i = 0; i < 22; i++) players[i].card = PlayerControl.RED_CARD;
                                                                                                                players[9].card = PlayerControl.NO_CARD;
                                                                                                                if(include_teammate) players[6].card = PlayerControl.NO_CARD;
                                                                                                                if(include_rival_gk) players[11].card = PlayerControl.NO_CARD;
                                                                                                                if(include_rival_player) players[17].card = PlayerControl.NO_CARD;
                                                                                                                if(include_rival_player2) players[18].card = PlayerControl.NO_CARD;
                                                                                                                // The comparison relies on the phase constants being
                                                                                                                // ordered: every phase numbered below
                                                                                                                // TUTORIAL_PHASE_TAKE_BALL restarts tutorial_timer
                                                                                                                // at 2.
                                                                                                                if(tutorial_phase < TUTORIAL_PHASE_TAKE_BALL) tutorial_timer = 2;
                                                                                                                field_player_names[1].setVisible(tutorial_flag_rival_player_name_visible);
                                                                                                                // The automatic cobro started earlier is disabled
                                                                                                                // for the tutorial.
                                                                                                                auto_cobro_handler.disable();
                                                                                                        }
                                                                                }
                                                        
                                                        // Runs after every layout branch, including the
                                                        // tutorial one, so each player's current card is
                                                        // applied after its position is set.
                                                        for(i = 0; i < 22; i++) players[i].configureRedCardIfNeeded();
                                                        
                                                        // Marking data is started and initialised only after
                                                        // every player has its final position, so it
                                                        // reflects the layout just made.
                                                        camOrientationToRadarOrientation();
                                                        startPlayersMarkingData();
                                                        initializePlayersMarkingData();
                                                        
                                                        // Support and pass data from the previous play are
                                                        // cleared and the ball has no shot aim, so nothing
                                                        // from before the cobro carries over.
                                                        clearPlayersSupport ();
                                                        clearAllPassData ();
                                                        ball_control.shoot_aim = BallControl.SHOOT_AIM_GOAL_NO;
                                                }
                        }
        }
}
