using System;
using Boo.Lang.Runtime;

/// <summary>
/// Predicted duel between main_player_control and rival_player_control. Each *_duel_result is one
/// side's skill minus the other's plus outcome_difficulty_error, and a value above 0 means the
/// projected side wins. Example: dribble 7, defense 5, error -0.5 gives 1.5.
/// </summary>
[System.Serializable]
public class DuelProyectionData
{
    public PlayerControl main_player_control = null;
    public bool has_main_player_control = false;
    public PlayerControl rival_player_control = null;
    public bool has_rival_player_control = false;
    public int team = -1;
    public bool air_duel = false;
    public float dribbling_duel_result = 0;
    public float pass_duel_result = 0;
    public float shoot_duel_result = 0;
    public bool df_proyec_pwb_can_use_special_dribbling = false;
    public bool df_proyec_pwb_can_use_special_pass = false;
    public bool df_proyec_pwb_can_use_special_shoot = false;
    public MatchControl matchControl = null;
    /// <summary>
    /// Intention codes 1 to 3 match the tens digit of the outcome codes below: 1x dribble, 2x pass,
    /// 3x shoot. 40 is the defensive clearance.
    /// </summary>
    public const int PWB_INTENTION_DRIBBLING = 1;
    public const int PWB_INTENTION_PASSING = 2;
    public const int PWB_INTENTION_SHOOTING = 3;
    public const int OUTCOME_SUPER_DRIBBLE = 10;
    public const int OUTCOME_DRIBBLE = 11;
    public const int OUTCOME_PASS = 20;
    public const int OUTCOME_SUPER_DRIBBLE_THEN_PASS = 21;
    public const int OUTCOME_DRIBBLE_THEN_PASS = 22;
    public const int OUTCOME_PASS_OR_DRIBBLIE = 23;
    public const int OUTCOME_SHOOT = 30;
    public const int OUTCOME_SUPER_DRIBBLE_THEN_SHOOT = 31;
    public const int OUTCOME_DRIBBLE_THEN_SHOOT = 32;
    public const int OUTCOME_DEFENSIVE_PASS = 40; // The ball is no owned by anyone, and the pass is to clear the ball
    public float outcome_difficulty_error = 0;
    /// <summary>
    /// Static, so it is shared by every instance and team. Nothing in this class sets it back to
    /// false; only calcCanIgnoreMainRivalPassDuel sets it, and only to true.
    /// </summary>
    public static bool can_ignore_main_rival_pass_duel = false;


    public DuelProyectionData (MatchControl _matchControl, int _team)
    {
        matchControl = _matchControl;
        // matchControl must be assigned before changeOutcomeDifficultyError, because the error is
        // drawn from its difficulty deviation.
        team = _team;
        // Both flags start false, so the first setPlayers call always assigns both sides.
        has_rival_player_control = false;
        has_main_player_control = false;
        changeOutcomeDifficultyError();
    }

    public virtual void changeOutcomeDifficultyError ()
    {
        // Each call draws a new random value, so the same players can give different results after
        // a redraw.
        outcome_difficulty_error = getOutcomeDifficultyError();
    }

    public virtual void clear ()
    {
        // The references are kept; only the flags drop. The next setPlayers call then reassigns
        // both sides and redraws the error.
        has_main_player_control = false;
        has_rival_player_control = false;
    }

    /**
     * Sets the null params to the current and stored on attached controller
     * It servers as a cache to control double data setting
     * */
    public virtual void setPlayers (PlayerControl _pwb_control, PlayerControl _rival_player_control)
    {
        setPlayers(_pwb_control, _rival_player_control, true);
    }

    /// <summary>
    /// A side is reassigned only when it is not set yet, when the new player is null, or when the
    /// index differs. The same index keeps the old reference and the old error. Changing both sides
    /// redraws the error twice. Passing false keeps the current error.
    /// </summary>
    public virtual void setPlayers (PlayerControl _pwb_control, PlayerControl _rival_player_control, bool _change_ode_if_needed)
    {
        // main_player_control.index is read only while the flag is true. The flag is cleared
        // whenever the reference is null, so that read never sees null.
        if (!has_main_player_control || (has_main_player_control && (_pwb_control == null || main_player_control.index != _pwb_control.index)))
        {
            main_player_control = _pwb_control;
            if (_change_ode_if_needed)
                changeOutcomeDifficultyError();
            has_main_player_control = true;
            if (main_player_control == null)
                has_main_player_control = false;
        }
        if (!has_rival_player_control || (has_rival_player_control && (_rival_player_control == null || rival_player_control.index != _rival_player_control.index)))
        {
            rival_player_control = _rival_player_control;
            if (_change_ode_if_needed)
                changeOutcomeDifficultyError();
            has_rival_player_control = true;
            if (rival_player_control == null)
                has_rival_player_control = false;

        }
    }

    /**
     * Sets proyection as PWB. This method is fired at CALC due to the ODE
     * is for each time we predict a outcome
     * */
    public virtual void updateAsPWB ()
    {
        // Both players must be set, since they are used without null checks. Positive results
        // favour the PWB. Only the first special power counts, and only at max moral.
        float _rival_def_skill = 0, _rival_itc_skill = 0;
        float _dribble_skill = 0, _pass_skill = 0, _shoot_skill = 0;
        _rival_itc_skill = rival_player_control.player_stats_control.interceptSkill();
        _rival_def_skill = rival_player_control.player_stats_control.getDefenseSkill();
        _dribble_skill = main_player_control.ball_dribbling_handler.getCurrentDribblingSkill();
        if (main_player_control.player_stats_control.isAtMaxMoral() &&
                main_player_control.player_stats_control.special_dribbling.Length > 0)
            _dribble_skill += main_player_control.player_stats_control.special_dribbling[0].getSimpleSkillBonus(matchControl);
        // The penalty applies only when someone other than this duel's rival is charging.
        if (matchControl.twxbHasChargingPlayer() &&
                matchControl.charging_player.index != rival_player_control.index)
            _dribble_skill += PlayerStatsControl.CHARGED_PWB_SKILL_PENALTY;
        dribbling_duel_result = _dribble_skill - _rival_def_skill + outcome_difficulty_error;

        _pass_skill = main_player_control.player_stats_control.passSkill();
        if (main_player_control.player_stats_control.isAtMaxMoral() &&
                main_player_control.player_stats_control.special_passes_ground.Length > 0)
            _pass_skill += main_player_control.player_stats_control.special_passes_ground[0].getSimpleSkillBonus(matchControl);
        // A charging rival changes the pass skill by twice the penalty with the opposite sign.
        // Example: pass 6, defense 5, error 0 and penalty p give 1 - 2p.
        if (rival_player_control.state_handler.inChargeState())
            _pass_skill += 2 * -PlayerStatsControl.CHARGED_PWB_SKILL_PENALTY;
        pass_duel_result = _pass_skill - _rival_def_skill + outcome_difficulty_error;
        
        _shoot_skill = main_player_control.player_stats_control.shootSkill();
        // The special shot bonus is skipped only when its condition is CONDITION_OUT_OF_RIVAL_AREA
        // and the ball is inside the goal area of the team without the ball.
        if (main_player_control.player_stats_control.isAtMaxMoral()
            && main_player_control.player_stats_control.special_shoots_ground.Length > 0)
            if (main_player_control.player_stats_control.special_shoots_ground[0].condition != PowerData.CONDITION_OUT_OF_RIVAL_AREA
                || !matchControl.pointIsInsideTeamGoalArea_SoftBorders(matchControl.ball_control.posX(), matchControl.ball_control.posY(), matchControl.getTeamWithoutBall()))
                _shoot_skill += main_player_control.player_stats_control.special_shoots_ground[0].getSimpleSkillBonus(matchControl);
        // The else below belongs to the blocked-path check. A rival that is not charging leaves
        // the shot skill unchanged.
        if (rival_player_control.state_handler.inChargeState())
            if (main_player_control.shootPathIsBlockedByCharginRival(rival_player_control))
                _shoot_skill += PlayerStatsControl.CHARGED_PWB_SKILL_PENALTY;
            else
                _shoot_skill += 2 * -PlayerStatsControl.CHARGED_PWB_SKILL_PENALTY;
        shoot_duel_result = _shoot_skill - _rival_def_skill + outcome_difficulty_error;
    }

    /**
     * Sets proyection as the rival. This method is fired at CALC due to the ODE
     * is for each time we predict a outcome
     * */
    public virtual void updateAsDefender ()
    {
        // Roles are reversed here: rival_player_control is the PWB and main_player_control
        // defends. Results are defense minus attack, so a positive result favours the defender.
        // The df_proyec_* flags record whether the PWB would get each special bonus.
        float _pwb_dribble_skill = 0, _pwb_pass_skill = 0, _pwb_shoot_skill = 0, _def_skill = 0;
        _pwb_dribble_skill = rival_player_control.ball_dribbling_handler.getCurrentDribblingSkill();
        if (rival_player_control.player_stats_control.isAtMaxMoral() &&
                rival_player_control.player_stats_control.special_dribbling.Length > 0)
        {
            _pwb_dribble_skill += rival_player_control.player_stats_control.special_dribbling[0].getSimpleSkillBonus(matchControl);
            df_proyec_pwb_can_use_special_dribbling = true;
        }
        else
            df_proyec_pwb_can_use_special_dribbling = false;
        _pwb_pass_skill = rival_player_control.player_stats_control.passSkill();
        if (rival_player_control.player_stats_control.isAtMaxMoral() &&
                rival_player_control.player_stats_control.special_passes_ground.Length > 0)
        {
            _pwb_pass_skill += rival_player_control.player_stats_control.special_passes_ground[0].getSimpleSkillBonus(matchControl);
            df_proyec_pwb_can_use_special_pass = true;
        }
        else
            df_proyec_pwb_can_use_special_pass = false;

        _pwb_shoot_skill = rival_player_control.player_stats_control.shootSkill();
        if (rival_player_control.player_stats_control.isAtMaxMoral() &&
                rival_player_control.player_stats_control.special_shoots_ground.Length > 0
            && (rival_player_control.player_stats_control.special_shoots_ground[0].condition != PowerData.CONDITION_OUT_OF_RIVAL_AREA
                || !matchControl.pointIsInsideTeamGoalArea_SoftBorders(matchControl.ball_control.posX(), matchControl.ball_control.posY(), matchControl.getTeamWithoutBall())))
        {
            _pwb_shoot_skill += rival_player_control.player_stats_control.special_shoots_ground[0].getSimpleSkillBonus(matchControl);
            df_proyec_pwb_can_use_special_shoot = true;
        }
        else
            df_proyec_pwb_can_use_special_shoot = false;
        _def_skill = main_player_control.player_stats_control.defenseSkill();
        if (main_player_control.player_stats_control.isAtMaxMoral() &&
                main_player_control.player_stats_control.special_tackles.Length > 0)
            _def_skill += main_player_control.player_stats_control.special_tackles[0].getSimpleSkillBonus(matchControl);
        // A charging defender changes only the PWB's shoot skill: plus the penalty if the path is
        // blocked, otherwise minus twice the penalty. Dribble and pass are not affected.
        if (main_player_control.state_handler.inChargeState())
            if (rival_player_control.shootPathIsBlockedByCharginRival(main_player_control))
                _pwb_shoot_skill += PlayerStatsControl.CHARGED_PWB_SKILL_PENALTY;
            else
                _pwb_shoot_skill += 2 * -PlayerStatsControl.CHARGED_PWB_SKILL_PENALTY;
        dribbling_duel_result = _def_skill - _pwb_dribble_skill + outcome_difficulty_error;
        pass_duel_result = _def_skill - _pwb_pass_skill + outcome_difficulty_error;
        shoot_duel_result = _def_skill - _pwb_shoot_skill + outcome_difficulty_error;

    }
    public virtual float getOutcomeDifficultyError ()
    {
        return getOutcomeDifficultyError(matchControl, team);
    }

    public static float getOutcomeDifficultyError (MatchControl _matchControl, int _team)
    {
        // UnityEngine.Random.value lies in [0, 1], so the magnitude is at most the deviation times
        // the sign factor. Example: deviation 2 and value 0.25 give 0.5 before the sign.
        return _matchControl.getDifficultyStatDeviation()
                                            * UnityEngine.Random.value
                                            * GameUtils.RandomPlusOrMinus ();
    }

    /** This optimitation on duel calc only suits for weak CPU, but for high end user, they use as player all the time!! 
     *  this is becase we are reading the same real motion data that change constantly and used for check an outcome from
     *  the User (may be proyectiles), Then, the problem is that we have to check intentionally against user proyection
     *  no the real acting ball data
     * */
    public static void calcCanIgnoreMainRivalPassDuel (MatchControl _matchControl, int _team)
    {
        // Runs only while someone has the ball (player_with_ball is not -1). The rival counts only
        // when within 2.5 of the PWB, at either its position 0.3 ahead or its current one.
        PlayerControl _pwb_control = null, _rival_control = null;
        float _ode = 0;
        SimpleVector _rival_future_pos;
        if (_matchControl.player_with_ball == -1)
            return;
            _rival_control = _matchControl.getTeamWithoutBallControlledPlayer();
            _pwb_control = _matchControl.getPlayerWithBallControl();
            _rival_future_pos = _rival_control.getFuturePosXY(0.3f);
            // This must run before the distance check, which reads temp_pos_xy.
            _rival_control.posXYToTemp();
            
        // Squared distances are compared, so 6.25 is 2.5 squared.
        if (_pwb_control.getDistToRefPosPow2_SimpleVector(_rival_future_pos) > 6.25f
            && _pwb_control.getDistToRefPosPow2_SimpleVector(_rival_control.temp_pos_xy) > 6.25f) // Distance > 2.5
               return;
        // This is a fresh random draw, independent of any instance's outcome_difficulty_error.
        _ode = getOutcomeDifficultyError(_matchControl, _team);
        if (_pwb_control.player_stats_control.passSkill()
                - _rival_control.player_stats_control.interceptSkill() 
                + _ode
                > 0)
        {
            UnityEngine.Debug.Log("==== Ignoring RIVAL (" + _rival_control.index + ") ==== ");
            can_ignore_main_rival_pass_duel = true;
        }
        else if (_rival_control.state_handler.inBadState_LongTime())
        {
            UnityEngine.Debug.Log("==== Ignoring RIVAL (" + _rival_control.index + ") ==== ");
            can_ignore_main_rival_pass_duel = true;
        }
    }

    /**
     * Updates all dribbling, pass and shoot proyections forThe most negative case, if main_player is the defender
     * Unused calculation are just ignored to improve optimitation (ie.: book dribbling shooting if it came from
     * dribbling)
     * It should only be called when state iz fully calculated or Ball Owner rival!!
     * It does not take into account what the PWB will do, it's just looking at what if the defender does not catch
     * the ball and keeps it
     * */
    public virtual void calcDFProyection ()
    {
        // Same preconditions as updateAsDefender: both players must be set.
        updateAsDefender();
    }

    /**
     * Updates all dribbling, pass and shoot proyections for PWB, if main_player is the ball owner
     * Unused calculation are just ignored to improve optimitation (ie.: book dribbling shooting if it came from
     * dribbling)
     * It should only be called when state iz fully calculated or Ball Owner main!!
     * It devides the cases, by the outcome the PWB intends to do, and register de proper use of special powers
     * ( ie.: Super Dribbling could be used for dribbling and pass actions)
     * */
    public virtual void calcPWBProyection (int _pwb_intention)
    {
        // Every intention value runs the same updateAsPWB computation. Both players must be set.
        updateAsPWB();
    }

    /** If the PWB has at least 0 for dribbling duel, he hasn't lost the duel, ie:
     *  can continue dribbling
     * */
    public virtual bool canUseDribble ()
    {
        // Strictly greater: a result of exactly 0 returns false.
        return dribbling_duel_result > 0;
    }
}
