/*
 * Runs the match cut-scenes (goal, own goal, yellow and red card, substitution, set-piece
 * preparation, match entrance, half-time and full-time) as small step machines advanced once per
 * frame. Callers queue cinematic IDs as bits with addPendingCinematic. activate starts a cinematic
 * only if its bit is set, hides the in-match HUD and configures step 0. Each frame, action counts
 * sub_cinematic_time down by MatchControl's delta time; when it runs out, processSubCinematicEnd
 * moves to the next step and configureSubCinematic sets that step's camera, player states and
 * timer, or calls finishCinematic. A touch or click asks for a skip, which do_terminate_cinematic
 * carries out once terminate_cinematic_delay has run down by jumping to the closing step, and all
 * of this goes through the MatchControl found on the main camera in Awake.
 */
using Boo.Lang.Runtime;

[System.Serializable]
public class CinematicHandler : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Identifier of the running cinematic, one of the CINEMATIC_ID_ values; 0 means none, and
    /// action does nothing until activate sets it, while finishCinematic puts it back to 0.
    /// </summary>
    public int cinematic_id;
    /// <summary>
    /// Step within the current cinematic; configureSubCinematic branches on it,
    /// processSubCinematicEnd adds one and do_terminate_cinematic jumps it to a closing step.
    /// </summary>
    public int sub_cinematic_id;
    /// <summary>
    /// Seconds left in the current step, counted down in action; once it is no longer above zero
    /// the next step is configured.
    /// </summary>
    public float sub_cinematic_time;
    /// <summary>
    /// Set to STATE_ENABLED by activate and STATE_FINISHED by finishCinematic; this class only
    /// writes it.
    /// </summary>
    public int state;
    [System.NonSerialized]
    public static int CINEMATIC_ID_NONE = 0;
    [System.NonSerialized]
    public static int CINE_NONE = CINEMATIC_ID_NONE;
    [System.NonSerialized]
    public static int CINEMATIC_ID_GOAL = 2;
    [System.NonSerialized]
    public static int CINEMATIC_ID_OWN_GOAL = 4;
    [System.NonSerialized]
    public static int CINEMATIC_ID_YELLOW_CARD = 8;
    [System.NonSerialized]
    public static int CINEMATIC_ID_RED_CARD = 16;
    [System.NonSerialized]
    public static int CINEMATIC_ID_CAMBIO_TEAM_0 = 32;
    [System.NonSerialized]
    public static int CINEMATIC_ID_CAMBIO_TEAM_1 = 64;
    [System.NonSerialized]
    public static int CINEMATIC_ID_PREPARE_FREE_KICK = 128;
    [System.NonSerialized]
    public static int CINEMATIC_ID_ENTER_MATCH = 256;
    [System.NonSerialized]
    public static int CINEMATIC_ID_HALFTIME_BREAK = 512;
    [System.NonSerialized]
    public static int CINEMATIC_ID_ENDMATCH = 1024;
    /// <summary>
    /// Last step index of the half-time break; configureSubCinematic resets any later step back to
    /// it, and a skip jumps straight to it.
    /// </summary>
    [System.NonSerialized]
    public static int MAX_HALFTIME_BREAK_SUBCINEMATIC = 2;
    /// <summary>
    /// Step at which the full-time cinematic shows the trophy scene or the end camera; a skip jumps
    /// to it and later steps are reset back to it.
    /// </summary>
    [System.NonSerialized]
    public static int ENDMATCH_TO_CHAMPION_SUBCINEMATIC = 2;
    [System.NonSerialized]
    public static int STATE_DISABLED;
    [System.NonSerialized]
    public static int STATE_ENABLED = 1;
    [System.NonSerialized]
    public static int STATE_FINISHED = 2;
    /// <summary>
    /// Seconds after activate during which a skip request is held; a request made earlier is kept
    /// and carried out once this has run down.
    /// </summary>
    [System.NonSerialized]
    public static float TERMINATE_CINEMATIC_MAX_DELAY = 1.5f;
    /// <summary>
    /// Particle systems created by configEndMatchCinematic_Campeon and removed by
    /// destroyPapelesCampeon; null while none exist.
    /// </summary>
    public UnityEngine.ParticleSystem papeles_campeon01;
    public UnityEngine.ParticleSystem papeles_campeon02;
    /// <summary>
    /// Bit mask of queued cinematic IDs; addPendingCinematic ORs an ID in, removePendingCinematic
    /// clears it, and activate only starts an ID whose bit is set.
    /// </summary>
    public int pending_cinematics_id;
    /// <summary>
    /// Set by a touch or click in action and cleared only by the next activate, so once the delay
    /// has passed every frame goes to do_terminate_cinematic instead of advancing the timers while
    /// cinematic_id is non-zero.
    /// </summary>
    public bool need_to_terminate_cinematic;
    /// <summary>
    /// Counts down alongside sub_cinematic_time from TERMINATE_CINEMATIC_MAX_DELAY; a skip runs
    /// only when it is no longer above zero.
    /// </summary>
    public float terminate_cinematic_delay;
    public UnityEngine.GameObject prefab_cinematic_player_name;
    /// <summary>
    /// Player-name overlay instantiated from prefab_cinematic_player_name for goal, own-goal and
    /// card steps; destroyCinematicPlayerName removes it before the cinematic finishes.
    /// </summary>
    public CinematicPlayerName cinematic_player_name;
    private MatchControl matchControl;
    /// <summary>
    /// Takes MatchControl from the main camera; every other method goes through it, so the main
    /// camera must carry that component before anything here runs.
    /// </summary>
    public virtual new void Awake()
    {
        matchControl = (MatchControl)(UnityEngine.Camera.main).@GetComponent(typeof(MatchControl));
    }
    public virtual new void Start()
    {
    }
    /// <summary>
    /// Per-frame driver, idle while cinematic_id is 0. Example: a touch 0.4 s into a cinematic sets
    /// the flag at once, but because the delay started at 1.5 the timers keep running and
    /// do_terminate_cinematic first runs on the frame where about 1.5 s have been counted off.
    /// </summary>
    public virtual void action()
    {
        if (cinematic_id != 0)
        {
            if (matchControl.screenTouchedOrClicked())
                need_to_terminate_cinematic = true;
            if (need_to_terminate_cinematic && !(terminate_cinematic_delay > 0))
                do_terminate_cinematic();
            else
            {
                // Substitution and red-card cinematics tick the involved player's motion and state
                // handlers here each frame, so that player keeps moving during the cut-scene.
                if (cinematic_id == CINEMATIC_ID_CAMBIO_TEAM_0 || cinematic_id == CINEMATIC_ID_CAMBIO_TEAM_1)
                    cambio_player_in_action();
                else if (cinematic_id == CINEMATIC_ID_RED_CARD)
                {
                    matchControl.fouler_player.motion_handler.action();
                    matchControl.fouler_player.state_handler.action();
                }
                // Both timers use MatchControl's delta time; the skip delay keeps running across
                // steps because only activate resets it.
                sub_cinematic_time -= matchControl.getDeltaTime();
                terminate_cinematic_delay -= matchControl.getDeltaTime();
                // A step ends once its time is zero or below; processSubCinematicEnd moves on, and
                // the next step either sets a fresh time or finishes.
                if (!(sub_cinematic_time > 0))
                    processSubCinematicEnd();
            }
        }
    }
    public virtual void cambio_player_in_action()
    {
        // Always reads the first substitution_data entry with x and h;
        // configureSubstitutionCinematic02 uses the same pair for the player coming in when _team
        // is 0.
        PlayerControl player = null;
        player = matchControl.getPlayerFromTeamControl_DefaultIndex((int)matchControl.substitution_data[0].x, (int)matchControl.substitution_data[0].h);
        player.motion_handler.action();
        player.state_handler.action();
    }
    /// <summary>
    /// Starts a cinematic only if its bit is pending and returns whether it did. It hides the
    /// radar, both field name displays, the joysticks, the ball's glow, wind and trail effects, all
    /// three targeting aids and the run arrow, resets the skip flag and delay, configures step 0,
    /// then clears the pending bit so a second activate for the same request returns false. Time
    /// scale is forced back to 1 so the cut-scene runs at normal speed.
    /// </summary>
    public virtual bool activate(int _cinematic_id)
    {
        int rtn_val = 0;
        if (isCinematicPending(_cinematic_id))
        {
            matchControl.showAdMobBanner();
            cinematic_id = _cinematic_id;
            sub_cinematic_id = 0;
            state = STATE_ENABLED;
            matchControl.radar_handler.setVisible(false);
            matchControl.field_player_names[0].setVisible(false);
            matchControl.field_player_names[1].setVisible(false);
            matchControl.player_field_joystick.setVisible(false);
            matchControl.gameControl.hideOnscreenJoystick();
            matchControl.ball_control.disableGlowEmission();
            matchControl.ball_control.disableWindEmission();
            matchControl.ball_control.disableTrailRendering();
            matchControl.quick_pass_target_control.finishTargeting();
            matchControl.pass_target_control.finishTargeting();
            matchControl.shoot_target_control.finishTargeting();
            matchControl.player_run_arrow_control.setVisible(false);
            need_to_terminate_cinematic = false;
            terminate_cinematic_delay = TERMINATE_CINEMATIC_MAX_DELAY;
            // configureSubCinematic reads cinematic_id and sub_cinematic_id, so both must be set
            // before this call.
            configureSubCinematic();
            removePendingCinematic(_cinematic_id);
            matchControl.setNextTouchAllowedTime();
            UnityEngine.Time.timeScale = 1;
            matchControl.configureLightShaftsVisibility();
            rtn_val = 1;
        }
        else
            rtn_val = 0;
        return rtn_val != 0;
    }
    /// <summary>
    /// Jumps to the closing step of the running cinematic. Yellow card, red card and free-kick
    /// preparation go to step 1, while goal, own goal and the two substitution IDs go to step 2;
    /// for the cards, the free kick, goal, own goal and team 0 substitution that step calls
    /// finishCinematic.
    /// </summary>
    public virtual void do_terminate_cinematic()
    {
        if (cinematic_id == CINEMATIC_ID_YELLOW_CARD || cinematic_id == CINEMATIC_ID_RED_CARD || cinematic_id == CINEMATIC_ID_PREPARE_FREE_KICK)
        {
            sub_cinematic_id = 1;
            configureSubCinematic();
        }
        else if (cinematic_id == CINEMATIC_ID_GOAL || cinematic_id == CINEMATIC_ID_OWN_GOAL || cinematic_id == CINEMATIC_ID_CAMBIO_TEAM_0 || cinematic_id == CINEMATIC_ID_CAMBIO_TEAM_1)
        {
            sub_cinematic_id = 2;
            configureSubCinematic();
        }
        else if (cinematic_id == CINEMATIC_ID_HALFTIME_BREAK)
        {
            // Half-time jumps to its last step only if not already there, then zeroes the step
            // timer.
            if (sub_cinematic_id != MAX_HALFTIME_BREAK_SUBCINEMATIC)
            {
                sub_cinematic_id = MAX_HALFTIME_BREAK_SUBCINEMATIC;
                configureSubCinematic();
            }
            sub_cinematic_time = 0;
        }
        else if (cinematic_id == CINEMATIC_ID_ENDMATCH)
        {
            // Full-time jumps only while still before the trophy step; if the user's side won a
            // final the trophy scene is set up first, and after configureSubCinematic configures
            // step 2 its timer is overridden to 5 seconds.
            if (sub_cinematic_id < ENDMATCH_TO_CHAMPION_SUBCINEMATIC)
            {
                if (sub_cinematic_id < ENDMATCH_TO_CHAMPION_SUBCINEMATIC && playerWonFinalMatch())
                    configEndMatchCinematic_Campeon();
                sub_cinematic_id = ENDMATCH_TO_CHAMPION_SUBCINEMATIC;
                configureSubCinematic();
                sub_cinematic_time = 5;
            }
        }
        else
        {
            // Covers the match entrance and any other ID not listed above; step 3 of the entrance
            // finishes the cinematic, shows the in-game GUI and starts a half, and the kickoff
            // team is drawn first (Random.Range with int bounds returns 0 or 1).
            sub_cinematic_id = 3;
            matchControl.first_kickoff_team = UnityEngine.Random.Range(0, 2);
            configureSubCinematic();
        }
        // Runs for every skip, whichever branch was taken.
        matchControl.destroyAdMobBanner();
        matchControl.configureLightShaftsVisibility();
    }
    /// <summary>
    /// Advances one step; configureSubCinematic then decides whether that step sets a new timer,
    /// finishes the cinematic or resets the step.
    /// </summary>
    public virtual void processSubCinematicEnd()
    {
        sub_cinematic_id++;
        configureSubCinematic();
    }
    /// <summary>
    /// Sets up the camera, player states, overlays and sub_cinematic_time for the current step of
    /// the current cinematic. Closing steps call finishCinematic, which zeroes cinematic_id and so
    /// stops action from stepping further.
    /// </summary>
    public virtual void configureSubCinematic()
    {
        // Goal: step 0 is a 4 s close-up of slot 0 of cobro_team; step 1 is the celebration camera
        // plus a name overlay for last_player_to_touch_ball for 5.5 s; step 2 and later remove the
        // overlay and finish.
        if (cinematic_id == CINEMATIC_ID_GOAL)
        {
            if (sub_cinematic_id == 0)
            {
                matchControl.cameraControl.setReferences(matchControl.getPlayerFromTeam_Index(matchControl.cobro_team, 0), -1);
                matchControl.cameraControl.setFocusMode(CameraControl.FOCUS_MODE_PLAYER_CLOSEUP);
                sub_cinematic_time = 4;
            }
            else if (sub_cinematic_id == 1)
            {
                configureGoalCinematic01();
                // A new overlay is instantiated for each goal, own-goal and card cinematic; the
                // closing step removes it through destroyCinematicPlayerName.
                cinematic_player_name = (CinematicPlayerName)(((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(prefab_cinematic_player_name) as UnityEngine.GameObject)).@GetComponent(typeof(CinematicPlayerName)));
                cinematic_player_name.activate(0, matchControl.players[matchControl.last_player_to_touch_ball]);
                sub_cinematic_time = 5.5f;
            }
            else
            {
                destroyCinematicPlayerName();
                finishCinematic();
            }
        }
        else if (cinematic_id == CINEMATIC_ID_OWN_GOAL)
        {
            if (sub_cinematic_id == 0)
            {
                configureGoalCinematic01();
                sub_cinematic_time = 4;
            }
            else if (sub_cinematic_id == 1)
            {
                matchControl.cameraControl.setReferences(matchControl.last_player_to_touch_ball, -1);
                matchControl.cameraControl.setFocusMode(CameraControl.FOCUS_MODE_PLAYER_CLOSEUP);
                cinematic_player_name = (CinematicPlayerName)(((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(prefab_cinematic_player_name) as UnityEngine.GameObject)).@GetComponent(typeof(CinematicPlayerName)));
                cinematic_player_name.activate(0, matchControl.players[matchControl.last_player_to_touch_ball]);
                sub_cinematic_time = 5.5f;
            }
            else
            {
                destroyCinematicPlayerName();
                finishCinematic();
            }
        }
        else if (cinematic_id == CINEMATIC_ID_YELLOW_CARD)
        {
            if (sub_cinematic_id == 0)
            {
                // The fouler is pulled at least 10 units inside the goal line, others within 6
                // units (squared threshold 36) are pushed away, and the ball is stopped beside the
                // fouler at a random offset scaled by 2 along x and 0.5 along y.
                locateAwayFromGoalLine(matchControl.fouler_player, 10);
                matchControl.fouler_player.state_handler.setState(StateHandler.ESTADO_TARJETA_AMARILLA_CINEMATIC_01);
                clearNearbyPlayers(matchControl.fouler_player, 36, -1);
                matchControl.cameraControl.setReferences(matchControl.fouler_player.index, -1);
                matchControl.cameraControl.setFocusMode(CameraControl.FOCUS_MODE_PLAYER_CLOSEUP);
                matchControl.ball_control.setPosXYStop(matchControl.fouler_player.posX() + GameUtils.RandomPlusOrMinus() * 2, matchControl.fouler_player.posY() + GameUtils.RandomPlusOrMinus() * 0.5f);
                cinematic_player_name = (CinematicPlayerName)(((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(prefab_cinematic_player_name) as UnityEngine.GameObject)).@GetComponent(typeof(CinematicPlayerName)));
                cinematic_player_name.activate(0, matchControl.fouler_player);
                cinematic_player_name.showYellowCardIcon();
                sub_cinematic_time = 6;
            }
            else if (sub_cinematic_id == 1)
            {
                destroyCinematicPlayerName();
                finishCinematic();
            }
        }
        else if (cinematic_id == CINEMATIC_ID_RED_CARD)
        {
            if (sub_cinematic_id == 0)
            {
                locateAwayFromGoalLine(matchControl.fouler_player, 10);
                matchControl.fouler_player.state_handler.setState(StateHandler.ESTADO_TARJETA_ROJA_CINEMATIC_01);
                clearNearbyPlayers(matchControl.fouler_player, 36, -1);
                matchControl.cameraControl.setReferences(matchControl.fouler_player.index, -1);
                matchControl.cameraControl.setFocusMode(CameraControl.FOCUS_MODE_PLAYER_CLOSEUP);
                matchControl.ball_control.setPosXYStop(matchControl.fouler_player.posX() + GameUtils.RandomPlusOrMinus() * 2, matchControl.fouler_player.posY() + GameUtils.RandomPlusOrMinus() * 0.5f);
                cinematic_player_name = (CinematicPlayerName)(((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(prefab_cinematic_player_name) as UnityEngine.GameObject)).@GetComponent(typeof(CinematicPlayerName)));
                cinematic_player_name.activate(0, matchControl.fouler_player);
                cinematic_player_name.showRedCardIcon();
                sub_cinematic_time = 6;
            }
            else if (sub_cinematic_id == 1)
            {
                // The red card is applied here at the end of the cinematic; a skip also reaches
                // this step through do_terminate_cinematic, so the card is applied either way.
                matchControl.fouler_player.applyCard();
                destroyCinematicPlayerName();
                finishCinematic();
            }
        }
        else if (cinematic_id == CINEMATIC_ID_CAMBIO_TEAM_0)
        {
            // Step 0 shows the player going out for 2 s, step 1 the player coming in for 2.5 s,
            // and step 2 finishes.
            if (sub_cinematic_id == 0)
            {
                configureSubstitutionCinematic01(0);
                sub_cinematic_time = 2;
            }
            else if (sub_cinematic_id == 1)
            {
                configureSubstitutionCinematic02(0);
                sub_cinematic_time = 2.5f;
            }
            else if (sub_cinematic_id == 2)
                finishCinematic();
        }
        else if (cinematic_id == CINEMATIC_ID_PREPARE_FREE_KICK)
        {
            // A single 4.5 s set-piece preparation step, then finish.
            if (sub_cinematic_id == 0)
            {
                configurePrepareFreeKickCinematic();
                sub_cinematic_time = 4.5f;
            }
            else if (sub_cinematic_id == 1)
                finishCinematic();
        }
        else if (cinematic_id == CINEMATIC_ID_ENTER_MATCH)
        {
            // Entrance: ambience and a short goal sound start, then three camera steps of 3, 4 and
            // 3 s before step 3 finishes, shows the in-game GUI and starts the half.
            if (sub_cinematic_id == 0)
            {
                matchControl.globalSoundControl.startAmbience();
                matchControl.globalSoundControl.playGoalShort();
                configureEnterMatchCinematic();
                sub_cinematic_time = 3;
            }
            else if (sub_cinematic_id == 1)
            {
                configureEnterMatchCinematic02();
                sub_cinematic_time = 4;
            }
            else if (sub_cinematic_id == 2)
            {
                configureEnterMatchCinematic03();
                sub_cinematic_time = 3;
            }
            else if (sub_cinematic_id == 3)
            {
                finishCinematic();
                matchControl.gameControl.showIngameGui();
                matchControl.startNewHalf();
            }
        }
        else if (cinematic_id == CINEMATIC_ID_HALFTIME_BREAK)
        {
            // Half-time: step 0 frees the ball from any player and rests it at BALL_RADIUS height,
            // then come 4 s close-ups of team 0's controlled player and of a nearby rival, then
            // the end camera for 3 s. No step here finishes the cinematic: past step 2 the step is
            // reset to 2 without a new timer, so cinematic_id stays set.
            if (sub_cinematic_id == 0)
            {
                matchControl.globalSoundControl.playWhistleEnd();
                matchControl.globalSoundControl.playApplause_Low();
                if (matchControl.ball_control.isAttached())
                {
                    matchControl.ball_control.deAttach();
                    matchControl.ball_control.setPosH(BallControl.BALL_RADIUS);
                }
                configHalfTimeBreakCinematic01();
                matchControl.cameraControl.setReferences(matchControl.getTeamControlledPlayerIndex(0), -1);
                matchControl.cameraControl.setFocusMode(CameraControl.FOCUS_MODE_PLAYER_CLOSEUP_HALFTIME);
                sub_cinematic_time = 4;
            }
            else if (sub_cinematic_id == 1)
            {
                matchControl.cameraControl.setReferences(getHalfTimeBreakFocusRival().index, -1);
                matchControl.cameraControl.setFocusMode(CameraControl.FOCUS_MODE_PLAYER_CLOSEUP_HALFTIME);
                sub_cinematic_time = 4;
            }
            else if (sub_cinematic_id == 2)
            {
                sub_cinematic_time = 3;
                matchControl.cameraControl.setFocusMode(CameraControl.FOCUS_MODE_FIN_PARTIDO);
            }
            else
                sub_cinematic_id = MAX_HALFTIME_BREAK_SUBCINEMATIC;
        }
        else if (cinematic_id == CINEMATIC_ID_ENDMATCH)
        {
            // Full-time follows half-time, with the goal sound when team 0 is winning and applause
            // otherwise, and at step 2 the trophy scene for 10 s when playerWonFinalMatch holds,
            // else the end camera for 3 s. Later steps are reset to step 2 and this branch never
            // calls finishCinematic.
            if (sub_cinematic_id == 0)
            {
                matchControl.globalSoundControl.playWhistleEnd();
                if (matchControl.teamIsWinningMatch(0))
                    matchControl.globalSoundControl.startGoal();
                else
                    matchControl.globalSoundControl.playApplause_Low();
                if (matchControl.ball_control.isAttached())
                {
                    matchControl.ball_control.deAttach();
                    matchControl.ball_control.setPosH(BallControl.BALL_RADIUS);
                }
                if (playerWonFinalMatch())
                    configEndMatchCinematic01_Campeon();
                else
                    configEndMatchCinematic01();
                matchControl.cameraControl.setReferences(matchControl.getTeamControlledPlayerIndex(0), -1);
                matchControl.cameraControl.setFocusMode(CameraControl.FOCUS_MODE_PLAYER_CLOSEUP_HALFTIME);
                sub_cinematic_time = 4;
            }
            else if (sub_cinematic_id == 1)
            {
                matchControl.cameraControl.setReferences(getHalfTimeBreakFocusRival().index, -1);
                matchControl.cameraControl.setFocusMode(CameraControl.FOCUS_MODE_PLAYER_CLOSEUP_HALFTIME);
                sub_cinematic_time = 4;
            }
            else if (sub_cinematic_id == ENDMATCH_TO_CHAMPION_SUBCINEMATIC)
                if (playerWonFinalMatch())
                {
                    sub_cinematic_time = 10;
                    configEndMatchCinematic_Campeon();
                }
                else
                {
                    sub_cinematic_time = 3;
                    matchControl.cameraControl.setFocusMode(CameraControl.FOCUS_MODE_FIN_PARTIDO);
                    sub_cinematic_id = ENDMATCH_TO_CHAMPION_SUBCINEMATIC;
                }
            else
                sub_cinematic_id = ENDMATCH_TO_CHAMPION_SUBCINEMATIC;
        }
    }
    /// <summary>
    /// Marks the cinematic finished, stops action by zeroing cinematic_id and clears MatchControl's
    /// delay_to_cobro. The radar, name displays and joysticks hidden by activate come back only
    /// when cobro is neither COBRO_FIN_PARTIDO nor COBRO_POSTFIN_PARTIDO.
    /// </summary>
    public virtual void finishCinematic()
    {
        state = STATE_FINISHED;
        cinematic_id = 0;
        matchControl.delay_to_cobro = 0;
        if (matchControl.cobro != MatchControl.COBRO_POSTFIN_PARTIDO && matchControl.cobro != MatchControl.COBRO_FIN_PARTIDO)
        {
            matchControl.radar_handler.setVisible(true);
            matchControl.field_player_names[0].setVisible(true);
            matchControl.field_player_names[1].setVisible(true);
            matchControl.player_field_joystick.setVisible(true);
            matchControl.gameControl.showOnscreenJoystick();
        }
    }
    /// <summary>
    /// Only papeles_campeon01 is tested; configEndMatchCinematic_Campeon creates both together, so
    /// they are destroyed and nulled together.
    /// </summary>
    public virtual void destroyPapelesCampeon()
    {
        if (papeles_campeon01 != null)
        {
            UnityEngine.Object.Destroy(papeles_campeon01.gameObject);
            UnityEngine.Object.Destroy(papeles_campeon02.gameObject);
            papeles_campeon01 = null;
            papeles_campeon02 = null;
        }
    }
    /// <summary>
    /// Lines up every player for the entrance walk, one per team for each slot, just beyond the
    /// half-width along x. Example: slot 3 of each team goes to x = FIELD_HALF_WIDTH + 3, with y =
    /// -1.25 times that player's teamSign, so teams with opposite teamSign stand on opposite sides
    /// of y = 0.
    /// </summary>
    public virtual void configureEnterMatchCinematic()
    {
        PlayerControl player = null;
        long i = default(long);
        long j = default(long);
        i = 10;
        for (; i >= 0; i--)
        {
            j = 0;
            for (; j < 2; j++)
            {
                player = matchControl.getPlayerFromTeam((int)j, (int)i);
                player.setPosXY((MatchControl.getFIELD_HALF_WIDTH() + i), -1.25f * player.teamSign());
                player.state_handler.setState(StateHandler.ESTADO_ENTER_MATCH_WALK_CINEMATIC);
            }
        }
        // The ball is parked at x = 500, far from the field, so it stays out of the shot.
        matchControl.ball_control.setPosXYStop(500, 0);
        matchControl.cameraControl.setFocusMode(CameraControl.FOCUS_MODE_ENTER_MATCH_CINEMATIC);
    }
    public virtual void configureEnterMatchCinematic02()
    {
        PlayerControl player = null;
        long i = default(long);
        long j = default(long);
        i = 10;
        for (; i >= 0; i--)
        {
            j = 0;
            for (; j < 2; j++)
            {
                player = matchControl.getPlayerFromTeam((int)j, (int)i);
                // Second walking shot: the same one-unit spacing per slot restarts from half of
                // the half-width plus 0.6, keeping each player's y. Example with half-width W:
                // slot 0 at 0.5·W + 0.6, slot 10 at 0.5·W + 10.6.
                player.setPosXY(0.5f * MatchControl.getFIELD_HALF_WIDTH() + 0.6f + i, player.posY());
                player.state_handler.setState(StateHandler.ESTADO_ENTER_MATCH_WALK_CINEMATIC);
            }
        }
        matchControl.cameraControl.setFocusMode(CameraControl.FOCUS_MODE_ENTER_MATCH_CINEMATIC02);
    }
    /// <summary>
    /// Final entrance pose: gives the ball to first_kickoff_team, runs configSaqueGoalFormation,
    /// sets all 22 players to the standing entrance state, then calls selectSaqueGoalPlayers and
    /// sets the camera.
    /// </summary>
    public virtual void configureEnterMatchCinematic03()
    {
        long k = default(long);
        long team_0 = default(long);
        matchControl.ball_control.setPosXYStop(500, 0);
        matchControl.setTeamWithBall(matchControl.first_kickoff_team);
        matchControl.configSaqueGoalFormation();
        team_0 = 0;
        for (; team_0 < 2; team_0++)
        {
            k = 0;
            for (; k < 11; k++)
                matchControl.getPlayerFromTeam((int)team_0, (int)k).state_handler.setState(StateHandler.ESTADO_ENTER_MATCH_STAND_CINEMATIC);
        }
        matchControl.selectSaqueGoalPlayers();
        matchControl.cameraControl.setFocusMode(CameraControl.FOCUS_MODE_ENTER_MATCH_CINEMATIC03);
    }
    /// <summary>
    /// Prepares the set piece for cobro_team. line_offset is 0 for team 0 and 7 for team 1,
    /// choosing which end of MatchControl's lineaY table is pinned to 0 and which is derived before
    /// calculateLines. Example for team 0: lineaY[0] = 0 and lineaY[7] = dist_lineaY[6] + 4 -
    /// dist_lineaY[8]; for team 1: lineaY[7] = 0 and lineaY[0] = dist_lineaY[13] - 4 -
    /// dist_lineaY[1].
    /// </summary>
    public virtual void configurePrepareFreeKickCinematic()
    {
        PlayerControl shooter = null;
        PlayerControl player = null;

        long team = default(long);
        long i = default(long);
        int line_offset = default(int);
        long team_sign = default(long);
        
        team_sign = 1 - 2 * matchControl.cobro_team;
        line_offset = 7 * matchControl.cobro_team;
        
        // A COBRO_SAQUE_DE_META is taken by slot 0 of the taking team; every other set piece uses
        // the shooter MatchControl has selected for that team.
        if (matchControl.cobro == MatchControl.COBRO_SAQUE_DE_META)
            shooter = matchControl.getPlayerFromTeam(matchControl.cobro_team, 0);
        else
            shooter = matchControl.selected_shooter[matchControl.cobro_team];
        
        matchControl.lineaY[line_offset] = 0;
        matchControl.lineaY[7 - line_offset] = matchControl.lineaY[line_offset] + matchControl.dist_lineaY[6 + line_offset] + 4 - 8 * matchControl.cobro_team - matchControl.dist_lineaY[8 - line_offset];
        matchControl.calculateLines(line_offset);
        matchControl.locatePlayersInBasePos(0);
        matchControl.locatePlayersInBasePos(1);
        
        shooter.state_handler.setState(StateHandler.ESTADO_DROP_BALL_FREE_KICK_CINEMATIC);
        // Anyone within 8 units of the shooter (squared threshold 64) is pushed clear before the
        // camera locks on.
        clearNearbyPlayers(shooter, 64, -1);
        matchControl.cameraControl.setReferences(shooter.index, -1);
        
        if (matchControl.cobro == MatchControl.COBRO_TIRO_DE_ESQUINA)
            matchControl.cameraControl.setFocusMode(CameraControl.FOCUS_MODE_TIRO_DE_ESQUINA_CINEMATIC);
        else
            matchControl.cameraControl.setFocusMode(CameraControl.FOCUS_MODE_PLAYER_CLOSEUP);
        
        // Runs only for a free kick, SAQUE_DE_META or penalty; a corner only gets the shooter
        // state and its own camera. Slot 0 of each team and the shooter are skipped, and everyone
        // else is pulled at least 10 units from the goal line and given a walking state: penalties
        // walk, SAQUE_DE_META players are also kept within FIELD_HALF_HEIGHT minus
        // PENALTY_POINT_DIST_TO_GOAL of y = 0, and on free kicks each player has an even chance of
        // walking forward or back.
        if (matchControl.cobro == MatchControl.COBRO_TIRO_LIBRE || matchControl.cobro == MatchControl.COBRO_SAQUE_DE_META || matchControl.cobro == MatchControl.COBRO_PENALTY)
        {
            team = 0;
            
            for (; team < 2; team++)
            {
                i = 1;
                for (; i < 11; i++)
                {
                    player = matchControl.getPlayerFromTeam((int)team, (int)i);
                    if (player.index != shooter.index)
                    {
                        locateAwayFromGoalLine(player, 10);
                        if (matchControl.cobro == MatchControl.COBRO_PENALTY)
                        {
                            player.state_handler.setState(StateHandler.ESTADO_PENALTY_WALK_CINEMATIC);
                        }
                        else if (matchControl.cobro == MatchControl.COBRO_SAQUE_DE_META)
                        {
                            if (!(UnityEngine.Mathf.Abs(player.posY()) <= MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.PENALTY_POINT_DIST_TO_GOAL))
                                player.setPosXY(player.posX(), UnityEngine.Mathf.Sign(player.posY()) * (MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.PENALTY_POINT_DIST_TO_GOAL));
                            player.state_handler.setState(StateHandler.ESTADO_FREE_KICK_WALK_CINEMATIC);
                        }
                        else if (UnityEngine.Random.value < 0.5f)
                            player.state_handler.setState(StateHandler.ESTADO_FREE_KICK_WALK_CINEMATIC);
                        else
                            player.state_handler.setState(StateHandler.ESTADO_FREE_KICK_WALK_BACK_CINEMATIC);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Step 0 of a substitution reads entry 3*_team of substitution_data, uses x with y to find the
    /// player going out, pushes others within 5 units (squared threshold 25) away and focuses the
    /// camera on that player.
    /// </summary>
    public virtual void configureSubstitutionCinematic01(int _team)
    {
        PlayerControl player_out = null;
        SimpleVector3 data = null;
        
        data = matchControl.substitution_data[3 * _team];
        player_out = matchControl.getPlayerFromTeamControl_DefaultIndex((int)data.x, (int)data.y);
        
        player_out.state_handler.setState(StateHandler.ESTADO_CAMBIO_PRE_OUT_CINEMATIC);
        clearNearbyPlayers(player_out, 25, -1);
        matchControl.cameraControl.setReferences(player_out.index, -1);
        matchControl.cameraControl.setFocusMode(CameraControl.FOCUS_MODE_SUBSTITUTION_CINEMATIC01);
    }
    /// <summary>
    /// Step 1 reads the same entry: x with h gives the player coming in and x with y the player
    /// going out. Field-position randomization is turned off before both teams return to base
    /// positions, then the incoming player's neighbours within 8 units are cleared.
    /// </summary>
    public virtual void configureSubstitutionCinematic02(int _team)
    {
        PlayerControl player_in = null;
        PlayerControl player_out = null;
        SimpleVector3 data = null;
        
        data = matchControl.substitution_data[3 * _team];
        player_in = matchControl.getPlayerFromTeamControl_DefaultIndex((int)data.x, (int)data.h);
        player_out = matchControl.getPlayerFromTeamControl_DefaultIndex((int)data.x, (int)data.y);
        
        matchControl.disableFieldPosRandomization();
        matchControl.locatePlayersInBasePos(0);
        matchControl.locatePlayersInBasePos(1);
        
        player_in.state_handler.setState(StateHandler.ESTADO_CAMBIO_IN_CINEMATIC);
        clearNearbyPlayers(player_in, 64, -1);
        player_out.state_handler.setState(StateHandler.ESTADO_CAMBIO_OUT_CINEMATIC);
        matchControl.cameraControl.setReferences(player_in.index, -1);
        matchControl.cameraControl.setFocusMode(CameraControl.FOCUS_MODE_SUBSTITUTION_CINEMATIC02);
    }
    /// <summary>
    /// Takes the celebrating team as the side opposite cobro_team. The first loop stops after the
    /// first player in ESTADO_CELEBRA_MAIN_01, so only that player gets the main cinematic state
    /// and the camera; if none is found the camera is left as it was. The second loop moves every
    /// ESTADO_CELEBRA_SECOND player of that team into its cinematic state.
    /// </summary>
    public virtual void configureGoalCinematic01()
    {
        PlayerControl player = null;
        long team = default(long);
        bool found = default(bool);
        long i = default(long);
        
        team = 1 - matchControl.cobro_team;
        i = 0;
        
        for (; i < 11; i++)
        {
            if (found)
                break;
            player = matchControl.getPlayerFromTeam((int)team, (int)i);
            
            if (player.state_handler.estado == StateHandler.ESTADO_CELEBRA_MAIN_01)
            {
                player.state_handler.setState(StateHandler.ESTADO_CELEBRA_MAIN_CINEMATIC);
                matchControl.cameraControl.setReferences(player.index, -1);
                matchControl.cameraControl.setFocusMode(CameraControl.FOCUS_MODE_PLAYER_CLOSEUP);
                found = true;
            }
        }

        i = 0;
        
        for (; i < 11; i++)
        {
            player = matchControl.getPlayerFromTeam((int)team, (int)i);
            if (player.state_handler.estado == StateHandler.ESTADO_CELEBRA_SECOND)
            {
                UnityEngine.Debug.Log(("Player " + player.index) + " to CINEMATIC 2");
                player.state_handler.setState(StateHandler.ESTADO_CELEBRA_SECOND_CINEMATIC);
            }
        }
    }
    /// <summary>
    /// team is not assigned before the first loop and keeps its default 0, so every team 1 player
    /// within 1.5 units (squared threshold 2.25) of any team 0 player is pushed away. Then all 22
    /// players get the ESTADO_ENDGAME_MIDTIME celebration.
    /// </summary>
    public virtual void configHalfTimeBreakCinematic01()
    {
        long team = default(long);
        float dist = 2.25f;
        PlayerControl player = null;
        long i = default(long);

        i = 0;
        
        for (; i < 11; i++)
        {
            player = matchControl.getPlayerFromTeam((int)team, (int)i);
            clearNearbyPlayers(player, dist, 1);
        }

        team = 0;
        
        for (; team < 2; team++)
        {
            i = 0;
            for (; i < 11; i++)
            {
                player = matchControl.getPlayerFromTeam((int)team, (int)i);
                player.celebration_handler.enable(StateHandler.ESTADO_ENDGAME_MIDTIME, player);
            }
        }
    }
    /// <summary>
    /// Each player of a team that teamIsWinningMatch reports as winning gets the stand celebration;
    /// every other player gets the sad one.
    /// </summary>
    public virtual void configEndMatchCinematic01()
    {
        long k = default(long);
        PlayerControl player = null;
        long l = default(long);

        k = 0;
        for (; k < 2; k++)
        {
            l = 0;
            for (; l < 11; l++)
            {
                player = matchControl.getPlayerFromTeam((int)k, (int)l);
                if (matchControl.teamIsWinningMatch((int)k))
                    player.celebration_handler.enable(StateHandler.ESTADO_ENDGAME_CELEBRA_TRIBUNA, player);
                else
                    player.celebration_handler.enable(StateHandler.ESTADO_ENDGAME_TRISTE, player);
            }
        }
    }
    /// <summary>
    /// Builds the trophy scene around (20, 0); the cup is left out for the QF_LATAM_2018 sub-mode
    /// of QUALIFIERS2018. In career mode the champion is the user's character. Otherwise team 1 is
    /// moved away, and slots 10 down to 1 of team 0 are scanned for the non-red-carded player with
    /// the most powers; ties go to the higher slot, which is checked first, and slot 0 is never
    /// chosen.
    /// </summary>
    public virtual void configEndMatchCinematic_Campeon()
    {
        PlayerControl player = null;
        PlayerControl champion = null;
        long i = default(long);
        long placed = default(long);
        bool show_cup = default(bool);
        float spacing_x = 1;
        float spacing_y = 1;
        
        if (matchControl.gameControl.game_mode == GameControl.GAME_MODE_QUALIFIERS2018 && matchControl.gameControl.sub_game_mode == GameControl.SUB_GAME_MODE_QF_LATAM_2018)
            show_cup = false;
        else
            show_cup = true;
        
        if (matchControl.gameControl.game_mode == GameControl.GAME_MODE_CARRERA)
            champion = matchControl.carrera.ingame_user_character;
        else
        {
            i = 0;
            
            for (; i < 11; i++)
                matchControl.getPlayerFromTeam(1, (int)i).setPosXY(0, 500);
            i = 10;
            
            for (; i >= 1; i--)
            {
                player = matchControl.getPlayerFromTeam(0, (int)i);

                if (player.card != PlayerControl.RED_CARD) {
                    if (champion == null || player.index != champion.index && (player.player_stats_control.getPowersCount()) > (champion.player_stats_control.getPowersCount()))
                        champion = player;
                }
            }
        }
        
        champion.setPosXY(20, 0);
        champion.setAngles_SyncRotation(1, 0);
        champion.state_handler.setState(StateHandler.ESTADO_ENDGAME_CAMPEON_COPA);
        champion.setAngles_SyncRotation(1, 0);
        
        if (show_cup)
        {
            UnityEngine.GameObject cup = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(matchControl.prefab_copa[0])));
            
            cup.transform.parent = champion.handR_bone;
            // The cup is parented to the champion's right-hand bone with a fixed local offset and
            // rotation.
            cup.transform.localPosition = new UnityEngine.Vector3(-0.0554757f, -0.1051379f, -0.08418781f);
            (cup.transform).transform.localRotation = UnityEngine.Quaternion.Euler(299.318f, 273.961f, 277.1553f);
        }
        matchControl.cameraControl.setReferences(champion.index, -1);
        matchControl.cameraControl.setFocusMode(CameraControl.FOCUS_MODE_PLAYER_CLOSEUP_CAMPEON);
        // Team 0 players without a red card get moral 50 and, apart from the champion when the cup
        // is shown, stand in rows by the count placed. With both spacings at 1, placed 0 to 3 go
        // to (20.5,-2), (20.25,-1), (20.25,1) and (20.5,2). From 4 on, (placed-4)/2 is integer
        // division, so 4 and 5 go to (19.5,-2.5) and (19.5,2.5), 6 and 7 to (19.25,-1.5) and
        // (19.25,1.5), and 8 and 9 to (19,-0.5) and (19,0.5).
        i = 0;
        
        for (; i < 11; i++)
        {
            player = matchControl.getPlayerFromTeam(0, (int)i);
            
            if (player.card != PlayerControl.RED_CARD)
            {
                player.player_stats_control.current_moral = 50;
                
                if (!show_cup || player.index != champion.index)
                {
                    if (placed <= 1)
                        player.setPosXY((20 + (0.25f * spacing_x * (2 - placed))), (0 + ((-2) * spacing_y) + placed * spacing_y));
                    else if (placed <= 3)
                        player.setPosXY((20 + (0.25f * spacing_x * (placed - 1))), (0 + (placed - 1) * spacing_y));
                    else if (placed % 2 == 0)
                        player.setPosXY((20 + (-spacing_x + 0.25f * spacing_x * (2 - (placed - 4) / 2))), (0 + (-2.5f) * spacing_y + (placed - 4) / 2 * spacing_y));
                    else
                        player.setPosXY((20 + (-spacing_x + 0.25f * spacing_x * (2 - (placed - 4) / 2))), (0 + 2.5f * spacing_y - (placed - 4) / 2 * spacing_y));
                    player.setAngles_SyncRotation(1, 0);
                    player.state_handler.setState(StateHandler.ESTADO_ENDGAME_CAMPEON_FREE);
                    placed++;
                }
            }
        }
        
        // The particle systems are created only when absent, so a repeated setup reuses them; the
        // second takes its start colour from team 0's uniform.
        if (papeles_campeon01 == null)
        {
            papeles_campeon01 = (UnityEngine.ParticleSystem)(((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(matchControl.prefab_papeles_campeon01))).@GetComponent(typeof(UnityEngine.ParticleSystem)));
            papeles_campeon02 = (UnityEngine.ParticleSystem)(((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(matchControl.prefab_papeles_campeon02))).@GetComponent(typeof(UnityEngine.ParticleSystem)));
            papeles_campeon02.startColor = matchControl.gameControl.team_uniform_data[0].getRGB01();
        }
        
        // Team 1 ends at x = 500, off the field, in every mode, including career, where it was not
        // moved earlier.
        i = 0;
        
        for (; i < 11; i++)
        {
            player = matchControl.getPlayerFromTeam(1, (int)i);
            player.setPosXY(500, 0);
        }
    }
    /// <summary>
    /// True when any of three cases holds: career mode on the competition final with team 0
    /// winning; LATAM2015 mode with current_elimination_match equal to 2 and team 0 winning; or
    /// QUALIFIERS2018 on its phase-1 final match with userIsInPosition(0). The nested conditional
    /// expression reduces to this OR.
    /// </summary>
    public virtual bool playerWonFinalMatch()
    {
        return ((!(((matchControl.gameControl.game_mode == GameControl.GAME_MODE_CARRERA && matchControl.carrera.current_competition.selectedMatchIsCompetitionFinal()) && matchControl.teamIsWinningMatch(0))) ? (!(((matchControl.gameControl.game_mode == GameControl.GAME_MODE_LATAM2015 && matchControl.latam2015.current_elimination_match == 2) && matchControl.teamIsWinningMatch(0))) ? (!((((matchControl.gameControl.game_mode == GameControl.GAME_MODE_QUALIFIERS2018 && matchControl.qualifiers2018.isFase1FinalMatch()) && matchControl.qualifiers2018.userIsInPosition(0)))) ? 0 : 1) : 1) : 1)) != 0;
    }
    /// <summary>
    /// Variant of configEndMatchCinematic01 for a won final: all of team 0 get the free champion
    /// celebration and all of team 1 the sad one, without asking who is winning.
    /// </summary>
    public virtual void configEndMatchCinematic01_Campeon()
    {
        long k = default(long);

        PlayerControl player = null;
        long l = default(long);

        k = 0;
        
        for (; k < 2; k++)
        {
            l = 0;
            for (; l < 11; l++)
            {
                player = matchControl.getPlayerFromTeam((int)k, (int)l);
                
                if (k == 0)
                    player.celebration_handler.enable(StateHandler.ESTADO_ENDGAME_CAMPEON_FREE, player);
                else
                    player.celebration_handler.enable(StateHandler.ESTADO_ENDGAME_TRISTE, player);
            }
        }
    }
    /// <summary>
    /// Picks the non-red-carded team 1 player whose squared distance to team 0's controlled player
    /// is closest to 25, that is 5 units. Example: squared distances of 9, 30 and 100 give gaps of
    /// 16, 5 and 75, so the player at 30 is chosen; on equal gaps the earlier slot stays. Returns
    /// null when every rival has a red card.
    /// </summary>
    public virtual PlayerControl getHalfTimeBreakFocusRival()
    {
        PlayerControl controlled_player = null;
        PlayerControl rival = null;
        float dist = default(float);
        PlayerControl best = null;
        float best_dist = default(float);
        float target_dist_pow2 = 25;
        long i = default(long);
        
        controlled_player = matchControl.getTeamControlledPlayer(0);
        i = 0;
        
        for (; i < 11; i++)
        {
            rival = matchControl.getPlayerFromTeam(1, (int)i);
            if (rival.card != PlayerControl.RED_CARD)
            {
                if (best == null)
                {
                    best = rival;
                    best_dist = UnityEngine.Mathf.Abs(target_dist_pow2 - rival.getDistToPlayerPow2_ByControl(controlled_player));
                }
                else
                {
                    dist = UnityEngine.Mathf.Abs(target_dist_pow2 - rival.getDistToPlayerPow2_ByControl(controlled_player));
                    if (!(dist >= best_dist))
                    {
                        best = rival;
                        best_dist = dist;
                    }
                }
                
            }
        }
        
        return best;
    }
    /// <summary>
    /// Keeps a player at least _dist units inside the goal line on the same side: if |y| exceeds
    /// FIELD_HALF_HEIGHT - _dist, y is set to that limit with y's sign. Example with _dist 10: y =
    /// -(FIELD_HALF_HEIGHT - 3) becomes -(FIELD_HALF_HEIGHT - 10), and x is left as it was.
    /// </summary>
    public virtual void locateAwayFromGoalLine(PlayerControl _player, float _dist)
    {
        if (!(UnityEngine.Mathf.Abs(_player.posY()) <= MatchControl.getFIELD_HALF_HEIGHT() - _dist))
            _player.setPosXY(_player.posX(), UnityEngine.Mathf.Sign(_player.posY()) * (MatchControl.getFIELD_HALF_HEIGHT() - _dist));
    }
    /// <summary>
    /// _dist_pow2 is compared with squared distances, so 36 means 6 units. A _clearing_team of 0 or
    /// 1 limits the pass to that team, and any other value covers both. Each other player closer
    /// than the threshold is moved 5 units straight away from _player through setPosXYCobro.
    /// Example with threshold 36: a player at offset (3, 4) has squared distance 25, is pushed by
    /// (3, 4) and ends at offset (6, 8).
    /// </summary>
    public virtual void clearNearbyPlayers(PlayerControl _player, float _dist_pow2, int _clearing_team)
    {
        PlayerControl player = null;
        UnityEngine.Vector2 push = default(UnityEngine.Vector2);

        long i = default(long);
        long team_end = default(long);
        long team = default(long);
        
        if (_clearing_team == 0)
        {
            team = 0;
            team_end = 1;
        }
        else if (_clearing_team == 1)
        {
            team = 1;
            team_end = 2;
        }
        else
        {
            team = 0;
            team_end = 2;
        }
        
        for (; team < team_end; team++)
        {
            i = 0;
            
            for (; i < 11; i++)
            {
                player = matchControl.getPlayerFromTeam((int)team, (int)i);
                if (player.index != _player.index)
                {
                    if (!((_player.getDistToPlayerPow2_ByControl(player)) >= _dist_pow2))
                    {
                        push = new UnityEngine.Vector2((player.posX() - _player.posX()), (player.posY() - _player.posY()));
                        // Unity sets a vector too short to normalize to zero, so a player standing
                        // exactly on _player is not moved.
                        push.Normalize();
                        push *= 5;
                        player.setPosXYCobro(player.posX() + push.x, player.posY() + push.y);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Drops every queued cinematic at once.
    /// </summary>
    public virtual void clearPendingCinematics()
    {
        pending_cinematics_id = 0;
    }
    public virtual void addPendingCinematic(int _cinematic_id)
    {
        // OR keeps the other queued IDs, and queuing an ID that is already pending changes
        // nothing. Example: queuing 2 and then 1024 gives 1026.
        pending_cinematics_id |= _cinematic_id;
    }
    public virtual void removePendingCinematic(int _cinematic_id)
    {
        // Clears only this ID's bits. Example: removing 2 from 1026 leaves 1024.
        pending_cinematics_id &= ~_cinematic_id;
    }
    /// <summary>
    /// True when any bit of _cinematic_id is queued, so 0 is never pending.
    /// </summary>
    public virtual bool isCinematicPending(int _cinematic_id)
    {
        return !((_cinematic_id & pending_cinematics_id) == 0);
    }
    /// <summary>
    /// Does nothing when no overlay exists, so every closing step can call it whether or not one
    /// was created.
    /// </summary>
    public virtual void destroyCinematicPlayerName()
    {
        if (cinematic_player_name != null)
        {
            UnityEngine.Object.Destroy(cinematic_player_name.gameObject);
            cinematic_player_name = null;
        }
    }
    public virtual void Main()
    {
    }
}
