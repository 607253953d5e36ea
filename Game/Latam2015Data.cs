/*
 * Holds the saved state of a twelve-team tournament career: a four-team group played over three
 * rounds, then an eight-team knockout bracket, plus fatigue carried by each player between
 * matches. Group slots 0 to 3 match the team_level tiers 23, 21, 19 and 17; calcTeamGroupIndex
 * gives the user's slot and randomizeGroup fills the other slots. registerCurrentGroupUserScore
 * and registerCurrentGroupAltMatchScore record a round's results, tryToStartEliminationPhase may
 * seed the bracket through startEliminationPhase, and moveToNextEliminationRound then simulates
 * the other ties round by round. ToString and FromString turn the whole state into and out of a
 * colon-separated string, reading fields in one fixed order.
 */
using UnityEngine;

[System.Serializable]
public class Latam2015Data
{
    public int user_team = 0;
    /// <summary>
    /// Group slot of the user's team, 0 to 3; it indexes group_rival_teams and the slot part of
    /// group_scores, and every fixture helper pairs it with a rival slot.
    /// </summary>
    public int user_team_group_index = 0;
    public int[] players_loading_order;
    public int team_formation;
    public int team_df_style;
    public int team_mf_style;
    public int team_fw_style;
    /// <summary>
    /// Either PHASE_GRUPOS or PHASE_ELIMINACION; within this class it is only set by reset and
    /// FromString.
    /// </summary>
    public int phase = 0;
	public static int PHASE_GRUPOS = 0;
    /// <summary>
    /// Team ids indexed by group slot, so entry i holds the team of tier i; the user's own id sits
    /// at user_team_group_index.
    /// </summary>
    public int[] group_rival_teams;
	/// <summary>
	/// Three team ids per tier, read only when drawing the knockout field; filling the group
	/// instead scans team_level in getNthTeamWithLevel.
	/// </summary>
	static public int[] group_index0_teams = new int[] {Teams.TEAM_LATAM2015_ARGENTINA, Teams.TEAM_LATAM2015_BRASIL, Teams.TEAM_LATAM2015_CHILE};
	static public int[] group_index1_teams = new int[] {Teams.TEAM_LATAM2015_COLOMBIA, Teams.TEAM_LATAM2015_MEXICO, Teams.TEAM_LATAM2015_URUGUAY};
	static public int[] group_index2_teams = new int[] {Teams.TEAM_LATAM2015_ECUADOR, Teams.TEAM_LATAM2015_PARAGUAY, Teams.TEAM_LATAM2015_PERU};
	static public int[] group_index3_teams = new int[] {Teams.TEAM_LATAM2015_BOLIVIA, Teams.TEAM_LATAM2015_VENEZUELA, Teams.TEAM_LATAM2015_JAMAICA};
    /// <summary>
    /// Twelve results, one per slot per round, at index 4 * round + slot; each entry is (own goals,
    /// rival goals) from that slot's point of view, and null means not yet played.
    /// </summary>
    public SimpleVector[] group_scores;
    /// <summary>
    /// Display strings: the first twelve entries hold the x values and the next twelve the y
    /// values, filled by updateGroupScoreText.
    /// </summary>
    public string[] group_scores_txt;
    public int current_group_match = 0;
    public static int GROUP_SCORES_COUNT = 12;
    public static int PHASE_ELIMINACION = 1;
    /// <summary>
    /// Fourteen bracket slots: 0 to 7 are the quarterfinal pairs (0,1), (2,3), (4,5), (6,7), 8 to
    /// 11 the semifinal pairs (8,9) and (10,11), 12 and 13 the final; startEliminationPhase puts
    /// the user in slot 0.
    /// </summary>
    public int[] elimination_teams;
    /// <summary>
    /// Seven results matching the bracket pairs: 0 to 3 quarterfinals, 4 and 5 semifinals, 6 the
    /// final; x belongs to the even slot of the pair.
    /// </summary>
    public SimpleVector[] elimination_scores;
    public string[] elimination_scores_txt;
    public int current_elimination_match = 0;
    public int difficulty;
    public bool user_won_tournament = false;
    /// <summary>
    /// Accumulated fatigue per player, indexed by PlayerControl.creation_index and updated after
    /// each match; it is serialized, unlike the flags below.
    /// </summary>
    public float[] acum_health_penalty;
    /// <summary>
    /// Per-player choice for the coming match: true means the penalty is cleared, false means it
    /// grows. ToString does not write it, so after FromString every flag is false until
    /// resetAfterCurrentMatchRecoverHealth runs.
    /// </summary>
    public bool[] after_current_match_recover_health;

    /// <summary>
    /// Starts a fresh tournament: players load in identity order, phase returns to groups, and
    /// every result and bracket array is reallocated empty, so eliminationPhaseIsStarted reads
    /// false again. Team choice, tactics, difficulty and the match counters keep their values.
    /// </summary>
    public virtual void  reset()
    {
        int i = 0;
        //
        players_loading_order = new int[CarreraData.PLAYERS_LOADING_ORDER_LENGTH];
        for (i = 0; i < players_loading_order.Length; i++)
            players_loading_order[i] = i;

        phase = PHASE_GRUPOS;

        group_rival_teams = new int[4];
        group_scores = new SimpleVector[GROUP_SCORES_COUNT];
        group_scores_txt = new string[2*GROUP_SCORES_COUNT];
        // All slots start at 0, which is what eliminationPhaseIsStarted tests on slot 0.
        elimination_teams = new int[3+5+6];
        elimination_scores = new SimpleVector[7];
        elimination_scores_txt = new string[14];
        
        acum_health_penalty = new float[Competicion.ACUM_HEALTH_PENALTY_LENGTH];
        after_current_match_recover_health = new bool[Competicion.ACUM_HEALTH_PENALTY_LENGTH];
        
        user_won_tournament = false;
    }

    /// <summary>
    /// Marks the user's players, taken from team 0 by position, for the next match: positions 0 to
    /// 10 will take the fatigue penalty and the remaining positions up to
    /// ACUM_HEALTH_PENALTY_LENGTH will have it cleared. Call it before the after-match methods,
    /// which only read these flags.
    /// </summary>
    public virtual void  resetAfterCurrentMatchRecoverHealth(MatchControl _matchControl)
    {
        PlayerControl player_control = null;
        int i = 0;
        for (i = 0; i < 11; i++)
        {
            player_control = _matchControl.getPlayerFromTeam(0, i);
            after_current_match_recover_health[player_control.creation_index] = false;
        }
        for (i = 11; i < Competicion.ACUM_HEALTH_PENALTY_LENGTH; i++)
        {
            player_control = _matchControl.getPlayerFromTeam(0, i);
            after_current_match_recover_health[player_control.creation_index] = true;
        }
    }

    /// <summary>
    /// Clears the accumulated penalty of every player flagged to recover; unflagged players keep
    /// theirs, so this and applyAfterMatchAccumHealthPenalty never touch the same player and their
    /// order does not matter.
    /// </summary>
    public virtual void  applyAfterMatchAccumHealthRecovery(MatchControl _matchControl)
    {
        PlayerControl player_control = null;
        int player_index = 0;
        int i = 0;
        for (i = 0; i < Competicion.ACUM_HEALTH_PENALTY_LENGTH; i++)
        {
            player_control = _matchControl.getPlayerFromTeam(0, i);
            player_index = player_control.creation_index;
            if (after_current_match_recover_health[player_index])
                acum_health_penalty[player_index] = 0;
        }
    }

    public virtual void  applyAfterMatchAccumHealthPenalty(MatchControl _matchControl)
    {
        PlayerControl player_control = null;
        int player_index = 0;
        float penalty = 0;
        int i = 0;
        for (i = 0; i < Competicion.ACUM_HEALTH_PENALTY_LENGTH; i++)
        {
            player_control = _matchControl.getPlayerFromTeam(0, i);
            player_index = player_control.creation_index;
            if (!after_current_match_recover_health[player_index])
            {
                // The penalty scales how far current health sits below 100 minus the accumulated
                // penalty, and never adds less than 2. If current_health already equals 100 minus
                // the accumulated value, the difference is 0 and 2 is added; a negative difference
                // is also raised to 2.
                penalty = (Competicion.CURRENT_HEALTH_TO_HEALTH_PENALTY_FACTOR * ((100 - acum_health_penalty[player_index]) - player_control.player_stats_control.current_health));
                if (penalty < 2)
                    penalty = 2;
                acum_health_penalty[player_index] += penalty;
            }
        }
    }

    /// <summary>
    /// Maps the user team's level to its group slot: 23 to 0, 21 to 1, 19 to 2 and any other level
    /// to 3, the same tiering randomizeGroup uses.
    /// </summary>
    public virtual void  calcTeamGroupIndex()
    {
        if(Teams.team_level[user_team] == 23)
            user_team_group_index = 0;
        else if(Teams.team_level[user_team] == 21)
            user_team_group_index = 1;
        else if(Teams.team_level[user_team] == 19)
            user_team_group_index = 2;
        else 
            user_team_group_index = 3;
    }

    /// <summary>
    /// While fewer than three group rounds are done the rival comes from the current round's
    /// fixture; afterwards it reads the user's opponent in the bracket pair for the current
    /// knockout round, slot 1, 9 or 13. It returns 0 past the final.
    /// </summary>
    public virtual int getCurrentRivalId()
    {
        if(current_group_match < 3)
            return group_rival_teams[getGroupUserRival(current_group_match)];
        if(current_elimination_match == 0)
            return elimination_teams[1];
        if(current_elimination_match == 1)
            return elimination_teams[9];
        if(current_elimination_match == 2)
            return elimination_teams[13];
        return 0;
    }

    /// <summary>
    /// Group rounds are labelled from 1; after them the label follows the knockout round, and any
    /// value of current_elimination_match other than 0 or 1 gives the final label.
    /// </summary>
    public virtual string getSelectedMatchName()
    {
        if(current_group_match < 3)
            return "Partido " + (current_group_match+1);
        if(current_elimination_match == 0)
            return "Cuartos de final";
        if(current_elimination_match == 1)
            return "Semifinal";
        return "Final";
    }

    public virtual bool  eliminationPhaseIsStarted()
    {
        // Slot 0 is written only by startEliminationPhase, so a nonzero value means the bracket
        // was seeded.
        return elimination_teams[0] != 0;
    }

    /// <summary>
    /// Ranks the group slots using the user's finished match and a simulated result for the other
    /// fixture of the current round; if getTeamPosition puts the user at 1 or lower, both results
    /// are stored and the bracket is seeded.
    /// </summary>
    public virtual void  tryToStartEliminationPhase(MatchControl _matchControl)
    {
        PositionTableData position_table = null;
        SimpleVector user_match = null;
        SimpleVector alt_match = null;
        SimpleVector alt_match_score = null;
        //
        user_match = getCurrentGroupUserMatch();
        alt_match = getCurrentGroupAltMatch();
        // The alternate score is drawn once and reused below, so the stored result is the same one
        // the ranking was based on.
        alt_match_score = getGroupAltMatchScore(alt_match);
        position_table = new PositionTableData(PositionTableData.POSITION_TABLE_LATAM2015);
        position_table.addTeamMatchData((int)user_match.x,_matchControl.score[0],_matchControl.score[1]);
        position_table.addTeamMatchData((int)user_match.y,_matchControl.score[1],_matchControl.score[0]);
        position_table.addTeamMatchData((int)alt_match.x,(int)alt_match_score.x,(int)alt_match_score.y);
        position_table.addTeamMatchData((int)alt_match.y,(int)alt_match_score.y,(int)alt_match_score.x);
        position_table.sort();
        // Below that position nothing is recorded here, the simulated result included.
        if(position_table.getTeamPosition(user_team) <= 1)
        {
            registerCurrentGroupUserScore(_matchControl);
            registerCurrentGroupAltMatchScore(alt_match,alt_match_score);
            startEliminationPhase();
        }
    }

    /// <summary>
    /// Moves the user into the next round's bracket slot and stores their score, then simulates the
    /// other ties of that round. With current_elimination_match at 2 or above nothing changes.
    /// </summary>
    public virtual void  moveToNextEliminationRound(MatchControl _matchControl)
    {
        int i = 0;
        int j = 0;
        int k = 0;
        int score_controller = 0;
        if(current_elimination_match == 0)
        {
            elimination_teams[8] = user_team;
            elimination_scores[0] = new SimpleVector(_matchControl.score[0], _matchControl.score[1]);
            //
            if(difficulty <= MatchControl.DIFFICULTY_VERY_EASY)
                score_controller = 1;
            else if(difficulty == MatchControl.DIFFICULTY_EASY)
                score_controller = Random.Range(0,2);
            //
            i = 1;
            j = 2;
            // Ties (2,3), (4,5) and (6,7) feed semifinal slots 9, 10 and 11, with scores in
            // entries 1 to 3. Normally the even slot wins; on very easy difficulty, and on easy
            // half of the time, score_controller is 1, so only the first tie, which decides the
            // user's semifinal opponent at slot 9, goes to the odd slot.
            for(k = 9; k < 12; k++)
            {
                if(score_controller > 0)
                {
                    elimination_teams[k] = elimination_teams[j+1];
                    score_controller--;
                    elimination_scores[i] = getRandomScore(1);//odd pos wins the match while score_controller lasts
                }
                else
                {
                    elimination_teams[k] = elimination_teams[j];
                    elimination_scores[i] = getRandomScore(0);//even pos wins the match
                }
                j = j+2;
                i++;
            }
            current_elimination_match = 1;
        }
        else if(current_elimination_match == 1)
        {
            elimination_teams[12] = user_team;
            elimination_scores[4] = new SimpleVector(_matchControl.score[0], _matchControl.score[1]);
            // The other semifinal is decided by team_level alone: the higher level wins, equal
            // levels go to a coin flip, and the score is drawn to match.
            if(Teams.team_level[elimination_teams[10]] == Teams.team_level[elimination_teams[11]])
            {
                if(Random.value < 0.5f)
                {
                    elimination_teams[13] = elimination_teams[10];
                    elimination_scores[5] = getRandomScore(0);//even pos wins the match
                }
                else
                {
                    elimination_teams[13] = elimination_teams[11];
                    elimination_scores[5] = getRandomScore(1);//odd pos wins the match
                }
            }
            else if(Teams.team_level[elimination_teams[10]] > Teams.team_level[elimination_teams[11]])
            {
                elimination_teams[13] = elimination_teams[10];
                elimination_scores[5] = getRandomScore(0);//even pos wins the match
            }
            else
            {
                elimination_teams[13] = elimination_teams[11];
                elimination_scores[5] = getRandomScore(1);//odd pos wins the match
            }
            current_elimination_match = 2;
        }
    }

    /// <summary>
    /// The loser scores 0 to 2 and the winner 1 or 2 more, so a loser draw of 1 and a margin of 2
    /// gives 3-1. x holds the even slot's score, so _winner_team 0 makes the even slot win.
    /// </summary>
    public virtual SimpleVector getRandomScore(int _winner_team)
    {
        int loser_score = 0;
        int winner_score = 0;
        //
        loser_score = Random.Range(0,3);
        winner_score = loser_score + Random.Range(1,3);
        //
        if(_winner_team == 0)
            return new SimpleVector(winner_score,loser_score);
        return new SimpleVector(loser_score,winner_score);
    }

    /// <summary>
    /// Seeds the quarterfinals once: the user takes slot 0, then teams are drawn tier by tier,
    /// first into even slots 2, 4, 6 and then into odd slots 1, 3, 5, 7, moving to the next tier
    /// once three teams of a tier, the user included, are placed. For a user in tier 2 this gives
    /// tier 0 in slots 2, 4, 6, tier 1 in 1, 3, 5 and one more tier 2 team in slot 7.
    /// </summary>
    public virtual void  startEliminationPhase()
    {
        int[] teams_count_array = null;
        int team_to_modify_add = 0;
        int i = 0;
        //
        if(eliminationPhaseIsStarted())
            return;
        teams_count_array = new int[4];
		elimination_teams[0] = user_team;
        teams_count_array[user_team_group_index]++;
        //
        team_to_modify_add = 0;
        for(i = 1; i < 4; i++)
        {
            elimination_teams[i * 2] = getUnasignedTeamIdForElimination_FromTeamGroupIndex(team_to_modify_add);
            teams_count_array[team_to_modify_add]++;
            if(teams_count_array[team_to_modify_add] == 3)
                team_to_modify_add++;
        }
        //
        for(i = 0; i < 4; i++)
        {
            // The tier reached by the even loop carries on here, so the odd slots get the later,
            // lower-level tiers.
            elimination_teams[i * 2 + 1] = getUnasignedTeamIdForElimination_FromTeamGroupIndex(team_to_modify_add);
            teams_count_array[team_to_modify_add]++;
            if(teams_count_array[team_to_modify_add] == 3)
                team_to_modify_add++;
        }
    }

    /// <summary>
    /// Redraws until it finds a team of the tier that is not yet in the bracket.
    /// </summary>
    public virtual int getUnasignedTeamIdForElimination_FromTeamGroupIndex(int _group_index)
    {
        int team_id = 0;
        //
        team_id = getRandomTeamFromGroupIndex(_group_index);
        while(teamIsAssignedInElimination(team_id))
        {
            team_id = getRandomTeamFromGroupIndex(_group_index);
        }
        return team_id;
    }

	/// <summary>
	/// Slots 0 to 2 pick from their own arrays; any other index uses the tier 3 array.
	/// </summary>
	public virtual int getRandomTeamFromGroupIndex(int _group_index)
	{
		if(_group_index == 0)
			return group_index0_teams[Random.Range(0,3)];
		if(_group_index == 1)
			return group_index1_teams[Random.Range(0,3)];
		if(_group_index == 2)
			return group_index2_teams[Random.Range(0,3)];
		return group_index3_teams[Random.Range(0,3)];
	}

    /// <summary>
    /// Linear scan over all fourteen slots, unfilled ones included.
    /// </summary>
    public virtual bool  teamIsAssignedInElimination(int _team_index)
    {
        int i = 0;
        //
        for(i = 0; i < elimination_teams.Length; i++)
            if(elimination_teams[i] == _team_index)
                return true;
        return false;
    }

    public virtual SimpleVector getCurrentGroupUserMatch()
    {
        return getGroupUserMatch(current_group_match);
    }

    public virtual SimpleVector getGroupUserMatch(int _fecha)
    {
        return new SimpleVector(user_team_group_index, getGroupUserRival(_fecha));
    }

    /// <summary>
    /// Gives the user a different rival slot each round by counting down from 3 and skipping the
    /// user's own slot. For a user in slot 1, rounds 0, 1 and 2 give 3, 2 and then 1 - 1 = 0.
    /// </summary>
    public virtual int getGroupUserRival(int _fecha)
    {
        int rival_group_index = 0;
        rival_group_index = 3 - _fecha;
        if(3-_fecha <= user_team_group_index)
            rival_group_index--;
        return rival_group_index;
    }

    public virtual SimpleVector getCurrentGroupAltMatch()
    {
        return getGroupAltMatch(current_group_match);
    }

    public virtual SimpleVector getGroupAltMatch(int _fecha)
    {
        SimpleVector user_match = null;
        user_match = getGroupUserMatch(_fecha);
        return getGroupAltMatch(user_match);
    }

    /// <summary>
    /// Returns the two slots not in the user fixture, smaller first: team1 is the lowest free slot
    /// and team2 the next free one above it. For a user fixture (1,3) this gives (0,2).
    /// </summary>
    public virtual SimpleVector getGroupAltMatch(SimpleVector _user_match)
    {
        int team1_group_index = 0;
        int team2_group_index = 0;
        team1_group_index = 0;
        while(team1_group_index == (int)_user_match.x || team1_group_index == (int)_user_match.y)
            team1_group_index++;
        team2_group_index = 1;
        while(team2_group_index == (int)_user_match.x || team2_group_index == (int)_user_match.y || team2_group_index == team1_group_index)
            team2_group_index++;
        return new SimpleVector(team1_group_index, team2_group_index);
    }

    public virtual SimpleVector getGroupScore(int _team_index, int _match_number)
    {
        // Results are stored row by round: round 2, slot 3 reads index 4 * 2 + 3 = 11.
        return group_scores[(4 * _match_number) + _team_index];
    }

    /// <summary>
    /// Writes both sides of one fixture so each slot's entry is from its own point of view.
    /// </summary>
    public virtual void  setGroupScore(int _team01_index, int _team02_index, int _team01_score, int _team02_score, int _match_number)
    {
        group_scores[(4 * _match_number) + _team01_index] = new SimpleVector(_team01_score, _team02_score);
        group_scores[(4 * _match_number) + _team02_index] = new SimpleVector(_team02_score, _team01_score);
    }

    //
    public virtual void  registerCurrentGroupUserScore(MatchControl _matchControl)
    {
        SimpleVector user_match = null;
        user_match = getGroupUserMatch(current_group_match);
        setGroupScore((int)user_match.x, (int)user_match.y, _matchControl.score[0], _matchControl.score[1], current_group_match);
    }

    /// <summary>
    /// Draws a new score for the current round's other fixture on each call.
    /// </summary>
    public virtual void  registerCurrentGroupAltMatchScore(MatchControl _matchControl)
    {
        SimpleVector alt_match = null;
        SimpleVector alt_match_score = null;
        alt_match = getGroupAltMatch(current_group_match);
        alt_match_score = getGroupAltMatchScore(alt_match);
        setGroupScore((int)alt_match.x, (int)alt_match.y, (int)alt_match_score.x, (int)alt_match_score.y, current_group_match);
    }

    public virtual void  registerCurrentGroupAltMatchScore(SimpleVector _alt_match, SimpleVector _score)
    {
        setGroupScore((int)_alt_match.x, (int)_alt_match.y, (int)_score.x, (int)_score.y, current_group_match);
    }

    public virtual SimpleVector getGroupAltMatchScore()
    {
        SimpleVector alt_match = null;
        SimpleVector scores = null;
        int team1_score = 0;
        int team2_score = 0;
        alt_match = getGroupAltMatch(current_group_match);
        return getGroupAltMatchScore(alt_match);
    }

    /// <summary>
    /// Simulates a fixture where slot x is the higher tier: the gap between slots sets the draw
    /// chance, 0.3 for adjacent tiers, 0.2 for two apart and 0.1 for slot 0 against 3; otherwise x
    /// wins by a random margin from 1 up to the gap. The result is (x goals, y goals), so x never
    /// loses.
    /// </summary>
    public virtual SimpleVector getGroupAltMatchScore(SimpleVector _alt_match)
    {
        int laser_score = 0;
        int winner_score = 0;
        float loss_prob = 0;
        //
        if(_alt_match.y - _alt_match.x == 1)
            loss_prob = 0.3f;
        else if(_alt_match.y - _alt_match.x == 2)
            loss_prob = 0.2f;
        else
            loss_prob = 0.1f;
        // The goal range for the lower side shrinks as y grows, so fixtures involving weaker tiers
        // tend to have fewer goals.
        laser_score = (int)Random.Range(0, (3 - _alt_match.y) / 2 + 1);
        if(Random.value < loss_prob)
            winner_score = laser_score;
        else
            winner_score = (int)(laser_score + Random.Range(1, _alt_match.y - _alt_match.x + 1));
        return new SimpleVector(winner_score, laser_score);
    }

    public virtual void  randomizeGroup()
    {
        randomizeGroup(false);
    }

    /// <summary>
    /// Fills every slot other than the user's with a random team of that slot's level, found
    /// through getNthTeamWithLevel. With _force_change a draw that would repeat the team already in
    /// the slot is moved one position on, so that form needs group_rival_teams filled beforehand.
    /// </summary>
    public virtual void  randomizeGroup(bool _force_change)
    {
        int team_level = 0;
        int group_team_num = 0;
        int team_level_pos = 0;
        int i = 0;
        //
        group_rival_teams[user_team_group_index] = user_team;
        for(i = 0; i < 4; i++)
        {
            if(i != user_team_group_index)
            {
                if(i == 0)
                    team_level = 23;
                else if(i == 1)
                    team_level = 21;
                else if(i == 2)
                    team_level = 19;
                else
                    team_level = 17;
                group_team_num = Random.Range(0,3);
                if(_force_change)
                {
                    team_level_pos = getTeamLevelPos(group_rival_teams[i]);
                    if(team_level_pos == group_team_num)
                        group_team_num = (group_team_num+1)%3;
                }
                group_rival_teams[i] = getNthTeamWithLevel(group_team_num, team_level);
            }
        }
    }

	/// <summary>
	/// Scans the twelve tournament ids starting at TEAM_LATAM2015_ARGENTINA and returns the id of
	/// the zero-based _team_number-th one with the given level, or the first id if there is none.
	/// </summary>
	public virtual int getNthTeamWithLevel(int _team_number, int _search_team_level)
	{
		int max_team_to_check = Teams.TEAM_LATAM2015_ARGENTINA + 12;
		int num = -1;
		//
		for(int i = Teams.TEAM_LATAM2015_ARGENTINA + 0; i < max_team_to_check; i++)
		{
			if(Teams.team_level[i] == _search_team_level)
				num++;
			if(num == _team_number)
				return i;
		}
		return Teams.TEAM_LATAM2015_ARGENTINA + 0;
	}

    /// <summary>
    /// Inverse of getNthTeamWithLevel over the same twelve ids: counts same-level teams up to _team
    /// and returns that count minus one, or 0 if _team lies outside the range.
    /// </summary>
    public virtual int getTeamLevelPos(int _team)
    {
        int level = Teams.team_level[_team];
        int start_team = Teams.TEAM_LATAM2015_ARGENTINA;
        int result = -1;
        //
        for(int i = start_team + 0; i < start_team + 12; i++)
        {
            if(level == Teams.team_level[i])
                result++;
            if(i == _team)
                return result;
        }
        return 0;
    }

    //
    public virtual void  updateGroupScoreText(int _match)
    {
        // _match is a flat index into group_scores; an unplayed result shows the zero digit text
        // on both sides.
        if(group_scores[_match] == null)
        {
            group_scores_txt[_match] = LanguageHandler.AsciiToString(LanguageHandler.ASCII_NUM0);
            group_scores_txt[group_scores.Length + _match] = LanguageHandler.AsciiToString(LanguageHandler.ASCII_NUM0);
        }
        else
        {
            group_scores_txt[_match] = "" + group_scores[_match].x;
            group_scores_txt[group_scores.Length + _match] = "" + group_scores[_match].y;
        }
    }

    /// <summary>
    /// _team 0 reads the x text and _team 1 the y text of flat index _match.
    /// </summary>
    public virtual string getGroupScoreText(int _match, int _team)
    {
        return group_scores_txt[_team * group_scores.Length + _match];
    }

    //
    public virtual void  updateEliminationScoreText(int _match)
    {
        // Same layout as the group texts: x strings in the first seven entries, y strings in the
        // next seven.
        if(elimination_scores[_match] == null)
        {
            elimination_scores_txt[_match] = LanguageHandler.AsciiToString(LanguageHandler.ASCII_NUM0);
            elimination_scores_txt[elimination_scores.Length + _match] = LanguageHandler.AsciiToString(LanguageHandler.ASCII_NUM0);
        }
        else
        {
            elimination_scores_txt[_match] = "" + elimination_scores[_match].x;
            elimination_scores_txt[elimination_scores.Length + _match] = "" + elimination_scores[_match].y;
        }
    }

    public virtual string getEliminationScoreText(int _match, int _team)
    {
        return elimination_scores_txt[_team * elimination_scores.Length + _match];
    }

    public virtual void  Update()
    {}

	//****************************
	public override string ToString()
	{
		// Writes every field as a token followed by a colon, starting with a fixed tag token;
		// group_rival_teams, elimination_teams and elimination_scores carry a count token, while
		// player order, group_scores and the penalties rely on fixed lengths. A null result
		// becomes a single -1 token instead of two values, and FromString must read tokens in
		// exactly this order.
		string returnString = "";
		string stringIn = "";
		//
		int i = 0;
		int groupness = 0;
		//
		returnString = "LTM15-1" + ":";
		returnString += user_team + ":";
		returnString += user_team_group_index + ":";
		stringIn = "";
		for(i = 0; i < CarreraData.PLAYERS_LOADING_ORDER_LENGTH; i++)
			stringIn += players_loading_order[i] + ":";
		returnString += stringIn;
		returnString += team_formation + ":";
		returnString += team_df_style + ":";
		returnString += team_mf_style + ":";
		returnString += team_fw_style + ":";
		returnString += phase + ":";
		
		groupness = group_rival_teams.Length;
		stringIn = groupness + ":";
		for(i = 0; i < groupness; i++)
			stringIn += group_rival_teams[i] + ":";
		returnString += stringIn;
		groupness = group_scores.Length;
		for(i = 0; i < groupness; i++)
		{
			if(group_scores[i] == null)
			{
				returnString += "-1:";
				continue;
			}
			returnString += group_scores[i].x + ":";
			returnString += group_scores[i].y + ":";
		}
		returnString += current_group_match + ":";
		groupness = elimination_teams.Length;
		stringIn = groupness + ":";
		for(i = 0; i < groupness; i++)
			stringIn += elimination_teams[i] + ":";
		returnString += stringIn;
        
        groupness = elimination_scores.Length;
		stringIn = groupness + ":";
		for(i = 0; i < groupness; i++)
		{
			if(elimination_scores[i] == null)
			{
				stringIn += "-1:";
				continue;
			}
			stringIn += elimination_scores[i].x + ":";
			stringIn += elimination_scores[i].y + ":";
		}
		returnString += stringIn;
		returnString += current_elimination_match + ":";
		returnString += difficulty + ":";
		stringIn = "";
		for(i = 0; i < acum_health_penalty.Length; i++)
		{
			stringIn += acum_health_penalty[i] + ":";
		}
		returnString += stringIn;
		if(user_won_tournament)
			returnString += "1:";
		else
			returnString += "0:";
        //
		return returnString;
	}
	//****************************
	public static Latam2015Data FromString(string _string)
	{
		// Rebuilds an instance by walking the tokens with index1 in the order ToString writes
		// them; token 0, the tag, is skipped without being checked. A null string returns an
		// instance whose arrays are unallocated, and a short or malformed string throws from
		// int.Parse or the array index.
		Latam2015Data latamData = new Latam2015Data();

		if(_string == null)
			return latamData;
		//
		string[] sw_contents = null;
		sw_contents = _string.Split(':');
		if(sw_contents.Length == 0)
			return latamData;
		//
		int j = 0;
		int k = 0;
		int elements = 0;
		int index1 = 0;
		int array_elements = 0;
		//
		latamData.user_team = int.Parse(sw_contents[1]);
		latamData.user_team_group_index = int.Parse(sw_contents[2]);
		index1 = 3;
		//******
		latamData.players_loading_order = new int[CarreraData.PLAYERS_LOADING_ORDER_LENGTH];
		for(k = 0; k < CarreraData.PLAYERS_LOADING_ORDER_LENGTH; k++)
		{
			latamData.players_loading_order[k] = int.Parse(sw_contents[index1]);
			index1++;
		}
		latamData.team_formation = int.Parse(sw_contents[ index1 ]);
		index1++;
		latamData.team_df_style = int.Parse(sw_contents[ index1 ]);
		index1++;
		latamData.team_mf_style = int.Parse(sw_contents[ index1 ]);
		index1++;
		latamData.team_fw_style = int.Parse(sw_contents[ index1 ]);
		index1++;
		latamData.phase = int.Parse(sw_contents[ index1 ]);
		index1++;
		//******

		elements = int.Parse(sw_contents[ index1 ]);//number of elements
		latamData.group_rival_teams = new int[elements];
        //
		index1++;
		for(j = 0; j < elements; j++)
		{
			latamData.group_rival_teams[j] = int.Parse(sw_contents[ index1 ]);
			index1++;
		}
		//
		array_elements = GROUP_SCORES_COUNT;
		latamData.group_scores = new SimpleVector[array_elements];
		latamData.group_scores_txt = new string[2 * array_elements];
		for(j = 0; j < array_elements; j++)
		{
			k = int.Parse(sw_contents[ index1 ]);
			index1++;
			// A -1 token marks an unplayed result and takes one token; otherwise the next token is
			// y. Texts for unplayed entries stay null here.
			if(k != -1)
			{
				latamData.group_scores[j] = new SimpleVector();
				latamData.group_scores[j].x = k;
				latamData.group_scores[j].y = int.Parse(sw_contents[ index1 ]);
				index1++;
				latamData.updateGroupScoreText(j);
			}
		}
		latamData.current_group_match = int.Parse(sw_contents[ index1 ]);
		index1++;
		//
		array_elements = int.Parse(sw_contents[ index1 ]);//number of elements
		latamData.elimination_teams = new int[array_elements];
		index1++;
		for(j = 0; j < array_elements; j++)
		{
			latamData.elimination_teams[j] = int.Parse(sw_contents[ index1 ]);
			index1++;
		}
		array_elements = int.Parse(sw_contents[ index1 ]);//number of elements
		latamData.elimination_scores = new SimpleVector[array_elements];
		latamData.elimination_scores_txt = new string[2 * array_elements];
		index1++;
		for(j = 0; j < array_elements; j++)
		{
			k = int.Parse(sw_contents[ index1 ]);
			index1++;
			if(k != -1)
			{
				latamData.elimination_scores[j] = new SimpleVector();
				latamData.elimination_scores[j].x = k;
				latamData.elimination_scores[j].y = int.Parse(sw_contents[ index1 ]);
				index1++;
				latamData.updateEliminationScoreText(j);
			}
		}
		latamData.current_elimination_match = int.Parse(sw_contents[ index1 ]);
		index1++;
		latamData.difficulty = int.Parse(sw_contents[ index1 ]);
		index1++;
		bool latam2015_tournament_won = false;
		latamData.acum_health_penalty = new float[Competicion.ACUM_HEALTH_PENALTY_LENGTH];
		latamData.after_current_match_recover_health = new bool[Competicion.ACUM_HEALTH_PENALTY_LENGTH];
		for(j = 0; j < latamData.acum_health_penalty.Length; j++)
		{
			latamData.acum_health_penalty[j] = float.Parse(sw_contents[ index1 ]);
			index1++;
		}
		// Only a token equal to 1 marks the tournament as won.
		if(int.Parse(sw_contents[ index1 ]) == 1)
			latam2015_tournament_won = true;
		index1++;
		latamData.user_won_tournament = latam2015_tournament_won;
		return latamData;
	}
}
