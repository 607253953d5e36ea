/*
 * Tracks a penalty shootout: per-team shot results for five regular rounds plus one reused
 * sudden-death slot, running scores, winner detection and a bottom-left scoreboard drawn with
 * immediate-mode GUI. start resets all records and must run before render, since it measures
 * text_size. registerPenalty records each kick; once the second team of a round has shot, it
 * advances the round and checks for a winner. startSuddenDeathRound_IfNeeded switches to the
 * single extra slot after five rounds. getShooter walks each team's roster backwards to choose who
 * kicks.
 */
using UnityEngine;

[System.Serializable]
public class PenaltyShootoutHandler
{
    /// <summary>
    /// Per-shot result codes stored in the two record arrays.
    /// </summary>
    public static int NOT_SHOOTED = 0;
    public static int SCORED = 1;
    public static int FAILED = 2;

    public static int DEFAULT_PENALTY_ROUNDS = 5;
    /// <summary>
    /// Five regular-round slots plus one slot at the last index that every sudden-death round
    /// overwrites.
    /// </summary>
    public static int TOTAL_PENALTY_RECORDS = DEFAULT_PENALTY_ROUNDS + 1;

    public int[] penalty_shoots_team0;
    public int[] penalty_shoots_team1;

    public int[] penalty_score;
    public string[] penalty_text_score;
    /// <summary>
    /// Next roster position to shoot for each team, counted down from 10.
    /// </summary>
    public int[] current_shooter;

    /// <summary>
    /// Counts completed rounds; it advances only after the second team of a round has shot.
    /// </summary>
    public int current_penalty_round;
    public int first_shooter_team;
    public bool sudden_death;

    /// <summary>
    /// Holds -1 while undecided, otherwise 0 or 1.
    /// </summary>
    public int winner_team;

    public Vector2 text_size;
    public Rect render_rect;

    public static int STATE_DISABLED = 0;
    public static int STATE_ENABLED = 1;


    private MatchControl matchControl;
    private float penalty_icon_size;

    public int state;

    public PenaltyShootoutHandler(MatchControl _matchControl)
    {
        matchControl = _matchControl;
        
        penalty_shoots_team0 = new int[TOTAL_PENALTY_RECORDS];
        penalty_shoots_team1 = new int[TOTAL_PENALTY_RECORDS];

        penalty_score = new int[2];
        penalty_text_score = new string[2];
        current_shooter = new int[2];

        state = STATE_DISABLED;

        render_rect = new Rect(0, 0, 0, 0);
    }

    public void start(int _first_shooter_team)
    {
        first_shooter_team = _first_shooter_team;

        for (int i = 0; i < TOTAL_PENALTY_RECORDS; i++)
        {
            penalty_shoots_team0[i] = NOT_SHOOTED;
            penalty_shoots_team1[i] = NOT_SHOOTED;
        }

        penalty_score[0] = 0;
        penalty_score[1] = 0;
        // The shooting order starts at roster position 10 and goes down.
        current_shooter[0] = 10;
        current_shooter[1] = 10;

        penaltyScoreToText(0);
        penaltyScoreToText(1);

        current_penalty_round = 0;

        winner_team = -1;

        sudden_death = false;

        state = STATE_ENABLED;

        // Label size is measured once from a fixed sample string and then drives every size and
        // offset in render.
        text_size = matchControl.default_white_left_style.CalcSize(new GUIContent(LanguageHandler.TeamNamesTestString));
    }

    public void penaltyScoreToText(int _team)
    {
        penalty_text_score[_team] = penalty_score[_team].ToString();
    }

    public void finish()
    {
        state = STATE_DISABLED;
    }

    public void registerPenalty(int _team, bool _scored)
    {
        int penalty_shoot_index = 0;

        // In sudden death every kick writes the shared last slot rather than the slot for the
        // round index.
        if (sudden_death)
        {
            penalty_shoot_index = TOTAL_PENALTY_RECORDS - 1;
        }
        else
        {
            penalty_shoot_index = current_penalty_round;
        }

        if (_scored)
        {
            Debug.Log("SCORED PENALTY: team " + _team);

            if (_team == 0)
            {
                penalty_shoots_team0[penalty_shoot_index] = SCORED;
            }
            else
            {
                penalty_shoots_team1[penalty_shoot_index] = SCORED;
            }

            penalty_score[_team]++;
            penaltyScoreToText(_team);
        }
        else
        {
            Debug.Log("FAILED PENALTY: team " + _team);

            if (_team == 0)
            {
                penalty_shoots_team0[penalty_shoot_index] = FAILED;
            }
            else
            {
                penalty_shoots_team1[penalty_shoot_index] = FAILED;
            }
        }

        // A round is complete only when the team that did not shoot first has kicked, so winners
        // are checked after whole rounds only.
        if (_team != first_shooter_team)
        {
            finishPenaltyRound();
            checkWinner();
        }
    }

    public void finishPenaltyRound()
    {
        Debug.Log("NEXT ROUND");
        current_penalty_round++; 
    }

    public void checkWinner()
    {
        int score_dif = 0;

        if (sudden_death)
        {
            // A sudden-death round is decided only when one side scored and the other failed; two
            // goals or two misses leave winner_team at -1.
            if (penalty_shoots_team0[TOTAL_PENALTY_RECORDS - 1] == SCORED && penalty_shoots_team1[TOTAL_PENALTY_RECORDS-1] == FAILED)
            {
                winner_team = 0;
            }
            else if (penalty_shoots_team0[TOTAL_PENALTY_RECORDS - 1] == FAILED && penalty_shoots_team1[TOTAL_PENALTY_RECORDS - 1] == SCORED)
            {
                winner_team = 1;
            }
        }
        else
        {
            score_dif = getScoreDif();

            // A lead wins once the other team cannot catch up in the remaining rounds: after 3
            // rounds 2 remain, so a 3-0 score (difference 3) wins; after all 5 rounds any nonzero
            // difference exceeds 0, while a tie does not.
            if (Mathf.Abs(score_dif) > DEFAULT_PENALTY_ROUNDS - current_penalty_round)
            {
                if (score_dif > 0)
                {
                    winner_team = 0;
                }
                else
                {
                    winner_team = 1;
                }
            }
        }

        Debug.Log("WINNER TEAM: " + winner_team);
    }

    public void startSuddenDeathRound_IfNeeded()
    {
        // After five completed rounds the shootout stays in sudden death.
        if (current_penalty_round >= DEFAULT_PENALTY_ROUNDS)
        {
            sudden_death = true;

            Debug.Log("TWB: " + matchControl.team_with_ball + " / fst: " + first_shooter_team);

            // The shared slot is cleared only when the first-shooting team is about to kick and no
            // winner exists, so both kicks of the new round start from empty markers.
            if (matchControl.team_with_ball == first_shooter_team && winner_team == -1)
            {
                penalty_shoots_team0[TOTAL_PENALTY_RECORDS - 1] = NOT_SHOOTED;
                penalty_shoots_team1[TOTAL_PENALTY_RECORDS - 1] = NOT_SHOOTED;
            }
        }
    }

    public int getPenaltyRecord(int _team, int _round)
    {
        if (_team == 0)
        {
            return penalty_shoots_team0[_round];
        }

        return penalty_shoots_team1[_round];
    }

    public int getScoreDif()
    {
        return penalty_score[0] - penalty_score[1];
    }

    public void render()
    {
        if (state != PenaltyShootoutHandler.STATE_DISABLED)
        {
            render_rect.x = 0;
            // The background is three label heights tall, and its width fits the team name, the
            // score and seven icon steps.
            render_rect.y = Screen.height - 3 * text_size.y;
            render_rect.width = 1.1f * text_size.x + 0.4f * text_size.x * (DEFAULT_PENALTY_ROUNDS + 2);
            render_rect.height = 3 * text_size.y;

            GUI.DrawTexture(render_rect, matchControl.ingame_label_background);

            for (int i = 0; i < 2; i++)
            {
                // Rows follow kicking order, so the team that shoots first is drawn on top.
                int t = (first_shooter_team + i) % 2;
                render_rect.x = 0.3f * text_size.x;
                render_rect.y = Screen.height - 2.5f * text_size.y + i * 1.2f * text_size.y;
                render_rect.width = text_size.x;
                render_rect.height = text_size.y;
                GUI.Label(render_rect, matchControl.team_short_name[t], matchControl.default_white_left_style);
                render_rect.x = render_rect.x + text_size.x + 0.1f * text_size.x;
                GUI.Label(render_rect, penalty_text_score[t], matchControl.default_white_left_style);


                // Icons are squares one label height wide, placed 0.4 label widths apart.
                render_rect.width = text_size.y;
                render_rect.height = text_size.y;

                render_rect.x = render_rect.x + 0.4f * text_size.x;

                // In sudden death only the shared last slot is drawn, one icon per team.
                if (sudden_death)
                {
                    if (getPenaltyRecord(t, TOTAL_PENALTY_RECORDS - 1) == PenaltyShootoutHandler.SCORED)
                    {
                        GUI.DrawTexture(render_rect, matchControl.penalty_icon_scored);
                    }
                    else if (getPenaltyRecord(t, TOTAL_PENALTY_RECORDS - 1) == PenaltyShootoutHandler.FAILED)
                    {
                        GUI.DrawTexture(render_rect, matchControl.penalty_icon_failed);
                    }
                    else
                    {
                        GUI.DrawTexture(render_rect, matchControl.penalty_icon_notshooted);
                    }
                }
                else
                {
                    for (int j = 0; j < DEFAULT_PENALTY_ROUNDS; j++)
                    {
                        if (getPenaltyRecord(t, j) == PenaltyShootoutHandler.SCORED)
                        {
                            GUI.DrawTexture(render_rect, matchControl.penalty_icon_scored);
                        }
                        else if (getPenaltyRecord(t, j) == PenaltyShootoutHandler.FAILED)
                        {
                            GUI.DrawTexture(render_rect, matchControl.penalty_icon_failed);
                        }
                        else
                        {
                            GUI.DrawTexture(render_rect, matchControl.penalty_icon_notshooted);
                        }

                        render_rect.x = render_rect.x + 0.4f * text_size.x;
                    }
                }
            }
        }
    }


    public bool firstSuddenDeathShootDone()
    {
        // Returns false only before any sudden-death kick is recorded, that is, while still within
        // five rounds and with the shared slot empty for both teams.
        if (current_penalty_round <= DEFAULT_PENALTY_ROUNDS &&
            penalty_shoots_team0[TOTAL_PENALTY_RECORDS - 1] == PenaltyShootoutHandler.NOT_SHOOTED &&
            penalty_shoots_team1[TOTAL_PENALTY_RECORDS - 1] == PenaltyShootoutHandler.NOT_SHOOTED)
        {
            return false;
        }

        return true;
    }

    public PlayerControl getShooter(int _team)
    {
        // The roster slot is turned into a match-wide player index before the player is looked up.
        return matchControl.getPlayer(getShooter_Index(_team));
    }

    public int getShooter_Index(int _team)
    {
        // Skips red-carded players by stepping down the roster, wrapping from -1 back to 10.
        while (matchControl.getPlayerFromTeam(_team, current_shooter[_team]).card == PlayerControl.RED_CARD)
        {
            current_shooter[_team]--;

            if (current_shooter[_team] < 0)
            {
                current_shooter[_team] = 10;
            }
        }

        int shooter = matchControl.getPlayerFromTeam_Index(_team, current_shooter[_team]);

        Debug.Log("Shooter (" + _team + "): " + current_shooter[_team] + " -> " + shooter);

        // Moves the pointer past the chosen player so the next call for this team picks the next
        // position down, with the same wrap.
        current_shooter[_team]--;

        if (current_shooter[_team] < 0)
        {
            current_shooter[_team] = 10;
        }

        return shooter;
    }
}
