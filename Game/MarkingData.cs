/*
 * Drives where one football player stands relative to its base field position: action() runs every
 * update and takes the team-with-ball path (do_TWB_marking_ai, which moves forwards sideways near
 * the offside line) or the team-without-ball path (pick a rival to mark, then place the player by
 * marking pressure). Every path writes its output into marking_translation, an offset from the
 * base position, and handleFieldPosRandomization adds a separate random jitter in
 * field_pos_rnd_translation. Marking is kept on both sides: a marker records the rival in
 * marked_rivals and calls that rival's notifyBeeingMarked, which stores the marker in
 * marking_rivals; unmarking zeroes both counts. Decisions are throttled by the countdowns
 * delay_to_marking_ai and delay_to_react_to_unmarking_rival. startData must run after every player
 * of the match exists, because it looks rivals up through matchControl.getPlayer.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Unity serializes only the public instance fields of this class. It never serializes static
/// fields, so the constants below are not saved with an instance whatever attribute they carry.
/// </summary>
[System.Serializable]
public class MarkingData {
    /// <summary>
    /// When false, do_TWB_marking_ai sets the translation to zero on every call, so the player
    /// stays on its base position while its team has the ball.
    /// </summary>
    public bool enable_twb_marking_ai = true;
    /// <summary>
    /// Set true after do_TWB_marking_ai moves the player sideways. The next decision then resets
    /// the translation to zero and clears the flag, so the moves alternate between away and back.
    /// </summary>
    public bool twb_ai_is_away_from_base_pos = false;//this variable indicates that twb_ai movement version is not finished yet
    /// <summary>
    /// Holds one of the AI_MODE_FW_* values. selectTWB_UnmarkingAIMode sets it and
    /// do_TWB_marking_ai_OLD branches on it.
    /// </summary>
    public int twb_unmarking_ai_mode;// here we can set a different behaviour for the fws in the same team
    [System.NonSerialized]
    public static int MARKING_PRESS_NO = 0;
    [System.NonSerialized]
    public static int SET_MARK_MODE_NEW = 0;
    [System.NonSerialized]
    public static int MARKING_PRESS_LOW = 1;
    [System.NonSerialized]
    public static int MARKING_PRESS_MID = 2;
    [System.NonSerialized]
    public static int MARKING_PRESS_HI = 3;
    [System.NonSerialized]
    public static int MARKING_PRESS_FULL = 4;
    [System.NonSerialized]
    public static int SET_MARK_MODE_RELIEVE = 1;
    [System.NonSerialized]
    public static int SET_MARK_MODE_DOUBLE = 2;
    [System.NonSerialized]
    public static float MAX_MARKING_DIST_POW2 = 100;
    [System.NonSerialized]
    public static float MAX_MARKING_DIST_X = 10;
    [System.NonSerialized]
    public static float MAX_MARKING_DIST_Y = 10;
    [System.NonSerialized]
    public static float MIN_UNMARKING_AI_DELAY = 5;
    [System.NonSerialized]
    public static float MAX_UNMARKING_AI_DELAY = 8;
    [System.NonSerialized]
    public static float MIN_MARKING_AI_DELAY = 2;
    [System.NonSerialized]
    public static float MAX_MARKING_AI_DELAY = 4;
    [System.NonSerialized]
    public static float FIELD_POS_RND_TIME_MIN = 2;
    [System.NonSerialized]
    public static float FIELD_POS_RND_TIME_DESV = 2.5f;//Desviacion estandar del tiempo en el que se actualizara la nueva posicion respecto a la posicion base
    [System.NonSerialized]
    public static float FIELD_POS_RND_MAX_DIST_X = 4;
    [System.NonSerialized]
    public static float FIELD_POS_RND_MAX_DIST_X_HALF = 0.5f * FIELD_POS_RND_MAX_DIST_X;
    [System.NonSerialized]
    public static float FIELD_POS_RND_MAX_DIST_Y = 4;
    [System.NonSerialized]
    public static float FIELD_POS_RND_MAX_DIST_Y_HALF = 0.5f * FIELD_POS_RND_MAX_DIST_Y;
    [System.NonSerialized]
    public static int AI_MODE_FW_WAIT_OFFENSIVE_PASS = 0;//In this case we ask the twb_unmarking_ai to wait to a offensive pass, which normally happens when the bal is with us
    [System.NonSerialized]
    public static int AI_MODE_FW_WAIT_DEFENSIVE_PASS = 1;//In this case we ask the twb_unmarking_ai to wait to a defensive pass, we ask this when the ball is with one defender when the user is with the TWxB
    [System.NonSerialized]
    public static int AI_MODE_FW_PWB_SIDE_SUPPORT_IF_POSSIBLE = 2;//In this case we ask the twb_unmarking_ai to wait to a defensive pass and the player with the ball is on tha side of the field
    [System.NonSerialized]
    public static int MAX_ASSIGNABLE_MARKS = 2;//With current rules we can't mark more than 1 rival.
    [System.NonSerialized]
    public static int MAX_ASSIGNABLE_MARKERS = 10;//We should analyze how this affects the performance of the method used to check who must mark each rival. A little example of this is to see the comment "So...1 linea have 4 rivals" on the source code.
    /// <summary>
    /// Scratch target in field coordinates. calcDFMarkingTranslation overwrites it in place on
    /// every call and then turns it into marking_translation.
    /// </summary>
    public SimpleVector marking_pos = null;
    /// <summary>
    /// Offset from the player's base field position. The steering of this class goes into this
    /// field, and it is written only through setMarkingTranslation.
    /// </summary>
    public SimpleVector marking_translation = null;
    public bool field_pos_randomization = false;
    /// <summary>
    /// Random offset added on top of marking_translation by getFieldPos_PlusTranslation. It is zero
    /// while randomization is off or suppressed.
    /// </summary>
    public SimpleVector field_pos_rnd_translation = null;
    /// <summary>
    /// Countdown to the next jitter renewal. It is lowered by delta time and refilled by adding to
    /// it, so any overshoot below zero carries into the next interval.
    /// </summary>
    public float field_pos_rnd_time = 0;
    /// <summary>
    /// One entry per rival outfield slot. The entries are fully sorted by dist_pow2 at start and
    /// only partly re-sorted afterwards, so index 0 is near the closest but not guaranteed to be
    /// it.
    /// </summary>
    public MarkableRivalData[] markable_rivals_data = null;
    /// <summary>
    /// Rivals this player marks. Slot 0 is meaningful only while num_assigned_marks is above 0.
    /// unmarkRival lowers the count but leaves the reference in place.
    /// </summary>
    public PlayerControl[] marked_rivals = null;
    public int num_assigned_marks = 0;
    public bool force_run_to_mark = false;
    /// <summary>
    /// Recomputed at the end of every do_TWxB_marking_ai call. calcDFMarkingTranslation therefore
    /// sees the value from the previous update.
    /// </summary>
    public int marking_pressure = MARKING_PRESS_NO;
    /// <summary>
    /// Rivals currently marking this player, filled by notifyBeeingMarked. Only entries below
    /// num_assigned_markers are valid.
    /// </summary>
    public PlayerControl[] marking_rivals = null;
    public int num_assigned_markers = 0;
    /// <summary>
    /// Decision countdown. The AI acts when the value drops below zero, and action() freezes it
    /// during goal kicks and kick-offs.
    /// </summary>
    public float delay_to_marking_ai = 0;
    /// <summary>
    /// While positive, calcDFMarkingTranslation only counts this down and keeps the last
    /// translation. This makes the marker lag behind a rival that moves away.
    /// </summary>
    public float delay_to_react_to_unmarking_rival = 0;
    /// <summary>
    /// Players found level with this one on y, sorted by x. apl_length counts the valid entries.
    /// </summary>
    public PlayerControl[] aligned_players_list = null;
    public int apl_length = 0;
    /// <summary>
    /// Gaps between consecutive aligned players and the touchlines. There is one more gap than
    /// there are aligned players, and sbp_length counts them.
    /// </summary>
    public SpaceBetweenPlayersData[] space_between_players = null;
    public int sbp_length = 0;
    /// <summary>
    /// Subset of space_between_players whose width exceeds 75% of the widest gap. fsbp_length
    /// counts them.
    /// </summary>
    public SpaceBetweenPlayersData[] filtered_space_between_players = null;
    public int fsbp_length = 0;
    private PlayerControl player_control = null;
    private MatchControl matchControl = null;
    public bool debug = false;

    // Constructor equivalent
    public MarkingData(PlayerControl _player_control) {
        // matchControl is read from the player, so the PlayerControl passed in must already hold
        // its matchControl when this runs.
        player_control = _player_control;
        matchControl = player_control.matchControl;
        //Declarations
        field_pos_rnd_translation = new SimpleVector();
        marking_pos = new SimpleVector();
        marking_translation = new SimpleVector();
        marked_rivals = new PlayerControl[MAX_ASSIGNABLE_MARKS];
        marking_rivals = new PlayerControl[MAX_ASSIGNABLE_MARKERS];
        // Ten entries, filled by startMarkedRivalsData with rival numbers 1 to 10 of that team's
        // eleven.
        markable_rivals_data = new MarkableRivalData[10];
        for (int i = 0; i < 10; i++)
            markable_rivals_data[i] = new MarkableRivalData();
        // Eleven slots. calcAlignedPlayersList stops at space_between_players.Length - 1, so
        // apl_length is at most 10 and sbp_length (apl_length + 1) fits in the eleven gap slots.
        aligned_players_list = new PlayerControl[11];
        apl_length = 0;
        space_between_players = new SpaceBetweenPlayersData[11];
        sbp_length = 0;
        filtered_space_between_players = new SpaceBetweenPlayersData[11];
        fsbp_length = 0;
    }

    /// <summary>
    /// Resets both directions of marking. Call it only after the rival PlayerControls exist.
    /// </summary>
    public virtual void startData() {
        startMarkedRivalsData();
        startMarkingRivalsData();
    }

    public virtual void startMarkedRivalsData() {
        int i;
        int j;

        for (i = 0; i < 10; i++) {
            // Rival numbers are 11 * (1 - team) + i + 1. For team 0 this gives 12 to 21, and for
            // team 1 it gives 1 to 10.
            markable_rivals_data[i].rival_player = matchControl.getPlayer(11 * (1 - player_control.team) + i + 1);
        }
        updateMarkableRivalsDist();
        // Exchange sort in ascending dist_pow2, with 45 comparisons for ten entries. After pass i,
        // slot i holds the smallest remaining distance, so slot 0 is the nearest rival.
        for (i = 0; i < 10; i++) {
            for (j = i + 1; j < 10; j++) {
                if (markable_rivals_data[i].dist_pow2 > markable_rivals_data[j].dist_pow2) {
                    switchMarkableRivalsData(i, j);
                }
            }
        }
        // Both slots of marked_rivals are cleared together with the count, so no stale reference
        // is left from an earlier match state.
        marked_rivals[0] = null;
        marked_rivals[1] = null;
        num_assigned_marks = 0;
    }

    public virtual void startMarkingRivalsData() {
        int i;
        for (i = 0; i < MAX_ASSIGNABLE_MARKERS; i++) {
            marking_rivals[i] = null;
        }

        num_assigned_markers = 0;
    }

    /// <summary>
    /// Swaps the references in the array; the MarkableRivalData objects themselves are not changed.
    /// </summary>
    public virtual void switchMarkableRivalsData(int i, int j) {
        MarkableRivalData tmp_data = null;
        tmp_data = markable_rivals_data[i];
        markable_rivals_data[i] = markable_rivals_data[j];
        markable_rivals_data[j] = tmp_data;
    }

    /// <summary>
    /// Per-update entry point. The jitter is handled first. The countdown runs except during goal
    /// kicks and kick-offs, where initializaMarking has set it to 2 and it stays there until play
    /// restarts. Then the branch is chosen by possession.
    /// </summary>
    public virtual void action() {
        if (player_control.isGK()) {
            return;
        }
        handleFieldPosRandomization();
        if (matchControl.cobro != MatchControl.COBRO_SAQUE_GOAL && matchControl.cobro != MatchControl.COBRO_SAQUE_INICIAL) {
            delay_to_marking_ai -= matchControl.getDeltaTime();
        }
        if (player_control.team == matchControl.team_with_ball) {
            do_TWB_marking_ai();
        } else {
            do_TWxB_marking_ai();
        }
    }

    /// <summary>
    /// The sideways moves happen only when play is free: with the AI enabled, no cinematic and no
    /// penalty. Otherwise the player is pinned to its base position.
    /// </summary>
    public virtual void do_TWB_marking_ai() {
        //	If the player can't move, we don't do anything
        if (enable_twb_marking_ai == false || matchControl.cinematic_handler.cinematic_id != CinematicHandler.CINE_NONE || matchControl.cobro == MatchControl.COBRO_PENALTY) {
            setMarkingTranslation(0, 0);
        } else if (!(delay_to_marking_ai >= 0)) {
            // A shared scratch vector from GameUtils, used here instead of a new allocation.
            // assignBallRefPos fills it and it is read at once.
            SimpleVector ballpos = GameUtils.temp_simple_vector;
            if (twb_ai_is_away_from_base_pos) {
                setMarkingTranslation(0, 0);
                twb_ai_is_away_from_base_pos = false;
            } else if (playerIsYNearToOffsideLine()) {
                matchControl.assignBallRefPos(ballpos);
                if (playerIsXNearToBall(ballpos.x)) {
                    // When both the ball and the player are wider than the goal area, the player
                    // moves 7 units further out on its own side; Mathf.Sign(posX) at x = -12 gives
                    // -7. The move is then clamped to the touchline margin.
                    if (Mathf.Abs(ballpos.x) > MatchControl.GOAL_AREA_HALF_SIZE_X && Mathf.Abs(player_control.posX()) > MatchControl.GOAL_AREA_HALF_SIZE_X) {
                        setMarkingTranslation(7 * Mathf.Sign(player_control.posX()), marking_translation.y);
                        checkFWMarkingTranslationLimit();
                    } else if (num_assigned_markers == 0 || playerIsXCloserToGoalThanMarker(marking_rivals[0]) || markerIsXCloseEnoughToCrossover(marking_rivals[0])) {
                        setMarkingTranslation(-7 * Mathf.Sign(player_control.posX()), marking_translation.y);
                    } else {
                        setMarkingTranslation(7 * Mathf.Sign(player_control.posX()), marking_translation.y);
                        checkFWMarkingTranslationLimit();
                    }
                    // Only the marker in slot 0 is told, so that it starts a reaction delay before
                    // following.
                    if (num_assigned_markers != 0) {
                        marking_rivals[0].marking_data.notifyMarkedRivalIsUnmarking(player_control);
                    }
                    twb_ai_is_away_from_base_pos = true;
                }
            }
            // The countdown is refilled with 2 to 4 whether or not the player moved, so the checks
            // repeat on that rhythm.
            delay_to_marking_ai = UnityEngine.Random.Range(MIN_MARKING_AI_DELAY, MAX_MARKING_AI_DELAY);
        }
    }

    /// <summary>
    /// Limits the target x (current x plus translation) to FIELD_HALF_WIDTH - 4 from the centre on
    /// the player's side. With a half width of 34, posX 25 and a translation of 7, the target 32
    /// exceeds 30, so the translation becomes 30 - 25 = 5.
    /// </summary>
    public virtual void checkFWMarkingTranslationLimit() {
        if (Mathf.Abs(player_control.posX() + marking_translation.x) > MatchControl.getFIELD_HALF_WIDTH() - 4) {
            setMarkingTranslation(Mathf.Sign(player_control.posX()) * (MatchControl.getFIELD_HALF_WIDTH() - 4) - player_control.posX(), marking_translation.y);
        }
    }

    /// <summary>
    /// Uses a margin of 6.5 units behind the offside line.
    /// </summary>
    public virtual bool playerIsYNearToOffsideLine() {
        return playerIsYNearToOffsideLine(6.5f);
    }

    /// <summary>
    /// Multiplying by teamSign() lets one comparison serve both teams. The signed y must exceed
    /// half of FIELD_HALF_HEIGHT and also be within _dist of the rival offside line. With a half
    /// height of 50 and the line at 40, the player needs a signed y above 33.5.
    /// </summary>
    public virtual bool playerIsYNearToOffsideLine(float _dist) {
        bool result = player_control.posY() * player_control.teamSign() > 0.5f * MatchControl.getFIELD_HALF_HEIGHT();
        if (result) {
            result = player_control.posY() * player_control.teamSign() > matchControl.offside_line[1 - player_control.team] * player_control.teamSign() - _dist;
        }
        return result;
    }

    public virtual bool playerIsXNearToBall(float _ball_pos_x) {
        return Mathf.Abs(_ball_pos_x - player_control.posX()) < 20;
    }

    /// <summary>
    /// Positions are scaled by the sign of the player's x. The result is true when the marker is
    /// farther from the centre on the player's side: player 10 and marker 14, or player -10 and
    /// marker -14. Mathf.Sign(0) returns 1, so x = 0 counts as the positive side.
    /// </summary>
    public virtual bool playerIsXCloserToGoalThanMarker(PlayerControl _marker) {
        return _marker.posX() * Mathf.Sign(player_control.posX()) > player_control.posX() * Mathf.Sign(player_control.posX());
    }

    public virtual bool markerIsXCloseEnoughToCrossover(PlayerControl _marker) {
        return Mathf.Abs(_marker.posX() - player_control.posX()) < 4;
    }

    /// <summary>
    /// Other team-with-ball routine: the player steps into a gap between players level with it on
    /// y. The steps run in a fixed order: mode, then the aligned list, then the gaps built from
    /// that list.
    /// </summary>
    public virtual void do_TWB_marking_ai_OLD() {
        SimpleVector old_marking_translation = null;
        SimpleVector new_marking_translation = null;
        int i;
        //	If the player can't move, we don't do anything
        if (enable_twb_marking_ai == false || matchControl.cinematic_handler.cinematic_id != CinematicHandler.CINE_NONE) {
            setMarkingTranslation(0, 0);
        } else if (!(delay_to_marking_ai >= 0)) { //Si no existe delay
            selectTWB_UnmarkingAIMode();
            // The translation before the move is cloned, so the size of the move can be measured
            // afterwards.
            old_marking_translation = marking_translation.clone();
            calcAlignedPlayersList();
            calcSpaceBetweenAlignedPlayers(aligned_players_list);
            if (twb_unmarking_ai_mode == AI_MODE_FW_PWB_SIDE_SUPPORT_IF_POSSIBLE) {
                unmarkToPWBSideSupportIfPossible(aligned_players_list, space_between_players);
            } else {
                unmarkToOpenSpace_WidestOrSimilar(aligned_players_list, space_between_players);
            }
            new_marking_translation = marking_translation.clone();
            new_marking_translation.x -= old_marking_translation.x;
            new_marking_translation.y -= old_marking_translation.y;
            // The wait is the travel time for the larger axis change at BASE_SPEED plus 5 to 8. A
            // shift of (6, -2) adds 6 / BASE_SPEED.
            delay_to_marking_ai = Mathf.Max(Mathf.Abs(new_marking_translation.x), Mathf.Abs(new_marking_translation.y)) / PlayerStatsControl.BASE_SPEED + UnityEngine.Random.Range(MIN_UNMARKING_AI_DELAY, MAX_UNMARKING_AI_DELAY);
            // Every current marker is told here, not only slot 0.
            for (i = 0; i < num_assigned_markers; i++) {
                marking_rivals[i].marking_data.notifyMarkedRivalIsUnmarking(player_control);
            }
        }
    }

    /// <summary>
    /// player_with_ball is fetched before the -1 check. The &amp;&amp; short-circuit keeps it from
    /// being dereferenced when nobody holds the ball.
    /// </summary>
    public virtual void selectTWB_UnmarkingAIMode() {
        PlayerControl player_with_ball = null;
        player_with_ball = matchControl.getPlayerWithBallControl();
        // Side support needs all of these: a non-central lateral player; the ball holder in the
        // next linea_global after this player's; and holder and player on the same flank, with the
        // holder beyond 15 units from the centre on x.
        if (matchControl.player_with_ball != -1 && !player_control.isCentralDefender() && matchControl.next_linea[player_control.linea_global] == player_with_ball.linea_global && player_control.isLateralPlayer() && ((player_with_ball.posX() > 15 && player_control.getField_basePosX() > 0) || (player_with_ball.posX() < -15 && player_control.getField_basePosX() < 0))) {
            twb_unmarking_ai_mode = AI_MODE_FW_PWB_SIDE_SUPPORT_IF_POSSIBLE;
            return;
        }
        // When the holder's linea is greater than the player's, the player waits for a backward
        // pass. In all other cases it waits for a forward pass.
        if (matchControl.player_with_ball != -1 && !player_control.isCentralDefender() && player_with_ball.linea > player_control.linea) {
            twb_unmarking_ai_mode = AI_MODE_FW_WAIT_DEFENSIVE_PASS;
        } else {
            twb_unmarking_ai_mode = AI_MODE_FW_WAIT_OFFENSIVE_PASS;
        }
    }

    /// <summary>
    /// Relies on sbp_length being at least 1, which calcSpaceBetweenAlignedPlayers ensures. The y
    /// comes from getUnmarkingPosY, and the translation is the target minus the base position.
    /// </summary>
    public virtual void unmarkToOpenSpace_Widest(PlayerControl[] aligned_players_list, SpaceBetweenPlayersData[] space_between_players) {
        SimpleVector unmarking_pos = null;
        SpaceBetweenPlayersData selected_space_between_players = null;
        selected_space_between_players = getWiderSpace(space_between_players);
        unmarking_pos = new SimpleVector(selected_space_between_players.getRandomInnerPoint(0.6f), getUnmarkingPosY(selected_space_between_players, space_between_players));
        setMarkingTranslation(unmarking_pos.x - player_control.getField_basePosX(), unmarking_pos.y - player_control.getField_basePosY());
    }

    /// <summary>
    /// The player picks one of the gaps close to the widest one, at random, so that several
    /// forwards do not all pile into the same gap.
    /// </summary>
    public virtual void unmarkToOpenSpace_WidestOrSimilar(PlayerControl[] aligned_players_list, SpaceBetweenPlayersData[] space_between_players) {
        SimpleVector unmarking_pos = null;
        SpaceBetweenPlayersData selected_space_between_players = null;
        int index;

        calcFilteredSpacesBetweenPlayers(space_between_players);
        // The widest gap passes its own 75% filter whenever its width is positive. This branch is
        // therefore taken when the widest width is zero or negative.
        if (fsbp_length == 0) {
            // The fallback x is the base x plus or minus 15% of the base spacing of the player's
            // line. The fallback y lies from 1 unit behind to 2 units ahead of the base y, in the
            // team's signed direction.
            unmarking_pos = new SimpleVector(UnityEngine.Random.Range(player_control.getField_basePosX() - 0.15f * matchControl.base_dist_between_players[player_control.linea_global], player_control.getField_basePosX() + 0.15f * matchControl.base_dist_between_players[player_control.linea_global]), player_control.getField_basePosY() - player_control.teamSign() + 3 * UnityEngine.Random.value * player_control.teamSign());
        } else {
            // RoundToInt gives the two end indices half the chance of the inner ones. With three
            // gaps, a value below 0.25 picks 0, from 0.25 to 0.75 picks 1, and above 0.75 picks 2.
            index = Mathf.RoundToInt((fsbp_length - 1) * UnityEngine.Random.value);
            selected_space_between_players = filtered_space_between_players[index];
            unmarking_pos = new SimpleVector(selected_space_between_players.getRandomInnerPoint(0.6f), getUnmarkingPosY(filtered_space_between_players[index], space_between_players));
        }
        setMarkingTranslation(unmarking_pos.x - player_control.getField_basePosX(), unmarking_pos.y - player_control.getField_basePosY());
    }

    /// <summary>
    /// Keeps only gaps strictly wider than 75% of the widest. With widths 10, 8, 7.5 and 5 the
    /// threshold is 7.5, so 10 and 8 stay and 7.5 is dropped.
    /// </summary>
    public virtual void calcFilteredSpacesBetweenPlayers(SpaceBetweenPlayersData[] space_between_players) {
        SpaceBetweenPlayersData wider_space = null;
        int i;
        wider_space = getWiderSpace(space_between_players);
        fsbp_length = 0;
        for (i = 0; i < sbp_length; i++) {
            if (!(space_between_players[i].space_width <= 0.75f * wider_space.space_width)) {
                filtered_space_between_players[fsbp_length] = space_between_players[i];
                fsbp_length++;
            }
        }
    }

    /// <summary>
    /// The target x is halfway between the ball holder and the touchline on the holder's side. With
    /// a half width of 30, a holder at x = 20 gives 25.
    /// </summary>
    public virtual void unmarkToPWBSideSupportIfPossible(PlayerControl[] aligned_players_list, SpaceBetweenPlayersData[] space_between_players) {
        SimpleVector unmarking_pos = null;
        PlayerControl player_with_ball = null;
        PlayerControl nearest_rival_to_unmarking_pos = null;
        float dist_pow2;

        unmarking_pos = new SimpleVector();
        player_with_ball = matchControl.getPlayerWithBallControl();
        if (player_with_ball.posX() < 0) {
            unmarking_pos.x = 0.5f * (-MatchControl.getFIELD_HALF_WIDTH() + player_with_ball.posX());
        } else {
            unmarking_pos.x = 0.5f * (MatchControl.getFIELD_HALF_WIDTH() + player_with_ball.posX());
        }
        // The target y is behind the holder by a quarter of the y gap between holder and player.
        // With holder y 30, player y 10 and sign +1, it is 30 - 5 = 25.
        unmarking_pos.y = player_with_ball.posY() - 0.25f * Mathf.Abs(player_with_ball.posY() - player_control.posY()) * player_control.teamSign();
        dist_pow2 = player_control.getDistToRefPosPow2_SimpleVector(unmarking_pos);
        // The except list is cleared first, so the search for the nearest rival considers the
        // whole rival team.
        matchControl.clearExceptList();
        nearest_rival_to_unmarking_pos = matchControl.getPlayer(GameUtils.getClosestPlayerIndexFromRefPos(matchControl, 1 - player_control.team, (unmarking_pos), matchControl.except_list));
        // The player goes only if it is closer to the target than every rival. The final y is 1 to
        // 4 units ahead of the holder, not unmarking_pos.y, and x gets ±2 of jitter. Otherwise the
        // player falls back to the open-space choice.
        if (nearest_rival_to_unmarking_pos.getDistToRefPosPow2_SimpleVector(unmarking_pos) > dist_pow2) {
            setMarkingTranslation(unmarking_pos.x + UnityEngine.Random.Range(-2f, 2f) - player_control.getField_basePosX(), player_with_ball.posY() + UnityEngine.Random.Range(1f, 4f) * player_control.teamSign() - player_control.getField_basePosY());
        } else {
            unmarkToOpenSpace_WidestOrSimilar(aligned_players_list, space_between_players);
        }
    }

    //***[Added] If we mark a NPC and we don't clear the marking_data of the NPC we still using the AI to unmark. So we need to override this method on derived classes and get a different assignment to unmarking pos
    public virtual float getUnmarkingPosY(SpaceBetweenPlayersData _selected_space_between_players, SpaceBetweenPlayersData[] _space_between_players) {
        // Virtual so that derived classes can supply a different y.
        return getUnmarkingPosY_Transport(_selected_space_between_players, _space_between_players);
    }

    //If we have adapted players aligned with us they will appear in s_b_p_d...in their $x$ positions...So we must find the differece on x with the nearest player to me and aply some $y$ transport 
    public virtual float getUnmarkingPosY_Transport(SpaceBetweenPlayersData _selected_space_between_players, SpaceBetweenPlayersData[] _space_between_players) {
        // Looks for the nearest rival that bounds the chosen gap on each side. It uses those
        // rivals' y values only when they are not more than 2 units ahead of the player's base y.
        SimpleVector pos_x_start = null;
        SimpleVector pos_x_end = null;
        int selected_space_index = -1;
        int space_with_prev_rival_index, space_with_next_rival_index;
        bool x_start_ok = false;
        bool x_end_ok = false;
        float unmarking_pos_y;

        // getSpaceIndexInsideList matches with equals against the first sbp_length entries of the
        // full list, not against the filtered list.
        selected_space_index = getSpaceIndexInsideList(_selected_space_between_players, _space_between_players);
        space_with_prev_rival_index = findSpaceWithPreviousRivalIndex(selected_space_index, _space_between_players);
        space_with_next_rival_index = findSpaceWithNextRivalIndex(selected_space_index, _space_between_players);
        // A negative index means no rival bounds the gap on the left. The left touchline at the
        // base y stands in for it.
        if (space_with_prev_rival_index >= 0) {
            pos_x_start = new SimpleVector(_space_between_players[space_with_prev_rival_index].player_on_x_start.posX(), _space_between_players[space_with_prev_rival_index].player_on_x_start.posY());
            x_start_ok = true;
        } else {
            pos_x_start = new SimpleVector(-MatchControl.getFIELD_HALF_WIDTH(), player_control.getField_basePosY());
            x_start_ok = false;
        }
        // An index equal to sbp_length means no rival bounds the gap on the right. The right
        // touchline at the base y stands in for it.
        if (space_with_next_rival_index < sbp_length) {
            pos_x_end = new SimpleVector(_space_between_players[space_with_next_rival_index].player_on_x_end.posX(), _space_between_players[space_with_next_rival_index].player_on_x_end.posY());
            x_end_ok = true;
        } else {
            pos_x_end = new SimpleVector(MatchControl.getFIELD_HALF_WIDTH(), player_control.getField_basePosY());
            x_end_ok = false;
        }
        if (x_start_ok) {
            // A rival counts only if its signed y is at most 2 beyond the player's base y.
            if (!(pos_x_start.y * player_control.teamSign() <= (player_control.getField_basePosY() + 2 * player_control.teamSign()) * player_control.teamSign())) {
                x_start_ok = false;
            }
        }
        if (x_end_ok) {
            if (!(pos_x_end.y * player_control.teamSign() <= (player_control.getField_basePosY() + 2 * player_control.teamSign()) * player_control.teamSign())) {
                x_end_ok = false;
            }
        }
        // Even when only one side counts, both y values enter the midpoint. With y values 10 and
        // 14 and sign +1, the result lies between 12 + 1 and 12 + 1 + 1, so from 13 to 14.
        if (x_end_ok == true || x_start_ok == true) {
            unmarking_pos_y = 0.5f * (pos_x_start.y + pos_x_end.y) + 1 * player_control.teamSign() + 0.25f * Mathf.Abs(pos_x_start.y - pos_x_end.y) * UnityEngine.Random.value * player_control.teamSign();
        } else {
            // When neither side has a usable rival, the player drops 1 to 5 units behind its base
            // y, in its signed direction.
            unmarking_pos_y = player_control.getField_basePosY() - (1 + 4 * UnityEngine.Random.value) * player_control.teamSign();
        }
        return unmarking_pos_y;
    }

    /// <summary>
    /// Returns -1 if the space is not among the first sbp_length entries.
    /// </summary>
    public virtual int getSpaceIndexInsideList(SpaceBetweenPlayersData _space, SpaceBetweenPlayersData[] _list) {
        int i;
        for (i = 0; i < sbp_length; i++) {
            if (_list[i].equals(_space)) {
                return i;
            }
        }
        return (-1);
    }

    /// <summary>
    /// Scans downward from _start_index, inclusive. It returns -1 when no gap below it has a rival
    /// on its left edge.
    /// </summary>
    public virtual int findSpaceWithPreviousRivalIndex(int _start_index, SpaceBetweenPlayersData[] _space_between_players) {
        int i = _start_index;
        while (i >= 0) {
            if ((_space_between_players[i].player_on_x_start != null) && (_space_between_players[i].player_on_x_start.team != player_control.team)) {
                return i;
            }
            i--;
        }
        return i;
    }

    /// <summary>
    /// Scans upward from _start_index, inclusive. It returns sbp_length when no gap has a rival on
    /// its right edge.
    /// </summary>
    public virtual int findSpaceWithNextRivalIndex(int _start_index, SpaceBetweenPlayersData[] _space_between_players) {
        int i = _start_index;
        while (i < sbp_length) {
            if ((_space_between_players[i].player_on_x_end != null) && (_space_between_players[i].player_on_x_end.team != player_control.team)) {
                return i;
            }
            i++;
        }
        return i;
    }

    /// <summary>
    /// Returns null when there are no gaps. The nullable index seeds the search with the first gap.
    /// </summary>
    public virtual SpaceBetweenPlayersData getWiderSpace(SpaceBetweenPlayersData[] space_between_players) {
        int i;
        float wp_w;
        float wider_pace_width = 0;
        int? wider_pace_index = null;

        if (sbp_length == 0) {
            return null;
        }

        for (i = 0; i < sbp_length; i++) {
            wp_w = space_between_players[i].space_width;
            // The widest value is replaced only by a strictly larger one, so on a tie the earlier
            // gap (further left) is kept.
            if (!wider_pace_index.HasValue || !(wp_w <= wider_pace_width)) {
                wider_pace_width = wp_w;
                wider_pace_index = i;
            }
        }

        return (space_between_players[wider_pace_index.Value]);
    }

    /// <summary>
    /// Collects every non-goalkeeper other than this player whose signed y is strictly less than 4
    /// ahead and strictly more than 7 behind. With sign +1 and y 20, that means 13 &lt; y &lt; 24.
    /// The list is then sorted by x.
    /// </summary>
    public virtual void calcAlignedPlayersList() {
        PlayerControl aux_player = null;
        int i;
        int j;
        float d_f = 4f;
        float d_t = 7f;

        apl_length = 0;
        for (i = 0; i < 22; i++) {
            if (player_control.index != i) {
                aux_player = matchControl.players[i];
                if (!aux_player.isGK() && apl_length < space_between_players.Length - 1) {
                    if (!(aux_player.posY() * player_control.teamSign() >= (player_control.posY() + d_f * player_control.teamSign()) * player_control.teamSign())) {
                        if (!(aux_player.posY() * player_control.teamSign() <= (player_control.posY() - d_t * player_control.teamSign()) * player_control.teamSign())) {
                            aligned_players_list[apl_length] = aux_player;
                            apl_length++;
                        }
                    }
                }
            }
        }
        // Exchange sort in ascending x, so the gaps that follow run from the left touchline to the
        // right one.
        for (i = 0; i < apl_length; i++) {
            for (j = i + 1; j < apl_length; j++) {
                if (aligned_players_list[i].posX() > aligned_players_list[j].posX()) {
                    aux_player = aligned_players_list[i];
                    aligned_players_list[i] = aligned_players_list[j];
                    aligned_players_list[j] = aux_player;
                }
            }
        }
    }

    /// <summary>
    /// Builds apl_length + 1 gaps: left touchline to the first player, each adjacent pair, and the
    /// last player to the right touchline. Two aligned players give three gaps, and none gives one
    /// gap over the full width. New objects are allocated on each call.
    /// </summary>
    public virtual void calcSpaceBetweenAlignedPlayers(PlayerControl[] aligned_players_list) {
        int i;

        if (apl_length == 0) {
            space_between_players[0] = new SpaceBetweenPlayersData(player_control, -MatchControl.getFIELD_HALF_WIDTH(), MatchControl.getFIELD_HALF_WIDTH());
            sbp_length = 1;
        } else {
            sbp_length = apl_length + 1;
            space_between_players[0] = new SpaceBetweenPlayersData(player_control, -MatchControl.getFIELD_HALF_WIDTH(), aligned_players_list[0]);
            for (i = 1; i < sbp_length - 1; i++) {
                space_between_players[i] = new SpaceBetweenPlayersData(player_control, aligned_players_list[i - 1], aligned_players_list[i]);
            }
            space_between_players[sbp_length - 1] = new SpaceBetweenPlayersData(player_control, aligned_players_list[apl_length - 1], MatchControl.getFIELD_HALF_WIDTH());
        }
    }

    /// <summary>
    /// The x position is multiplied by teamSign(), so left and right are relative to the team's
    /// direction of play.
    /// </summary>
    public virtual bool playerInMarkingZone_Left() {
        return player_control.posX() * player_control.teamSign() < -MatchControl.getFIELD_MARKING_CENTER_ZONE() * player_control.teamSign();
    }

    public virtual bool playerInMarkingZone_Right() {
        return player_control.posX() * player_control.teamSign() > MatchControl.getFIELD_MARKING_CENTER_ZONE() * player_control.teamSign();
    }

    public virtual bool playerInMarkingZone_Center() {
        return Mathf.Abs(player_control.posX()) < MatchControl.getFIELD_MARKING_CENTER_ZONE();
    }

    /// <summary>
    /// Called on a player who needs a marker. It picks a rival from that team's slots 1 to 10,
    /// within a squared distance of 144 (12 units), and makes it mark this player.
    /// </summary>
    public virtual void findMarker(bool _force) {
        PlayerControl exPa = null;
        float check_dist;
        PlayerControl paux = null;
        float pdmin = float.MaxValue;
        bool seleccionado;
        int i;
        if (player_control.marking_data.num_assigned_markers != 0) {
            return;
        }
        //Decidimos quien será el posible marcador
        seleccionado = false;
        for (i = 1; i < 11; i++) {
            exPa = matchControl.getPlayerFromTeam(1 - player_control.team, i);
            // Without _force, only rivals marking nobody are considered, and the nearest one wins.
            // With _force, the nearest rival in range is taken until a free rival is found. A free
            // rival in range replaces it even if it is farther away, and from then on only free
            // rivals that are closer are considered.
            if ((_force && !seleccionado) || exPa.marking_data.num_assigned_marks == 0) {
                check_dist = player_control.getDistToPlayerPow2_ByControl(exPa);
                if (!(check_dist >= 144) && (check_dist < pdmin || (_force && !seleccionado && exPa.marking_data.num_assigned_marks == 0))) {
                    paux = exPa;
                    pdmin = check_dist;
                    if (exPa.marking_data.num_assigned_marks == 0) {
                        seleccionado = true;
                    }
                }
            }
        }
        if (paux != null) {
            // A busy rival chosen under _force first drops its current mark, so that it marks one
            // player only.
            if (paux.marking_data.num_assigned_marks != 0) { //Metodo usado principalmente para cuando se fuerza el recalculo de marcaje
                paux.marking_data.unmarkAllRivals();
            }
            paux.marking_data.markRival(player_control, SET_MARK_MODE_NEW);
        }
    }

    // ********************************TWxB*POSITIONING********************************+
    public virtual void do_TWxB_marking_ai() {
        force_run_to_mark = false;
        if (matchControl.cinematic_handler.cinematic_id != CinematicHandler.CINE_NONE || player_control.isGK()) {
            setMarkingTranslation(0, 0);
        } else {
            // No new mark is taken during a penalty, kick-off or goal kick.
            if (num_assigned_marks == 0) {
                if (matchControl.cobro != MatchControl.COBRO_PENALTY && matchControl.cobro != MatchControl.COBRO_SAQUE_INICIAL && matchControl.cobro != MatchControl.COBRO_SAQUE_GOAL) {
                    setMarkingTranslation(0, 0);
                    if (!(delay_to_marking_ai >= 0)) {
                        updateMarkableRivalsDist();
                        // A single pass of halfSort keeps the list near sorted cheaply.
                        // findRivalToBeMarked then scans it from the nearest entries.
                        halfSortMarkableRivals();
                        findRivalToBeMarked();
                        delay_to_marking_ai = UnityEngine.Random.Range(MIN_MARKING_AI_DELAY, MAX_MARKING_AI_DELAY);
                    }
                }
            } else {
                calcDFMarkingTranslation();
                checkUnmarkingCondition();
                // checkUnmarkingCondition may have just cleared the mark, and
                // checkRunningCondition reads marked_rivals[0], so the running check runs only
                // while a mark remains.
                if (num_assigned_marks != 0) {
                    checkRunningCondition();
                }
            }
            // Runs last, so the next call to calcDFMarkingTranslation uses this pressure.
            updateMarkingPressure();
        }
    }

    public virtual void findRivalToBeMarked() {
        bool new_range_found = false;
        int candidate_index = -1;
        PlayerControl current_marker = null;
        int set_mark_mode = 0;
        // The scan stops at the first candidate or at the first rival outside
        // MAX_MARKING_DIST_POW2. Entries after that one are skipped because the list is expected
        // in ascending distance.
        for (int i = 0; candidate_index == -1 && !new_range_found && i < 10; i++) {
            if (!(markable_rivals_data[i].dist_pow2 >= MAX_MARKING_DIST_POW2)) {
                // The rival qualifies if it is no more than 8 ahead of the player's base y. It
                // also qualifies if it is inside the deep zone (half height + goal area + 1) and
                // no more than 8 ahead of the player's current y.
                if (markable_rivals_data[i].rival_player.posY() * player_control.teamSign() <= player_control.getField_basePosY() * player_control.teamSign() + 8 ||
                    (markable_rivals_data[i].rival_player.posY() * player_control.teamSign() < MatchControl.getFIELD_HALF_HEIGHT() + MatchControl.GOAL_AREA_SIZE_Y + 1 &&
                     !(markable_rivals_data[i].rival_player.posY() * player_control.teamSign() > player_control.posY() * player_control.teamSign() + 8))) {
                    // Outside normal play, the ball holder is not taken as a new mark.
                    if (matchControl.cobro == MatchControl.COBRO_NORMAL || markable_rivals_data[i].rival_player.index != matchControl.player_with_ball) {
                        current_marker = markable_rivals_data[i].rival_player.marking_data.getMostDefensiveMarker();
                        if (current_marker == null) {
                            set_mark_mode = SET_MARK_MODE_NEW;
                            candidate_index = i;
                        } else if (canRelieveMark(markable_rivals_data[i], current_marker)) {
                            set_mark_mode = SET_MARK_MODE_RELIEVE;
                            candidate_index = i;
                        }
                    }
                }
            } else {
                new_range_found = true;
            }
        }
        if (candidate_index != -1) {
            markRival(markable_rivals_data[candidate_index], set_mark_mode);
        }
    }

    /// <summary>
    /// Takeover is possible only from a marker in a higher or equal linea. A marker in a lower
    /// linea keeps its mark, and the method returns false.
    /// </summary>
    public virtual bool canRelieveMark(MarkableRivalData _marked_player_data, PlayerControl _current_marker) {
        float dist_other_to_new_marker;
        float dist_other_to_curr_marker;
        float max_dist;
        if (player_control.linea < _current_marker.linea) {
            // Near this team's own goal, full squared distances are compared. Elsewhere only the y
            // distances to each marker's base position are compared, with the current marker's
            // value scaled by 1.5 so that a takeover is easier.
            if (_marked_player_data.rival_player.posY() * player_control.teamSign() < -MatchControl.getFIELD_HALF_HEIGHT() + MatchControl.GOAL_AREA_SIZE_Y + 1) {
                dist_other_to_new_marker = _marked_player_data.rival_player.getDistToPlayerPow2_ByControl(player_control);
                dist_other_to_curr_marker = _marked_player_data.rival_player.getDistToPlayerPow2_ByControl(_current_marker);
            } else {
                dist_other_to_new_marker = MarkableRivalData.getDistY_FromRivalPlayerToMarkerBaseFieldPos_Pow2(_marked_player_data.rival_player, player_control);
                dist_other_to_curr_marker = 1.5f * MarkableRivalData.getDistY_FromRivalPlayerToMarkerBaseFieldPos_Pow2(_marked_player_data.rival_player, _current_marker);
            }
            if (!(dist_other_to_new_marker >= dist_other_to_curr_marker)) {
                return true;
            }
        } else if (player_control.linea == _current_marker.linea) {
            // Within the same linea, x distances are used. The current marker's distance is
            // reduced by 3, so it keeps the mark unless it is clearly farther away.
            if (_marked_player_data.rival_player.posY() * player_control.teamSign() < MatchControl.getFIELD_HALF_HEIGHT() + MatchControl.GOAL_AREA_SIZE_Y + 1) {
                dist_other_to_new_marker = Mathf.Abs(_marked_player_data.rival_player.posX() - player_control.posX());
                dist_other_to_curr_marker = Mathf.Abs(_marked_player_data.rival_player.posX() - _current_marker.posX()) - 3;
            } else {
                dist_other_to_new_marker = MarkableRivalData.getDistX_FromRivalPlayerToMarkerBaseFieldPos_Pow2(_marked_player_data.rival_player, player_control);
                dist_other_to_curr_marker = MarkableRivalData.getDistX_FromRivalPlayerToMarkerBaseFieldPos_Pow2(_marked_player_data.rival_player, _current_marker);
            }
            max_dist = matchControl.base_dist_between_players[player_control.linea_global] * matchControl.lineaY_base_expansion[player_control.linea_global] * matchControl.lineaY_dynamic_expansion[player_control.linea_global];
            // Both conditions must hold. Example: rival x 10, this player x 8 gives 2; current
            // marker x 20 gives 10 - 3 = 7. With 1.5 * max_dist = 6, 7 exceeds 6 and 2 is less
            // than 7, so this player takes over.
            if (!(dist_other_to_curr_marker <= 1.5f * max_dist) && !(dist_other_to_new_marker >= dist_other_to_curr_marker)) {
                return true;
            }
        }
        return false;
    }

    //[Added]
    public virtual void markRival(MarkableRivalData rival_to_be_marked_data, int _set_mark_mode) {
        markRival(rival_to_be_marked_data.rival_player, _set_mark_mode);
    }

    //[Added] Just DRY
    public virtual void markRival(PlayerControl rival_to_be_marked, int _set_mark_mode) {
        marked_rivals[0] = rival_to_be_marked;
        rival_to_be_marked.marking_data.notifyBeeingMarked(player_control, _set_mark_mode); // This method should be somewhere else, inside the PlayerControl (not here inside MarkingData) because here should be just some management method, usable from anyone NOT ONLY from MarkingData
        num_assigned_marks = 1;
    }

    /// <summary>
    /// The rival's notifyBeeingUnmarked zeroes its whole marker count, whichever marker calls it.
    /// marked_rivals[0] keeps the old reference.
    /// </summary>
    public virtual void unmarkRival(PlayerControl rival_player) {
        rival_player.marking_data.notifyBeeingUnmarked(player_control);
        num_assigned_marks = 0;// this is the part that breaks the formation so with a deffender
    }

    //-------------[Added] Methods that replaced the erase_on_list_index part-----------
    public virtual bool isRivalOnMarkedRivalsList(PlayerControl _rival_player) {
        return (getMarkedRivalsListIndex_ForRival(_rival_player) != -1);
    }

    /// <summary>
    /// Matches by player index and scans only the first num_assigned_marks entries.
    /// </summary>
    public virtual int getMarkedRivalsListIndex_ForRival(PlayerControl _rival_player) {
        int i;
        for (i = 0; i < num_assigned_marks; i++) {
            if (marked_rivals[i].index == _rival_player.index) {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Shifts the later entries down by one and lowers the count.
    /// </summary>
    public virtual void eraseMarkOnListIndex(int _list_index_to_erase) {
        int i;
        for (i = _list_index_to_erase; i < num_assigned_marks; i++) {
            marked_rivals[i] = marked_rivals[i + 1];
        }
        num_assigned_marks--;
    }

    //Important: This method is different from the one used in MarkingDataTWxB, Maybe this should be in the MarkingController.
    public virtual int getMarkingRivalsListIndex_ForRival(int _rival_index) {
        int i;
        for (i = 0; i < num_assigned_markers; i++) {
            if (marking_rivals[i].index == _rival_index) {
                return i;
            }
        }
        return (-1);
    }

    /// <summary>
    /// Shifts like eraseMarkOnListIndex and also nulls the last used slot, so no duplicate
    /// reference is left.
    /// </summary>
    public virtual void eraseMarkingOnListIndex(int _list_index_to_erase) {
        int i;
        for (i = _list_index_to_erase; i < num_assigned_markers; i++) {
            marking_rivals[i] = marking_rivals[i + 1];
        }
        marking_rivals[num_assigned_markers - 1] = null;
        num_assigned_markers--;
    }
    //--------------------------------------------------------------------------------

    public virtual void checkRunningCondition() {
        if ((matchControl.game_difficulty >= MatchControl.DIFFICULTY_NORMAL || matchControl.user_interface[player_control.team].controlled_by != UserInterface.CONTROL_AI) &&
            marking_pressure >= MARKING_PRESS_MID &&
            ((marked_rivals[0].index == matchControl.player_with_ball &&
              (marked_rivals[0].motion_handler.is_running || Mathf.Abs(marking_translation.x) > 2 ||
               !(Mathf.Abs(marking_translation.y) <= 2))) ||
             marked_rivals[0].index != matchControl.player_with_ball && (!(Mathf.Abs(marking_translation.x) <= 4) ||
                                                                         !(marking_translation.y * player_control.teamSign() >= -1.5f)))) {
            player_control.setRunIntention(true);
        }
    }

    /// <summary>
    /// The player drops its mark when the rival is more than 8 units ahead. The reference is the
    /// player's current y inside the deep zone and its base y beyond it. Nothing is released during
    /// a penalty, kick-off or goal kick.
    /// </summary>
    public virtual void checkUnmarkingCondition() {
        PlayerControl marked_rival;
        marked_rival = marked_rivals[0];
        if (matchControl.cobro != MatchControl.COBRO_PENALTY &&
            matchControl.cobro != MatchControl.COBRO_SAQUE_INICIAL &&
            matchControl.cobro != MatchControl.COBRO_SAQUE_GOAL)
        {
            if (marked_rival.posY() * player_control.teamSign() < MatchControl.getFIELD_HALF_HEIGHT() + MatchControl.GOAL_AREA_SIZE_Y + 1) {
                if (marked_rival.posY() * player_control.teamSign() > player_control.posY() * player_control.teamSign() + 8) {
                    unmarkRival(marked_rival);
                }
            } else if (marked_rival.posY() * player_control.teamSign() > player_control.getField_basePosY() * player_control.teamSign() + 8) {
                unmarkRival(marked_rival);
            }
        }
    }

    /// <summary>
    /// Handles only slot 0, which is enough because this class never holds more than one mark.
    /// </summary>
    public virtual void unmarkAllRivals() {
        PlayerControl marked_rival;

        if (num_assigned_marks > 0) {
            marked_rival = marked_rivals[0];
            unmarkRival(marked_rival);
        }
    }

    public virtual void updateMarkableRivalsDist() {
        int i;
        for (i = 0; i < 10; i++) {
            markable_rivals_data[i].calcDistToPlayerFieldPos_Pow2(player_control);
        }
    }

    //I know it is not a good method to ensure that the closest players are going to be placed in the first positions of the array..
    //Here we can use a insert data method
    public virtual void halfSortMarkableRivals() {
        int i;
        for (i = 0; i < 9; i++) {
            if (!(markable_rivals_data[i].dist_pow2 <= markable_rivals_data[i + 1].dist_pow2)) {
                switchMarkableRivalsData(i, i + 1);
            }
        }
    }

    /// <summary>
    /// Returns null when nobody marks this player. Otherwise the marker with the lowest linea wins,
    /// and the earlier entry is kept on equal lineas.
    /// </summary>
    public virtual PlayerControl getMostDefensiveMarker() {//Added linea and 0.5f multiplications 
        PlayerControl current_defensive_marker = null;
        PlayerControl candidate_marker = null;
        int i;
        for (i = 0; i < num_assigned_markers; i++) {
            candidate_marker = marking_rivals[i];
            if (current_defensive_marker == null) {
                current_defensive_marker = candidate_marker;
            } else if (candidate_marker.linea < current_defensive_marker.linea) {
                current_defensive_marker = candidate_marker;
            } else if (candidate_marker.linea == current_defensive_marker.linea && !(Mathf.Abs(0.5f * matchControl.num_jugadores_linea[candidate_marker.linea]) >= Mathf.Abs(0.5f * matchControl.num_jugadores_linea[current_defensive_marker.linea]))) {
                current_defensive_marker = candidate_marker;
            }
        }
        return current_defensive_marker;
    }

    /// <summary>
    /// Sets the decision countdown to the given reaction time for a forward near the offside line
    /// and within 20 units of the ball on x. The sideways move then fires after that time.
    /// </summary>
    public virtual void notifyTWBAI_PassSentNearToRivalArea(float _ai_reaction_time) {
        SimpleVector ballPos = null;

        if (playerIsYNearToOffsideLine()) {
            ballPos = GameUtils.temp_simple_vector;
            matchControl.assignBallRefPos(ballPos);
            if (playerIsXNearToBall(ballPos.x)) {
                delay_to_marking_ai = _ai_reaction_time;
            }
        }
    }

    #region Notification Methods

    //Incoming notifications from other players

    public virtual void notifyBeeingMarked(PlayerControl _marker_rival, int _set_mark_mode) {
        bool same_previous_marker;

        same_previous_marker = false;
        // A repeated mark from the current sole marker changes nothing, and no relief or double
        // notification is sent.
        if (num_assigned_markers == 1 && marking_rivals[0].index == _marker_rival.index) {
            same_previous_marker = true;
        }
        if (!same_previous_marker) {
            // The old marker in slot 0 is notified before slot 0 is overwritten, because the
            // notification needs that old reference.
            if (_set_mark_mode == SET_MARK_MODE_RELIEVE) {
                marking_rivals[0].marking_data.notifyMarkedRivalIsReleivedMarked(player_control);
            } else if (_set_mark_mode == SET_MARK_MODE_DOUBLE) {
                marking_rivals[0].marking_data.notifyMarkedRivalIsDoubleMarked(player_control, _marker_rival);
            }
            marking_rivals[0] = _marker_rival;
            num_assigned_markers = 1;
        }
    }

    /// <summary>
    /// Clears the count only; marking_rivals[0] keeps the old reference.
    /// </summary>
    public virtual void notifyBeeingUnmarked(PlayerControl _exmarker_rival) {
        num_assigned_markers = 0;
    }

    public virtual void notifyMarkedRivalIsDoubleMarked(PlayerControl _marked_rival, PlayerControl _double_marker) {
        // The previous marker gives up the rival only if the new marker plays in a lower linea.
        if (_double_marker.linea < player_control.linea) {
            unmarkRival(_marked_rival);
        }
    }

    public virtual void notifyMarkedRivalIsReleivedMarked(PlayerControl _marked_rival) {
        unmarkRival(_marked_rival);
    }

    /// <summary>
    /// The rival passed in is not used; only a reaction delay is started.
    /// </summary>
    public virtual void notifyMarkedRivalIsUnmarking(PlayerControl _marked_rival) {
        setDelayToReactToUnmarkingRival();
    }

    /// <summary>
    /// The delay is 0.5 plus up to 0.75 * (1 - marking skill), plus 2 on very easy or 1 on easy for
    /// an AI team, all halved. With skill 0.6 and a random value of 0.5 on easy, the result is
    /// (0.65 + 1) * 0.5 = 0.825.
    /// </summary>
    public virtual void setDelayToReactToUnmarkingRival() {
        float usefull_total_time = 0;
        usefull_total_time = 0.5f + 0.75f * (1 - player_control.player_stats_control.markingSkill()) * UnityEngine.Random.value;
        if (matchControl.user_interface[player_control.team].controlled_by == UserInterface.CONTROL_AI) {
            if (matchControl.game_difficulty <= MatchControl.DIFFICULTY_VERY_EASY) {
                usefull_total_time += 2;
            } else if (matchControl.game_difficulty <= MatchControl.DIFFICULTY_EASY) {
                usefull_total_time += 1;
            }
        }
        usefull_total_time *= 0.5f;
        setDelayToReactToUnmarkingRival(usefull_total_time);
    }

    public virtual void setDelayToReactToUnmarkingRival(float _d) {
        delay_to_react_to_unmarking_rival = _d;
    }

    /// <summary>
    /// On normal difficulty or above, an AI marker in a state that allows it takes control and
    /// switches to ESTADO_PRE_QUITE. A marker already in pre-interception qualifies only if its
    /// reception range_mode is beyond IN_RANGE_DEFLECT. In every other case the marker's decision
    /// countdown is simply expired.
    /// </summary>
    public virtual void notifyMarkedPlayerIsAboutToCatchNearAreaPass(PlayerControl _marked_player) {
        if (matchControl.game_difficulty >= MatchControl.DIFFICULTY_NORMAL && player_control.getUserInterface().controlled_by == UserInterface.CONTROL_AI) {
            if (player_control.state_handler.estado != StateHandler.ESTADO_PRE_INTERCEPTION || player_control.reception_data.range_mode > ReceptionData.IN_RANGE_DEFLECT) {
                if (player_control.state_handler.inEstadoNormalOrTurning() || player_control.state_handler.estado == StateHandler.ESTADO_PRE_INTERCEPTION) {
                    matchControl.setControlledPlayer(player_control.team, player_control.index);
                    player_control.state_handler.setState(StateHandler.ESTADO_PRE_QUITE);
                    return;
                }
            }
        }
        notifyMarkedRivalIsAboutToCatchPass();
    }

    //This method is not used here
    public virtual SimpleVector getFieldPos_PlusTranslation() {
        SimpleVector out_pos;
        out_pos = player_control.getFieldBasePosXY();
        out_pos.add(marking_translation);
        out_pos.add(field_pos_rnd_translation);
        return out_pos;
    }

    /// <summary>
    /// Turning randomization off zeroes the jitter at once. Turning it on sets the timer to zero,
    /// so the next update draws a fresh offset.
    /// </summary>
    public virtual void setFieldPosRandomization(bool _randomization) {
        field_pos_randomization = _randomization;
        if (!field_pos_randomization) {
            field_pos_rnd_translation.x = 0;
            field_pos_rnd_translation.y = 0;
        } else {
            field_pos_rnd_time = 0;
        }
    }

    public virtual void handleFieldPosRandomization() {
        // Jitter is suppressed while off, and also while defending with a mark at HI pressure, so
        // that tight marking is not blurred.
        if (!field_pos_randomization || (player_control.team != matchControl.team_with_ball && num_assigned_marks != 0 && marking_pressure >= MARKING_PRESS_HI)) {
            field_pos_rnd_translation.x = 0;
            field_pos_rnd_translation.y = 0;
        } else {
            field_pos_rnd_time -= matchControl.getDeltaTime();
            if (!(field_pos_rnd_time > 0)) {
                field_pos_rnd_translation.x = -FIELD_POS_RND_MAX_DIST_X_HALF + UnityEngine.Random.value * FIELD_POS_RND_MAX_DIST_X;
                field_pos_rnd_translation.y = -FIELD_POS_RND_MAX_DIST_Y_HALF + UnityEngine.Random.value * FIELD_POS_RND_MAX_DIST_Y;
                // Adds to the timer instead of assigning it, so an overshoot of -0.02 yields 1.98
                // to 4.48 until the next renewal.
                field_pos_rnd_time += FIELD_POS_RND_TIME_MIN + UnityEngine.Random.value * FIELD_POS_RND_TIME_DESV;
            }
        }
    }

    //This method is the method that controls the complete behaviour, It will be nice to be able to use something like a behaviour tree here
    public virtual SimpleVector calcDFMarkingTranslation() {
        PlayerControl marked_rival = null;

        // While the reaction delay runs, the translation from the last computation is kept.
        if (delay_to_react_to_unmarking_rival > 0) {
            delay_to_react_to_unmarking_rival -= matchControl.getDeltaTime();
        } else {
            marked_rival = marked_rivals[0];
            // This part change marking_pos
            if (marking_pressure >= MARKING_PRESS_HI) { //Full marking if the rival is in var $AreaDeNuestraEsperanza$ or fairly place in an area that intersect var $AreaDeNuestraEsperanza$
                // On a ball in flight to the rival, the player goes to the ball's fall point,
                // moved 1.5 units toward its own goal-line end. The reaction delay is then set to
                // the run time to that spot, so no new target is taken before arrival.
                if (markedRivalIsAboutToCatchPass(marked_rival)) {
                    marking_pos.Set(matchControl.ball_control.trayectory_data.fall_pos);
                    GameUtils.temp_simple_vector.Set(player_control.field_location_handler.getGoalLineEndPosX(marking_pos) - marking_pos.x, (-player_control.teamSign() * MatchControl.getFIELD_HALF_HEIGHT()) - marking_pos.y);
                    GameUtils.temp_simple_vector.setMagnitude(1.5f);
                    marking_pos.add(GameUtils.temp_simple_vector);
                    setDelayToReactToUnmarkingRival(SimpleVector.magnitude((marking_pos.x) - player_control.posX(), (marking_pos.y) - player_control.posY()) / PlayerStatsControl.RUN_SPEED);
                } else {
                    // Tight goal-side marking: 1.5 toward the centre on x and 1.5 back on signed
                    // y. A rival at (10, 30) with sign +1 gives (8.5, 28.5).
                    marking_pos.Set(marked_rival.posX(), marked_rival.posY());
                    marking_pos.x = marking_pos.x + -1.5f * Mathf.Sign(marked_rival.posX());
                    marking_pos.y = marking_pos.y + -1.5f * player_control.teamSign();
                }
            } else if (marking_pressure == MARKING_PRESS_MID) { //Now we are using a more complicated method. A pseudo a more intelligent behaviour...It is not of much help...the result can be better If we use a list of behaviours and we chose a more possible or random behaviour..I'm not sure about this
                // At MID pressure, x is halfway between the marker's reference x and the rival's
                // x, and y is 3.5 units behind the fall point or behind the rival. The base y set
                // first is overwritten.
                if (markedRivalIsAboutToCatchPass(marked_rival)) {
                    marking_pos.Set(matchControl.ball_control.trayectory_data.fall_pos.x, player_control.getField_basePosY());
                    marking_pos.x = 0.5f * (marking_pos.x + marked_rival.posX());
                    marking_pos.y = matchControl.ball_control.trayectory_data.fall_pos.y - 3.5f * player_control.teamSign();
                } else {
                    marking_pos.Set(player_control.getField_basePosX(), player_control.getField_basePosY());
                    marking_pos.x = 0.5f * (marking_pos.x + marked_rival.posX());
                    marking_pos.y = marked_rival.posY() - 3.5f * player_control.teamSign();
                }
            } else if (marking_pressure == MARKING_PRESS_LOW) {
                // At LOW pressure, the target is the midpoint between the base position and the
                // rival. A base of (0, 10) and a rival at (10, 20) gives (5, 15).
                marking_pos.Set(player_control.getField_basePosX(), player_control.getField_basePosY());
                marking_pos.x = 0.5f * (marking_pos.x + marked_rival.posX());
                marking_pos.y = 0.5f * (marking_pos.y + marked_rival.posY());
            } else { //no marking
                // With no pressure the target is the base position, so the translation becomes
                // zero.
                marking_pos.Set(player_control.getField_basePosX(), player_control.getField_basePosY());
            }
            //Flexibility of the players depending on the situation of the match
            if (matchControl.cobro == MatchControl.COBRO_TIRO_LIBRE) {
                // On a free kick, the target may not be more than 5 behind barrera_limit_y. With
                // sign +1, a limit of 20 and a target y of 12, y becomes 15.
                if (!(marking_pos.y * player_control.teamSign() >= matchControl.barrera_limit_y * player_control.teamSign() - 5)) {
                    marking_pos.y = matchControl.barrera_limit_y - 5 * player_control.teamSign();
                }
            } else if (matchControl.cobro != MatchControl.COBRO_TIRO_DE_ESQUINA) { //no set
                // The target may not drop more than 0.5 behind lineaY[7 * team + 1], except when
                // the marked rival is the attacking team's controlled player. Corners skip this
                // clamp.
                if (!(marking_pos.y * player_control.teamSign() >= matchControl.lineaY[7 * player_control.team + 1] * player_control.teamSign() - 0.5f) && marked_rival.index != matchControl.getTeamWithBallControlledPlayer().index) {
                    marking_pos.y = matchControl.lineaY[7 * player_control.team + 1] - 0.5f * player_control.teamSign();
                }
            }
            // The translation is taken from field_location_handler's base fields, the same base
            // that the target was built around.
            setMarkingTranslation(marking_pos.x - player_control.field_location_handler.base_field_pos_x, marking_pos.y - player_control.field_location_handler.base_field_pos_y);// FIN del cambio en marking_pos.
        }
        return null;
    }

    public virtual bool markedRivalIsAboutToCatchPass(PlayerControl _marked_rival) {
        // True when nobody holds the ball and the attacking team's controlled player is this
        // rival, that is, while a pass to it is in flight.
        return (matchControl.player_with_ball == -1 && matchControl.getTeamWithBallControlledPlayer().index == _marked_rival.index);
    }

    // Incoming notifications from rivals
    public virtual void notifyMarkedRivalIsAboutToCatchPass() {
        // A slightly negative countdown makes the next update run the marking decision at once.
        delay_to_marking_ai = -0.1f;
    }

    /// <summary>
    /// Called for the receiving player. A pass landing deep (near the goal area, or in the forward
    /// half within 5 of the rival offside line) sends the near-area notice, which can switch
    /// markers to an interception.
    /// </summary>
    public virtual void sendNotificationToMarkingPlayers_ThisIsAboutToCatchPass() {
        int i;

        if (matchControl.ball_control.trayectory_data.fall_pos.y * player_control.teamSign() > MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y - 5 ||
            (matchControl.ball_control.trayectory_data.fall_pos.y * player_control.teamSign() > 0.5f * MatchControl.getFIELD_HALF_HEIGHT() &&
            matchControl.ball_control.trayectory_data.fall_pos.y * player_control.teamSign() > matchControl.offside_line[1 - player_control.team] * player_control.teamSign() - 5f)) {
            for (i = 0; i < num_assigned_markers; i++) {
                marking_rivals[i].marking_data.notifyMarkedPlayerIsAboutToCatchNearAreaPass(player_control);
            }
            // If nobody marks the receiver and the defending team is AI on normal difficulty or
            // above, that team's player chosen to attack the ball is made to mark the receiver and
            // react.
            if (num_assigned_markers == 0 && matchControl.user_interface[1 - player_control.team].controlled_by == UserInterface.CONTROL_AI && matchControl.game_difficulty >= MatchControl.DIFFICULTY_NORMAL) {
                matchControl.calcPlayerToAttackBall(true);
                matchControl.getTeamControlledPlayer(1 - player_control.team).marking_data.markRival(player_control, SET_MARK_MODE_NEW);
                matchControl.getTeamControlledPlayer(1 - player_control.team).marking_data.notifyMarkedPlayerIsAboutToCatchNearAreaPass(player_control);
            }
        } else {
            for (i = 0; i < num_assigned_markers; i++) {
                marking_rivals[i].marking_data.notifyMarkedRivalIsAboutToCatchPass();
            }
        }
    }

    //*********************************************************************MARKING_PRESSURE*****************************************************
    public virtual void updateMarkingPressure() {
        PlayerControl rival_to_check_pressure = null;
        PlayerControl attackingPlayer = null;

        if (num_assigned_marks == 0) {
            marking_pressure = MARKING_PRESS_NO;
        } else {
            rival_to_check_pressure = marked_rivals[0];
            attackingPlayer = matchControl.getTeamWithBallControlledPlayer();
            // Fills the rival's temp_pos_xy, which is passed on to getMarkingPressure.
            rival_to_check_pressure.posXYToTemp();
            marking_pressure = getMarkingPressure(rival_to_check_pressure.temp_pos_xy);
            if (marking_pressure < MARKING_PRESS_HI) {
                if (Mathf.Abs(attackingPlayer.posX() - rival_to_check_pressure.posX()) < 10 && Mathf.Abs(attackingPlayer.posY() - rival_to_check_pressure.posY()) < 10) {
                    marking_pressure++;
                }
            }
        }
    }

    /// <summary>
    /// A signed y below HI_START gives HI, up to MID_START gives MID, up to LOW_START gives LOW,
    /// and beyond that gives NO. Every level is reachable only if those start lines ascend in that
    /// order.
    /// </summary>
    public virtual int getMarkingPressure(SimpleVector _rival_pos) {
        float _rival_pos_y = 0;
        _rival_pos_y = _rival_pos.y * player_control.teamSign();
        if (_rival_pos_y >= MatchControl.MARKING_HI_PRESSURE_START_LINE) {
            if (_rival_pos_y >= MatchControl.MARKING_MID_PRESSURE_START_LINE) {
                if (_rival_pos_y >= MatchControl.MARKING_LOW_PRESSURE_START_LINE) {
                    return MARKING_PRESS_NO;
                } else {
                    return MARKING_PRESS_LOW;
                }
            } else {
                return MARKING_PRESS_MID;
            }
        } else {
            return MARKING_PRESS_HI;
        }
    }
    #endregion

    /// <summary>
    /// Both branches lead to initializaMarking. The two entry points differ only so that a derived
    /// class can override each one.
    /// </summary>
    public virtual void initializeMarking() {
        if (player_control.team == matchControl.team_with_ball) { //If player control moves
            initializeMarkingMode_TWB();
        } else {
            initializeMarkingMode_TWxB();
        }
    }

    public virtual void initializeMarkingMode_TWB() {
        initializaMarking();
    }

    public virtual void initializeMarkingMode_TWxB() {
        initializaMarking();
    }

    //***[Added] Here we can also recalc data of the TWB and the TWxB.. Part of this code was taken from the constructor of the marking_Data(TWB)
    public virtual void initializaMarking() {
        setMarkingTranslation(0, 0);
        if (matchControl.cobro == MatchControl.COBRO_SAQUE_GOAL || matchControl.cobro == MatchControl.COBRO_SAQUE_INICIAL) {
            delay_to_marking_ai = 2;
        } else {
            delay_to_marking_ai = 0;
        }
    }

    //set / get

    public virtual void setMarkingTranslation(float _x, float _y) {
        marking_translation.Set(_x, _y);
    }
}
