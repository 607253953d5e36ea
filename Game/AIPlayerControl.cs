/*
 * Runs one team's AI-controlled player: it keeps a strategy object and a tactic object, each
 * rebuilt from an integer id through a factory lookup, and action() runs them each frame unless
 * user input is overriding the AI. Most of the code picks pass receivers. Callers fill
 * possible_target_players_list (findTargetsInsideArea does this for centers),
 * buildPossibleTargetPlayersData turns each candidate into a PossibleTargetPlayerData with a
 * computed pass target, the dimish* filters mark entries tactically discarded,
 * buildLessBlockedTargetPlayersData* keeps the least blocked ones, and the getBest* selectors
 * return an index into that reduced list. A second part fills eight dribbling availability slots,
 * one per grid orientation, from RivalDefenderData. The pass buffers are allocated only for
 * TEAM_REMOTE_PLAYER, and several static or GameUtils scratch vectors are shared between calls and
 * overwritten by them.
 */
using UnityEngine;

[System.Serializable]
public class AIPlayerControl
{
	/// <summary>
	/// Strategy ids handed to setAiStrategy and resolved by AIPlayerStrategy.getAIPlayerStrategy.
	/// inStrategy_GKBallHands tests a numeric range that starts at
	/// STRATEGY_GK_HAND_QUICKPASS_TO_CENTRAL_DEFENDER and stops below STRATEGY_PWB_TEST, so any id
	/// placed in that range counts for that test.
	/// </summary>
	public static int STRATEGY_NOTHING						= -1;

    public static int STRATEGY_DF_BLOCK_PWB_PATH_AVOID_CONTACT	= 10;
    public static int STRATEGY_DF_BLOCK_PWB_PATH				= 20;
    public static int STRATEGY_DF_GOTO_FIELD_POS				= 30;
    public static int STRATEGY_DF_GOTO_FIELD_RANDOM_POS		= 35;

    public static int STRATEGY_PWB_SAQUE_DE_BANDA	   		= 4010;
    public static int STRATEGY_PWB_TIRO_DE_ESQUINA	   		= 4020;
    public static int STRATEGY_PWB_SAQUE_DE_META_SHORT 		= 4030;
    public static int STRATEGY_PWB_SAQUE_DE_META_LONG  = 4031;
    public static int STRATEGY_PWB_TIRO_LIBRE_PASS	   	= 4040;
    public static int STRATEGY_PWB_TIRO_LIBRE_SHOOT 	   	= 4041;
	public static int STRATEGY_PENALTY						= 4050;

    public static int STRATEGY_GK_HAND_QUICKPASS_TO_CENTRAL_DEFENDER	= 2010;
	public static int STRATEGY_GK_HAND_QUICKPASS_TO_SIDE_DEFENDER 	   	= 2020;
	public static int STRATEGY_GK_HAND_LONGPASS_TO_MIDFIELD_CENTER 		= 2110;
	public static int STRATEGY_GK_HAND_LONGPASS_TO_MIDFIELD_LEFT  		= 2120;
	public static int STRATEGY_GK_HAND_LONGPASS_TO_MIDFIELD_RIGHT  		= 2130;

    public static int STRATEGY_PWB_MOVETO_WING_RIGHT_DRIBBLING = 3000;
    public static int STRATEGY_PWB_MOVETO_WING_LEFT_DRIBBLING = 3001;

    public static int STRATEGY_PWB_TEST							= 10000;

	/// <summary>
	/// Tactic ids handed to setAITactic and resolved by AIPlayerTactic.getAIPlayerTactic. The DF
	/// values match the DF strategy values, but the two sets are compared only against their own
	/// cached id (ai_strategy_id or ai_tactic_id).
	/// </summary>
	public static int TACTIC_NOTHING						= -1;

    public static int TACTIC_DF_PREPARE_TO_BLOCK_PWB_PATH		= 1;
    public static int TACTIC_DF_BLOCK_PWB_PATH_AVOID_CONTACT	= 10;
    public static int TACTIC_DF_BLOCK_PWB_PATH					= 20;
    public static int TACTIC_DF_GOTO_FIELD_POS					= 30;
	public static int TACTIC_DF_GOTO_FIELD_RANDOM_POS		= 35;

    public static int TACTIC_PWB_COBRO_WAIT						= 1010;
    public static int TACTIC_PWB_COBRO_GO_CLOSER				= 1011;
    public static int TACTIC_PWB_TIRO_DE_ESQUINA_GO_PENALTY_POINT = 1020;
	public static int TACTIC_PENALTY 							= 1050;
    public static int TACTIC_PWB_COBRO_SEND_PASS_LOW = 1530;
    public static int TACTIC_PWB_COBRO_SEND_PASS_HI  = 1531;
    public static int TACTIC_PWB_COBRO_SEND_SHOOT_LVL01 		= 1532;
    public static int TACTIC_PWB_COBRO_SEND_SHOOT_LVL02 		= 1533;
    public static int TACTIC_PWB_COBRO_SEND_SHOOT_LVL03 	= 1534;
    public static int TACTIC_PWB_COBRO_SEND_PASS_HI_PENALTY_POINT = 1535;
	public static int TACTIC_PWB_COBRO_SEND_PASS_HI_MIDFIELD_LEFT  = 1536;
	public static int TACTIC_PWB_COBRO_SEND_PASS_HI_MIDFIELD_RIGHT = 1537;

    public static int TACTIC_PWBGK_GOTO_AREABORDER_FW					= 2000;
    public static int TACTIC_PWBGK_GOTO_AREABORDER_CLOSER_SIDE_FW		= 2001;
	public static int TACTIC_GK_HAND_QUICKPASS_TO_SIDE_DEFENDER 		= 2010;
	public static int TACTIC_GK_HAND_LONGPASS_TO_MIDFIELD_CENTER  		= 2011;

    public static int TACTIC_PWB_MOVETO_WING_RIGHT_DRIBBLING = 3000;
    public static int TACTIC_PWB_MOVETO_WING_LEFT_DRIBBLING = 3001;

    public static int TACTIC_PWB_TEST							= 10000;
    public static int TACTIC_DONE								= 20000;


    public static float BLOCK_PWB_PATH_Y_DIST				= 4.5f;
    public static float TOO_CLOSE_TO_BLOCK_PATH_Y_DIST		= 2.0f;
    public static float ERROR_DIST							= 1.0f;

    /// <summary>
    /// Modes for buildPossibleTargetPlayersData. DEFAULT leaves each target on the receiver and
    /// skips the goal-line clamp, AGGRESSIVE and BREAK_DF_LINES_WING push it 6 units forward, and
    /// BREAK_DF_LINES and CENTER run the rival-aware target placement.
    /// </summary>
    public static int BPTP_MODE_DEFAULT							= 0;
    public static int BPTP_MODE_AGGRESSIVE  = 1;
    public static int BPTP_MODE_BREAK_DF_LINES  = 2;
    public static int BPTP_MODE_BREAK_DF_LINES_WING  = 3;
    public static int BPTP_MODE_CENTER  = 4;


    /// <summary>
    /// Time, counted in matchControl.getDeltaTime() units, that any stick or run input keeps the
    /// helper tactic suspended for a team that is not AI controlled.
    /// </summary>
    public static float USER_INPUT_OVERRIDE_DELAY 		= 2.0f;

    /// <summary>
    /// Static scratch values shared by every instance, including both teams. A value written into
    /// them is valid only until the next method here that uses them.
    /// </summary>
    private static SimpleVector temp_simple_vector		= new SimpleVector();
    private static SimpleVector temp_simple_vector2		= new SimpleVector();
    private static Vector3 temp_vector3					= new Vector3();

    // Estado AI del equipo
    public int team								= MatchControl.TEAM_REMOTE_PLAYER;
    /// <summary>
    /// Attack direction multiplier: team 0 gives 1 - 0 = 1 and team 1 gives 1 - 2 = -1. Multiplying
    /// a y coordinate by it makes "greater" mean "further toward the goal this team attacks" for
    /// both teams.
    /// </summary>
    public int ai_team_sign;
    /// <summary>
    /// Counted down in action(); nothing here reads it.
    /// </summary>
    public float ai_timer						= 0.0f;
    public bool runPressed						= false;
    /// <summary>
    /// Last user stick direction, already rotated into the selected camera perspective by
    /// processUserInput. It keeps its last value once user_input_delay runs out.
    /// </summary>
    public int intentionX                       = 0;
    public int intentionY						= 0;
    public float debug_timer					= 8.0f;
    public SimpleVector debug_intention			= new SimpleVector(0, -1);
    public AIPlayerStrategy ai_strategy			= null;
    public AIPlayerTactic ai_tactic				= null;
    /// <summary>
    /// Cached ids that let setAiStrategy and setAITactic skip rebuilding the same strategy or
    /// tactic object.
    /// </summary>
    public int ai_strategy_id;
    public int ai_tactic_id;
    public SimpleVector tactic_target_pos		= new SimpleVector();
    public int tactic_flag01					= 0;
    /// <summary>
    /// Above zero while recent user input overrides the helper tactic. Set in processUserInput and
    /// decremented there as well.
    /// </summary>
    public float user_input_delay				= 0.0f;
    /// <summary>
    /// When false, action() still updates its timers but runs neither strategy nor tactic.
    /// </summary>
    public bool do_work                         = true;
    public bool debug                   = false;

    // Estado de estrategia de debug.
	public static float MAX_DRIBBLING_AVAILABILITY_DIST	= 10000;
	public int debug_dribble_before_pass_state;
	public PlayerControl debug_player_to_dribble_before_pass = null;

    private MatchControl matchControl;

    // AI_STUB_PassToTarget y descendents:
    public DuelProyectionData[] duel_proyection_data;
    public DuelProyectionData t_duel_proyection_data;

    /// <summary>
    /// Rival list that is sized for 22 entries and reset in configure(). The break-lines helpers
    /// read found_players_list through matchControl.playerAI[team], not through this field
    /// directly.
    /// </summary>
    public PlayerControl[] found_players_list				= new PlayerControl[22];
    public int found_players_count 							= 0;

    /// <summary>
    /// Capacity 11. The count is reset in configure(); nothing here fills the list.
    /// </summary>
    public SpaceBetweenPlayersData[] spaces_between_rivals_list = new SpaceBetweenPlayersData[11];
    public int spaces_between_rivals_count					= 0;
    public SpaceBetweenPlayersData best_space_between_rivals = null;

    /// <summary>
    /// Receivers to evaluate, in order; possible_target_players_count gives how many entries are
    /// valid. buildPossibleTargetPlayersData builds one data entry per slot at the same index.
    /// </summary>
    public PlayerControl[] possible_target_players_list		= null;
    public int possible_target_players_count 				= 0;

    /// <summary>
    /// One PossibleTargetPlayerData per candidate, each preallocated and reused. setup and
    /// setupClone refill them in place.
    /// </summary>
    public PossibleTargetPlayerData[] possible_target_players_data_list;
    public int possible_target_players_data_count				= 0;

    /// <summary>
    /// Holds references into possible_target_players_data_list, not copies. The getBest* selectors
    /// return indexes into this list.
    /// </summary>
    public PossibleTargetPlayerData[] less_blocked_target_players_data_list		= null;
    public int less_blocked_target_players_data_count			= 0;
    /// <summary>
    /// Selection scratch for the getBest* family. clearIndexesList fills it with -1, and the
    /// walkers in do_getBest* stop at the first -1.
    /// </summary>
    public int[] indexes_list;
    /// <summary>
    /// Result of the last choice (default) and a translation-capable working copy that
    /// sendLateralCenter and the break-lines pass use to try a moved pass target.
    /// </summary>
    public PossibleTargetPlayerData possible_target_player_data_default		= null;
    public PossibleTargetPlayerData possible_target_player_data_translated	= null;
    /// <summary>
    /// Best unblocked fallback receiver, chosen by findLastChanceTargetPlayerData or
    /// frontGoalFreeFinisherToLastChancePlayer_IfAvailable. Only has_last_chance_target_player is
    /// reset when no candidate is found, so the player and index keep their earlier values.
    /// </summary>
    public PlayerControl last_chance_target_player				= null;
    public int last_chance_target_list_index;
    public bool has_last_chance_target_player				= false;

    public RivalDefenderData[] rival_defenders_data;
    /// <summary>
    /// Eight slots indexed by GameUtils orientation index. Each slot holds the squared, scaled
    /// distance of the closest rival that restricts a dribble in that direction.
    /// </summary>
    public float[] dribbling_availability;
    /// <summary>
    /// Arrays of eight, allocated but neither filled nor read here.
    /// </summary>
    public bool[] unmarking_availability;
    public bool[] far_unmarking_availability;
	/// <summary>
	/// Time.frameCount of the last prepareRivalPlayersInterceptionTest run, used to run that work
	/// once per frame.
	/// </summary>
	public int last_interception_test_frame;


    /// <summary>
    /// Counts down only while some player holds the ball. calcDelayToSendDefensivePass sets it.
    /// </summary>
    public float delay_to_send_pass;


    /// <summary>
    /// Keeps the match, the team and the derived attack sign. Everything needed for pass and
    /// dribble analysis is allocated only for TEAM_REMOTE_PLAYER, so on any other team those
    /// methods find null arrays.
    /// </summary>
    public AIPlayerControl(MatchControl _matchControl, int _team)
    {
        matchControl = _matchControl;
        team = _team;
        // Example: team 1 gives 1 - 2 = -1, so its forward direction is negative y.
        ai_team_sign = 1 - 2 * team;

        tactic_target_pos = new SimpleVector();

        found_players_list = new PlayerControl[22];
        found_players_count = 0;

        spaces_between_rivals_list = new SpaceBetweenPlayersData[11];
        spaces_between_rivals_count = 0;

        // The data lists get fresh objects for all 11 slots up front. Later code reuses those
        // objects through setup and setupClone, so building target data never allocates.
        if (team == MatchControl.TEAM_REMOTE_PLAYER)
        {
            possible_target_players_list = new PlayerControl[11];
            possible_target_players_count = 0;

            possible_target_players_data_list = new PossibleTargetPlayerData[11];
            possible_target_players_data_count = 0;

            less_blocked_target_players_data_list = new PossibleTargetPlayerData[11];
            less_blocked_target_players_data_count = 0;

            indexes_list = new int[11];

            int i;
            for (i = 0; i < 11; i++)
            {
                possible_target_players_data_list[i] = new PossibleTargetPlayerData();
                less_blocked_target_players_data_list[i] = new PossibleTargetPlayerData();
            }
            possible_target_player_data_default = new PossibleTargetPlayerData();
            possible_target_player_data_translated = new PossibleTargetPlayerData();
            // Only the translated copy is made translation capable. sendLateralCenter and the
            // break-lines pass clone into it before they call translatePassTarget.
            possible_target_player_data_translated.setTranslationCapable();

            unmarking_availability = new bool[8];
            far_unmarking_availability = new bool[8];

            rival_defenders_data = new RivalDefenderData[11];
            for (i = 0; i < 11; i++) rival_defenders_data[i] = new RivalDefenderData();

            dribbling_availability = new float[8];
            // Fills all eight slots with MAX_DRIBBLING_AVAILABILITY_DIST, so every direction
            // starts as unrestricted.
            clearDribblingAvailability();

            duel_proyection_data = new DuelProyectionData[2];
            duel_proyection_data[0] = new DuelProyectionData(matchControl, team);
            duel_proyection_data[1] = new DuelProyectionData(matchControl, team);
            t_duel_proyection_data = new DuelProyectionData(matchControl, team);
        }
    }
    /// <summary>
    /// Per-configuration reset: drops the tactic to NOTHING and empties the list counters. The
    /// strategy and ai_strategy_id are left as they are. The duel data is touched only for the
    /// remote team, matching the constructor.
    /// </summary>
    public virtual void configure()
    {
        clearAITactic();

        found_players_count = 0;
        spaces_between_rivals_count = 0;

        less_blocked_target_players_data_count = 0;
        has_last_chance_target_player = false;
        if (team == MatchControl.TEAM_REMOTE_PLAYER)
        {
            duel_proyection_data[0].clear();
            duel_proyection_data[1].clear();
            t_duel_proyection_data.clear();
        }
    }
    /// <summary>
    /// Per-frame entry point. Both timers tick even when do_work is false. Strategy runs before
    /// tactic, so a strategy that changes the tactic id has the new tactic act in the same frame.
    /// </summary>
    public virtual void action()
    {
        ai_timer -= matchControl.getDeltaTime();
        if (matchControl.player_with_ball != -1)
        {
            delay_to_send_pass -= matchControl.getDeltaTime();
        }

        if (do_work)
        {

            doControlledPlayerStrategy();
            doControlledPlayerTactic();
        }
    }
    /// <summary>
    /// Runs only when the AI controls this team. ai_strategy must already be assigned, because it
    /// is called without a null check.
    /// </summary>
    public virtual void doControlledPlayerStrategy()
    {
        if (matchControl.user_interface[team].controlled_by != UserInterface.CONTROL_AI) return;

        ai_strategy.action();
    }
    /// <summary>
    /// The local team in realtime VR3P camera mode never runs a tactic. For a team that is not AI
    /// controlled, the tactic runs as a helper only after user_input_delay has dropped to zero or
    /// below.
    /// </summary>
    public virtual void doControlledPlayerTactic()
    {
        if (team == MatchControl.TEAM_LOCAL_PLAYER && matchControl.selected_cam_focus_mode == CameraControl.FOCUS_MODE_REALTIME_VR3P)
        {
            return;
        }

        if (matchControl.user_interface[team].controlled_by != UserInterface.CONTROL_AI &&
        		user_input_delay > 0.0f)
        {
        	return;
        }

        ai_tactic.action();
    }

    /// <summary>
    /// Any stick direction or the run button restarts the override delay. The helper strategy is
    /// reselected on every call, and the input is copied and the delay counted down only while the
    /// override is active.
    /// </summary>
    public virtual void processUserInput(UserInterface _user_interface)
    {
        SimpleVector intention = _user_interface.getIntentionXY();
        PlayerControl player;
        if (intention.x != 0 || intention.y != 0 || _user_interface.runPressed)
        {
            user_input_delay = USER_INPUT_OVERRIDE_DELAY;
        }
        setUserHelperAIStrategy();

        if (user_input_delay > 0.0f)
        {
            // The raw stick direction is rotated into the selected camera's view before being
            // stored, so intentionX and intentionY are in field terms.
            intention = matchControl.orientationInSelectedCamPerspective(intention);
            intentionX = (int)intention.x;
            intentionY = (int)intention.y;
            runPressed = _user_interface.runPressed;
            user_input_delay -= matchControl.getDeltaTime();
        }
    }
    /// <summary>
    /// Picks a helper strategy for a team that is not AI controlled. The checks run in order and
    /// the first match wins: a PRE_QUITE state or holding the ball gives no strategy, any cobro or
    /// an attached ball sends the player to a random field position, rival possession blocks the
    /// ball carrier's path while avoiding contact, and anything else gives no strategy.
    /// </summary>
    public virtual void setUserHelperAIStrategy()
    {
        if (matchControl.getTeamControlledPlayer(team).state_handler.estado == StateHandler.ESTADO_PRE_QUITE)
        {
            setAiStrategy(STRATEGY_NOTHING);
        }
        else if (matchControl.team_with_ball == team &&
                matchControl.getTeamControlledPlayerIndex(team) == matchControl.player_with_ball)
        {
            setAiStrategy(STRATEGY_NOTHING);
        }
        else if (matchControl.cobro != MatchControl.COBRO_NO)
        {
            setAiStrategy(STRATEGY_DF_GOTO_FIELD_RANDOM_POS);
        }
        else if (matchControl.ball_control.isAttached() && matchControl.cobro != MatchControl.COBRO_SAQUE_DE_BANDA)
        {
            setAiStrategy(STRATEGY_DF_GOTO_FIELD_RANDOM_POS);
        }
        else if (matchControl.team_with_ball != team)
        {
            setAiStrategy(STRATEGY_DF_BLOCK_PWB_PATH_AVOID_CONTACT);
        }
        else
        {
            setAiStrategy(STRATEGY_NOTHING);
        }
    }
    public virtual void setIntentionX(int _intention_x) { intentionX = _intention_x; }
    public virtual void setIntentionY(int _intention_y) { intentionY = _intention_y; }
    public virtual void setRunPressed(bool _pressed) { runPressed = _pressed; }
	
	
	/// <summary>
	/// At very easy difficulty or lower the delay is 4 plus 2 times a random value in 0..1, so 4 to
	/// 6 time units; at any other difficulty it is 0.
	/// </summary>
	public virtual void calcDelayToSendDefensivePass()
	{
		if (matchControl.game_difficulty <= MatchControl.DIFFICULTY_VERY_EASY)
		{
			delay_to_send_pass = 4 + 2*UnityEngine.Random.value;
		}
		else
		{
			delay_to_send_pass = 0;
		}
	}

	
    /// <summary>
    /// Rebuilds the strategy only on an id change. clearAIStrategy assigns the NOTHING strategy
    /// without updating ai_strategy_id, so after it a setAiStrategy call that repeats the previous
    /// id does nothing.
    /// </summary>
    public virtual void setAiStrategy(int _strategy_id)
    {
    	if (ai_strategy_id != _strategy_id)
    	{
        	ai_strategy_id = _strategy_id;
        	assignAIStrategy(_strategy_id);
        }
    }
	public virtual void clearAIStrategy() { assignAIStrategy(AIPlayerStrategy.NOTHING); }
    public virtual void assignAIStrategy(int _strategy_id)
    { ai_strategy = AIPlayerStrategy.getAIPlayerStrategy(matchControl, team, _strategy_id); }

    public virtual void clearAITactic()
    {
        assignAITactic(AIPlayerTactic.NOTHING);
    }

    public virtual void setAITactic(int _tactic_id) { setAITactic(_tactic_id, false); }
    /// <summary>
    /// _force rebuilds the tactic even when the id is unchanged, which restarts a tactic with fresh
    /// state.
    /// </summary>
    public virtual void setAITactic(int _tactic_id, bool _force)
    {
    	if (ai_tactic_id != _tactic_id || _force)
    	{
        	ai_tactic_id = _tactic_id;
        	assignAITactic(_tactic_id);
        }
    }
    private void assignAITactic(int _tactic_id)
    { ai_tactic = AIPlayerTactic.getAIPlayerTactic(matchControl, team, _tactic_id); }

    /// <summary>
    /// Reads the id from the live tactic object, not from ai_tactic_id.
    /// </summary>
    public virtual bool inShootTactic()
    {
        return (ai_tactic.id == AIPlayerTactic.PWB_SHOOT_TO_BEST_TARGET_OR_IF_FREE_ENTER
        		|| ai_tactic.id == AIPlayerTactic.PWB_SHOOT_TO_BEST_TARGET);
    }
    public virtual bool inStrategy_SaqueDeMeta()
    {
        return (ai_strategy_id == STRATEGY_PWB_SAQUE_DE_META_LONG || ai_strategy_id == STRATEGY_PWB_SAQUE_DE_META_SHORT);
    }
    public virtual bool inStrategy_GKBallHands()
    {
        // Range test: true for every id from the first GK hand id up to, but not including,
        // STRATEGY_PWB_TEST.
        return (ai_strategy_id >= STRATEGY_GK_HAND_QUICKPASS_TO_CENTRAL_DEFENDER && ai_strategy_id < STRATEGY_PWB_TEST);
    }
    /// <summary>
    /// The rival is reported to the current tactic as menacing unless it is the player that the
    /// team without the ball currently controls.
    /// </summary>
    public virtual void notifyRivalPlayerIsTryingToTakeBall(PlayerControl _rival_player_control)
    {
        if (_rival_player_control.index != matchControl.getTeamWithoutBallControlledPlayerIndex())
        {
            ai_tactic.setMenacingRival(_rival_player_control);
        }
    }


    /// <summary>
    /// Resets every slot to -1 so the index walkers in do_getBest* stop at the first unused entry.
    /// </summary>
    public virtual void clearIndexesList()
    {
        int i;
        for (i = 0; i < indexes_list.Length; i++) indexes_list[i] = -1;
    }
    /// <summary>
    /// Builds a cross into the area. It collects receivers there, sorts the finalization rivals,
    /// builds CENTER-mode targets, keeps the least blocked while letting air-shot candidates
    /// through, and picks a forward or finisher. Then it tries to move the chosen target away from
    /// close blockers before handing receiver and target to the strategy.
    /// </summary>
    public virtual void sendLateralCenter()
    {
        PlayerControl player_with_ball_control = null;
        if (matchControl.player_with_ball != -1) player_with_ball_control = matchControl.getPlayerWithBallControl();
        else player_with_ball_control = matchControl.getTeamWithBallControlledPlayer();

        findTargetsInsideArea();
        matchControl.teamAI[team].findFinalizationRivals_Sorted(14);
        buildPossibleTargetPlayersData(BPTP_MODE_CENTER);
        buildLessBlockedTargetPlayersData_KeepAirShootChance();
        // The default entry is cloned from the chosen less-blocked entry and then cloned again
        // into the translated copy, so changes to the translated copy leave the default intact.
        setDefaultTargetPlayerDataFromBestLestBlocked(getBestLessBlockedTargetPlayerDataIndex_PreferFW_PassHeightFinisher());

        possible_target_player_data_default.setUpdated(true);
        possible_target_player_data_translated.setupClone(possible_target_player_data_default);

        // Translation is attempted only when close blockers exist. Globito-type targets are moved
        // to the quick-pass globito distance, while other targets are moved using forward space.
        if (possible_target_player_data_translated.getCloseBlockersFoundCount() > 0)
        {
            if (possible_target_player_data_translated.is_quick_pass_globito || possible_target_player_data_translated.isTranslatableToGlobito())
            {
                PossibleTargetPlayerData.translateCenterTargetPosToQuickPassGlobitoDist(possible_target_player_data_translated.pass_target_pos, matchControl);
                possible_target_player_data_translated.updatePassTranslation();
                possible_target_player_data_translated.calcAfterTranslationData();
                possible_target_player_data_translated.setUpdated(true);
            }
            else
            {
                possible_target_player_data_translated.translatePassTarget(player_with_ball_control, PossibleTargetPlayerData.TRANSLATE_USE_FW_SPACE);
                // A translation counts as updated only if the moved pass becomes a globito or has
                // no blocking players after the move; otherwise the moved position is still sent
                // but not marked updated.
                if (possible_target_player_data_translated.is_quick_pass_globito_after_translation ||
                     possible_target_player_data_translated.after_translation_blocking_players_count == 0)
                {
                    possible_target_player_data_translated.setUpdated(true);
                }
            }
        }
        // The strategy receives the receiver from the default entry but the pass position from the
        // translated copy, which equals the default position when no translation was tried.
        ai_strategy.setTargetPlayer(possible_target_player_data_default.receptor_player_control);
        ai_strategy.setTransportPassTargetPos(possible_target_player_data_translated.pass_target_pos);
    }

    public virtual void sendCornerKickCenter()
    {
        sendCornerKickCenter(0);

    }
    /// <summary>
    /// Corner-kick receiver choice. _side = 0 takes every candidate; a nonzero _side skips
    /// receivers whose x times _side is at most -2. Example: _side 1 skips players at x &lt;= -2.
    /// </summary>
    public virtual void sendCornerKickCenter(float _side)
    {
        PlayerControl player_with_ball_control = null;

        if (matchControl.player_with_ball != -1) player_with_ball_control = matchControl.getPlayerWithBallControl();
        else player_with_ball_control = matchControl.getTeamWithBallControlledPlayer();


        findTargetsInsideArea();

        int best = -1;
        int best2 = -1;
        int i;
        for (i = 0; i < possible_target_players_count; i++)
        {
            if (_side != 0 && _side * possible_target_players_list[i].posX() <= -2)
            {
                continue;
            }
            // The first candidate that passes the side filter seeds best. Later candidates replace
            // it, and each replaced best becomes best2.
            if (best == -1)
            {
                best = i;
                continue;
            }

            // Priority order: a candidate at max moral with a special air shot beats one without.
            // Between two such candidates the higher shootSkill plus air-shot bonus wins. Between
            // two without, plain shootSkill decides.
            if (possible_target_players_list[i].player_stats_control.isAtMaxMoral() &&
                    possible_target_players_list[i].player_stats_control.special_shoots_air.Length > 0)
            {
                if (possible_target_players_list[best].player_stats_control.isAtMaxMoral() &&
                        possible_target_players_list[best].player_stats_control.special_shoots_air.Length > 0)
                {
                    if (possible_target_players_list[i].player_stats_control.shootSkill() + possible_target_players_list[i].player_stats_control.special_shoots_air[0].getSimpleSkillBonus(matchControl) >
                            possible_target_players_list[best].player_stats_control.shootSkill() + possible_target_players_list[best].player_stats_control.special_shoots_air[0].getSimpleSkillBonus(matchControl))
                    {
                        best2 = best;
                        best = i;
                    }
                }
                else
                {
                    best2 = best;
                    best = i;
                }
            }
            else
            {
                if (possible_target_players_list[best].player_stats_control.isAtMaxMoral() &&
                        possible_target_players_list[best].player_stats_control.special_shoots_air.Length > 0)
                {
                    continue;
                }

                if (possible_target_players_list[i].player_stats_control.shootSkill() >
                        possible_target_players_list[best].player_stats_control.shootSkill())
                {
                    best2 = best;
                    best = i;
                }
            }
        }
        // With no eligible candidate, index 0 is used.
        if (best == -1) best = 0;
        // A 30% chance to take the last displaced best instead, so corner targets vary.
        if (best2 != -1 && UnityEngine.Random.value < 0.3f) best = best2;

        // The target is not the receiver's position but a point 6.5 units to the receiver's side
        // of centre, in front of the small area. It lies 1.8 units out when the receiver and the
        // ball share a side and 2.5 units out otherwise. Example: receiver x 4 and ball x 30 give
        // x 6.5 and y sign times (half height - small area depth - 1.8).
        possible_target_player_data_translated.setup(possible_target_players_list[best], possible_target_players_list[best].posX(), possible_target_players_list[best].posY());
        if (Mathf.Sign(possible_target_players_list[best].posX()) == Mathf.Sign(matchControl.ball_control.posX()))
            possible_target_player_data_translated.pass_target_pos.Set(Mathf.Sign(possible_target_players_list[best].posX()) * 6.5f,
                    ai_team_sign * (MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.SMALL_GOAL_AREA_SIZE_Y - 1.8f));
        else
            possible_target_player_data_translated.pass_target_pos.Set(Mathf.Sign(possible_target_players_list[best].posX()) * 6.5f,
                    ai_team_sign * (MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.SMALL_GOAL_AREA_SIZE_Y - 2.5f));

        possible_target_player_data_translated.setUpdated(true);

        ai_strategy.setTargetPlayer(possible_target_player_data_translated.receptor_player_control);
        ai_strategy.setTransportPassTargetPos(possible_target_player_data_translated.pass_target_pos);
    }

    /// <summary>
    /// Fills possible_target_players_list with teammates in or near the attacking area. Local index
    /// 0 and the ball holder are never considered. If nobody qualifies, up to two fallbacks are
    /// added: the most advanced player near the ball, then the most advanced player farther away.
    /// </summary>
    public virtual void findTargetsInsideArea()
    {
        PlayerControl player_with_ball_control = null;
        PlayerControl player_control = null;
        PlayerControl best_option_fw = null;
        PlayerControl best_option_df = null;
        bool good_options_found = false;
        int i;
        if (matchControl.player_with_ball != -1) player_with_ball_control = matchControl.getPlayerWithBallControl();
        else player_with_ball_control = matchControl.getTeamWithBallControlledPlayer();

        possible_target_players_count = 0;
        for (i = 1; i < 11; i++)
        {
            player_control = matchControl.getPlayerFromTeam(team, i);
            if (player_control.index == player_with_ball_control.index) continue;

            // Qualifies a player who is deeper than 7.5 units in front of the goal-area line in
            // his own attacking direction and whose |x| is below GOAL_AREA_HALF_SIZE_X - 5.
            if (player_control.posY() * player_control.teamSign() > MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y - 7.5f
                    &&
                    !(Mathf.Abs(player_control.posX()) >= MatchControl.GOAL_AREA_HALF_SIZE_X - 5))
            {
                // Once one qualifier is found the fallbacks stop updating, and they are not added
                // at the end.
                if (!good_options_found) good_options_found = true;

                possible_target_players_list[possible_target_players_count] = player_control;
                possible_target_players_count++;

            }
            else if (!good_options_found)
            {
                // The fallback split is by squared distance to the ball against
                // (MAX_QUICK_PASS_LOW_DIST - 4) squared. Players at least that far go to
                // best_option_df and closer ones to best_option_fw; each keeps the one with the
                // greatest y times ai_team_sign.
                if (!(SimpleVector.magnitudePow2(player_control.posX() - matchControl.ball_control.posX(), player_control.posY() - matchControl.ball_control.posY()) < Mathf.Pow(PassData.MAX_QUICK_PASS_LOW_DIST - 4, 2)))
                {
                    if (best_option_df == null || player_control.posY() * ai_team_sign > best_option_df.posY() * ai_team_sign)
                    {
                        best_option_df = player_control;
                    }
                }
                else
                {
                    if (best_option_fw == null || player_control.posY() * ai_team_sign > best_option_fw.posY() * ai_team_sign)
                    {
                        best_option_fw = player_control;
                    }
                }
            }
        }
        if (!good_options_found)
        {
            if (best_option_fw != null)
            {
                possible_target_players_list[possible_target_players_count] = best_option_fw;
                possible_target_players_count++;
            }
            if (best_option_df != null)
            {
                possible_target_players_list[possible_target_players_count] = best_option_df;
                possible_target_players_count++;
            }
        }
    }
    public virtual void buildPossibleTargetPlayersData()
    {
        buildPossibleTargetPlayersData(BPTP_MODE_DEFAULT);
    }
    /// <summary>
    /// For each candidate, derives a pass target from the receiver's position according to _mode,
    /// clamps it near the goal line, runs calcData, and retries with a new target when close
    /// blockers remain. The data count is taken from possible_target_players_count, so that list
    /// must be filled first.
    /// </summary>
    public virtual void buildPossibleTargetPlayersData(int _mode)
    {
        SimpleVector target_pos = null;
        SimpleVector aux_pos = temp_simple_vector2;
        float target_translated_pass_dist;
        int i;
        float quick_pass_change_dist;
        bool interception_postopone;
        int main_rival_index;
        int closest_rival_index;
        float marginX = 0.0f;

        // Sets a static flag for the duration of this build; it is cleared again after the loop so
        // later duel checks see the default.
        DuelProyectionData.calcCanIgnoreMainRivalPassDuel(matchControl, team);
        possible_target_players_data_count = possible_target_players_count;
        // target_pos is GameUtils' shared scratch vector, rewritten for every candidate.
        target_pos = GameUtils.temp_simple_vector;

        for (i = 0; i < possible_target_players_data_count; i++)
        {
            possible_target_players_list[i].assignPosXY(target_pos);

            if (_mode == BPTP_MODE_CENTER)
            {
                // CENTER: the target starts 9 units ahead of the receiver. It is pulled 4 units
                // toward centre when more than 4 outside the small area width, or clamped to the
                // small area edge when less than 4 outside. Example: half width 9 and x 15 give x
                // 11; x 11 gives x 9.
                target_pos.add(0, 9 * ai_team_sign);
                if (target_pos.x > MatchControl.SMALL_GOAL_AREA_HALF_SIZE_X + 4)
                {
                    target_pos.add(-4, 0);
                }
                else if (target_pos.x < -MatchControl.SMALL_GOAL_AREA_HALF_SIZE_X - 4)
                {
                    target_pos.add(4, 0);
                }
                else if (target_pos.x > MatchControl.SMALL_GOAL_AREA_HALF_SIZE_X)
                {
                    target_pos.x = MatchControl.SMALL_GOAL_AREA_HALF_SIZE_X;
                }
                else if (target_pos.x < -MatchControl.SMALL_GOAL_AREA_HALF_SIZE_X)
                {
                    target_pos.x = -MatchControl.SMALL_GOAL_AREA_HALF_SIZE_X;
                }

                // The target depth is capped at FIELD_HALF_HEIGHT - 8 in attack terms.
                if (target_pos.y * ai_team_sign > MatchControl.getFIELD_HALF_HEIGHT() - 8)
                {
                    target_pos.y = (MatchControl.getFIELD_HALF_HEIGHT() - 8) * ai_team_sign;
                }
                // Close to the ball (inside MAX_QUICK_PASS_LOW_DIST - 10), the target is
                // recomputed. calcMortalPassTarget starts again from the receiver's position, so
                // the +9 and x adjustments above are dropped on that branch.
                if (SimpleVector.magnitudePow2(target_pos.x - matchControl.ball_control.posX(), target_pos.y - matchControl.ball_control.posY()) < Mathf.Pow(PassData.MAX_QUICK_PASS_LOW_DIST - 10, 2))
                {

                    // Con target_pos centrado probamos los datos de rivales:
                    if (matchControl.ball_control.posY() * ai_team_sign > possible_target_players_list[i].posY() * ai_team_sign)
                    {
                        calcMortalPassTarget(target_pos, possible_target_players_list[i]);
                    }
                    else
                    {
                        getMainAndClosestRivalsIndexesForBreakDFLinesPass(target_pos, possible_target_players_list[i], aux_pos);
                        assignOptimalBreakDFLinesPass(target_pos, possible_target_players_list[i], (int)aux_pos.x, (int)aux_pos.y);
                    }
                }
            }
            else if (_mode == BPTP_MODE_BREAK_DF_LINES)
            {
                // aux_pos is used as an index pair: x is the main rival and y is the closest rival
                // in the playerAI found list, with -1 meaning none.
                getMainAndClosestRivalsIndexesForBreakDFLinesPass(target_pos, possible_target_players_list[i], aux_pos);

                // For a receiver beyond MAX_QUICK_PASS_LOW_DIST - 3 from the ball, the target goes
                // 9 units ahead with its x kept within 30 of the ball. This branch also writes a
                // Debug.Log line for every such candidate.
                if (!(SimpleVector.magnitudePow2(target_pos.x - matchControl.ball_control.posX(), target_pos.y - matchControl.ball_control.posY()) <= Mathf.Pow(PassData.MAX_QUICK_PASS_LOW_DIST - 3, 2)))
                {
                    Debug.Log(" p(" + possible_target_players_list[i].index + ") default fw pass " + "/ D: " + SimpleVector.magnitude(target_pos.x - matchControl.ball_control.posX(), target_pos.y - matchControl.ball_control.posY()));
                    target_pos.add(0, 9 * ai_team_sign);
                    if (!(Mathf.Abs(target_pos.x - matchControl.ball_control.posX()) <= 30))
                    {
                        target_pos.x = matchControl.ball_control.posX() + 30 * Mathf.Sign(target_pos.x - matchControl.ball_control.posX());
                    }
                }
                else
                {
                    // For a receiver in range, a mortal pass is used when the ball is ahead of the
                    // receiver and the receiver is past the goal-area line; otherwise the target
                    // comes from the tangent construction in assignOptimalBreakDFLinesPass.
                    if (matchControl.ball_control.posY() * ai_team_sign > possible_target_players_list[i].posY() * ai_team_sign
                            && possible_target_players_list[i].posY() * ai_team_sign > MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y)
                    {
                        calcMortalPassTarget(target_pos, possible_target_players_list[i]);
                    }
                    else
                    {
                        assignOptimalBreakDFLinesPass(target_pos, possible_target_players_list[i], (int)aux_pos.x, (int)aux_pos.y);
                    }
                }
            }
            else if (_mode == BPTP_MODE_BREAK_DF_LINES_WING) target_pos.add(0, 6 * ai_team_sign);
            else if (_mode == BPTP_MODE_AGGRESSIVE) target_pos.add(0, 6 * ai_team_sign);

            if (_mode != BPTP_MODE_DEFAULT)
            {
                // On a corner kick the x band in front of goal widens by 2.5 when difficulty is at
                // least easy, or by chance otherwise: (1 + deviation) times a random value must
                // reach 1. Example: deviation 0.5 needs a random value of at least 0.667.
                if (matchControl.cobro == MatchControl.COBRO_TIRO_DE_ESQUINA)
                {
                    // Damos algo de margen en x a la red fuera del area chica:
                    if (matchControl.game_difficulty >= MatchControl.DIFFICULTY_EASY || !((1 + matchControl.getDifficultyStatDeviation()) * UnityEngine.Random.value < 1)) marginX = 2.5f;
                }

                // Goal-line clamp in three bands by |x|: within goal width, no deeper than half
                // height - 9.5; within small area width, no deeper than half height - 7; outside
                // it, no deeper than the small area line.
                if (Mathf.Abs(target_pos.x) < MatchControl.HALF_GOAL_WIDTH + marginX)
                {
                    if (target_pos.y * ai_team_sign > (MatchControl.getFIELD_HALF_HEIGHT() - 9.5f))
                    {
                        target_pos.y = (MatchControl.getFIELD_HALF_HEIGHT() - 9.5f) * ai_team_sign;
                    }
                }
                else if (Mathf.Abs(target_pos.x) < MatchControl.SMALL_GOAL_AREA_HALF_SIZE_X + marginX)
                {
                    if (target_pos.y * ai_team_sign > (MatchControl.getFIELD_HALF_HEIGHT() - 7))
                    {
                        target_pos.y = (MatchControl.getFIELD_HALF_HEIGHT() - 7) * ai_team_sign;
                    }
                }
                else if (target_pos.y * ai_team_sign > (MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.SMALL_GOAL_AREA_SIZE_Y))
                {
                    target_pos.y = (MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.SMALL_GOAL_AREA_SIZE_Y) * ai_team_sign;
                }
            }

            possible_target_players_data_list[i].setup(possible_target_players_list[i], target_pos);
            possible_target_players_data_list[i].calcData();

            // Only blocked targets get a second try, and only CENTER and BREAK_DF_LINES modes have
            // one.
            if (possible_target_players_data_list[i].getCloseBlockersFoundCount() > 0)
            {


                if (_mode == BPTP_MODE_CENTER)
                {
                    // CENTER retry: a target whose distance from the ball lies between
                    // MAX_QUICK_PASS_LOW_DIST - 5 and + 2 is moved to the quick-pass globito
                    // distance and recalculated.
                    quick_pass_change_dist = SimpleVector.magnitude(target_pos.x - matchControl.ball_control.posX(), target_pos.y - matchControl.ball_control.posY());
                    if (quick_pass_change_dist < PassData.MAX_QUICK_PASS_LOW_DIST + 2
                            && quick_pass_change_dist > PassData.MAX_QUICK_PASS_LOW_DIST - 5)
                    {
                        PossibleTargetPlayerData.translateCenterTargetPosToQuickPassGlobitoDist(target_pos, matchControl);

                        possible_target_players_data_list[i].setup(possible_target_players_list[i], target_pos);
                        possible_target_players_data_list[i].calcData();

                    }
                }
                else if (_mode == BPTP_MODE_BREAK_DF_LINES)
                {
                    // BREAK_DF_LINES retry applies only when the receiver is within
                    // MAX_QUICK_PASS_LOW_DIST - 3 of the ball and ahead of it. The value is a
                    // squared distance and is compared with a squared limit.
                    quick_pass_change_dist = SimpleVector.magnitudePow2(possible_target_players_list[i].posX() - matchControl.ball_control.posX(), possible_target_players_list[i].posY() - matchControl.ball_control.posY());
                    if (quick_pass_change_dist < Mathf.Pow(PassData.MAX_QUICK_PASS_LOW_DIST - 3, 2)
                            && matchControl.ball_control.posY() * ai_team_sign < possible_target_players_list[i].posY() * ai_team_sign)
                    {
                        // First the target is moved to just short of where the main rival would
                        // meet the pass. It is kept and recalculated only when that point lies
                        // ahead of the receiver.
                        interception_postopone = assignMainRivalOutOfLinePass(target_pos, possible_target_players_list[i], (int)aux_pos.x, (int)aux_pos.y);
                        if (interception_postopone)
                        {
                            possible_target_players_data_list[i].setup(possible_target_players_list[i], target_pos);
                            possible_target_players_data_list[i].calcData();
                        }

                        // If that move did not apply, or still leaves close blockers, a
                        // forward-space translation is tried on the shared translated copy and
                        // copied back on success. On failure the careful pass position is used.
                        if (!interception_postopone || possible_target_players_data_list[i].getCloseBlockersFoundCount() != 0)
                        {
                            possible_target_player_data_translated.setupClone(possible_target_players_data_list[i]);
                            if (matchControl.player_with_ball != -1) possible_target_player_data_translated.translatePassTarget(matchControl.getPlayerWithBallControl(), PossibleTargetPlayerData.TRANSLATE_USE_FW_SPACE);
                            else possible_target_player_data_translated.translatePassTarget(matchControl.getTeamWithBallControlledPlayer(), PossibleTargetPlayerData.TRANSLATE_USE_FW_SPACE);

                            if (possible_target_player_data_translated.isSuccessfullTranslation())
                            {
                                possible_target_players_data_list[i].setupClone(possible_target_player_data_translated);
                                possible_target_players_data_list[i].calcData();
                            }
                            else
                            {

                                assignCarefulBreakDFLinesPass(target_pos, possible_target_players_list[i], (int)aux_pos.x, (int)aux_pos.y);
                                possible_target_players_data_list[i].setup(possible_target_players_list[i], target_pos);
                                possible_target_players_data_list[i].calcData();
                            }
                        }
                    }


                }
            }
        }
        // Cleared after the loop to undo the calcCanIgnoreMainRivalPassDuel flag set at the start.
        DuelProyectionData.can_ignore_main_rival_pass_duel = false;

        // The last-chance fallback is recomputed from the fresh data, so it always reflects this
        // build.
        findLastChanceTargetPlayerData();
    }
    /// <summary>
    /// Overwrites the target with the receiver's position plus a 6-unit offset toward the ball's x
    /// side and forward. A receiver short of the small area line plus 2.5 gets the COS45/COS45
    /// pair; deeper receivers get the COS30/SIN30 pair, which makes the offset flatter.
    /// </summary>
    public virtual void calcMortalPassTarget(SimpleVector _pass_target_pos, PlayerControl _pass_receptor)
    {
        _pass_receptor.assignPosXY(_pass_target_pos);
        if (!(_pass_receptor.posY() * ai_team_sign >= MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.SMALL_GOAL_AREA_SIZE_Y - 2.5f))
        {
            _pass_target_pos.add(GameUtils.COS45 * 6 * Mathf.Sign(matchControl.ball_control.posX()), GameUtils.COS45 * 6 * ai_team_sign);
        }
        else
        {
            _pass_target_pos.add(GameUtils.COS30 * 6 * Mathf.Sign(matchControl.ball_control.posX()), GameUtils.SIN30 * 6 * ai_team_sign);

        }
    }
    /// <summary>
    /// Scans the playerAI found list in the direction given by getRivalsSearchStep. It keeps only
    /// rivals between 4 behind and 6 ahead of the receiver in y, measured in attack terms. The
    /// first rival within 3.5 in x becomes the main rival (result.x) and ends the scan.
    /// </summary>
    public virtual void getMainAndClosestRivalsIndexesForBreakDFLinesPass(SimpleVector _pass_target_pos, PlayerControl _pass_receptor, SimpleVector _result)
    {
        PlayerControl rival_control = null;
        float best_dist = 10000;
        float rival_dist = 0;
        float closest_rival_dist;
        bool rival_found = false;
        int i;
        int step;
        int start;

        step = getRivalsSearchStep(_pass_receptor);
        if (step == 1)
        {
            start = 0;
        }
        else start = start = found_players_count - 1;

        closest_rival_dist = float.MaxValue;
        _result.Set(-1, -1);

        for (i = start; i >= 0 && i < found_players_count && !rival_found; i += step)
        {
            rival_control = matchControl.playerAI[team].found_players_list[i];
            if (rival_control.posY() * ai_team_sign < _pass_receptor.posY() * ai_team_sign -4
                    || rival_control.posY() * ai_team_sign > _pass_receptor.posY() * ai_team_sign + 6) continue;


            rival_dist = Mathf.Abs(_pass_receptor.posX() - rival_control.posX());

            if (rival_dist < 3.5f)
            {
                _result.x = i;
                rival_found = true;
                continue;
            }

            // Any other in-band rival that is nearer in x than the best so far becomes the closest
            // rival (result.y) and the scan goes on. The first in-band rival that does not improve
            // on it ends the scan, and fills result.y if it was still empty.
            if (rival_dist < closest_rival_dist)
            {
                closest_rival_dist = rival_dist;
                _result.y = i;
                continue;
            }

            if (_result.y == -1) _result.y = i;
            rival_found = true;
        }
    }
    /// <summary>
    /// Returns the scan direction, 1 or -1. A central receiver (|x| &lt;= small area half width -
    /// 2) scans toward the side where the ball is not: the ball at or right of the receiver gives
    /// -1. A wide receiver scans by its own side, with x &lt;= 0 giving -1.
    /// </summary>
    public virtual int getRivalsSearchStep(PlayerControl _pass_receptor)
    {
        if (Mathf.Abs(_pass_receptor.posX()) <= MatchControl.SMALL_GOAL_AREA_HALF_SIZE_X - 2)
        {
            if (matchControl.ball_control.posX() >= _pass_receptor.posX()) return -1;
            else return 1;
        }

        if (_pass_receptor.posX() <= 0) return -1;
        else return 1;
    }
    /// <summary>
    /// Places the pass target 5 units (RANGO) from the receiver, on a line from the ball that just
    /// clears a circle around the main rival. Without a main rival, or when no such line exists,
    /// the target is 5 units straight ahead of the receiver.
    /// </summary>
    public virtual void assignOptimalBreakDFLinesPass(SimpleVector _pass_target_pos, PlayerControl _pass_receptor, int _main_rival_index, int _closest_rival_index)
    {
        float RANGO = 5;
        float FACTOR_RANGO_X = 0.6f;
        float RANGO0X = StateHandler.INTERCEPTION_LOW_LENGTH + 0.05f;
        float RANGO1X;
        float passV0_dist;
        PlayerControl rival_control = null;
        PlayerControl closest_rival_control = null;

        if (_main_rival_index == -1)
        {
            _pass_target_pos.x = _pass_receptor.posX();
            _pass_target_pos.y = _pass_receptor.posY() + RANGO * ai_team_sign;
            return;
        }

        rival_control = matchControl.playerAI[team].found_players_list[_main_rival_index];
        if (_closest_rival_index != -1) closest_rival_control = matchControl.playerAI[team].found_players_list[_closest_rival_index];

        passV0_dist = SimpleVector.magnitude(matchControl.ball_control.posX() - rival_control.posX(), matchControl.ball_control.posY() - rival_control.posY());
        // The clearance radius grows with the rival's distance from the ball. Example: a distance
        // of 10 gives 0.6 * 10 + INTERCEPTION_LOW_LENGTH + 0.05.
        RANGO1X = FACTOR_RANGO_X * passV0_dist + RANGO0X;

        float A; float B; float C;
        float Y = 0; float X;
        float discriminante;

        // A, B and C define the slopes m of lines y = m*x + (by - m*bx) through the ball at
        // distance RANGO1X from the rival. The condition (m*dx - dy)^2 = R^2 * (1 + m^2), with dx
        // and dy from ball to rival, expands to A*m^2 + B*m + C = 0.
        A = RANGO1X * RANGO1X - Mathf.Pow(rival_control.posX() - matchControl.ball_control.posX(), 2);
        B = -2 * (rival_control.posX() - matchControl.ball_control.posX()) * (matchControl.ball_control.posY() - rival_control.posY());
        C = RANGO1X * RANGO1X - Mathf.Pow(matchControl.ball_control.posY() - rival_control.posY(), 2);

        discriminante = calcDiscriminante(A, B, C);
        if (!(discriminante >= 0))
        {
            _pass_target_pos.x = _pass_receptor.posX();
            _pass_target_pos.y = _pass_receptor.posY() + RANGO * ai_team_sign;
            return;
        }

        float sol0;
        float sol1;
        float X0;
        float X1;
        float Y0;
        float Y1;
        // sol0 and sol1 are the two tangent slopes. X0 and X1 are where each tangent line reaches
        // the receiver's y; they are used only to pick a slope.
        sol0 = Mathf.Sqrt(discriminante);
        sol1 = (-B - sol0) / (2 * A);
        sol0 = (-B + sol0) / (2 * A);
        X0 = (_pass_receptor.posY() - (matchControl.ball_control.posY() - sol0 * matchControl.ball_control.posX())) / sol0;
        X1 = (_pass_receptor.posY() - (matchControl.ball_control.posY() - sol1 * matchControl.ball_control.posX())) / sol1;

        // With scan step 1 the slope reaching the smaller x at the receiver's depth is used,
        // otherwise the larger. From here on X holds that slope, not a coordinate.
        if (getRivalsSearchStep(_pass_receptor) == 1)
        {
            if (X0 < X1) X = sol0;
            else X = sol1;
        }
        else
        {
            if (X0 > X1) X = sol0;
            else X = sol1;
        }

        int i;
        // Runs once, and a second time with the other slope only when the first result ended
        // behind the receiver.
        for (i = 0; i == 0 || (i == 1 && _pass_target_pos.y * ai_team_sign < _pass_receptor.posY() * ai_team_sign); i++)
        {
            if (i == 1)
            {
                if (X == sol0) X = sol1;
                else X = sol0;
            }
            // We need to solve ( (ball_control.posX-X)^2 + (ball_control.posY - (X*Xball_control.posX + Y))^2 = RANGO^2 )
            Y = matchControl.ball_control.posY() - X * matchControl.ball_control.posX();
            // Intersects the chosen line with the circle of radius RANGO around the receiver: (x -
            // px)^2 + (X*x + Y - py)^2 = RANGO^2 gives A*x^2 + B*x + C = 0.
            A = 1 + X * X;
            B = 2 * X * Y - 2 * _pass_receptor.posX() - 2 * X * _pass_receptor.posY();
            C = Y * Y - 2 * _pass_receptor.posY() * Y + _pass_receptor.posX() * _pass_receptor.posX() + _pass_receptor.posY() * _pass_receptor.posY() - RANGO * RANGO;

            // Ahora vemos qué punto de pase podemos tomar según el valor del discriminante:
            discriminante = calcDiscriminante(A, B, C);

            // If the first line misses the circle, the target is put 3 units behind the receiver,
            // which is what forces the second pass with the other slope. If that misses too, the
            // target goes 5 units straight ahead.
            if (!(discriminante >= 0))
            {
                if (i == 0) _pass_target_pos.y = _pass_receptor.posY() - 3 * ai_team_sign;
                else
                {
                    _pass_target_pos.x = _pass_receptor.posX();
                    _pass_target_pos.y = _pass_receptor.posY() + RANGO * ai_team_sign;
                    return;
                }
            }
            else
            {
                X0 = (-B + Mathf.Sqrt(discriminante)) / (2 * A);
                X1 = (-B - Mathf.Sqrt(discriminante)) / (2 * A);
                Y0 = X * X0 + Y;
                Y1 = X * X1 + Y;

                // Of the two intersections, the one further forward in attack terms is taken.
                if (Y0 * ai_team_sign > Y1 * ai_team_sign)
                {
                    _pass_target_pos.x = X0;
                    _pass_target_pos.y = Y0;
                }
                else
                {
                    _pass_target_pos.x = X1;
                    _pass_target_pos.y = Y1;
                }
            }
        }
        if (i == 2 && !(discriminante >= 0))
        {
            for (i = 0; i == 0 || (i == 1 && _pass_target_pos.y * ai_team_sign < _pass_receptor.posY() * ai_team_sign); i++)
            {
                if (X == sol0) X = sol1;
                else X = sol0;
                _pass_target_pos.x = _pass_receptor.posY() - X * _pass_receptor.posX() - matchControl.ball_control.posY() + X * matchControl.ball_control.posY();
                _pass_target_pos.x = _pass_target_pos.x / (X - 1 / X);
                _pass_target_pos.y = X * _pass_target_pos.x + Y;
            }
        }
        // Final guard: a target that still ends behind the receiver is replaced by the point 5
        // units straight ahead of it.
        if (!(_pass_target_pos.y * ai_team_sign >= _pass_receptor.posY() * ai_team_sign))
        {
            _pass_target_pos.x = _pass_receptor.posX();
            _pass_target_pos.y = _pass_receptor.posY() + RANGO * ai_team_sign;
        }
    }
    /// <summary>
    /// Standard quadratic discriminant; a negative value means the line and circle do not meet.
    /// </summary>
    public virtual float calcDiscriminante(float A, float B, float C) { return B * B - 4 * A * C; }
    /// <summary>
    /// Returns whichever root lies nearer the ball's x.
    /// </summary>
    public virtual float calcBestCuadraticSolution(float A, float B, float discriminante)
    {
        float sol1 = (-B + Mathf.Sqrt(discriminante)) / (2 * A);
        float sol2 = (-B - Mathf.Sqrt(discriminante)) / (2 * A);
        return (Mathf.Abs(sol1 - matchControl.ball_control.posX()) < Mathf.Abs(sol2 - matchControl.ball_control.posX())) ? sol1 : sol2;
    }

    /// <summary>
    /// Uses the rival's ball contact point for a pass from the ball to the current target, pulled
    /// 1.5 units back toward the ball. Example: a contact point 8 units out becomes 6.5. It returns
    /// true, and writes the point as the new target, only when that point is ahead of the receiver.
    /// </summary>
    public virtual bool assignMainRivalOutOfLinePass(SimpleVector _pass_target_pos, PlayerControl _pass_receptor, int _main_rival_index, int _closest_rival_index)
    {
        float RANGO = 5;
        PlayerControl rival_control = null;
        PlayerControl closest_rival_control = null;
        float A; float B;
        float Y;
        Vector3 a_vector;
        SimpleVector rival_reception_pos;
        SimpleVector disp;
        Vector3 aux;
        SimpleVector aux_dist_orientacion;
        float aux_magnitude;

        if (_main_rival_index == -1)
        {
            return false;
        }

        rival_control = matchControl.playerAI[team].found_players_list[_main_rival_index];
        if (_closest_rival_index != -1) closest_rival_control = matchControl.playerAI[team].found_players_list[_closest_rival_index];

        // temp_vector3 is a Vector3 struct, so a_vector is a local copy. rival_reception_pos,
        // however, aliases the static temp_simple_vector.
        a_vector = temp_vector3;
        a_vector.x = rival_control.posX();
        a_vector.y = rival_control.posY();
        rival_reception_pos = temp_simple_vector;
        rival_reception_pos.x = matchControl.ball_control.posX();
        rival_reception_pos.y = matchControl.ball_control.posY();
        aux = rival_control.reception_data.do_calcBallContactPoint_Perpendicular(a_vector, rival_reception_pos, _pass_target_pos);
        aux_dist_orientacion = GameUtils.temp_simple_vector4;
        aux_dist_orientacion.Set(aux.x - rival_reception_pos.x, aux.y - rival_reception_pos.y);
        aux_magnitude = aux_dist_orientacion.magnitude();
        aux_dist_orientacion.setMagnitude(aux_magnitude - 1.5f);
        aux.x = rival_reception_pos.x + aux_dist_orientacion.x;
        aux.y = rival_reception_pos.y + aux_dist_orientacion.y;


        if (aux.y * ai_team_sign > _pass_receptor.posY() * ai_team_sign)
        {
            _pass_target_pos.Set(aux.x, aux.y);
            return true;
        }
        return false;
    }
    /// <summary>
    /// Fallback placement when the translated break-lines pass fails. The first test sends loosely
    /// marked receivers to a forward target: no closest rival, a closest rival more than 7 away in
    /// x, or a receiver not yet level with the rival offside line minus 2 plus the y gap to that
    /// rival.
    /// </summary>
    public virtual void assignCarefulBreakDFLinesPass(SimpleVector _pass_target_pos, PlayerControl _pass_receptor, int _main_rival_index, int _closest_rival_index)
    {
        float RANGO;
        PlayerControl main_rival_control = null;
        PlayerControl closest_rival_control = null;
        float closest_rival_relative_dist;
        float aux;

        if (_main_rival_index != -1) main_rival_control = matchControl.playerAI[team].found_players_list[_main_rival_index];
        if (_closest_rival_index != -1) closest_rival_control = matchControl.playerAI[team].found_players_list[_closest_rival_index];

        if (_closest_rival_index == -1 || Mathf.Abs(closest_rival_control.posX() - _pass_receptor.posX()) > 7
              || !(_pass_receptor.posY() * ai_team_sign >= matchControl.offside_line[1 - team] * ai_team_sign - 2 + Mathf.Abs(_pass_receptor.posY() - closest_rival_control.posY())))
        {
            // The forward target is 6 units ahead and is used when there is no main rival, when
            // the main rival is behind the receiver, or when the main rival is more than 2 away in
            // x on the opposite side from the ball. The || and && precedence groups only those
            // last two conditions.
            if (_main_rival_index == -1 || main_rival_control.posY() * ai_team_sign < _pass_receptor.posY() * ai_team_sign
                    || Mathf.Sign(main_rival_control.posX() - _pass_receptor.posX()) != Mathf.Sign(matchControl.ball_control.posX() - _pass_receptor.posX())
                    && Mathf.Abs(main_rival_control.posX() - _pass_receptor.posX()) > 2)
            {
                _pass_target_pos.x = _pass_receptor.posX();
                _pass_target_pos.y = _pass_receptor.posY() + 6 * ai_team_sign;
                // When the forward target is more lateral than deep from the ball, x moves to 2
                // past the main rival toward the ball. This applies only if that point is nearer
                // the ball in x than the receiver is.
                if (_main_rival_index != -1
                        && !(Mathf.Abs(_pass_target_pos.x - matchControl.ball_control.posX()) <= Mathf.Abs(_pass_target_pos.y - matchControl.ball_control.posY())))
                {
                    aux = main_rival_control.posX() + 2 * Mathf.Sign(matchControl.ball_control.posX() - _pass_receptor.posX());
                    if (!(Mathf.Abs(matchControl.ball_control.posX() - aux) >= Mathf.Abs(matchControl.ball_control.posX() - _pass_receptor.posX())))
                    {
                        _pass_target_pos.x = aux;
                    }
                }
                return;
            }
        }

        // Otherwise the target moves sideways by up to 4 units and 1 unit forward. The shift
        // shrinks to leave 1.5 units from the closest rival, with a floor of 0. Example: a rival 3
        // away in x gives a shift of 1.5.
        RANGO = 4;

        if (_closest_rival_index != -1)
        {
            closest_rival_relative_dist = Mathf.Abs(closest_rival_control.posX() - _pass_receptor.posX());
            if (RANGO > closest_rival_relative_dist - 1.5f)
            {
                RANGO = closest_rival_relative_dist - 1.5f;
                if (RANGO < 0) RANGO = 0;
            }
        }

        // Wide receivers shift toward the centre. Central receivers shift toward the ball's side,
        // unless the main and closest rivals are both on that side within 5 of each other; then
        // the shift goes the other way.
        if (!(Mathf.Abs(_pass_receptor.posX()) <= MatchControl.SMALL_GOAL_AREA_HALF_SIZE_X - 2))
        {
            _pass_target_pos.x = _pass_receptor.posX() + -RANGO * Mathf.Sign(_pass_receptor.posX());
            _pass_target_pos.y = _pass_receptor.posY() + 1.0f * ai_team_sign;
        }
        else
        {
            _pass_target_pos.x = _pass_receptor.posX() + RANGO * Mathf.Sign(matchControl.ball_control.posX() - _pass_receptor.posX());
            _pass_target_pos.y = _pass_receptor.posY() + 1.0f * ai_team_sign;

            if (_main_rival_index != -1 && _closest_rival_index != -1
                    && Mathf.Sign(main_rival_control.posX() - _pass_receptor.posX()) == Mathf.Sign(_pass_target_pos.x - _pass_receptor.posX())
                    && Mathf.Sign(closest_rival_control.posX() - _pass_receptor.posX()) == Mathf.Sign(_pass_target_pos.x - _pass_receptor.posX())
                    && !(Mathf.Abs(main_rival_control.posX() - closest_rival_control.posX()) >= 5)
               )
            {
                _pass_target_pos.x = _pass_receptor.posX() - RANGO * Mathf.Sign(_pass_target_pos.x - _pass_receptor.posX());
            }
        }
    }



    /// <summary>
    /// Prepares every non red-carded rival (local indexes 1 to 10) for interception tests against
    /// the current pass skill. The frame-count guard makes repeated calls in one frame run this
    /// only once.
    /// </summary>
    public virtual void prepareRivalPlayersInterceptionTest()
    {
        PlayerControl pass_sender;
        PlayerControl rival_player;
        float pass_skill;
        int i;

		if (last_interception_test_frame == Time.frameCount)
		{
			return;
		}
		last_interception_test_frame = Time.frameCount;
		
		
        pass_sender = matchControl.getTeamWithBallControlledPlayer();

        pass_skill = pass_sender.player_stats_control.passSkill();
		// The ground special-pass bonus is added only when the ball is not a quick-pass globito or
		// has been deflected, and only for a sender at max moral who has such a pass.
		if (!matchControl.ball_control.is_quick_pass_globito || matchControl.ball_control.deflected || matchControl.ball_control.shoot_deflected)
		{
			if (pass_sender.player_stats_control.isAtMaxMoral() && pass_sender.player_stats_control.special_passes_ground.Length > 0) pass_skill += pass_sender.player_stats_control.special_passes_ground[0].getSimpleSkillBonus(matchControl);
		}

        for (i = 1; i < 11; i++)
        {
            rival_player = matchControl.getPlayerFromTeam(1 - team, i);
            if (rival_player.card == PlayerControl.RED_CARD) continue;

            rival_player.reception_data.calcTestPlayerFuturePos();
            rival_player.reception_data.clearTestDistToPassStartPosPow2();
            rival_player.player_stats_control.calcTestPassDuelResult(pass_skill);
        }
    }
    public virtual void findLastChanceTargetPlayerData() { findLastChanceTargetPlayerData(false, -1); }
    /// <summary>
    /// Picks the best receiver among entries with no close blockers, or among all entries when
    /// _force_find_last_chance is set. Entries with a null receiver and the excepted player index
    /// are skipped, and targetIsBetterLastChanceThanCurrent decides between candidates.
    /// </summary>
    public virtual void findLastChanceTargetPlayerData(bool _force_find_last_chance, int _except_player_index)
    {
        int candidate = -1;
        has_last_chance_target_player = false;
        int i;
        for (i = 0; i < possible_target_players_data_count; i++)
        {
            if (_force_find_last_chance || possible_target_players_data_list[i].getCloseBlockersFoundCount() == 0)
            {
                if (possible_target_players_data_list[i].receptor_player_control == null)
                {
                    continue;
                }

                if (_except_player_index != possible_target_players_data_list[i].receptor_player_control.index)
                {
                    if (candidate == -1 || targetIsBetterLastChanceThanCurrent(candidate, i)) candidate = i;
                }
            }
        }
        if (candidate != -1)
        {
            last_chance_target_player = possible_target_players_data_list[candidate].receptor_player_control;
            last_chance_target_list_index = candidate;
            has_last_chance_target_player = true;
        }
    }
    /// <summary>
    /// Compares candidate _i with the current pick. More total markers always loses, and ties on
    /// the tests below go to the later index. A defender replacing a non-defender must not have
    /// more far blockers. Outside the finalization phase, a forward replacing a player who is
    /// neither defender nor forward must not have more far blockers.
    /// </summary>
    public virtual bool targetIsBetterLastChanceThanCurrent(int _current_last_chance, int _i)
    {
        if (possible_target_players_data_list[_i].getTotalMarkersFoundCount()
                > possible_target_players_data_list[_current_last_chance].getTotalMarkersFoundCount())
            return false;
        if (possible_target_players_data_list[_i].receptor_player_control.isDefender()
                && !possible_target_players_data_list[_current_last_chance].receptor_player_control.isDefender()
                && possible_target_players_data_list[_i].far_blocking_players_count
                > possible_target_players_data_list[_current_last_chance].far_blocking_players_count)
            return false;
        if (matchControl.teamAI[team].ai_phase != AITeamControl.PHASE_FINALIZATION
                && possible_target_players_data_list[_i].receptor_player_control.isForward()
                && !possible_target_players_data_list[_current_last_chance].receptor_player_control.isDefender()
                && !possible_target_players_data_list[_current_last_chance].receptor_player_control.isForward()
                && possible_target_players_data_list[_i].far_blocking_players_count
                > possible_target_players_data_list[_current_last_chance].far_blocking_players_count)
            return false;

        return true;
    }
    public virtual void dimishTargetsByAILane()
    {
        // Applies the wings filter and then the centre filter. Each one checks ai_lane itself, so
        // at most one of them has an effect.
        dimishCentralTargetsChanceIfNeeded();
        dimishLateralTargetsChanceIfNeeded();
    }
    /// <summary>
    /// Active only with LANE_ANY and a formation other than 4-3-3. The ball's x picks a lane by
    /// thirds of half width. If any usable midfielder is outside that lane, every target inside the
    /// ball's lane is discarded. A target exactly on a third boundary is kept.
    /// </summary>
    public virtual void dimishSameLaneTargetsChanceIfNeeded()
    {
        bool all_is_not_midfielder_aux;
        int attack_lane;
        int i;
        if (matchControl.teamAI[team].ai_lane == AITeamStrategy.LANE_ANY
                && matchControl.getTeamFormationData(team, FormationData.INFO_FORMATION_GENERAL, FormationData.CONFIG_MODE_DEFAULT) != FormationData.FORMATION_GENERAL_4_3_3)
        {
            all_is_not_midfielder_aux = true;
            if (matchControl.ball_control.posX() > 0.333f * MatchControl.getFIELD_HALF_WIDTH()) attack_lane = 1;
            else if (matchControl.ball_control.posX() < -0.333f * MatchControl.getFIELD_HALF_WIDTH()) attack_lane = -1;
            else attack_lane = 0;

            for (i = 0; i < possible_target_players_data_count && all_is_not_midfielder_aux != false; i++)
            {
                if (!possible_target_players_data_list[i].isAcceptableNoTranslatedTarget() ||
                        possible_target_players_data_list[i].is_quick_pass_globito ||
                        possible_target_players_data_list[i].tactically_discarded ||
                        !possible_target_players_data_list[i].receptor_player_control.isMidfielder()) continue;

                if (attack_lane == 1)
                {
                    if (!(possible_target_players_data_list[i].receptor_player_control.posX() >= 0.333f * MatchControl.getFIELD_HALF_WIDTH())) all_is_not_midfielder_aux = false;
                }
                else if (attack_lane == -1)
                {
                    if (!(possible_target_players_data_list[i].receptor_player_control.posX() <= -0.333f * MatchControl.getFIELD_HALF_WIDTH())) all_is_not_midfielder_aux = false;
                }
                else if (!(Mathf.Abs(possible_target_players_data_list[i].receptor_player_control.posX()) <= 0.333f * MatchControl.getFIELD_HALF_WIDTH())) all_is_not_midfielder_aux = false;
            }
            if (!all_is_not_midfielder_aux)
            {
                for (i = 0; i < possible_target_players_data_count; i++)
                {
                    if (attack_lane == 1)
                    {
                        if (!(possible_target_players_data_list[i].receptor_player_control.posX() <= 0.333f * MatchControl.getFIELD_HALF_WIDTH())) possible_target_players_data_list[i].setTacticallyDiscarded();
                    }
                    else if (attack_lane == -1)
                    {
                        if (!(possible_target_players_data_list[i].receptor_player_control.posX() >= -0.333f * MatchControl.getFIELD_HALF_WIDTH())) possible_target_players_data_list[i].setTacticallyDiscarded();
                    }
                    else if (!(Mathf.Abs(possible_target_players_data_list[i].receptor_player_control.posX()) >= 0.333f * MatchControl.getFIELD_HALF_WIDTH())) possible_target_players_data_list[i].setTacticallyDiscarded();
                }
            }
        }
    }
    /// <summary>
    /// Active only when the last pass came from a defender no further up than 0.3 of half height.
    /// That sender's entry is discarded if at least one other acceptable, non-globito,
    /// non-discarded target exists. The loop stops early once both facts are known.
    /// </summary>
    public virtual void dimishPreviousPassSenderIfNeeded()
    {
        int previous_pass_sender_player_index;
        bool all_is_previous_pass_sender;
        int i;
        if (matchControl.has_last_pass_sender)
        {
            previous_pass_sender_player_index = -1;
            all_is_previous_pass_sender = true;

            if (!matchControl.last_pass_sender.isDefender()
                    || !(matchControl.last_pass_sender.posY() * matchControl.last_pass_sender.teamSign() <= 0.3f * MatchControl.getFIELD_HALF_HEIGHT())) return;

            for (i = 0; i < possible_target_players_data_count && (previous_pass_sender_player_index == -1 || all_is_previous_pass_sender); i++)
            {
                // Guardamos como disponibles los po_t_p_data que no tengan tactically_discarded:
                // además guardamos el index del po_t_p_d que tenga el mismo receptor que el lastpasssender
                if (possible_target_players_data_list[i].receptor_player_control.index == matchControl.last_pass_sender.index)
                    previous_pass_sender_player_index = i;
                else if (possible_target_players_data_list[i].isAcceptableNoTranslatedTarget()
                         && !possible_target_players_data_list[i].is_quick_pass_globito
                         && !possible_target_players_data_list[i].tactically_discarded)
                    all_is_previous_pass_sender = false;
            }
            if (previous_pass_sender_player_index != -1 && !all_is_previous_pass_sender)
            {
                // Marcamos el po_t_p_d para ausarlo sólo si nadie más es apropiado.
                possible_target_players_data_list[previous_pass_sender_player_index].setTacticallyDiscarded();
            }
        }
    }
    /// <summary>
    /// LANE_WINGS: if any usable target has |x| beyond a third of half width, every target with |x|
    /// under that limit is discarded. Example: half width 30 puts the limit near 10.
    /// </summary>
    public virtual void dimishCentralTargetsChanceIfNeeded()
    {
        bool all_is_not_lateral_aux;
        int i;
        if (matchControl.teamAI[team].ai_lane == AITeamStrategy.LANE_WINGS)
        {
            all_is_not_lateral_aux = true;

            for (i = 0; i < possible_target_players_data_count && all_is_not_lateral_aux != false; i++)
            {
                if (!possible_target_players_data_list[i].isAcceptableNoTranslatedTarget() ||
                        possible_target_players_data_list[i].is_quick_pass_globito ||
                        possible_target_players_data_list[i].tactically_discarded) continue;

                if (!(Mathf.Abs(possible_target_players_data_list[i].receptor_player_control.posX()) <= 0.333f * MatchControl.getFIELD_HALF_WIDTH())) all_is_not_lateral_aux = false;
            }
            if (!all_is_not_lateral_aux)
            {
                for (i = 0; i < possible_target_players_data_count; i++)
                {
                    if (!(Mathf.Abs(possible_target_players_data_list[i].receptor_player_control.posX()) >= 0.333f * MatchControl.getFIELD_HALF_WIDTH())) possible_target_players_data_list[i].setTacticallyDiscarded();
                }
            }
        }
    }
    /// <summary>
    /// LANE_CENTER mirror of the wings filter: if any usable target has |x| under a third of half
    /// width, every target beyond it is discarded.
    /// </summary>
    public virtual void dimishLateralTargetsChanceIfNeeded()
    {
        bool all_is_not_central_aux;
        int i;
        if (matchControl.teamAI[team].ai_lane == AITeamStrategy.LANE_CENTER)
        {
            all_is_not_central_aux = true;

            for (i = 0; i < possible_target_players_data_count && all_is_not_central_aux != false; i++)
            {
                if (!possible_target_players_data_list[i].isAcceptableNoTranslatedTarget() ||
                        possible_target_players_data_list[i].is_quick_pass_globito ||
                        possible_target_players_data_list[i].tactically_discarded) continue;

                if (!(Mathf.Abs(possible_target_players_data_list[i].receptor_player_control.posX()) >= 0.333f * MatchControl.getFIELD_HALF_WIDTH())) all_is_not_central_aux = false;
            }
            if (!all_is_not_central_aux)
            {
                for (i = 0; i < possible_target_players_data_count; i++)
                {
                    if (!(Mathf.Abs(possible_target_players_data_list[i].receptor_player_control.posX()) <= 0.333f * MatchControl.getFIELD_HALF_WIDTH())) possible_target_players_data_list[i].setTacticallyDiscarded();
                }
            }
        }
    }
    /// <summary>
    /// Checks for a usable, non-discarded target whose pass position lies outside this team's goal
    /// area. Usable means an acceptable non-globito target, or an acceptable globito with
    /// interception_risk below 10. If such a target exists, globitos with risk of 10 or more, or
    /// that are not acceptable, are discarded. Always returns false.
    /// </summary>
    public virtual bool dimishGlobitoMarkedTargetsChanceIfNeeded()
    {
        bool globito_tgt_is_blocked = true;
        int i;

        for (i = 0; i < possible_target_players_data_count && globito_tgt_is_blocked != false; i++)
        {
            if (possible_target_players_data_list[i].tactically_discarded) continue;
            if (!(!possible_target_players_data_list[i].is_quick_pass_globito
                    && possible_target_players_data_list[i].isAcceptableNoTranslatedTarget())
                && !(possible_target_players_data_list[i].is_quick_pass_globito
                    && possible_target_players_data_list[i].isAcceptableNoTranslatedTarget()
                    && !(possible_target_players_data_list[i].interception_risk >= 10))) continue;

            if (!matchControl.pointIsInsideTeamGoalArea(possible_target_players_data_list[i].pass_target_pos, team)
                    && !possible_target_players_data_list[i].tactically_discarded) globito_tgt_is_blocked = false;
        }

        if (!globito_tgt_is_blocked)
        {
            for (i = 0; i < possible_target_players_data_count; i++)
            {
                if (!possible_target_players_data_list[i].is_quick_pass_globito) continue;

                if (possible_target_players_data_list[i].interception_risk >= 10 || !possible_target_players_data_list[i].isAcceptableNoTranslatedTarget()) possible_target_players_data_list[i].setTacticallyDiscarded();
            }
        }

        return false;
    }
    public virtual bool dimishBackGlobitoTargetsChanceIfNeeded()
    {
        int i;
        for (i = 0; i < possible_target_players_data_count; i++)
        {
            // Discards globito targets placed behind the ball in attack terms whose backward y gap
            // is more than twice the x gap. Example: ball at y 0, target at y -5 for team sign 1
            // and an x gap of 2 gives 5 > 4, so it is discarded. Always returns false.
            if (possible_target_players_data_list[i].is_quick_pass_globito
                    && !((matchControl.ball_control.posY() - possible_target_players_data_list[i].pass_target_pos.y) * ai_team_sign >= 0)
                    && !(Mathf.Abs(matchControl.ball_control.posY() - possible_target_players_data_list[i].pass_target_pos.y) <= 2 * Mathf.Abs(matchControl.ball_control.posX() - possible_target_players_data_list[i].pass_target_pos.x))
               )
            {
                possible_target_players_data_list[i].setTacticallyDiscarded();
            }
        }

        return false;
    }
    /// <summary>
    /// If any acceptable, non-discarded target lies outside this team's goal area, every target
    /// inside it is discarded. Always returns false.
    /// </summary>
    public virtual bool dimishInsideOwnAreaTargetsChanceIfNeeded()
    {
        bool all_is_inside_rival_goal = true;
        int i;
        for (i = 0; i < possible_target_players_data_count && all_is_inside_rival_goal != false; i++)
        {
            if (!possible_target_players_data_list[i].isAcceptableNoTranslatedTarget()) continue;

            if (!matchControl.pointIsInsideTeamGoalArea(possible_target_players_data_list[i].pass_target_pos, team)
                    && !possible_target_players_data_list[i].tactically_discarded) all_is_inside_rival_goal = false;
        }

        if (!all_is_inside_rival_goal)
        {
            for (i = 0; i < possible_target_players_data_count; i++)
            {
                if (matchControl.pointIsInsideTeamGoalArea(possible_target_players_data_list[i].pass_target_pos, team)) possible_target_players_data_list[i].setTacticallyDiscarded();
            }
        }

        return false;
    }
    public virtual bool dimishNotMFTargetsChanceIfNeeded()
    {
        bool all_is_not_mf = true;
        int i;
        for (i = 0; i < possible_target_players_data_count && all_is_not_mf != false; i++)
        {
            if (!possible_target_players_data_list[i].isAcceptableNoTranslatedTarget()
                    || possible_target_players_data_list[i].tactically_discarded
                    || !possible_target_players_data_list[i].receptor_player_control.isMidfielder()
                    || possible_target_players_data_list[i].receptor_player_control.posY() * ai_team_sign <=
                    matchControl.getTeamWithBallControlledPlayer().posY() * ai_team_sign - 10) continue;


            all_is_not_mf = false;
        }

        if (!all_is_not_mf)
        {
            for (i = 0; i < possible_target_players_data_count; i++)
            {
                if (possible_target_players_data_list[i].receptor_player_control.isMidfielder()
                        || possible_target_players_data_list[i].receptor_player_control.posY() * ai_team_sign >= matchControl.getLineaYPosByLocalIndex(team, 1) * ai_team_sign + 5
                        || possible_target_players_data_list[i].isNearFreeNoTranslatedTarget()
                   ) continue;

                possible_target_players_data_list[i].setTacticallyDiscarded();
            }
        }

        return false;
    }
    /// <summary>
    /// If any non-discarded target with no close blockers is neither forward nor defender, every
    /// forward is discarded.
    /// </summary>
    public virtual void dimishFWTargetsChanceIfNeeded()
    {
        bool only_fw_left_blocked = true;
        int i;
        for (i = 0; i < possible_target_players_data_count && only_fw_left_blocked != false; i++)
        {
            if (possible_target_players_data_list[i].getCloseBlockersFoundCount() == 0
                    && !possible_target_players_data_list[i].tactically_discarded
                    && !possible_target_players_data_list[i].receptor_player_control.isForward()
                    && !possible_target_players_data_list[i].receptor_player_control.isDefender())
                only_fw_left_blocked = false;
        }

        if (!only_fw_left_blocked)
        {
            for (i = 0; i < possible_target_players_data_count; i++)
            {
                if (possible_target_players_data_list[i].receptor_player_control.isForward()) possible_target_players_data_list[i].setTacticallyDiscarded();
            }
        }
    }
    /// <summary>
    /// Skipped for 4-3-3. If any usable, non-globito, non-defender target exists, every defender is
    /// discarded.
    /// </summary>
    public virtual void dimishDFTargetsChanceIfNeeded()
    {
        bool all_fw = true;
        int i;
        if (matchControl.getTeamFormationData(team, FormationData.INFO_FORMATION_GENERAL, FormationData.CONFIG_MODE_DEFAULT) != FormationData.FORMATION_GENERAL_4_3_3)
        {
            for (i = 0; i < possible_target_players_data_count && all_fw != false; i++)
            {
                if (!possible_target_players_data_list[i].tactically_discarded
                        && !possible_target_players_data_list[i].is_quick_pass_globito
                        && !possible_target_players_data_list[i].receptor_player_control.isDefender()
                        && possible_target_players_data_list[i].isAcceptableNoTranslatedTarget()) all_fw = false;
            }

            if (!all_fw)
            {
                for (i = 0; i < possible_target_players_data_count; i++)
                {
                    if (possible_target_players_data_list[i].receptor_player_control.isDefender()) possible_target_players_data_list[i].setTacticallyDiscarded();
                }
            }
        }
    }
    /// <summary>
    /// Same rule restricted to central defenders, also skipped for 4-3-3.
    /// </summary>
    public virtual void dimishCentralDFTargetsChanceIfNeeded()
    {
        bool all_is_not_central_df = true;
        int i;
        if (matchControl.getTeamFormationData(team, FormationData.INFO_FORMATION_GENERAL, FormationData.CONFIG_MODE_DEFAULT) != FormationData.FORMATION_GENERAL_4_3_3)
        {
            for (i = 0; i < possible_target_players_data_count && all_is_not_central_df != false; i++)
            {
                if (!possible_target_players_data_list[i].tactically_discarded
                        && !possible_target_players_data_list[i].is_quick_pass_globito
                        && !possible_target_players_data_list[i].receptor_player_control.isCentralDefender()
                        && possible_target_players_data_list[i].isAcceptableNoTranslatedTarget()) all_is_not_central_df = false;
            }

            if (!all_is_not_central_df)
            {
                for (i = 0; i < possible_target_players_data_count; i++)
                {
                    if (possible_target_players_data_list[i].receptor_player_control.isCentralDefender()) possible_target_players_data_list[i].setTacticallyDiscarded();
                }
            }
        }
    }
    /// <summary>
    /// Unconditional: every target with |x| below WING_STRATEGY_LIMIT_X is discarded.
    /// </summary>
    public virtual void discardNotWingPossibleTargets()
    {
        int i;
        for (i = 0; i < possible_target_players_data_count; i++)
        {
            if (!(Mathf.Abs(possible_target_players_data_list[i].receptor_player_control.posX()) >= AITeamStrategy.WING_STRATEGY_LIMIT_X)) possible_target_players_data_list[i].setTacticallyDiscarded();
        }
    }
    /// <summary>
    /// Undoes all dimish* and discard marks so a new filter sequence can run on the same data.
    /// </summary>
    public virtual void clearTacticallyDiscardedFlags()
    {
        int i;
        for (i = 0; i < possible_target_players_data_count; i++) possible_target_players_data_list[i].tactically_discarded = false;
    }
    /// <summary>
    /// Tries near-free targets only, and falls back to the general builder when none qualify.
    /// </summary>
    public virtual void buildLessBlockedTargetPlayersData_Strict_IfPossible()
    {
        less_blocked_target_players_data_count = 0;
        buildLessBlockedTargetPlayersData_Strict();
        if (less_blocked_target_players_data_count == 0) buildLessBlockedTargetPlayersData();
    }
    /// <summary>
    /// Appends to the current less-blocked count without resetting it, so callers must reset first
    /// as the _IfPossible wrapper does.
    /// </summary>
    public virtual void buildLessBlockedTargetPlayersData_Strict()
    {
        int i;
        for (i = 0; i < possible_target_players_data_count; i++)
        {
            if (possible_target_players_data_list[i].tactically_discarded) continue;
            if (possible_target_players_data_list[i].isNearFreeNoTranslatedTarget())
            {
                less_blocked_target_players_data_list[less_blocked_target_players_data_count] = possible_target_players_data_list[i];
                less_blocked_target_players_data_count++;
            }
        }
    }
    public virtual void buildLessBlockedTargetPlayersData_KeepAirShootChance() { buildLessBlockedTargetPlayersData_Params(true); }
    public virtual void buildLessBlockedTargetPlayersData() { buildLessBlockedTargetPlayersData_Params(false); }
    /// <summary>
    /// Single pass that keeps the fewest close blockers, with far blockers as tie-break. Until a
    /// low-blocker target is found, an entry with fewer blockers restarts the list with itself, and
    /// so does a translatable globito when _keep_air_shoot_chance is set. Entries with an
    /// anticipator index skip the restart test.
    /// </summary>
    public virtual void buildLessBlockedTargetPlayersData_Params(bool _keep_air_shoot_chance)
    {
        float min_blockers_found = 20.0f;
        float min_far_blockers_found = 0.0f;
        bool low_blocker_found = false;
        float anticipation_time_aux;
        bool qp_globito_is_translatable;
        int i;
        less_blocked_target_players_data_count = 0;

        for (i = 0; i < possible_target_players_data_count; i++)
        {
            if (possible_target_players_data_list[i].tactically_discarded)
            {
                continue;
            }
            
            qp_globito_is_translatable = false;
            if (_keep_air_shoot_chance)
            {
                qp_globito_is_translatable = possible_target_players_data_list[i].is_quick_pass_globito ||
                                             possible_target_players_data_list[i].isTranslatableToGlobito();
            }

            // The || binds as (equal close count and fewer far blockers) or translatable globito,
            // so a translatable globito alone restarts the list.
            if (!low_blocker_found && possible_target_players_data_list[i].translated_pass_anticipator_index == -1)
            {
                if (possible_target_players_data_list[i].getCloseBlockersFoundCount()
                        < min_blockers_found
                        || (possible_target_players_data_list[i].getCloseBlockersFoundCount()
                            == min_blockers_found
                            && possible_target_players_data_list[i].far_blocking_players_count
                            < min_far_blockers_found
                            || qp_globito_is_translatable
                           )
                   )
                {
                    min_blockers_found = possible_target_players_data_list[i].getCloseBlockersFoundCount();
                    min_far_blockers_found = possible_target_players_data_list[i].far_blocking_players_count;

                    less_blocked_target_players_data_list[0] = possible_target_players_data_list[i];

                    less_blocked_target_players_data_count = 1;
                    // Si ya encontramos uno sin rivales cerca dejamos de buscar y
                    // seguimos hasta agregar todos los lb_p_d con el mismo min_bf
                    // y el mismo min_marker jugador encontrado.
                    // Esto es porque ya comprobamos que no pueden haber lb_p_d's
                    // con un marker cercano en la primera instancia del if.
                    if (!low_blocker_found)
                    {
                        // An acceptable or translatable restart ends the search for better ones.
                        // Every later acceptable or translatable entry is then appended whatever
                        // its blocker counts. Example: close counts 2, 1, 1 with the second
                        // acceptable keep the second and third.
                        if (possible_target_players_data_list[i].isAcceptableNoTranslatedTarget()
								|| qp_globito_is_translatable
                           )
                            low_blocker_found = true;
                    }
					
                    continue;
                }
            }

            if (low_blocker_found)
            {

                if (possible_target_players_data_list[i].isAcceptableNoTranslatedTarget()
						|| qp_globito_is_translatable
                   )
                {
                    less_blocked_target_players_data_list[less_blocked_target_players_data_count] = possible_target_players_data_list[i];
                    less_blocked_target_players_data_count++;
                }
            }
            else if (possible_target_players_data_list[i].getCloseBlockersFoundCount()
                     == min_blockers_found
                     && possible_target_players_data_list[i].far_blocking_players_count
                     == min_far_blockers_found
                    )
            {
                // Before a low-blocker target is found, entries that tie both the close and the
                // far minimum are appended.
                less_blocked_target_players_data_list[less_blocked_target_players_data_count] = possible_target_players_data_list[i];
                less_blocked_target_players_data_count++;
            }
        }
    }
    /// <summary>
    /// _best indexes the less-blocked list and its entry is cloned, so later edits to the default
    /// leave the list entry unchanged.
    /// </summary>
    public virtual void setDefaultTargetPlayerDataFromBestLestBlocked(int _best)
    {
        possible_target_player_data_default.setupClone(less_blocked_target_players_data_list[_best]);
    }

    /**
     * Si hay un jugador liberado frente al arco, dentro del área, se le da
     * prioridad como last chance sobre los demás jugadores liberados.
     */
    public virtual int frontGoalFreeFinisherToLastChancePlayer_IfAvailable()
    {
        int aux = 0;
        has_last_chance_target_player = false;

        for (aux = 0; aux < possible_target_players_count && !has_last_chance_target_player; aux++)
        {
            if (Mathf.Abs(possible_target_players_data_list[aux].pass_target_pos.x) >= MatchControl.SMALL_GOAL_AREA_HALF_SIZE_X
                    || (possible_target_players_data_list[aux].pass_target_pos.y * ai_team_sign) <= (MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y))
            {
                continue;
            }

            if (possible_target_players_data_list[aux].getCloseBlockersFoundCount() == 0)
            {
                last_chance_target_player = possible_target_players_data_list[aux].receptor_player_control;
                last_chance_target_list_index = aux;
                has_last_chance_target_player = true;
            }
        }

        return 0;
    }
    public virtual int getBestLessBlockedTargetPlayerDataIndex()
    {
        PlayerControl player_with_ball_control = null;
        if (less_blocked_target_players_data_count == 1)
        {
            return 0;
        }

        if (matchControl.player_with_ball != -1) player_with_ball_control = matchControl.getPlayerWithBallControl();
        else player_with_ball_control = matchControl.getTeamWithBallControlledPlayer();

        if (player_with_ball_control.isCentralDefender() ||
                !(player_with_ball_control.posY() * ai_team_sign >= matchControl.getLineaYPosByLocalIndex(team, 1) * ai_team_sign)
           )
        {
            return do_getBestLessBlockedTargetPlayerDataIndex_HiPassIfPossible(false);
        }
        return do_getBestLessBlockedTargetPlayerDataIndex(false);
    }
    /// <summary>
    /// Builds a tiered shortlist in indexes_list. A max-moral globito receiver in the rival goal
    /// area with a special air shot, or a non-globito receiver with a usable special ground shot,
    /// fills the top tier. Forwards count only while no top-tier receiver exists. Reaching a higher
    /// tier for the first time clears the shortlist.
    /// </summary>
    public virtual int getBestLessBlockedTargetPlayerDataIndex_PreferFW_PassHeightFinisher()
    {
        bool hi_pass_target_found = false;
        bool ground_target_found = false;
        bool current_target_is_hi_pass_target;
        int num_selected_targets = 0;
        PlayerControl possible_player_control = null;
        int i;
        int best_i;

        if (less_blocked_target_players_data_count == 1)
        {
            return 0;
        }

        clearIndexesList();
        for (i = 0; i < less_blocked_target_players_data_count; i++)
        {

            possible_player_control = less_blocked_target_players_data_list[i].receptor_player_control;
            current_target_is_hi_pass_target = false;
            if (less_blocked_target_players_data_list[i].is_quick_pass_globito
                    && matchControl.pointIsInsideTeamGoalArea(less_blocked_target_players_data_list[i].pass_target_pos, matchControl.getTeamWithoutBall())
                    && possible_player_control.player_stats_control.isAtMaxMoral()
                    && possible_player_control.player_stats_control.special_shoots_air.Length > 0
               )
            {
                if (!hi_pass_target_found)
                {
                    hi_pass_target_found = true;
                    clearIndexesList();
                    num_selected_targets = 0;
                }
                current_target_is_hi_pass_target = true;
            }
            else
            {
                if (!less_blocked_target_players_data_list[i].is_quick_pass_globito
                        && possible_player_control.player_stats_control.isAtMaxMoral()
                        && possible_player_control.player_stats_control.special_shoots_ground.Length > 0
                        && (possible_player_control.player_stats_control.special_shoots_ground[0].condition != PowerData.CONDITION_OUT_OF_RIVAL_AREA
                            || !matchControl.pointIsInsideTeamGoalArea_SoftBorders(less_blocked_target_players_data_list[i].pass_target_pos, matchControl.getTeamWithoutBall()))
                   )
                {
                    if (!hi_pass_target_found)
                    {
                        hi_pass_target_found = true;
                        clearIndexesList();
                        num_selected_targets = 0;
                    }
                    current_target_is_hi_pass_target = true;
                }
                else
                {
                    if (!hi_pass_target_found
                            && possible_player_control.isForward()
                       )
                    {
                        if (!ground_target_found)
                        {
                            ground_target_found = true;
                            clearIndexesList();
                            num_selected_targets = 0;
                        }
                        current_target_is_hi_pass_target = true;
                    }
                }
            }



            if (current_target_is_hi_pass_target)
            {
                indexes_list[num_selected_targets] = i;
                num_selected_targets++;
            }
        }

        // A shortlist that is empty or holds every entry gives no preference, so the whole list is
        // searched.
        best_i = hlp_getTgtPlayer_FWFinisher_Default(num_selected_targets, less_blocked_target_players_data_count);
        return best_i;
    }
    /// <summary>
    /// Same rule as the default helper, but uses the hi-pass selector.
    /// </summary>
    public virtual int hlp_getTgtPlayer_FWFinisher_HiPassIfPossible(int _num_selected_targets, int _less_blocked_target_players_data_count)
    {
        if (_num_selected_targets == 0 || _num_selected_targets == _less_blocked_target_players_data_count)
        {
            return do_getBestLessBlockedTargetPlayerDataIndex_HiPassIfPossible(false);
        }
        return do_getBestLessBlockedTargetPlayerDataIndex_HiPassIfPossible(true);
    }
    public virtual int hlp_getTgtPlayer_FWFinisher_Default(int _num_selected_targets, int _less_blocked_target_players_data_count)
    {
        if (_num_selected_targets == 0 || _num_selected_targets == _less_blocked_target_players_data_count)
        {
            return do_getBestLessBlockedTargetPlayerDataIndex(false);
        }
        return do_getBestLessBlockedTargetPlayerDataIndex(true);
    }
    /// <summary>
    /// Looks for a globito or translatable target across the x midline from the controlled carrier.
    /// If there is none, the choice goes to the distance-10 selector. Otherwise the receiver
    /// farthest from the reference point wins, which is the ball holder, or the ball's fall
    /// position when nobody holds it.
    /// </summary>
    public virtual int do_getBestLessBlockedTargetPlayerDataIndex_HiPassIfPossible(bool _from_indexes_list)
    {
        PlayerControl player_with_ball_control = null;
        bool qp_globito_in_array = false;
        int best_i = 0;
        float dist;
        int i;
        int j = 0;
        float closest_dist;
        SimpleVector opt;

        player_with_ball_control = matchControl.getTeamWithBallControlledPlayer();
        if (_from_indexes_list)
        {
            j = 0;
            i = indexes_list[j];
        }
        else i = 0;
        // Walks either the whole list or the indexes in indexes_list until a -1 is reached; a -1
        // is turned into the count to end the loop.
        while (i < less_blocked_target_players_data_count)
        {
            if (Mathf.Sign(less_blocked_target_players_data_list[i].pass_target_pos.x) != Mathf.Sign(player_with_ball_control.posX()))
            {
                if (less_blocked_target_players_data_list[i].is_quick_pass_globito ||
                        less_blocked_target_players_data_list[i].isTranslatableToGlobito())
                {
                    qp_globito_in_array = true;
                }
            }

            if (_from_indexes_list)
            {
                j++;
                i = indexes_list[j];
                if (i == -1) i = less_blocked_target_players_data_count;
            }
            else i++;
        }
        if (!qp_globito_in_array)
        {
            return do_getBestLessBlockedTargetPlayerDataIndex(_from_indexes_list);
        }

        opt = GameUtils.temp_simple_vector;
        if (matchControl.player_with_ball != -1) matchControl.getPlayerWithBallControl().assignPosXY(opt);
        else opt.Set(matchControl.ball_control.trayectory_data.fall_pos);

        closest_dist = -1;
        if (_from_indexes_list)
        {
            j = 0;
            i = indexes_list[j];
        }
        else i = 0;
        while (i < less_blocked_target_players_data_count)
        {
            dist = less_blocked_target_players_data_list[i].receptor_player_control.getDistToRefPosPow2_SimpleVector(opt);

            // closest_dist starts at -1 and keeps the largest squared distance, so this picks the
            // farthest receiver.
            if (dist > closest_dist)
            {
                closest_dist = dist;
                best_i = i;
            }

            if (_from_indexes_list)
            {
                j++;
                i = indexes_list[j];
                if (i == -1) i = less_blocked_target_players_data_count;
            }
            else i++;
        }

        return best_i;
    }
    /// <summary>
    /// Picks the receiver whose distance from the reference point is nearest 10 units. Example:
    /// distances 6 and 13 give gaps 4 and 3, so 13 wins. The reference is the ball holder, or the
    /// ball's fall position when nobody holds it.
    /// </summary>
    public virtual int do_getBestLessBlockedTargetPlayerDataIndex(bool _from_indexes_list)
    {
        int best_i = 0;
        float min_dist_diff;
        float fall_pos_dist;
        int i;
        int j = 0;
        SimpleVector opt;

        opt = GameUtils.temp_simple_vector;
        if (matchControl.player_with_ball != -1) matchControl.getPlayerWithBallControl().assignPosXY(opt);
        else opt.Set(matchControl.ball_control.trayectory_data.fall_pos);

        min_dist_diff = float.MaxValue;
        if (_from_indexes_list == AIPlayerTactic.USE_INDEXES_LIST)
        {
            j = 0;
            i = indexes_list[j];
        }
        else i = 0;
        while (i < less_blocked_target_players_data_count)
        {
            fall_pos_dist = less_blocked_target_players_data_list[i].receptor_player_control.getDistToRefPosPow2_SimpleVector(opt);
            fall_pos_dist = Mathf.Abs(10 - Mathf.Sqrt(fall_pos_dist));
            if (fall_pos_dist < min_dist_diff)
            {
                min_dist_diff = fall_pos_dist;
                best_i = i;
            }

            if (_from_indexes_list == AIPlayerTactic.USE_INDEXES_LIST)
            {
                j++;
                i = indexes_list[j];
                if (i == -1) i = less_blocked_target_players_data_count;
            }
            else i++;
        }

        return best_i;
    }
    /// <summary>
    /// Shortlists receivers that are not behind the carrier, judged by the y of the grid
    /// orientation toward them. Defenders no more than 2 ahead of the controlled carrier and within
    /// 0.3 of half height are also left out. With an empty shortlist the whole list is used; the
    /// carrier's role picks the selector as in getBestLessBlockedTargetPlayerDataIndex.
    /// </summary>
    public virtual int getBestLessBlockedTargetPlayerDataIndex_PreferNotDF()
    {
        bool all_is_df = true;
        int best_i = 0;
        int j = 0;
        PlayerControl player_with_ball_control = null;
        SimpleVector relative_t_v = GameUtils.temp_simple_vector;

        if (matchControl.player_with_ball != -1) player_with_ball_control = matchControl.getPlayerWithBallControl();
        else player_with_ball_control = matchControl.getTeamWithBallControlledPlayer();

        if (less_blocked_target_players_data_count == 1)
        {
            return 0;
        }

        clearIndexesList();
        for (int i = 0; i < less_blocked_target_players_data_count; i++)
        {
            if (less_blocked_target_players_data_list[i].receptor_player_control.isDefender()
                    && less_blocked_target_players_data_list[i].receptor_player_control.posY() * ai_team_sign <= matchControl.getTeamWithBallControlledPlayer().posY() * ai_team_sign + 2
                    && less_blocked_target_players_data_list[i].receptor_player_control.posY() * ai_team_sign <= 0.3f * MatchControl.getFIELD_HALF_HEIGHT()
               )
                continue;

            relative_t_v.setOrientationFromStartPosToEndPos(player_with_ball_control.posX(), player_with_ball_control.posY(),
                    less_blocked_target_players_data_list[i].receptor_player_control.posX(), less_blocked_target_players_data_list[i].receptor_player_control.posY());

            if (relative_t_v.y * ai_team_sign < 0) continue;

            indexes_list[j] = i;
            j++;
        }

        if (j == 0)
        {
            if (player_with_ball_control.isCentralDefender() ||
                    !(player_with_ball_control.posY() * ai_team_sign >= matchControl.getLineaYPosByLocalIndex(team, 1) * ai_team_sign)
               )
            {
                best_i = do_getBestLessBlockedTargetPlayerDataIndex_HiPassIfPossible(AIPlayerTactic.NO_USE_INDEXES_LIST);
            }
            else
            {
                best_i = do_getBestLessBlockedTargetPlayerDataIndex(AIPlayerTactic.NO_USE_INDEXES_LIST);
            }
            return best_i;
        }

        if (player_with_ball_control.isCentralDefender() ||
                !(player_with_ball_control.posY() * ai_team_sign >= matchControl.getLineaYPosByLocalIndex(team, 1) * ai_team_sign)
           )
        {
            best_i = do_getBestLessBlockedTargetPlayerDataIndex_HiPassIfPossible(AIPlayerTactic.USE_INDEXES_LIST);
        }
        else
        {
            best_i = do_getBestLessBlockedTargetPlayerDataIndex(AIPlayerTactic.USE_INDEXES_LIST);
        }
        return best_i;
    }
    /// <summary>
    /// Always returns index 0.
    /// </summary>
    public virtual int getBestLessBlockedTargetPlayerDataIndex_NearOwnGoalMode()
    {
        int best_i = 0; return best_i;
    }
    /// <summary>
    /// Shortlists midfielders. When fewer than two qualify or none is free of close blockers, it
    /// adds defenders more than 2 ahead of the carrier and forwards less than 8.5 ahead, or less
    /// than 15 ahead and unblocked. The carrier's role then picks the selector, over the shortlist
    /// or the whole list.
    /// </summary>
    public virtual int getBestLessBlockedTargetPlayerDataIndex_PreferMF()
    {
        PlayerControl player_with_ball_control = null;
        bool some_mf_less_blocked_found;
        int j;
        int best_i;
        if (less_blocked_target_players_data_count == 1)
        {
            return 0;
        }

        some_mf_less_blocked_found = false;

        clearIndexesList();
        j = 0;
        for (int i = 0; i < less_blocked_target_players_data_count; i++)
        {
            if (less_blocked_target_players_data_list[i].receptor_player_control.isMidfielder())
            {
                if (less_blocked_target_players_data_list[i].getCloseBlockersFoundCount() == 0) some_mf_less_blocked_found = true;
                indexes_list[j] = i;
                j++;
            }
        }
        if (!(j > 1 && some_mf_less_blocked_found))
        {
            for (int i = 0; i < less_blocked_target_players_data_count; i++)
            {
                if (less_blocked_target_players_data_list[i].receptor_player_control.isDefender()
                        && less_blocked_target_players_data_list[i].receptor_player_control.posY() * ai_team_sign
                        > matchControl.getTeamWithBallControlledPlayer().posY() * ai_team_sign + 2
                        ||
                        less_blocked_target_players_data_list[i].receptor_player_control.isForward()
                        && (less_blocked_target_players_data_list[i].receptor_player_control.posY() * ai_team_sign
                            < matchControl.getTeamWithBallControlledPlayer().posY() * ai_team_sign + 8.5f
                            || !(less_blocked_target_players_data_list[i].receptor_player_control.posY() * ai_team_sign
                                 >= matchControl.getTeamWithBallControlledPlayer().posY() * ai_team_sign + 15)
                           && less_blocked_target_players_data_list[i].getCloseBlockersFoundCount() == 0)
                   )
                {
                    indexes_list[j] = i;
                    j++;
                }
            }
        }

        if (matchControl.player_with_ball != -1) player_with_ball_control = matchControl.getPlayerWithBallControl();
        else player_with_ball_control = matchControl.getTeamWithBallControlledPlayer();
        if (j != 0)
        {
            if (player_with_ball_control.isCentralDefender() ||
                    !(player_with_ball_control.posY() * ai_team_sign >= matchControl.getLineaYPosByLocalIndex(team, 1) * ai_team_sign)
               )
                best_i = do_getBestLessBlockedTargetPlayerDataIndex_HiPassIfPossible(AIPlayerTactic.USE_INDEXES_LIST);
            else
                best_i = do_getBestLessBlockedTargetPlayerDataIndex(AIPlayerTactic.USE_INDEXES_LIST);
        }
        else
        {
            if (player_with_ball_control.isCentralDefender() ||
                    !(player_with_ball_control.posY() * ai_team_sign >= matchControl.getLineaYPosByLocalIndex(team, 1) * ai_team_sign)
               )
                best_i = do_getBestLessBlockedTargetPlayerDataIndex_HiPassIfPossible(AIPlayerTactic.NO_USE_INDEXES_LIST);
            else
                best_i = do_getBestLessBlockedTargetPlayerDataIndex(AIPlayerTactic.NO_USE_INDEXES_LIST);
        }

        return best_i;
    }
    /// <summary>
    /// Tiered shortlist for the distance-10 selector. Max-moral receivers with a usable special
    /// ground shot outrank everything, then globito receivers in the rival area with a special air
    /// shot, then forwards. The first ground target clears the shortlist even if air targets were
    /// already listed.
    /// </summary>
    public virtual int getBestLessBlockedTargetPlayerDataIndex_PreferFW_GroundFinisher()
    {
        bool ground_target_found = false;
        bool air_target_found = false;
        bool other_tg_found = false;
        bool current_target_is_ground_target;
        int num_selected_targets = 0;
        PlayerControl possible_player_control = null;
        int i;
        int best_i;
        if (less_blocked_target_players_data_count == 1)
        {
            return 0;
        }

        clearIndexesList();
        for (i = 0; i < less_blocked_target_players_data_count; i++)
        {

            possible_player_control = less_blocked_target_players_data_list[i].receptor_player_control;
            current_target_is_ground_target = false;

            if (!less_blocked_target_players_data_list[i].is_quick_pass_globito
                    && possible_player_control.player_stats_control.isAtMaxMoral()
                    && possible_player_control.player_stats_control.special_shoots_ground.Length > 0
                    && (possible_player_control.player_stats_control.special_shoots_ground[0].condition != PowerData.CONDITION_OUT_OF_RIVAL_AREA
                        || !matchControl.pointIsInsideTeamGoalArea_SoftBorders(less_blocked_target_players_data_list[i].pass_target_pos, matchControl.getTeamWithoutBall()))
               )
            {
                if (!ground_target_found)
                {
                    ground_target_found = true;
                    clearIndexesList();
                    num_selected_targets = 0;
                }
                current_target_is_ground_target = true;
            }
            else if (!ground_target_found
                    && less_blocked_target_players_data_list[i].is_quick_pass_globito
                    && matchControl.pointIsInsideTeamGoalArea(less_blocked_target_players_data_list[i].pass_target_pos, matchControl.getTeamWithoutBall())
                    && possible_player_control.player_stats_control.isAtMaxMoral()
                    && possible_player_control.player_stats_control.special_shoots_air.Length > 0
               )
            {
                if (!air_target_found)
                {
                    air_target_found = true;
                    clearIndexesList();
                    num_selected_targets = 0;
                }
                current_target_is_ground_target = true;
            }
            else if (!ground_target_found
                     && !air_target_found
                     && possible_player_control.isForward()
                    )
            {
                if (!other_tg_found)
                {
                    other_tg_found = true;
                    clearIndexesList();
                    num_selected_targets = 0;
                }
                current_target_is_ground_target = true;
            }


            if (current_target_is_ground_target)
            {
                indexes_list[num_selected_targets] = i;
                num_selected_targets++;
            }
        }

        if (num_selected_targets != 0) best_i = do_getBestLessBlockedTargetPlayerDataIndex(AIPlayerTactic.USE_INDEXES_LIST);
        else best_i = do_getBestLessBlockedTargetPlayerDataIndex(AIPlayerTactic.NO_USE_INDEXES_LIST);

        return best_i;
    }
    /**
     * Si hay un mediocampista disponible se envía el pase hacia él,
     * independientemente de la línea longitudinal en la que se encuentre.
     */
    public virtual int getBestLessBlockedTargetPlayerDataIndex_PreferLateralMF()
    {
        PlayerControl player_with_ball_control = null;
        int best_i = 0;
        float closest_dist = float.MaxValue;
        int j = 0;
        int best_mid_i = -1;

        if (less_blocked_target_players_data_count == 1)
        {
            return 0;
        }

        clearIndexesList();
        for (int i = 0; i < less_blocked_target_players_data_count; i++)
        {
            if (less_blocked_target_players_data_list[i].receptor_player_control.isMidfielder())
            {
                indexes_list[j] = i;
                j++;

                if (best_mid_i == -1 || Mathf.Abs(less_blocked_target_players_data_list[i].receptor_player_control.posX()) > closest_dist)
                {
                    best_mid_i = i;
                    closest_dist = Mathf.Abs(less_blocked_target_players_data_list[i].receptor_player_control.posX());
                }
            }
        }
        if (best_mid_i != -1)
        {
            best_i = best_mid_i;
        }
        else
        {

            if (j != 0)
            {
                if (matchControl.player_with_ball != -1) player_with_ball_control = matchControl.getPlayerWithBallControl();
                else player_with_ball_control = matchControl.getTeamWithBallControlledPlayer();

                if (player_with_ball_control.isCentralDefender() ||
                        !(player_with_ball_control.posY() * ai_team_sign >= matchControl.getLineaYPosByLocalIndex(team, 1) * ai_team_sign)
                   )
                    best_i = do_getBestLessBlockedTargetPlayerDataIndex_HiPassIfPossible(AIPlayerTactic.USE_INDEXES_LIST);
                else
                    best_i = do_getBestLessBlockedTargetPlayerDataIndex(AIPlayerTactic.NO_USE_INDEXES_LIST);
            }
            else
            {
                if (matchControl.player_with_ball != -1) player_with_ball_control = matchControl.getPlayerWithBallControl();
                else player_with_ball_control = matchControl.getTeamWithBallControlledPlayer();

                if (player_with_ball_control.isCentralDefender() ||
                        !(player_with_ball_control.posY() * ai_team_sign >= matchControl.getLineaYPosByLocalIndex(team, 1) * ai_team_sign)
                   )
                    best_i = do_getBestLessBlockedTargetPlayerDataIndex_HiPassIfPossible(AIPlayerTactic.NO_USE_INDEXES_LIST);
                else
                    best_i = do_getBestLessBlockedTargetPlayerDataIndex(AIPlayerTactic.NO_USE_INDEXES_LIST);
            }
        }



        return best_i;
    }
    /**
     * @DEPRECATED
     */
    public virtual int getBestLessBlockedTargetPlayerDataIndex_OLD()
    {
        int i;
        int j = 0;
        int df_indexes_count = 0;
        int not_df_index = 0;
        int best_i;

        if (less_blocked_target_players_data_count == 1)
        {
            return 0;
        }

        for (i = 0; i < less_blocked_target_players_data_count; i++)
        {
            if (less_blocked_target_players_data_list[i].receptor_player_control.isDefender()) df_indexes_count++;
            else not_df_index = i;
        }

        if (df_indexes_count == less_blocked_target_players_data_count
                || df_indexes_count == 0)
        {
            i = UnityEngine.Random.Range(0, less_blocked_target_players_data_count);
            best_i = i;
        }
        else if (df_indexes_count == less_blocked_target_players_data_count - 1)
        {
            best_i = not_df_index;
        }
        else
        {
            // let's use kill-time mode and hope that we find at least one.. :
            while (j < 5)
            {
                i = UnityEngine.Random.Range(0, less_blocked_target_players_data_count);
                if (!(less_blocked_target_players_data_list[i].receptor_player_control.isDefender()))
                {
                    j = 5;
                }
                else j++;
            }
            best_i = i;
        }

        return best_i;
    }


	
	
	public virtual float getDribblingAvailability(SimpleVector _orientation)
	{ return getDribblingAvailability(_orientation, 0); }
	public virtual float getDribblingAvailability(SimpleVector _orientation, int _rotation)
	{ return getDribblingAvailability(_orientation.x, _orientation.y, _rotation); }
	
	public virtual float getDribblingAvailability(float _orientation_x, float _orientation_y)
	{ return getDribblingAvailability(_orientation_x, _orientation_y, 0); }
	/// <summary>
	/// Converts the orientation to an index 0 to 7 and adds _rotation grid steps mirrored by team
	/// sign. The result wraps once. Example: index 7 with rotation 1 for team 0 gives 8, which
	/// wraps to 0.
	/// </summary>
	public virtual float getDribblingAvailability(float _orientation_x, float _orientation_y, int _rotation)
	{
		int dribblingAvailabilityIndex;
		dribblingAvailabilityIndex = GameUtils.orientationSimpleVectorToOrientationIndex(_orientation_x, _orientation_y);
		dribblingAvailabilityIndex += _rotation*ai_team_sign;
		if (dribblingAvailabilityIndex > 7) dribblingAvailabilityIndex -= 8;
		else if (dribblingAvailabilityIndex < 0) dribblingAvailabilityIndex += 8;
		
		return dribbling_availability[dribblingAvailabilityIndex];
	}
	
	
    /// <summary>
    /// Resets all slots, then applies the main rival. The closer rival is added only if it is
    /// valid, different from the main rival and marked useful.
    /// </summary>
    public virtual void calcDribblingAvailability_Indexes(int _main_rival_index, int _closer_rival_index, SimpleVector _pwb_to_target_orientation)
    {
        PlayerControl pwb_control = null;

        pwb_control = matchControl.getTeamWithBallControlledPlayer();

        clearDribblingAvailability();

        rivalDefenderOrientation_To_DribblingAvailability(pwb_control, rival_defenders_data[_main_rival_index], _pwb_to_target_orientation);
        if (_closer_rival_index != -1 && _closer_rival_index != _main_rival_index && rival_defenders_data[_closer_rival_index].useful)
            rivalDefenderOrientation_To_DribblingAvailability(pwb_control, rival_defenders_data[_closer_rival_index], _pwb_to_target_orientation);
    }
    /// <summary>
    /// Resets all slots and applies every useful rival defender except _except_index.
    /// </summary>
    public virtual void calcDribblingAvailability(int _except_index, SimpleVector _pwb_to_target_orientation)
    {
        PlayerControl pwb_control = null;
        SimpleVector field_pos = null;
        int i;

        clearDribblingAvailability();

        pwb_control = matchControl.getTeamWithBallControlledPlayer();
        field_pos = GameUtils.temp_simple_vector;
        for (i = 0; i < 11; i++)
        {
            if (!rival_defenders_data[i].useful || i == _except_index) continue;
            rivalDefenderOrientation_To_DribblingAvailability(pwb_control, rival_defenders_data[i], _pwb_to_target_orientation);
        }
    }
    /// <summary>
    /// When the controlled rival is in a right or left charge pre-quite state, two successive grid
    /// rotations of its facing are set to 0. That marks the two neighbouring directions on the
    /// charging side as fully blocked.
    /// </summary>
    public virtual void calcChargingRivalDribblingDisability()
    {
        PlayerControl rival_control;
        int rival_state;
        SimpleVector orientation;
        int lateral_invalid_orientations_transform;
        int atack_orientation_index;
        int i;
        rival_control = matchControl.getTeamWithoutBallControlledPlayer();
        rival_state = rival_control.state_handler.estado;

        lateral_invalid_orientations_transform = 0;

        if (rival_state == StateHandler.ESTADO_PRE_QUITE_CARGA_R) { lateral_invalid_orientations_transform = -1; }
        else if (rival_state == StateHandler.ESTADO_PRE_QUITE_CARGA_L) { lateral_invalid_orientations_transform = 1; }

        if (lateral_invalid_orientations_transform != 0)
        {
            orientation = GameUtils.temp_simple_vector;
            orientation.Set(rival_control.anglesXY);
            for (i = 0; i < 2; i++)
            {
                orientation.orientation_GridRotate(lateral_invalid_orientations_transform);
                atack_orientation_index = GameUtils.orientationSimpleVectorToOrientationIndex(orientation);
                dribbling_availability[atack_orientation_index] = 0;
            }
        }
    }
    public virtual void clearDribblingAvailability()
    {
        int i;
        for (i = 0; i < dribbling_availability.Length; i++) dribbling_availability[i] = MAX_DRIBBLING_AVAILABILITY_DIST;
    }

    /// <summary>
    /// Records the rival in the slot pointing at it. When the rival is near enough, it also records
    /// grid cells around the rival at scale factors above 1, which make those cells less
    /// restrictive. Always returns 0.
    /// </summary>
    public virtual int rivalDefenderOrientation_To_DribblingAvailability(PlayerControl _pwb_control, RivalDefenderData _rival_defender_data, SimpleVector _pwb_to_target_orientation)
    {
        float error_marg = 0.3f;
        PlayerControl rival_control = null;
        SimpleVector orig_pwb_to_rival_player_orientation = null;

        rival_control = _rival_defender_data.rival_defender;
        orig_pwb_to_rival_player_orientation = GameUtils.temp_simple_vector;
        orig_pwb_to_rival_player_orientation.setOrientationFromStartPosToEndPos(_pwb_control.posX(), _pwb_control.posY(), rival_control.posX(), rival_control.posY());
        registerRivalDefender_IfCloserThanCurrent(orig_pwb_to_rival_player_orientation, _rival_defender_data, 1.00f);


        if (_pwb_control.anglesXY.equals(orig_pwb_to_rival_player_orientation))
        {
            // When the carrier faces the rival's grid direction but the rival is off-axis, with
            // |x| above 0.3 |y| in the carrier's frame, the neighbouring direction toward the
            // rival also gets blocked, at factor 0.75, which makes it tighter.
            temp_simple_vector.Set(_rival_defender_data.rival_defender.posX() - _pwb_control.posX(),
                                   _rival_defender_data.rival_defender.posY() - _pwb_control.posY());
            temp_simple_vector.transformSimpleVectorToOrientationSpace(_pwb_control.anglesXY);


            if (!(Mathf.Abs(temp_simple_vector.x) <= error_marg * Mathf.Abs(temp_simple_vector.y)))
            {
                orig_pwb_to_rival_player_orientation.orientation_GridRotate((int) Mathf.Sign(temp_simple_vector.x));
                registerRivalDefender_IfCloserThanCurrent(orig_pwb_to_rival_player_orientation, _rival_defender_data, 0.75f);
            }
        }

        // Cells are spread for a rival that is running, or is the tactic's main rival, within the
        // running evade distance, and for a rival standing within the standing evade distance. The
        // && binds before ||, so the two cases are separate.
        if ((_rival_defender_data.rival_defender.isRunning() || _rival_defender_data.rival_defender.index == ai_tactic.main_rival.index)
            && _rival_defender_data.rival_dist_to_pwb_pow2 < AIPlayerTactic_STUBGoEvadeRivals.EVADE_RUNNING_RIVAL_ADD_POSSIBLE_TRAY_DIST_POW2
                || !_rival_defender_data.rival_defender.isRunning() && !(_rival_defender_data.rival_dist_to_pwb_pow2 >= AIPlayerTactic_STUBGoEvadeRivals.EVADE_RIVAL_ADD_POSSIBLE_TRAY_DIST_POW2))
        {
            SimpleVector rival_control_orientation = null;
            SimpleVector player_to_target_orientation = null;
            SimpleVector player_to_opponent_orientation = null;
            bool clockwise;

            rival_control_orientation = GameUtils.temp_simple_vector;
            rival_control_orientation.setOrientationFromStartPosToEndPos(_pwb_control.posX(), _pwb_control.posY(), rival_control.posX(), rival_control.posY());

            player_to_target_orientation = GameUtils.temp_simple_vector2;
            player_to_target_orientation.Set(rival_control_orientation);
            player_to_target_orientation.transformOrientationAnglesToOrientationSpace(_pwb_to_target_orientation);

            // This flag is passed on as _rival_is_blocking_pwb_target, and when true it registers
            // every translated cell without the other blocking tests.
            clockwise = player_to_target_orientation.y == 1;

            player_to_opponent_orientation = GameUtils.temp_simple_vector2;
            player_to_opponent_orientation.Set(rival_control.anglesXY.x, rival_control.anglesXY.y);

            // Only for a rival inside the too-close distance, three cells on the side opposite its
            // facing are also registered, at 1.35 for vertical facing and 1.2 otherwise.
            if (!(_rival_defender_data.rival_dist_to_pwb_pow2 >= AIPlayerTactic_STUBGoEvadeRivals.EVADE_RIVAL_TOO_CLOSE_DIST_POW2))
            {
                if (player_to_opponent_orientation.x == 0)
                {
                    registerRivalDefender_GridTranslatedPos_IfCloserThanCurrent(_rival_defender_data, _pwb_control, rival_control_orientation, -1, (int)-player_to_opponent_orientation.y, 1.35f, _pwb_to_target_orientation, clockwise);
                    registerRivalDefender_GridTranslatedPos_IfCloserThanCurrent(_rival_defender_data, _pwb_control, rival_control_orientation, 0, (int)-player_to_opponent_orientation.y, 1.35f, _pwb_to_target_orientation, clockwise);
                    registerRivalDefender_GridTranslatedPos_IfCloserThanCurrent(_rival_defender_data, _pwb_control, rival_control_orientation, 1, (int)-player_to_opponent_orientation.y, 1.35f, _pwb_to_target_orientation, clockwise);
                }
                else if (player_to_opponent_orientation.y == 0)
                {
                    registerRivalDefender_GridTranslatedPos_IfCloserThanCurrent(_rival_defender_data, _pwb_control, rival_control_orientation, (int)-player_to_opponent_orientation.x, -1, 1.2f, _pwb_to_target_orientation, clockwise);
                    registerRivalDefender_GridTranslatedPos_IfCloserThanCurrent(_rival_defender_data, _pwb_control, rival_control_orientation, (int)-player_to_opponent_orientation.x, 0, 1.2f, _pwb_to_target_orientation, clockwise);
                    registerRivalDefender_GridTranslatedPos_IfCloserThanCurrent(_rival_defender_data, _pwb_control, rival_control_orientation, (int)-player_to_opponent_orientation.x, 1, 1.2f, _pwb_to_target_orientation, clockwise);
                }
                else
                {
                    registerRivalDefender_GridTranslatedPos_IfCloserThanCurrent(_rival_defender_data, _pwb_control, rival_control_orientation, (int)-player_to_opponent_orientation.x, (int)-player_to_opponent_orientation.y, 1.2f, _pwb_to_target_orientation, clockwise);
                    registerRivalDefender_GridTranslatedPos_IfCloserThanCurrent(_rival_defender_data, _pwb_control, rival_control_orientation, (int)-player_to_opponent_orientation.x, 0, 1.2f, _pwb_to_target_orientation, clockwise);
                    registerRivalDefender_GridTranslatedPos_IfCloserThanCurrent(_rival_defender_data, _pwb_control, rival_control_orientation, 0, (int)-player_to_opponent_orientation.y, 1.2f, _pwb_to_target_orientation, clockwise);
                }
            }

            // Cells in the rival's facing direction are registered at factor 1. The cells two
            // steps ahead get 1.15 and the side cells 1.25, so for the same rival those directions
            // hold larger availability values.
            if (player_to_opponent_orientation.x == 0)
            {
                registerRivalDefender_GridTranslatedPos_IfCloserThanCurrent(_rival_defender_data, _pwb_control, rival_control_orientation, -1, (int)player_to_opponent_orientation.y, 1f, _pwb_to_target_orientation, clockwise);
                registerRivalDefender_GridTranslatedPos_IfCloserThanCurrent(_rival_defender_data, _pwb_control, rival_control_orientation, 0, (int)player_to_opponent_orientation.y, 1f, _pwb_to_target_orientation, clockwise);
                registerRivalDefender_GridTranslatedPos_IfCloserThanCurrent(_rival_defender_data, _pwb_control, rival_control_orientation, 1, (int)player_to_opponent_orientation.y, 1f, _pwb_to_target_orientation, clockwise);

                registerRivalDefender_GridTranslatedPos_IfCloserThanCurrent(_rival_defender_data, _pwb_control, rival_control_orientation, 0, 2 * (int)player_to_opponent_orientation.y, 1.15f, _pwb_to_target_orientation, clockwise);
                registerRivalDefender_GridTranslatedPos_IfCloserThanCurrent(_rival_defender_data, _pwb_control, rival_control_orientation, -1, 0, 1.25f, _pwb_to_target_orientation, clockwise);
                registerRivalDefender_GridTranslatedPos_IfCloserThanCurrent(_rival_defender_data, _pwb_control, rival_control_orientation, 1, 0, 1.25f, _pwb_to_target_orientation, clockwise);
            }
            else if (player_to_opponent_orientation.y == 0)
            {
                registerRivalDefender_GridTranslatedPos_IfCloserThanCurrent(_rival_defender_data, _pwb_control, rival_control_orientation, (int)player_to_opponent_orientation.x, -1, 1f, _pwb_to_target_orientation, clockwise);
                registerRivalDefender_GridTranslatedPos_IfCloserThanCurrent(_rival_defender_data, _pwb_control, rival_control_orientation, (int)player_to_opponent_orientation.x, 0, 1f, _pwb_to_target_orientation, clockwise);
                registerRivalDefender_GridTranslatedPos_IfCloserThanCurrent(_rival_defender_data, _pwb_control, rival_control_orientation, (int)player_to_opponent_orientation.x, 1, 1f, _pwb_to_target_orientation, clockwise);

                registerRivalDefender_GridTranslatedPos_IfCloserThanCurrent(_rival_defender_data, _pwb_control, rival_control_orientation, 2 * (int)player_to_opponent_orientation.x, 0, 1.15f, _pwb_to_target_orientation, clockwise);
                registerRivalDefender_GridTranslatedPos_IfCloserThanCurrent(_rival_defender_data, _pwb_control, rival_control_orientation, 0, -1, 1.25f, _pwb_to_target_orientation, clockwise);
                registerRivalDefender_GridTranslatedPos_IfCloserThanCurrent(_rival_defender_data, _pwb_control, rival_control_orientation, 0, 1, 1.25f, _pwb_to_target_orientation, clockwise);
            }
            else
            {
                registerRivalDefender_GridTranslatedPos_IfCloserThanCurrent(_rival_defender_data, _pwb_control, rival_control_orientation, (int)player_to_opponent_orientation.x, 0, 1f, _pwb_to_target_orientation, clockwise);
                registerRivalDefender_GridTranslatedPos_IfCloserThanCurrent(_rival_defender_data, _pwb_control, rival_control_orientation, 0, (int)player_to_opponent_orientation.y, 1f, _pwb_to_target_orientation, clockwise);
                registerRivalDefender_GridTranslatedPos_IfCloserThanCurrent(_rival_defender_data, _pwb_control, rival_control_orientation, (int)player_to_opponent_orientation.x, (int)player_to_opponent_orientation.y, 1f, _pwb_to_target_orientation, clockwise);

                registerRivalDefender_GridTranslatedPos_IfCloserThanCurrent(_rival_defender_data, _pwb_control, rival_control_orientation, 2 * (int)player_to_opponent_orientation.x, 2 * (int)player_to_opponent_orientation.y, 1.15f, _pwb_to_target_orientation, clockwise);
                registerRivalDefender_GridTranslatedPos_IfCloserThanCurrent(_rival_defender_data, _pwb_control, rival_control_orientation, (int)player_to_opponent_orientation.x, -(int)player_to_opponent_orientation.y, 1.25f, _pwb_to_target_orientation, clockwise);
                registerRivalDefender_GridTranslatedPos_IfCloserThanCurrent(_rival_defender_data, _pwb_control, rival_control_orientation, -(int)player_to_opponent_orientation.x, (int)player_to_opponent_orientation.y, 1.25f, _pwb_to_target_orientation, clockwise);
            }
        }

        return 0;
    }
    /**
     * Sólo se hará efectiva la detección en el respectivo array de tangencialidad de giro a izquierda o derecha.
     * Se debe revisar la inclusión de tangencialidad positiva y negativa a la vez teniendo en cuenta los ángulos y trayectos.
     * Recordar que el origen no está a la mitad de la unidad de juego, sino que comienza en x = 0 e y = 0.
     */
    public virtual void registerRivalDefender_GridTranslatedPos_IfCloserThanCurrent(RivalDefenderData _rival_defender_data, PlayerControl _pwb_control, SimpleVector _orig_pwb_to_rival_player_orientation, int _gtrans_x, int _gtrans_y, float _availability_scale_factor, SimpleVector _pwb_to_target_orientation, bool _rival_is_blocking_pwb_target)
    {
        SimpleVector gtrans_global = null;
        gtrans_global = GameUtils.temp_simple_vector3;
        gtrans_global.Set(_orig_pwb_to_rival_player_orientation);
        gtrans_global.orientation_GridTranslate(_gtrans_x, _gtrans_y);

        if (!gtrans_global.equals(0, 0) && rivalIsBlockingPWBPathToTarget(_rival_defender_data, _pwb_to_target_orientation, gtrans_global, _rival_is_blocking_pwb_target)) {
            registerRivalDefender_IfCloserThanCurrent(gtrans_global, _rival_defender_data, _availability_scale_factor);
        }
    }
    /// <summary>
    /// A translated cell counts unless it points exactly at the carrier's target direction. Even
    /// then it counts when the flag is set, or when the strategy runs to rival spaces and a running
    /// rival is within 3 units (9 squared), or when it does not and the rival is running or within
    /// 5 units (25 squared).
    /// </summary>
    public virtual bool rivalIsBlockingPWBPathToTarget(RivalDefenderData _rival_defender_data, SimpleVector _pwb_to_target_orientation, SimpleVector _translated_pwb_to_rival_player_orientation, bool _rival_is_blocking_pwb_target)
    {
        return _rival_is_blocking_pwb_target ||
               !_translated_pwb_to_rival_player_orientation.equals(_pwb_to_target_orientation) ||
               (ai_strategy.run_to_rival_spaces && _rival_defender_data.rival_defender.motion_handler.is_running && _rival_defender_data.rival_dist_to_pwb_pow2 <= 9) ||
               (!ai_strategy.run_to_rival_spaces && (_rival_defender_data.rival_defender.motion_handler.is_running || _rival_defender_data.rival_dist_to_pwb_pow2 <= 25))
           ? true
           : false;
    }
    /// <summary>
    /// Availability is the rival distance times the scale factor, squared, and a smaller value
    /// means more restricted. A lower value replaces the slot. Otherwise, if it is still under the
    /// block threshold, the slot is scaled by 0.36. Example: slot 16 and new value 20 give 5.76.
    /// </summary>
    public virtual void registerRivalDefender_IfCloserThanCurrent(SimpleVector _orientation_vector, RivalDefenderData _rival_defender_data, float _availability_scale_factor)
    {
        float availability;
        float availability_pow2;
        int oi;

        availability = Mathf.Sqrt(_rival_defender_data.rival_dist_to_pwb_pow2) * _availability_scale_factor;
        availability_pow2 = availability * availability;

        oi = GameUtils.orientationSimpleVectorToOrientationIndex(_orientation_vector);

        if (availability_pow2 < dribbling_availability[oi]) dribbling_availability[oi] = availability_pow2;
        else if (!(availability_pow2 >= AIPlayerTactic_STUBGoEvadeRivals.RIVAL_BLOCK_PWB_PATH_DIST_POW_2)) dribbling_availability[oi] = Mathf.Pow(0.6f * Mathf.Sqrt(dribbling_availability[oi]), 2);
    }



    /// <summary>
    /// True when the player's next state is one of the listed catch or interception states and less
    /// than 0.3 of state time has passed.
    /// </summary>
    public virtual bool playerIsAboutToCatchPass(PlayerControl _test_player) {

    	bool isAbouToCatchPass = _test_player.state_handler.next_estado == StateHandler.ESTADO_CATCH_QUICK_PASS_R ||
    				_test_player.state_handler.next_estado == StateHandler.ESTADO_CATCH_QUICK_PASS_L ||
					_test_player.state_handler.next_estado == StateHandler.ESTADO_CATCH_QUICK_PASS_TRANSLATED ||
					_test_player.state_handler.next_estado == StateHandler.ESTADO_CATCH_QUICK_PASS_PECHO ||
					_test_player.state_handler.next_estado == StateHandler.ESTADO_CATCH_QUICK_PASS_PECHO_TRANSLATED ||
					_test_player.state_handler.next_estado == StateHandler.ESTADO_CATCH_DEFLECTED_PASS_GROUND ||
					_test_player.state_handler.next_estado == StateHandler.ESTADO_INTERCEPTION_PECHO ||
					_test_player.state_handler.next_estado == StateHandler.ESTADO_INTERCEPTION_HANDS_LOW_GK ||
					_test_player.state_handler.next_estado == StateHandler.ESTADO_INTERCEPTION_HANDS_MED_GK ||
  					_test_player.state_handler.next_estado == StateHandler.ESTADO_INTERCEPTION_HANDS_SUPERHI_GK
					;
					
		if(isAbouToCatchPass)
		{
			isAbouToCatchPass = _test_player.state_handler.estado_time < 0.3f;
		}
		
		return isAbouToCatchPass;
    }
}
