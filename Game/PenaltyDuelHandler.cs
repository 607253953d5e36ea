/*
 * Resolves a single penalty kick from the sides each team picks, turning those picks and
 * skill-weighted random rolls into a shot target. start clears both picks and the solved flag.
 * selectSide or the random pickers then fill side_selection by team index. action, called
 * repeatedly, runs solve once both picks exist while the match holds a prepared penalty. solve
 * rolls shot and save accuracy, places the shot target through the match's shoot target control,
 * launches the shot and records whether both teams picked the same side.
 */
using UnityEngine;

[System.Serializable]
public class PenaltyDuelHandler
{
    /// <summary>
    /// Side codes stored in side_selection; UNDEFINED marks a team that has not picked since start.
    /// </summary>
    public static int SIDE_UNDEFINED = -1;
    public static int SIDE_CENTER = 0;
    public static int SIDE_LEFT = 1;
    public static int SIDE_RIGHT = 2;
    public static int SIDE_UP = 3;
    public static int SIDE_DOWN = 4;
    /// <summary>
    /// Chosen side per team, indexed by team number 0 or 1, so it holds both the shooter's and the
    /// goalkeeper's pick whichever team is attacking.
    /// </summary>
    public int[] side_selection;

    public static int SHOOT_ACCURACY_POSTE = 1;
    public static int SHOOT_ACCURACY_IN = 2;
    /// <summary>
    /// Left at the default 0, which keeps it distinct from the other two accuracy codes.
    /// </summary>
    public static int SHOOT_ACCURACY_OUT;
    public int shoot_accuracy_id;

    public static int SAVE_ACCURACY_PUNCH = 1;
    public static int SAVE_ACCURACY_CATCH = 2;
    public static int SAVE_ACCURACY_MISS;
    public int save_accuracy_id;

    /// <summary>
    /// solved stops action from resolving the same penalty twice; gk_wins_side is true when both
    /// teams picked the same side.
    /// </summary>
    public bool solved;
    public bool gk_wins_side;

    private MatchControl matchControl;

    public PenaltyDuelHandler(MatchControl _matchControl)
    {
        matchControl = _matchControl;
        side_selection = new int[2];
    }

    public void action()
    {
        // Resolves only once per penalty, and only while a penalty is set up and waiting; start
        // must run before the next penalty to clear solved.
        if (!solved && matchControl.cobro == MatchControl.COBRO_PENALTY && matchControl.estado_cobro == MatchControl.ESTADO_COBRO_PREPARADO)
        {
            // Waits until both teams have picked before resolving.
            if (side_selection[0] != SIDE_UNDEFINED && side_selection[1] != SIDE_UNDEFINED)
            {
                solve();
            }
        }
    }

    public void solve()
    {
        PlayerControl shooter = null;
        PlayerControl goalkeeper = null;

        float shoot_accuracy_probability_next = 0f;
        float shoot_accuracy_probability = 0f;
        float shoot_accuracy_threshold = 0f;

        float team_side = 1;

        shooter = matchControl.getTeamWithBallControlledPlayer();
        // Miss chance falls as shooting skill rises: a skill of 0.2 gives 0.2 - 0.1 = 0.1, so a
        // roll of 0.1 or below sends the shot out; at a skill of 0.4 or more the chance is zero or
        // negative.
        shoot_accuracy_probability_next = 0.2f - 0.5f * shooter.player_stats_control.shootSkill();
        Debug.Log("PENALTY ACCURACY: 0.3 - " + shooter.player_stats_control.shootSkill() + " = " + (0.3f - shooter.player_stats_control.shootSkill()));
        shoot_accuracy_threshold = Random.value;
        if (shoot_accuracy_threshold <= shoot_accuracy_probability_next)
        {
            shoot_accuracy_id = SHOOT_ACCURACY_OUT;
        }
        else
        {
            shoot_accuracy_id = SHOOT_ACCURACY_IN;
        }
        
        // The goalkeeper is the player at index 11 times the defending team, so 0 for team 0 and
        // 11 for team 1.
        goalkeeper = matchControl.getPlayer(11 * matchControl.getTeamWithoutBall());
        // Punch chance is 0.5 - 0.5 * save skill: a save skill of 0.6 gives 0.2, so rolls up to
        // 0.2 punch and higher rolls catch.
        shoot_accuracy_probability = (1 - (0.5f + 0.5f * goalkeeper.player_stats_control.saveSkill()));
        shoot_accuracy_threshold = Random.value;

        if (shoot_accuracy_threshold <= shoot_accuracy_probability)
        {
            save_accuracy_id = SAVE_ACCURACY_PUNCH;
        }
        else
        {
            save_accuracy_id = SAVE_ACCURACY_CATCH;
        }

        // Outside match_half 4 the horizontal offsets are multiplied by the attacking team's sign,
        // so left and right follow the shooter's direction; in half 4 the sign stays 1.
        if (matchControl.match_half != 4)
        {
            team_side = matchControl.getTeamWithBallSign();
        }

        // Targeting starts for the shooter before the target is moved, and only the pick of the
        // team with the ball decides where the shot aims.
        matchControl.shoot_target_control.startShootTargetingRealTime_Penalty(shooter);

        // Each side maps to a target point: an in shot lands inside the frame at 0.85 of the half
        // width or height, a post shot on the frame line, and an out shot 1.25 times beyond it.
        if (side_selection[matchControl.team_with_ball] == SIDE_CENTER)
        {
            if (shoot_accuracy_id == SHOOT_ACCURACY_IN)
            {
                matchControl.shoot_target_control.moveTo_ShootMode(0, MatchControl.HALF_GOAL_HEIGHT);
            }
            else if (shoot_accuracy_id == SHOOT_ACCURACY_POSTE)
            {
                matchControl.shoot_target_control.moveTo_ShootMode(0, MatchControl.GOAL_HEIGHT);
            }
            else
            {
                matchControl.shoot_target_control.moveTo_ShootMode(0, 1.25f * MatchControl.GOAL_HEIGHT);
            }
        }
        else if (side_selection[matchControl.team_with_ball] == SIDE_LEFT)
        {
            if (shoot_accuracy_id == SHOOT_ACCURACY_IN)
            {
                // Left is the negative x side after applying the team sign; for example, team_side
                // 1 puts an in shot at -0.85 * HALF_GOAL_WIDTH at half goal height.
                matchControl.shoot_target_control.moveTo_ShootMode(-team_side * 0.85f * MatchControl.HALF_GOAL_WIDTH, MatchControl.HALF_GOAL_HEIGHT);
            }
            else if (shoot_accuracy_id == SHOOT_ACCURACY_POSTE)
            {
                matchControl.shoot_target_control.moveTo_ShootMode(-team_side * MatchControl.HALF_GOAL_WIDTH, MatchControl.HALF_GOAL_HEIGHT);
            }
            else
            {
                matchControl.shoot_target_control.moveTo_ShootMode(-team_side * 1.25f * MatchControl.HALF_GOAL_WIDTH, MatchControl.HALF_GOAL_HEIGHT);
            }
        }
        else if (side_selection[matchControl.team_with_ball] == SIDE_RIGHT)
        {
            if (shoot_accuracy_id == SHOOT_ACCURACY_IN)
            {
                matchControl.shoot_target_control.moveTo_ShootMode(team_side * 0.85f * MatchControl.HALF_GOAL_WIDTH, MatchControl.HALF_GOAL_HEIGHT);
            }
            else if (shoot_accuracy_id == SHOOT_ACCURACY_POSTE)
            {
                matchControl.shoot_target_control.moveTo_ShootMode(team_side * MatchControl.HALF_GOAL_WIDTH, MatchControl.HALF_GOAL_HEIGHT);
            }
            else
            {
                matchControl.shoot_target_control.moveTo_ShootMode(team_side * 1.25f * MatchControl.HALF_GOAL_WIDTH, MatchControl.HALF_GOAL_HEIGHT);
            }
        }
        else if (side_selection[matchControl.team_with_ball] == SIDE_UP)
        {
            if (shoot_accuracy_id == SHOOT_ACCURACY_IN)
            {
                matchControl.shoot_target_control.moveTo_ShootMode(0, 0.85f * MatchControl.GOAL_HEIGHT);
            }
            else if (shoot_accuracy_id == SHOOT_ACCURACY_POSTE)
            {
                matchControl.shoot_target_control.moveTo_ShootMode(0, MatchControl.GOAL_HEIGHT);
            }
            else
            {
                matchControl.shoot_target_control.moveTo_ShootMode(0, 1.25f * MatchControl.GOAL_HEIGHT);
            }
        }
        else if (side_selection[matchControl.team_with_ball] == SIDE_DOWN)
        {
            if (shoot_accuracy_id == SHOOT_ACCURACY_IN)
            {
                // A low in shot aims at a fixed height of 0.2 instead of a fraction of the goal
                // height.
                matchControl.shoot_target_control.moveTo_ShootMode(0, 0.2f);
            }
            else if (shoot_accuracy_id == SHOOT_ACCURACY_POSTE)
            {
                matchControl.shoot_target_control.moveTo_ShootMode(0, MatchControl.GOAL_HEIGHT);
            }
            else
            {
                matchControl.shoot_target_control.moveTo_ShootMode(0, 1.25f * MatchControl.GOAL_HEIGHT);
            }
        }

        // The shot is launched only after the target is placed; the save roll is kept in
        // save_accuracy_id for code that reads it later.
        matchControl.startShootData(shooter.team);
        // The two indices are compared regardless of which team shoots, so a matching pick means
        // the goalkeeper went the same way as the shot.
        gk_wins_side = (side_selection[0] == side_selection[1]);
        solved = true;
    }

    public void start()
    {
        // Resets both picks so that action waits for fresh choices.
        side_selection[0] = SIDE_UNDEFINED;
        side_selection[1] = SIDE_UNDEFINED;
        solved = false;
    }

    public void selectSide(int _team, int _side)
    {
        side_selection[_team] = _side;
    }

    /// <summary>
    /// Picks a random side only when the team has none yet, unless _force overrides an existing
    /// pick; the option count comes from the player with the ball, not from the team passed in.
    /// </summary>
    public void selectSide_Random(int _team, bool _force)
    {
        int total_options = 0;

        if (side_selection[_team] == SIDE_UNDEFINED || _force)
        {
            total_options = matchControl.getPlayerWithBallControl().player_stats_control.getNumPenaltyOptions();

            // With two or fewer options the pick is left or right with even odds.
            if (total_options <= 2)
            {
                if (Random.value >= 0.5f)
                {
                    selectSide(_team, SIDE_RIGHT);
                }
                else
                {
                    selectSide(_team, SIDE_LEFT);
                }
            }
            else if (total_options == 3)
            {
               // Rounds a value in 0..2 to center, left or right; the end values get half-width
               // ranges, so a roll below 0.25 gives center, 0.25 to 0.75 gives left and above 0.75
               // gives right.
               selectSide(_team, Mathf.RoundToInt( Random.value * SIDE_RIGHT));                
            }
            else if (total_options == 4)
            {
                // Yields 1..4, meaning left, right, up or down, with center excluded; a roll of
                // 0.5 gives 1 + round(1.5) = 1 + 2 = 3, which is up.
                selectSide(_team, SIDE_LEFT + Mathf.RoundToInt(Random.value * (SIDE_DOWN-1)));                
            }
        }
    }

    public void selectSide_Random(int _team)
    {
        selectSide_Random(_team, false);
    }

    /// <summary>
    /// Only teams whose interface is AI-controlled get an automatic pick, leaving human teams to
    /// call selectSide.
    /// </summary>
    public void ifAIControlled_SelectSide_Random(int _team)
    {
        if (matchControl.user_interface[_team].controlled_by == UserInterface.CONTROL_AI)
        {
            selectSide_Random(_team);
        }
    }
}
