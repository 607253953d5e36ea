using UnityEngine;

[System.Serializable]
public class Qualifiers2018Data
{
	public int user_team = 0;
	public int user_league = 0;		// League.* of the user team
	public int difficulty;
	public int[] players_loading_order;
	public int team_formation;
	public int team_df_style;
	public int team_mf_style;
	public int team_fw_style;

	// Fase 1: todos contra todos, por fechas
	public int[] group_rival_teams;
	public InfoPartidosPorFecha[] group_calendar;	// indexed by fecha (date)
	public int num_group_matches_on_date;
	public SimpleVector[] group_scores;			// [fecha * num_group_matches_on_date + partido]; x is the score of partidos_por_fecha[partido].x
	public int current_group_match = 0;			// next fecha to be played
	public int selected_match = 0;				// fecha being played (can be a past one)
	public bool user_won_tournament = false;

	// Puntos: TP (training points, earned by match and challenge) and SP (special points, to buy powers)
	public int[] earned_tp_by_match;			// indexed by fecha
	public int total_earned_tp = 0;
	public int total_earned_sp = 0;

	// Desafios
	public int active_challenge_index = 0;
	[System.NonSerialized] public static int[] challenges_id = new int[]{ChallengeData.CHLLG_QF2018_01, ChallengeData.CHLLG_QF2018_02, ChallengeData.CHLLG_QF2018_03, ChallengeData.CHLLG_QF2018_04, ChallengeData.CHLLG_QF2018_05};

	[System.NonSerialized] public static int SUBSTITUTION_PLAYERS_COUNT = 5;

	// Endgame TP awards (single digit, see MenuQualifiers2018Endgame.setStringsPos)
	[System.NonSerialized] public static int VICTORY_XP = 3;
	[System.NonSerialized] public static int TIE_XP = 1;
	[System.NonSerialized] public static int DEFEAT_XP = 0;
	[System.NonSerialized] public static int VICTORY_3_XP = 1;	// won by 3+ goals
	[System.NonSerialized] public static int DIFC_VERYEASY_VICTORY_XP = 0;
	[System.NonSerialized] public static int DIFC_VERYEASY_TIE_XP = 0;
	[System.NonSerialized] public static int DIFC_EASY_VICTORY_XP = 1;
	[System.NonSerialized] public static int DIFC_EASY_TIE_XP = 0;
	[System.NonSerialized] public static int DIFC_NORMAL_VICTORY_XP = 2;
	[System.NonSerialized] public static int DIFC_NORMAL_TIE_XP = 1;
	[System.NonSerialized] public static int DIFC_HARD_VICTORY_XP = 3;
	[System.NonSerialized] public static int DIFC_HARD_TIE_XP = 1;
	[System.NonSerialized] public static int DIFC_LEGEND_VICTORY_XP = 4;
	[System.NonSerialized] public static int DIFC_LEGEND_TIE_XP = 2;
	[System.NonSerialized] public static int FOUL_PENALTY_XP = 0;
	[System.NonSerialized] public static int YELLOWCARD_PENALTY_XP = 1;
	[System.NonSerialized] public static int REDCARD_PENALTY_XP = 2;
	[System.NonSerialized] public static int MIN_TOTAL_XP = 1;

	//****************************
	// Calendar
	public virtual void selectCurrentDefaultMatch()
	{
		selected_match = current_group_match;
		if(selected_match >= group_calendar.Length)
			selected_match = group_calendar.Length - 1;
	}

	public virtual int getCurrentRivalId()
	{
		return group_calendar[selected_match].getRivalForTeam(user_team);
	}

	// index of the team match in group_calendar[_date].partidos_por_fecha, -1 if the team doesn't play that date
	public virtual int getTeamMatchIndexOnDate(int _team_id, int _date)
	{
		SimpleVector[] partidos = group_calendar[_date].partidos_por_fecha;
		int i = 0;
		for(i = 0; i < partidos.Length; i++)
			if((int)partidos[i].x == _team_id || (int)partidos[i].y == _team_id)
				return i;
		return -1;
	}

	public virtual bool isFase1FinalMatch()
	{
		throw new System.NotImplementedException();
	}

	public virtual bool userIsInPosition(int _position)
	{
		PositionTableData position_table = null;
		position_table = new PositionTableData(PositionTableData.POSITION_TABLE_QUALIFIERS2018);
		position_table.sort();
		return position_table.getTeamPosition(user_team) == _position;
	}

	//****************************
	// Scores
	public virtual void registerCurrentGroupUserScore(MatchControl _matchControl)
	{
		int match_index = 0;
		match_index = getTeamMatchIndexOnDate(user_team, selected_match);
		if(match_index == -1)
			return;
		if((int)group_calendar[selected_match].partidos_por_fecha[match_index].x == user_team)
			group_scores[selected_match * num_group_matches_on_date + match_index] = new SimpleVector(_matchControl.score[0], _matchControl.score[1]);
		else
			group_scores[selected_match * num_group_matches_on_date + match_index] = new SimpleVector(_matchControl.score[1], _matchControl.score[0]);
	}

	public virtual void registerCurrentGroupScores(MatchControl _matchControl)
	{
		throw new System.NotImplementedException();
	}

	//****************************
	// Points
	public virtual int getTotalEarnedTP()
	{
		return total_earned_tp;
	}

	public virtual void addTotalEarnedTP(int _tp)
	{
		total_earned_tp += _tp;
	}

	public virtual int getTotalEarnedSP()
	{
		return total_earned_sp;
	}

	public virtual void addTotalEarnedSP(int _sp)
	{
		total_earned_sp += _sp;
	}

	public virtual int getEarnedTPByMatch(int _match)
	{
		return earned_tp_by_match[_match];
	}

	public virtual void setEarnedTPByMatch(int _match, int _tp)
	{
		earned_tp_by_match[_match] = _tp;
	}

	//****************************
	// Challenges
	public virtual int getCurrentChallengeId()
	{
		return challenges_id[active_challenge_index];
	}

	public virtual bool currentChallengeAcomplished(MatchControl _matchControl)
	{
		throw new System.NotImplementedException();
	}

	//****************************
	// Training
	public virtual int getPlayerTrainingLevel(int _player_index, int _date)
	{
		throw new System.NotImplementedException();
	}

	public virtual int getPlayerNextTrainingAvailableDate(int _player_index)
	{
		throw new System.NotImplementedException();
	}

	public virtual StatsTrainingData[] getPlayerTrainingOptions(int _player_index)
	{
		throw new System.NotImplementedException();
	}

	public virtual void applyTraining(int _player_index, int _training_id)
	{
		throw new System.NotImplementedException();
	}

	public virtual PlayerStats getHistoricalStatsTraining(int _player_index, int _date)
	{
		throw new System.NotImplementedException();
	}

	//****************************
	// Powers
	public virtual PowerData getStrongestBoughtPowerOfTypeForPlayer(int _player_index, int _power_type)
	{
		throw new System.NotImplementedException();
	}

	public virtual void buyPower(MatchControl _matchControl, PlayerControl _player_control, int _replace_slot, PowerData _power_data)
	{
		throw new System.NotImplementedException();
	}

	public virtual bool powerIsDiscardedForPlayer(PlayerControl _player_control, int _date, int _power_id)
	{
		throw new System.NotImplementedException();
	}

	//****************************
	// Health
	public virtual void resetAfterCurrentMatchRecoverHealth(MatchControl _matchControl)
	{
		throw new System.NotImplementedException();
	}

	public virtual void applyAfterMatchAccumHealthRecovery(MatchControl _matchControl, int _date)
	{
		throw new System.NotImplementedException();
	}

	public virtual void applyAfterMatchAccumHealthPenalty(MatchControl _matchControl, int _date)
	{
		throw new System.NotImplementedException();
	}

	public virtual float getTotalAfterMatchAcumHealthPenalty(int _player_index, int _date)
	{
		throw new System.NotImplementedException();
	}

	//****************************
	public override string ToString()
	{
		string returnString = "";
		string stringIn = "";
		//
		int i = 0;
		int j = 0;
		int groupness = 0;
		SimpleVector[] partidos = null;
		SimpleVector[] marcadores = null;
		//
		returnString = "QF18-1" + ":";
		returnString += user_team + ":";
		returnString += user_league + ":";
		returnString += difficulty + ":";
		groupness = (players_loading_order == null) ? 0 : players_loading_order.Length;
		stringIn = groupness + ":";
		for(i = 0; i < groupness; i++)
			stringIn += players_loading_order[i] + ":";
		returnString += stringIn;
		returnString += team_formation + ":";
		returnString += team_df_style + ":";
		returnString += team_mf_style + ":";
		returnString += team_fw_style + ":";

		groupness = (group_rival_teams == null) ? 0 : group_rival_teams.Length;
		stringIn = groupness + ":";
		for(i = 0; i < groupness; i++)
			stringIn += group_rival_teams[i] + ":";
		returnString += stringIn;
		// calendar: fechas count, then for each fecha its matches count and (team x, team y, marcador x, marcador y) by match
		groupness = (group_calendar == null) ? 0 : group_calendar.Length;
		stringIn = groupness + ":";
		for(i = 0; i < groupness; i++)
		{
			partidos = group_calendar[i].partidos_por_fecha;
			marcadores = group_calendar[i].marcadores_por_fecha;
			stringIn += partidos.Length + ":";
			for(j = 0; j < partidos.Length; j++)
			{
				stringIn += (int)partidos[j].x + ":";
				stringIn += (int)partidos[j].y + ":";
				if(marcadores == null || marcadores.Length <= j || marcadores[j] == null)
				{
					stringIn += "-1:-1:";
					continue;
				}
				stringIn += (int)marcadores[j].x + ":";
				stringIn += (int)marcadores[j].y + ":";
			}
		}
		returnString += stringIn;
		returnString += num_group_matches_on_date + ":";
		groupness = (group_scores == null) ? 0 : group_scores.Length;
		stringIn = groupness + ":";
		for(i = 0; i < groupness; i++)
		{
			if(group_scores[i] == null)
			{
				stringIn += "-1:";
				continue;
			}
			stringIn += (int)group_scores[i].x + ":";
			stringIn += (int)group_scores[i].y + ":";
		}
		returnString += stringIn;
		returnString += current_group_match + ":";
		returnString += selected_match + ":";
		groupness = (earned_tp_by_match == null) ? 0 : earned_tp_by_match.Length;
		stringIn = groupness + ":";
		for(i = 0; i < groupness; i++)
			stringIn += earned_tp_by_match[i] + ":";
		returnString += stringIn;
		returnString += total_earned_tp + ":";
		returnString += total_earned_sp + ":";
		returnString += active_challenge_index + ":";
		if(user_won_tournament)
			returnString += "1:";
		else
			returnString += "0:";
		//
		return returnString;
	}
	//****************************
	public static Qualifiers2018Data FromString(string _string)
	{
		Qualifiers2018Data qfData = new Qualifiers2018Data();

		if(_string == null || _string.Length == 0)
			return qfData;
		//
		string[] sw_contents = null;
		sw_contents = _string.Split(':');
		if(sw_contents.Length == 0)
			return qfData;
		//
		int j = 0;
		int k = 0;
		int index1 = 0;
		int array_elements = 0;
		int matches_count = 0;
		SimpleVector[] partidos = null;
		SimpleVector[] marcadores = null;
		//
		qfData.user_team = int.Parse(sw_contents[1]);
		qfData.user_league = int.Parse(sw_contents[2]);
		qfData.difficulty = int.Parse(sw_contents[3]);
		index1 = 4;
		//******
		array_elements = int.Parse(sw_contents[ index1 ]);//number of elements
		index1++;
		qfData.players_loading_order = new int[array_elements];
		for(j = 0; j < array_elements; j++)
		{
			qfData.players_loading_order[j] = int.Parse(sw_contents[ index1 ]);
			index1++;
		}
		qfData.team_formation = int.Parse(sw_contents[ index1 ]);
		index1++;
		qfData.team_df_style = int.Parse(sw_contents[ index1 ]);
		index1++;
		qfData.team_mf_style = int.Parse(sw_contents[ index1 ]);
		index1++;
		qfData.team_fw_style = int.Parse(sw_contents[ index1 ]);
		index1++;
		//******
		array_elements = int.Parse(sw_contents[ index1 ]);//number of elements
		index1++;
		qfData.group_rival_teams = new int[array_elements];
		for(j = 0; j < array_elements; j++)
		{
			qfData.group_rival_teams[j] = int.Parse(sw_contents[ index1 ]);
			index1++;
		}
		//
		array_elements = int.Parse(sw_contents[ index1 ]);//number of fechas
		index1++;
		qfData.group_calendar = new InfoPartidosPorFecha[array_elements];
		for(j = 0; j < array_elements; j++)
		{
			matches_count = int.Parse(sw_contents[ index1 ]);
			index1++;
			partidos = new SimpleVector[matches_count];
			marcadores = new SimpleVector[matches_count];
			for(k = 0; k < matches_count; k++)
			{
				partidos[k] = new SimpleVector(int.Parse(sw_contents[ index1 ]), int.Parse(sw_contents[ index1 + 1 ]));
				marcadores[k] = new SimpleVector(int.Parse(sw_contents[ index1 + 2 ]), int.Parse(sw_contents[ index1 + 3 ]));
				index1 += 4;
			}
			qfData.group_calendar[j] = new InfoPartidosPorFecha(partidos, marcadores);
		}
		qfData.num_group_matches_on_date = int.Parse(sw_contents[ index1 ]);
		index1++;
		//
		array_elements = int.Parse(sw_contents[ index1 ]);//number of elements
		index1++;
		qfData.group_scores = new SimpleVector[array_elements];
		for(j = 0; j < array_elements; j++)
		{
			k = int.Parse(sw_contents[ index1 ]);
			index1++;
			if(k != -1)
			{
				qfData.group_scores[j] = new SimpleVector();
				qfData.group_scores[j].x = k;
				qfData.group_scores[j].y = int.Parse(sw_contents[ index1 ]);
				index1++;
			}
		}
		qfData.current_group_match = int.Parse(sw_contents[ index1 ]);
		index1++;
		qfData.selected_match = int.Parse(sw_contents[ index1 ]);
		index1++;
		//
		array_elements = int.Parse(sw_contents[ index1 ]);//number of elements
		index1++;
		qfData.earned_tp_by_match = new int[array_elements];
		for(j = 0; j < array_elements; j++)
		{
			qfData.earned_tp_by_match[j] = int.Parse(sw_contents[ index1 ]);
			index1++;
		}
		qfData.total_earned_tp = int.Parse(sw_contents[ index1 ]);
		index1++;
		qfData.total_earned_sp = int.Parse(sw_contents[ index1 ]);
		index1++;
		qfData.active_challenge_index = int.Parse(sw_contents[ index1 ]);
		index1++;
		qfData.user_won_tournament = (int.Parse(sw_contents[ index1 ]) == 1);
		index1++;
		return qfData;
	}
}
