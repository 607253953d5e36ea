public partial class GameControl : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Instantiates the standings-table prefab and keeps its Qualifiers2018TablaPosiciones
    /// component in qualifiers2018_tabla_posiciones. destroyQualifiers2018MainMenu and
    /// on_qualifiers2018_opciones later destroy the table through this field.
    /// </summary>
    public virtual void createQualifiers2018MainMenu_TablaPosiciones()
    {
        qualifiers2018_tabla_posiciones = ((Qualifiers2018TablaPosiciones)((UnityEngine.GameObject)UnityEngine.Object.Instantiate(prefab_qualifiers2018_tabla_posiciones)).GetComponent(typeof(Qualifiers2018TablaPosiciones)));
    }
    
    /// <summary>
    /// Tears down the qualifiers main screen: the GUI player avatar, the main menu object and the
    /// standings table. Most handlers that leave the main menu for another screen call this first.
    /// The options handler removes only the menu and the table, so the avatar stays in place there.
    /// </summary>
    public virtual void destroyQualifiers2018MainMenu()
    {
        DestroyGuiPlayerAvatar();
        UnityEngine.Object.Destroy(qualifiers2018_main_menu.gameObject);
        UnityEngine.Object.Destroy(qualifiers2018_tabla_posiciones.gameObject);
    }
    
    /// <summary>
    /// Exit does not destroy the main menu. It disables the menu and opens the exit-confirmation
    /// box on top, so the is_enabled guards on the other handlers ignore clicks while the box is
    /// open.
    /// </summary>
    public virtual void on_qualifiers2018_mainmenu_salir(MainMenuButton _button)
    {
        // Every main-menu handler begins with this guard, so buttons do nothing while the menu is
        // disabled behind a dialog.
        if (!qualifiers2018_main_menu.is_enabled) return;
        qualifiers2018_main_menu.setEnabled(false);
        UnityEngine.Object.Instantiate(prefab_exit_gamemode_confirm_msgbox);
    }
    
    /// <summary>
    /// Starts the next match. The menu is destroyed and the default match selected before the teams
    /// are filled in: slot 0 always gets the user's team and slot 1 the rival. Uniforms are chosen
    /// only after both slots are set, then the pregame confirmation menu opens.
    /// </summary>
    public virtual void on_qualifiers2018_mainmenu_ok(MainMenuButton _button)
    {
        if (!qualifiers2018_main_menu.is_enabled) return;
        destroyQualifiers2018MainMenu();
        matchControl.qualifiers2018.selectCurrentDefaultMatch();
        team_id[0] = matchControl.qualifiers2018.user_team;
        team_id[1] = matchControl.qualifiers2018.getCurrentRivalId();
        selectUniforms();
        createPregameConfirmMenu();
    }
    
    public virtual void on_qualifiers2018_opciones(MainMenuButton _button)
    {
        if (!qualifiers2018_main_menu.is_enabled) return;
        // Destroys the menu and the table directly instead of calling
        // destroyQualifiers2018MainMenu, so the player avatar survives while the options screen is
        // shown.
        UnityEngine.Object.Destroy(qualifiers2018_main_menu.gameObject);
        UnityEngine.Object.Destroy(qualifiers2018_tabla_posiciones.gameObject);
        // config_options_menu is read right after this call, so the creation step has to assign it
        // before the back-button id can be set on its OptionsMenu_MasterMenuHandler.
        createConfigOptionsMenu();
        ((OptionsMenu_MasterMenuHandler)config_options_menu.GetComponent(typeof(OptionsMenu_MasterMenuHandler))).setBackButtonId(BUTTON_ID_QUALIFIERS2018_OPCIONES_ATRAS);
    }
    
    /// <summary>
    /// Leaving options has no is_enabled guard because the main menu object no longer exists at
    /// this point. Options are saved before the qualifiers buttons are rebuilt with
    /// createQualifiers2018MainMenuButtons rather than the full main-menu creation.
    /// </summary>
    public virtual void on_qualifiers2018_opciones_volver(MainMenuButton _button)
    {
        destroyConfigOptionsMenu();
        saveConfigOptions();
        createQualifiers2018MainMenuButtons();
    }
    
    public virtual void on_qualifiers2018_desafios(MainMenuButton button)
    {
        if (!qualifiers2018_main_menu.is_enabled) return;
        // Removes the object that holds the clicked button, which is the button's parent, before
        // the rest of the main screen is torn down and the challenges panel is created.
        UnityEngine.Object.Destroy(((UnityEngine.Component)((UnityEngine.Component)button).transform.parent).gameObject);
        destroyQualifiers2018MainMenu();
        qualifiers2018_desafios_menu = ((Qualifiers2018ChallengesPanel)((UnityEngine.GameObject)UnityEngine.Object.Instantiate(prefab_qualifiers2018_desafios_menu)).GetComponent(typeof(Qualifiers2018ChallengesPanel)));
    }
    
    /// <summary>
    /// Shared by the career and qualifiers challenge lists. It disables the challenges panel so no
    /// second challenge can be opened. It then opens the details box prefab for the current
    /// game_mode and fills it from the clicked DesafioButton.
    /// </summary>
    public virtual void on_select_challenge_clic(MainMenuButton button)
    {
        DesafioButton desafio_button = null;
        if (!qualifiers2018_desafios_menu.is_enabled) return;
        // Stays false until on_qualifiers2018_desafios_detalles_back sets it back to true when the
        // details box is closed.
        qualifiers2018_desafios_menu.is_enabled = false;
        if (game_mode == GAME_MODE_CARRERA) qualifiers2018_desafios_detalles_msgbox = ((DesafioInfoMsgBoxHandler)((UnityEngine.GameObject)UnityEngine.Object.Instantiate(prefab_carrera_desafios_detalles_msgbox)).GetComponent(typeof(DesafioInfoMsgBoxHandler))); else qualifiers2018_desafios_detalles_msgbox = ((DesafioInfoMsgBoxHandler)((UnityEngine.GameObject)UnityEngine.Object.Instantiate(prefab_qualifiers2018_desafios_detalles_msgbox)).GetComponent(typeof(DesafioInfoMsgBoxHandler)));
        desafio_button = ((DesafioButton)((UnityEngine.Component)button).gameObject.GetComponent(typeof(DesafioButton)));
        // Buttons in BUTTON_MODE_FUTURE_CHALLENGE mode show the challenge in its locked form.
        // Every other button mode shows the normal challenge details.
        if (desafio_button.button_mode == Qualifiers2018ChallengesPanel.BUTTON_MODE_FUTURE_CHALLENGE) qualifiers2018_desafios_detalles_msgbox.setLockedChallenge(desafio_button.challenge); else qualifiers2018_desafios_detalles_msgbox.setChallenge(desafio_button.challenge);
    }
    
    public virtual void on_qualifiers2018_desafios_back(MainMenuButton button)
    {
        if (!qualifiers2018_desafios_menu.is_enabled) return;
        UnityEngine.Object.Destroy(((UnityEngine.Component)((UnityEngine.Component)button).transform.parent).gameObject);
        // Returns to the menu of the mode that opened the panel. In any game mode other than
        // qualifiers or career, only the panel is destroyed and no menu is created.
        if (game_mode == GAME_MODE_QUALIFIERS2018) createQualifiers2018MainMenu(); else if (game_mode == GAME_MODE_CARRERA) createCarreraMenu();
    }
    
    /// <summary>
    /// After the final-result screen, at most one follow-up is chosen, in this priority: challenge
    /// accomplished, then the phase-1 final-match verdict, otherwise the endgame menu again. The
    /// challenge box's own OK handler continues with the last two cases, so the phase-1 verdict
    /// still appears after a challenge. The save runs whichever branch is taken.
    /// </summary>
    public virtual void on_qualifiers2018_final_result_ok(MainMenuButton button)
    {
        destroyEndgameMenu();
        if (matchControl.qualifiers2018.currentChallengeAcomplished(matchControl)) createChallengeAcomplishedMenu(); else if (matchControl.qualifiers2018.isFase1FinalMatch()) createFase1FinalMatchMsgBox(); else createEndgameMenu();
        saveQualifiers2018();
    }
    
    /// <summary>
    /// Group-wide results are recorded, and the group counter advanced, only when the match just
    /// played is the current group match. Example: current_group_match 3 and selected_match 3
    /// registers all group scores and moves the counter to 4. Replaying date 1 while the counter is
    /// 3 records only the user's score.
    /// </summary>
    public virtual void qualifiers2018_aftermatch_register_score()
    {
        if (matchControl.qualifiers2018.current_group_match == matchControl.qualifiers2018.selected_match)
        {
            matchControl.qualifiers2018.registerCurrentGroupScores(matchControl);
            matchControl.qualifiers2018.current_group_match++;
        }
        matchControl.qualifiers2018.registerCurrentGroupUserScore(matchControl);
    }
    
    public virtual void on_qualifiers2018_desafios_detalles_back(MainMenuButton button)
    {
        // Closes the details box by destroying the clicked button's parent and re-enables the
        // challenges panel that on_select_challenge_clic disabled.
        UnityEngine.Object.Destroy(((UnityEngine.Component)((UnityEngine.Component)button).transform.parent).gameObject);
        qualifiers2018_desafios_menu.is_enabled = true;
    }
    
    /// <summary>
    /// Opens the strategy screen in training mode. Only the user's team is placed in slot 0, with
    /// its uniform, and matchControl builds a single team from it before the strategy menu is
    /// created.
    /// </summary>
    public virtual void on_qualifiers2018_strategy(MainMenuButton button)
    {
        if (!qualifiers2018_main_menu.is_enabled) return;
        UnityEngine.Object.Destroy(((UnityEngine.Component)((UnityEngine.Component)button).transform.parent).gameObject);
        destroyQualifiers2018MainMenu();
        matchControl.qualifiers2018.selectCurrentDefaultMatch();
        training_mode = true;
        team_id[0] = matchControl.qualifiers2018.user_team;
        selectUserTeamUniform();
        matchControl.createSimpleTeam();
        createStrategyMenu();
    }
    
    /// <summary>
    /// Shows the challenge-completed box, filled with the ChallengeData looked up from the current
    /// challenge id.
    /// </summary>
    public virtual void createChallengeAcomplishedMenu()
    {
        DesafioSuperadoInfoMsgBoxHandler desafio_superado_msgbox = null;
        desafio_superado_msgbox = ((DesafioSuperadoInfoMsgBoxHandler)((UnityEngine.GameObject)UnityEngine.Object.Instantiate(prefab_qualifiers2018_desafio_superado_msgbox)).GetComponent(typeof(DesafioSuperadoInfoMsgBoxHandler)));
        desafio_superado_msgbox.setChallenge(ChallengeData.getData(matchControl.qualifiers2018.getCurrentChallengeId()));
    }
    
    public virtual void on_qualifiers2018_desafio_terminado_msgbox_ok(MainMenuButton button)
    {
        UnityEngine.Object.Destroy(((UnityEngine.Component)((UnityEngine.Component)button).transform.parent).gameObject);
        // In career mode the OK leads to the career progress screen. Otherwise it continues the
        // same chain as on_qualifiers2018_final_result_ok after the challenge step: the phase-1
        // verdict if this was the phase's final match, else the endgame menu.
        if (game_mode == GAME_MODE_CARRERA) createCarreraEndmatchProgressMenu(); else if (matchControl.qualifiers2018.isFase1FinalMatch()) createFase1FinalMatchMsgBox(); else createEndgameMenu();
    }
    
    public virtual void createFase1FinalMatchMsgBox()
    {
        // Phase 1 counts as passed only when userIsInPosition(0) is true. Any other position shows
        // the not-passed box.
        if (matchControl.qualifiers2018.userIsInPosition(0)) UnityEngine.Object.Instantiate(prefab_qualifiers2018_fase1_superada); else UnityEngine.Object.Instantiate(prefab_qualifiers2018_fase1_NOsuperada);
    }
    
    public virtual void on_qualifiers2018_finalfase1_msgbox_ok(MainMenuButton button)
    {
        UnityEngine.Object.Destroy(((UnityEngine.Component)((UnityEngine.Component)button).transform.parent).gameObject);
        // The champion papers effect is cleared before the match is ended and the mode returns to
        // its menus.
        matchControl.cinematic_handler.destroyPapelesCampeon();
        qualifiers2018MatchEndToMainMenu();
    }
    
    /// <summary>
    /// Sets the app state to PREGAME_MENU before hiding the in-game GUI and terminating the match.
    /// The after-endgame step then decides which screen comes next.
    /// </summary>
    public virtual void qualifiers2018MatchEndToMainMenu()
    {
        matchControl.app_state = MatchControl.PREGAME_MENU;
        hideIngameGui();
        matchControl.TerminateMatch();
        qualifiers2018AfterEndgameMenu();
    }
    
    /// <summary>
    /// Picks the screen shown after a match. A non-final match, or a final with the user not in
    /// position 0, returns to the qualifiers info container. A won final with the tournament not
    /// yet marked won grants rewards by user_league and difficulty. When a reward screen is shown,
    /// user_won_tournament is left false here. When nothing is left to unlock, the flag is set and
    /// the main menu opens. A final already marked won goes straight to the main menu.
    /// </summary>
    public virtual void qualifiers2018AfterEndgameMenu()
    {
        bool update_saved_leagues = false;
        if (!matchControl.qualifiers2018.isFase1FinalMatch()) createQualifiers2018InfoContainer(); else if (matchControl.qualifiers2018.userIsInPosition(0)) {
            if (!matchControl.qualifiers2018.user_won_tournament)
            {
                update_saved_leagues = true;
                // Colombia and Ecuador leagues unlock the Argentina friendly league once. When
                // that league is already unlocked, the win is only recorded.
                if (matchControl.qualifiers2018.user_league == League.COLOMBIA || matchControl.qualifiers2018.user_league == League.ECUADOR)
                {
                    if (!FriendlyUnlockedLeagues.friendly_unlocked_leagues[League.ARGENTINA])
                    {
                        SaveGameManager.sInstance.unlockFriendlyLeagueAndSave(League.ARGENTINA);
                        createLigaDesbloqueadaQuickMsgBox(League.ARGENTINA, LanguageHandler.LigaArgentina2016);
                    }
                    else
                    {
                        matchControl.qualifiers2018.user_won_tournament = true;
                        createMainMenu();
                    }
                }
                else if (matchControl.qualifiers2018.user_league == League.LATAM2015)
                {
                    // LATAM2015 rewards depend on difficulty. Very easy or lower unlocks Uruguay,
                    // easy unlocks Chile, and normal unlocks Brasil and Argentina. Any higher
                    // difficulty has no team reward and only records the win.
                    if (matchControl.qualifiers2018.difficulty <= MatchControl.DIFFICULTY_VERY_EASY)
                    {
                        if (!FriendlyUnlockedTeams.friendly_unlocked_teams[Teams.TEAM_LATAM2015_URUGUAY])
                        {
                            createLatam2015DesbloquearEquipoMenu(new int[] {Teams.TEAM_LATAM2015_URUGUAY});
                        }
                        else
                        {
                            matchControl.qualifiers2018.user_won_tournament = true;
                            createMainMenu();
                        }
                    }
                    else if (matchControl.qualifiers2018.difficulty == MatchControl.DIFFICULTY_EASY)
                    {
                        if (!FriendlyUnlockedTeams.friendly_unlocked_teams[Teams.TEAM_LATAM2015_CHILE])
                        {
                            createLatam2015DesbloquearEquipoMenu(new int[] {Teams.TEAM_LATAM2015_CHILE});
                        }
                        else
                        {
                            matchControl.qualifiers2018.user_won_tournament = true;
                            createMainMenu();
                        }
                    }
                    else if (matchControl.qualifiers2018.difficulty == MatchControl.DIFFICULTY_NORMAL)
                    {
                        if (!FriendlyUnlockedTeams.friendly_unlocked_teams[Teams.TEAM_LATAM2015_BRASIL] 
                            || !FriendlyUnlockedTeams.friendly_unlocked_teams[Teams.TEAM_LATAM2015_ARGENTINA])
                        {
                            // Collects only the teams still locked. Example: Brasil locked and
                            // Argentina already unlocked gives the array {TEAM_LATAM2015_BRASIL}.
                            // ToBuiltin converts the collected values to an int[] for the unlock
                            // menu.
                            UnityScript.Lang.Array new_unlocked_teams = new UnityScript.Lang.Array();
                            if (!FriendlyUnlockedTeams.friendly_unlocked_teams[Teams.TEAM_LATAM2015_BRASIL]) new_unlocked_teams.Add(Teams.TEAM_LATAM2015_BRASIL);
                            if (!FriendlyUnlockedTeams.friendly_unlocked_teams[Teams.TEAM_LATAM2015_ARGENTINA]) new_unlocked_teams.Add(Teams.TEAM_LATAM2015_ARGENTINA);
                            createLatam2015DesbloquearEquipoMenu(((int[])(new_unlocked_teams.ToBuiltin(typeof(int)) as int[])));
                        }
                        else
                        {
                            matchControl.qualifiers2018.user_won_tournament = true;
                            createMainMenu();
                        }
                    }
                    else
                    {
                        matchControl.qualifiers2018.user_won_tournament = true;
                        createMainMenu();
                    }
                }
                else
                {
                    matchControl.qualifiers2018.user_won_tournament = true;
                    createMainMenu();
                }
            } else createMainMenu();
        } else createQualifiers2018InfoContainer();
        // The save runs only on the first-place, not-yet-won path, which is where
        // user_won_tournament may have been set or a league unlocked.
        if (update_saved_leagues) saveQualifiers2018();
    }
    
    public virtual void createQualifiers2018EndgameMenu()
    {
        // Only one endgame menu may exist at a time. Unity's overloaded == also treats a destroyed
        // object as null, so a destroyed menu lets a new one be created.
        if (!((UnityEngine.Object)endgame_menu == (UnityEngine.Object)null)) return;
        endgame_menu = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(prefab_qualifiers2018_endgame_menu);
    }
    
    /// <summary>
    /// Takes no button argument, unlike the other handlers. It swaps the main screen for the
    /// details panel, with the same enabled guard.
    /// </summary>
    public virtual void on_qualifiers2018_tabla_clic()
    {
        if (!qualifiers2018_main_menu.is_enabled) return;
        destroyQualifiers2018MainMenu();
        createQualifiers2018DetailsMenuHandler();
    }
    
    public virtual void createQualifiers2018DetailsMenuHandler()
    {
        qualifiers2018_details_panel = ((Qualifiers2018DetailsPanel)((UnityEngine.GameObject)UnityEngine.Object.Instantiate(prefab_qualifiers2018_details_panel)).GetComponent(typeof(Qualifiers2018DetailsPanel)));
    }
    
    public virtual void createQualifiers2018TablaPosicionesDetails()
    {
        // Created lazily. A second call while the view exists does nothing, so repeated tab clicks
        // never stack copies.
        if ((UnityEngine.Object)qualifiers2018_tabla_posiciones_details == (UnityEngine.Object)null) qualifiers2018_tabla_posiciones_details = ((Qualifiers2018PositionTableDetailsHandler)((UnityEngine.GameObject)UnityEngine.Object.Instantiate(prefab_qualifiers2018_tabla_posiciones_details)).GetComponent(typeof(Qualifiers2018PositionTableDetailsHandler)));
    }
    
    /// <summary>
    /// Clears the field after Destroy so the next create call builds a fresh view. When the view is
    /// absent, the call does nothing.
    /// </summary>
    public virtual void destroyQualifiers2018TablaPosicionesDetails()
    {
        if ((UnityEngine.Object)qualifiers2018_tabla_posiciones_details != (UnityEngine.Object)null)
        {
            UnityEngine.Object.Destroy(qualifiers2018_tabla_posiciones_details.gameObject);
            qualifiers2018_tabla_posiciones_details = null;
        }
    }
    
    public virtual void createQualifiers2018CalendarDetails()
    {
        // Same lazy, single-instance creation as the standings details view.
        if ((UnityEngine.Object)qualifiers2018_calendar_details == (UnityEngine.Object)null) qualifiers2018_calendar_details = ((Qualifiers2018CalendarDetailsHandler)((UnityEngine.GameObject)UnityEngine.Object.Instantiate(prefab_qualifiers2018_calendar_details)).GetComponent(typeof(Qualifiers2018CalendarDetailsHandler)));
    }
    
    public virtual void destroyQualifiers2018CalendarDetails()
    {
        if ((UnityEngine.Object)qualifiers2018_calendar_details != (UnityEngine.Object)null)
        {
            UnityEngine.Object.Destroy(qualifiers2018_calendar_details.gameObject);
            qualifiers2018_calendar_details = null;
        }
    }
    
    /// <summary>
    /// Removes the details panel together with both of its sub-views. The sub-view destroy methods
    /// do nothing for views that were never opened.
    /// </summary>
    public virtual void destroyQualifiers2018DetailsMenuHandler()
    {
        UnityEngine.Object.Destroy(qualifiers2018_details_panel.gameObject);
        destroyQualifiers2018CalendarDetails();
        destroyQualifiers2018TablaPosicionesDetails();
    }
    
    public virtual void on_qualifiers2018_details_back(MainMenuButton button)
    {
        // This guard reads the component's Behaviour.enabled flag, not the is_enabled field that
        // the other menus use.
        if (!qualifiers2018_details_panel.enabled) return;
        destroyQualifiers2018DetailsMenuHandler();
        createQualifiers2018MainMenu();
    }
    
    /// <summary>
    /// Same setup as the strategy screen: training mode, the user's team alone in slot 0 and a
    /// single team built by matchControl. The team training menu opens instead of the strategy
    /// menu.
    /// </summary>
    public virtual void on_qualifiers2018_team_training(MainMenuButton button)
    {
        if (!qualifiers2018_main_menu.is_enabled) return;
        UnityEngine.Object.Destroy(((UnityEngine.Component)((UnityEngine.Component)button).transform.parent).gameObject);
        destroyQualifiers2018MainMenu();
        matchControl.qualifiers2018.selectCurrentDefaultMatch();
        training_mode = true;
        team_id[0] = matchControl.qualifiers2018.user_team;
        selectUserTeamUniform();
        matchControl.createSimpleTeam();
        qualifiers2018_team_training_menu = ((TeamTrainingMenuHandler)((UnityEngine.GameObject)UnityEngine.Object.Instantiate(prefab_qualifiers2018_team_training_menu)).GetComponent(typeof(TeamTrainingMenuHandler)));
    }
    
    public virtual void on_qualifiers2018_team_training_back(MainMenuButton button)
    {
        // Both guards also block leaving while the help overlay is shown.
        if (!qualifiers2018_team_training_menu.is_enabled) return;
        if (qualifiers2018_team_training_menu.show_help) return;
        // Undoes the training setup: the flag is cleared, the menu and the single team are
        // destroyed, and the main menu returns. The save records the training changes made on this
        // screen.
        training_mode = false;
        UnityEngine.Object.Destroy(qualifiers2018_team_training_menu.gameObject);
        createQualifiers2018MainMenu();
        matchControl.destroySimpleTeam();
        saveQualifiers2018();
    }
    
    public virtual void on_qualifiers2018_special_training_start(MainMenuButton button)
    {
        if (!qualifiers2018_team_training_menu.is_enabled) return;
        if (qualifiers2018_team_training_menu.show_help) return;
        // The training menu and its StTeam child are disabled before the powers purchase menu
        // opens, so the team list cannot be used behind it.
        qualifiers2018_team_training_menu.is_enabled = false;
        ((StTeam)((UnityEngine.Component)qualifiers2018_team_training_menu).GetComponentInChildren(typeof(StTeam))).setEnabled(false);
        createBuyPowersMenu(2);
    }
    
    /// <summary>
    /// Checks whether the player selected in the training menu can train now. The menu and its
    /// StTeam child are disabled first in every branch. A locked date shows a message with the
    /// unlock date, and available options open the confirmation box. With no options, the
    /// no-training box is shown with its prefab text unchanged. Cancel and OK on the confirmation
    /// box re-enable the menu through qualifiers2018_team_training_menu_set_enabled.
    /// </summary>
    public virtual void on_qualifiers2018_team_training_start(MainMenuButton button)
    {
        PlayerControl player_control = null;
        int player_stats_index = 0;
        int player_training_level = 0;
        StatsTrainingData[] training_options = null;
        int next_training_available = 0;
        if (!qualifiers2018_team_training_menu.is_enabled) return;
        if (qualifiers2018_team_training_menu.show_help) return;
        // The player comes from team 0 at the list index selected in the training menu. Training
        // data is keyed by the player's stats index, not by that list index.
        player_control = matchControl.getPlayerFromTeamControl_DefaultIndex(0, qualifiers2018_team_training_menu.selected_player_team_index);
        player_stats_index = player_control.getPlayerIndexForStats();
        player_training_level = matchControl.qualifiers2018.getPlayerTrainingLevel(player_stats_index, matchControl.qualifiers2018.current_group_match);
        qualifiers2018_team_training_menu.is_enabled = false;
        ((StTeam)((UnityEngine.Component)qualifiers2018_team_training_menu).GetComponentInChildren(typeof(StTeam))).setEnabled(false);
        next_training_available = matchControl.qualifiers2018.getPlayerNextTrainingAvailableDate(player_stats_index);
        // Training is locked while its next available date is later than the current group match.
        if (next_training_available > matchControl.qualifiers2018.current_group_match)
        {
            qualifiers2018_no_training_available_msgbox = ((NarrowMsgBoxHandler)((UnityEngine.GameObject)UnityEngine.Object.Instantiate(prefab_qualifiers2018_no_training_available_msgbox)).GetComponent(typeof(NarrowMsgBoxHandler)));
            // The message shows next_training_available + 1, so a stored value of 2 is displayed
            // as 3.
            qualifiers2018_no_training_available_msgbox.menu_msg = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(LanguageHandler.NeedToUnlockTraining_A, next_training_available + 1), LanguageHandler.NeedToUnlockTraining_B);
        }
        else
        {
            training_options = matchControl.qualifiers2018.getPlayerTrainingOptions(player_stats_index);
            if (((System.Array)training_options).Length > 0)
            {
                qualifiers2018_confirm_training_msgbox = ((ConfirmTrainingMsgBoxHandler)((UnityEngine.GameObject)UnityEngine.Object.Instantiate(prefab_qualifiers2018_confirm_training_msgbox)).GetComponent(typeof(ConfirmTrainingMsgBoxHandler)));
                qualifiers2018_confirm_training_msgbox.setTrainingOptions(training_options);
            }
            else
            {
                qualifiers2018_no_training_available_msgbox = ((NarrowMsgBoxHandler)((UnityEngine.GameObject)UnityEngine.Object.Instantiate(prefab_qualifiers2018_no_training_available_msgbox)).GetComponent(typeof(NarrowMsgBoxHandler)));
            }
        }
    }
    
    public virtual void on_qualifiers2018_team_training_cancel(MainMenuButton button)
    {
        // The cancel is ignored while the confirmation box is disabled, for example under the
        // no-points box.
        if (!qualifiers2018_confirm_training_msgbox.is_enabled) return;
        UnityEngine.Object.Destroy(((UnityEngine.Component)((UnityEngine.Component)button).transform.parent).gameObject);
        qualifiers2018_team_training_menu_set_enabled();
    }
    
    /// <summary>
    /// Applies the chosen training. If it is unaffordable, the confirmation box is disabled and the
    /// no-points box opens; its OK handler re-enables the confirmation box. If it is affordable,
    /// the training is recorded in the qualifiers data and the skill points text is refreshed. The
    /// same bonus is then added to the live player so the change shows without rebuilding the team.
    /// </summary>
    public virtual void on_qualifiers2018_team_training_ok(MainMenuButton button)
    {
        PlayerControl player_control = null;
        PlayerStats training_stats = null;
        if (!qualifiers2018_confirm_training_msgbox.is_enabled) return;
        if (!qualifiers2018_confirm_training_msgbox.isSelectedTrainingAffordable())
        {
            qualifiers2018_confirm_training_msgbox.is_enabled = false;
            UnityEngine.Object.Instantiate(prefab_qualifiers2018_no_training_points);
        }
        else
        {
            player_control = matchControl.getPlayerFromTeamControl_DefaultIndex(0, matchControl.gameControl.qualifiers2018_team_training_menu.selected_player_team_index);
            // Records the training against the player's stats index and the selected training id
            // in the qualifiers data, which saveQualifiers2018 later writes out.
            matchControl.qualifiers2018.applyTraining(player_control.getPlayerIndexForStats(), qualifiers2018_confirm_training_msgbox.selected_training_id);
            qualifiers2018_team_training_menu.updateSkillPointsMsgRect();
            training_stats = StatsTrainingData.getData(qualifiers2018_confirm_training_msgbox.selected_training_id).stats_bonus;
            // Stat bonuses are scaled by 0.01 before being added. Example: a dribbling bonus of 5
            // adds 0.05 to the player's dribbling.
            player_control.player_stats_control.dribbling = player_control.player_stats_control.dribbling + (0.01f * training_stats.dribbling);
            player_control.player_stats_control.defense = player_control.player_stats_control.defense + (0.01f * training_stats.defense);
            player_control.player_stats_control.intercept = player_control.player_stats_control.intercept + (0.01f * training_stats.intercept);
            player_control.player_stats_control.pass = player_control.player_stats_control.pass + (0.01f * training_stats.pass);
            player_control.player_stats_control.shoot = player_control.player_stats_control.shoot + (0.01f * training_stats.shoot);
            player_control.player_stats_control.jump = player_control.player_stats_control.jump + (0.01f * training_stats.jump);
            player_control.player_stats_control.save = player_control.player_stats_control.save + (0.01f * training_stats.save);
            player_control.player_stats_control.stamina = player_control.player_stats_control.stamina + (0.01f * training_stats.stamina);
            player_control.player_stats_control.speed = player_control.player_stats_control.speed + (0.01f * training_stats.speed);
            // The live training level rises by one for each applied training.
            player_control.player_stats_control.training_level = player_control.player_stats_control.training_level + 1;
            qualifiers2018_team_training_menu.player_info1.setShowPlayerFutureTraining(null);
            // The confirmation box is destroyed before the menu is re-enabled, so the menu never
            // becomes usable while the box remains.
            UnityEngine.Object.Destroy(qualifiers2018_confirm_training_msgbox.gameObject);
            qualifiers2018_team_training_menu_set_enabled();
        }
    }
    
    /// <summary>
    /// Reverses the disabling done when a training dialog opened: the menu flag, the StTeam child
    /// and the future-training preview, which is cleared with null.
    /// </summary>
    public virtual void qualifiers2018_team_training_menu_set_enabled()
    {
        qualifiers2018_team_training_menu.is_enabled = true;
        ((StTeam)((UnityEngine.Component)qualifiers2018_team_training_menu).GetComponentInChildren(typeof(StTeam))).setEnabled(true);
        qualifiers2018_team_training_menu.player_info1.setShowPlayerFutureTraining(null);
    }
    
    public virtual void on_qualifiers2018_no_skill_points_ok(MainMenuButton button)
    {
        // Checked for null because the help handler may already have destroyed the confirmation
        // box.
        if ((UnityEngine.Object)qualifiers2018_confirm_training_msgbox != (UnityEngine.Object)null) qualifiers2018_confirm_training_msgbox.is_enabled = true;
        UnityEngine.Object.Destroy(((UnityEngine.Component)((UnityEngine.Component)button).transform.parent).gameObject);
    }
    
    /// <summary>
    /// Opening help first destroys any training message box that is still open, then shows the help
    /// overlay. Both guards stop it while help is already shown or the menu is disabled.
    /// </summary>
    public virtual void on_qualifiers2018_team_training_ayuda(MainMenuButton button)
    {
        if (qualifiers2018_team_training_menu.show_help) return;
        if (!qualifiers2018_team_training_menu.is_enabled) return;
        if ((UnityEngine.Object)qualifiers2018_no_training_available_msgbox != (UnityEngine.Object)null) UnityEngine.Object.Destroy(qualifiers2018_no_training_available_msgbox.gameObject);
        if ((UnityEngine.Object)qualifiers2018_confirm_training_msgbox != (UnityEngine.Object)null) UnityEngine.Object.Destroy(qualifiers2018_confirm_training_msgbox.gameObject);
        if ((UnityEngine.Object)qualifiers2018_no_training_available_msgbox != (UnityEngine.Object)null) UnityEngine.Object.Destroy(qualifiers2018_no_training_available_msgbox.gameObject);
        qualifiers2018_team_training_menu.showHelp();
    }
    
    /// <summary>
    /// In qualifiers mode, picking an unlocked date makes it the selected match and sets up the
    /// user and rival teams and uniforms before the details panel closes. Picking a date earlier
    /// than current_group_match makes the after-match registration record only the user's score.
    /// Any other game mode goes straight to the pregame confirmation menu.
    /// </summary>
    public virtual void on_select_match_date(MainMenuButton button)
    {
        Qualifiers2018SelectDateButton date_button = null;
        if (game_mode == GAME_MODE_QUALIFIERS2018)
        {
            date_button = ((Qualifiers2018SelectDateButton)((UnityEngine.Component)button).gameObject.GetComponent(typeof(Qualifiers2018SelectDateButton)));
            // Locked dates return before any state changes, so no pregame menu opens.
            if (date_button.is_locked) return;
            matchControl.qualifiers2018.selected_match = date_button.date;
            team_id[0] = matchControl.qualifiers2018.user_team;
            team_id[1] = matchControl.qualifiers2018.getCurrentRivalId();
            selectUniforms();
            destroyQualifiers2018DetailsMenuHandler();
        }
        createPregameConfirmMenu();
    }
    
    /// <summary>
    /// Stores the whole qualifiers state as its ToString text in PlayerPrefs. The key is the
    /// sub-mode's single-save key followed by the save game code. The loading details are written
    /// right after.
    /// </summary>
    public virtual void saveQualifiers2018()
    {
        string key = getSingleSaveKey();
        string player_name = getSaveGameCode();
        UnityEngine.PlayerPrefs.SetString(Boo.Lang.Runtime.RuntimeServices.op_Addition(key, player_name), matchControl.qualifiers2018.ToString());
        saveQualifiers2018LoadingDetails();
    }
    
    /// <summary>
    /// Qualifiers LATAM 2018 and national league 2016 share this save code, and sub_game_mode
    /// selects which PlayerPrefs keys are used. Any other sub-mode gets null from all three key
    /// getters.
    /// </summary>
    public virtual string getSavesListKey()
    {
        if (sub_game_mode == SUB_GAME_MODE_QF_LATAM_2018)
        {
            return PLAYER_PREF_QUALIFIERS2018_SAVES_LIST;
        }
        if (sub_game_mode == SUB_GAME_MODE_NATLEAGUE_2016)
        {
            return PLAYER_PREF_NATLEAGUE_2016_SAVES_LIST;
        }
        return null;
    }
    
    public virtual string getSingleSaveKey()
    {
        if (sub_game_mode == SUB_GAME_MODE_QF_LATAM_2018)
        {
            return PLAYER_PREF_QUALIFIERS2018_SAVE_ID;
        }
        if (sub_game_mode == SUB_GAME_MODE_NATLEAGUE_2016)
        {
            return PLAYER_PREF_NATLEAGUE_2016_SAVE_ID;
        }
        return null;
    }
    
    public virtual string getDetailsSaveKey()
    {
        if (sub_game_mode == SUB_GAME_MODE_QF_LATAM_2018)
        {
            return PLAYER_PREF_QUALIFIERS2018_DETAILS_SAVE_ID;
        }
        if (sub_game_mode == SUB_GAME_MODE_NATLEAGUE_2016)
        {
            return PLAYER_PREF_NATLEAGUE_2016_DETAILS_SAVE_ID;
        }
        return null;
    }
    
    /// <summary>
    /// Continues the saved LATAM2015 game from slot "0". team_id[0] is read only after loading and
    /// menu creation, so it takes the saved user team before the avatar is built.
    /// </summary>
    public virtual void on_latam2015_continuar(MainMenuButton button)
    {
        UnityEngine.Object.Destroy(((UnityEngine.Component)((UnityEngine.Component)button).transform.parent).gameObject);
        loadSavedLatam2015("0");
        createLatam2015MainMenu();
        team_id[0] = matchControl.latam2015.user_team;
        createGuiPlayerAvatar();
        matchControl.cameraControl.doSetFocusMode(CameraControl.FOCUS_MODE_PREGAME_GAMEMODEMENU);
    }
    
    /// <summary>
    /// Leaves the main menu for LATAM2015. The connection check is started as a coroutine, and
    /// has_internet_connection decides between the requires-connection box and the game. With a
    /// save, the player chooses new or continue. Without one, a new game starts with both hint
    /// messages flagged to show.
    /// </summary>
    public virtual void on_main_menu_latam2015_clic(MainMenuButton button)
    {
        UnityEngine.Object.Destroy(((UnityEngine.Component)((UnityEngine.Component)button).transform.parent).gameObject);
        destroyMainMenuAvatar();
        game_mode = GAME_MODE_LATAM2015;
        StartCoroutine_Auto(hasInternetConection());
        if (!has_internet_connection) UnityEngine.Object.Instantiate(prefab_requiere_conexion_msgbox); else
        {
            select_team_mode = SELECT_TEAM_CARRERA_USER;
            getHasSavedLatam2015();
            if (has_saved_latam2015)
            {
                UnityEngine.Object.Instantiate(prefab_latam2015_new_or_continue_menu);
            }
            else
            {
                need_to_show_latam2015_select_team_msg = true;
                need_to_show_latam2015_config_msg = true;
                createNewLatam2015();
            }
        }
    }
    
    public virtual void on_latam2015_new(MainMenuButton _button)
    {
        UnityEngine.Object.Destroy(((UnityEngine.Component)((UnityEngine.Component)_button).transform.parent).gameObject);
        // Both hint flags are raised again so a restarted game shows the team-selection and
        // configuration messages like a first one.
        need_to_show_latam2015_select_team_msg = true;
        need_to_show_latam2015_config_msg = true;
        createNewLatam2015();
    }
    
    /// <summary>
    /// Starts a fresh LATAM2015 game with Bolivia as the default team. The formation and line
    /// styles are copied from that team's strategy data. The team chooser opens in LATAM2015 show
    /// mode with its lock display updated, alongside the avatar and camera. The chooser is left
    /// disabled while the info box is shown on top.
    /// </summary>
    public virtual void createNewLatam2015()
    {
        TeamStrategyData user_ts = null;
        matchControl.latam2015 = new Latam2015Data();
        // The default team is set before team_id[0] so uniform selection and the avatar start from
        // it.
        matchControl.latam2015.user_team = Teams.TEAM_LATAM2015_BOLIVIA;
        team_id[0] = matchControl.latam2015.user_team;
        user_ts = Teams.getTeamStrategyData(team_id[0]);
        matchControl.latam2015.team_formation = user_ts.formation;
        matchControl.latam2015.team_df_style = user_ts.df_style;
        matchControl.latam2015.team_mf_style = user_ts.mf_style;
        matchControl.latam2015.team_fw_style = user_ts.fw_style;
        selectUserTeamUniform();
        latam2015_elegir_equipo_menu = ((CarreraEquipoCambiarMenuHandler)((UnityEngine.GameObject)UnityEngine.Object.Instantiate(prefab_latam2015_elegir_equipo_menu)).GetComponent(typeof(CarreraEquipoCambiarMenuHandler)));
        latam2015_elegir_equipo_menu.setShowMode(CarreraEquipoCambiarMenuHandler.SHOW_MODE_LATAM2015);
        latam2015_elegir_equipo_menu.updateShowTeamLock();
        createGuiPlayerAvatar();
        matchControl.cameraControl.doSetFocusMode(CameraControl.FOCUS_MODE_PREGAME_GAMEMODEMENU);
        matchControl.loadLatam2015TeamFormation();
        latam2015_elegir_equipo_menu.is_enabled = false;
        UnityEngine.Object.Instantiate(prefab_latam2015_elegir_equipo_info_msgbox);
    }
    
    public virtual void on_latam2015_salir(MainMenuButton button)
    {
        // Like the qualifiers exit, the menu is only disabled and stays behind the confirmation
        // box.
        if (!latam2015_main_menu.is_enabled) return;
        latam2015_main_menu.setEnabled(false);
        UnityEngine.Object.Instantiate(prefab_exit_gamemode_confirm_msgbox);
    }
    
    /// <summary>
    /// Cancelling team selection discards the chooser and the avatar and returns to the main menu.
    /// Nothing is saved for the new game.
    /// </summary>
    public virtual void on_latam2015_select_team_cancel()
    {
        if (!latam2015_elegir_equipo_menu.is_enabled) return;
        UnityEngine.Object.Destroy(latam2015_elegir_equipo_menu.gameObject);
        DestroyGuiPlayerAvatar();
        createMainMenu();
    }
    
    public virtual void on_latam2015_team_sub()
    {
        if (!latam2015_elegir_equipo_menu.is_enabled) return;
        if (latam2015_elegir_equipo_menu.is_enabled)
        {
            latam2015_elegir_equipo_menu.teamSub();
            // The avatar is redrawn with the chooser's current team after each step, so it always
            // matches the team shown.
            build_player_avatar.updateAvatarTeam(latam2015_elegir_equipo_menu.current_team);
        }
    }
    
    public virtual void on_latam2015_team_add()
    {
        if (!latam2015_elegir_equipo_menu.is_enabled) return;
        if (latam2015_elegir_equipo_menu.is_enabled)
        {
            latam2015_elegir_equipo_menu.teamAdd();
            // Same as the previous-team step, moving forward through the teams and then redrawing
            // the avatar.
            build_player_avatar.updateAvatarTeam(latam2015_elegir_equipo_menu.current_team);
        }
    }
}
