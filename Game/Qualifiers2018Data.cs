/*
 * Holds a user's whole Qualifiers2018 run: team, league and difficulty, a round-robin calendar
 * with its scores, training and special points, challenge progress, per-player training slots,
 * bought powers and vigor penalties by date. reset starts a run and builds the calendar, and the
 * arrays sized from it, through createCalendar. Between matches, the register*, training, power
 * and health methods update these fields in place. Many arrays are flat tables indexed as date *
 * width + column. ToString and FromString turn the state into one colon-separated string and back,
 * so both must handle the fields in the same order.
 */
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
	/// <summary>
	/// active_challenge_index walks this array in order, so its position in the array is also the
	/// challenge's rank in the run.
	/// </summary>
	[System.NonSerialized] public static int[] challenges_id = new int[]{ChallengeData.CHLLG_QF2018_01, ChallengeData.CHLLG_QF2018_02, ChallengeData.CHLLG_QF2018_03, ChallengeData.CHLLG_QF2018_04, ChallengeData.CHLLG_QF2018_05};

	[System.NonSerialized] public static int SUBSTITUTION_PLAYERS_COUNT = 5;

	// Entrenamiento: por jugador (indice para stats, 0-15) el id y la fecha de cada nivel entrenado (-1: sin entrenar)
	[System.NonSerialized] public static int TEAM_PLAYERS_COUNT = 16;
	[System.NonSerialized] public static int TRAINING_LEVELS_COUNT = 5;	// los StatsTrainingData hasta MAX_STATS_TRAIN_ID
	/// <summary>
	/// Laid out as [player * TRAINING_LEVELS_COUNT + level] and filled from level 0 upward;
	/// player_training_dates holds the fecha of the same slot, so the two arrays are read together.
	/// </summary>
	public int[] player_training_ids;
	public int[] player_training_dates;

	// Poderes comprados: jugador, id del poder y fecha en que se descarto (-1: equipado)
	public int[] bought_power_player;
	/// <summary>
	/// The three bought_power_* arrays are parallel: row i is one purchase. buyPower only appends
	/// rows and marks replaced ones with a discard date, so past fechas can still see which powers
	/// were equipped then.
	/// </summary>
	public int[] bought_power_id;
	public int[] bought_power_discard_date;

	// Vigor: [fecha * TEAM_PLAYERS_COUNT + jugador] penalizacion acumulada con que el jugador llega a la fecha
	public float[] acum_health_penalty;
	/// <summary>
	/// Indexed by PlayerControl.creation_index. It is not written by ToString, so after FromString
	/// every entry is false until resetAfterCurrentMatchRecoverHealth runs again.
	/// </summary>
	public bool[] after_current_match_recover_health;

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
	// Nuevo torneo: todos los equipos de la liga del usuario, todos contra todos
	public virtual void reset(int _user_team, int _user_league, int _difficulty)
	{
		int i = 0;
		user_team = _user_team;
		user_league = _user_league;
		difficulty = _difficulty;
		// Starts as the identity order 0, 1, 2, ... for the full PLAYERS_LOADING_ORDER_LENGTH.
		players_loading_order = new int[CarreraData.PLAYERS_LOADING_ORDER_LENGTH];
		for(i = 0; i < players_loading_order.Length; i++)
			players_loading_order[i] = i;
		// A clone, so later changes to group_rival_teams don't reach the League's own team_list.
		group_rival_teams = (int[])League.getLeague(user_league).team_list.Clone();
		// Must run before the next lines, which size earned_tp_by_match and acum_health_penalty
		// from group_calendar.Length.
		createCalendar();
		current_group_match = 0;
		selected_match = 0;
		user_won_tournament = false;
		earned_tp_by_match = new int[group_calendar.Length];
		total_earned_tp = 0;
		total_earned_sp = 0;
		active_challenge_index = 0;
		player_training_ids = new int[TEAM_PLAYERS_COUNT * TRAINING_LEVELS_COUNT];
		player_training_dates = new int[TEAM_PLAYERS_COUNT * TRAINING_LEVELS_COUNT];
		// -1 in both arrays marks an empty slot; getPlayerTrainingLevel stops counting at the
		// first one.
		for(i = 0; i < player_training_ids.Length; i++)
		{
			player_training_ids[i] = -1;
			player_training_dates[i] = -1;
		}
		// Zero-length, not null, so buyPower can grow them with Array.Resize and the loops over
		// them run zero times.
		bought_power_player = new int[0];
		bought_power_id = new int[0];
		bought_power_discard_date = new int[0];
		acum_health_penalty = new float[group_calendar.Length * TEAM_PLAYERS_COUNT];
		after_current_match_recover_health = new bool[TEAM_PLAYERS_COUNT];
	}

	// metodo del circulo: el primer equipo fijo, los demas rotan; una fecha por ronda, la mitad de los equipos por partido
	public virtual void createCalendar()
	{
		// Trace with teams A B C D: three fechas of two matches. Fecha 0 gives A-D and B-C;
		// rotation becomes A D B C; fecha 1 gives C-A and D-B; then A C D B gives A-B and C-D.
		int teams_count = group_rival_teams.Length;
		int dates_count = teams_count - 1;
		int[] rotation = new int[teams_count];
		SimpleVector[] partidos = null;
		int date = 0;
		int i = 0;
		int tmp = 0;
		for(i = 0; i < teams_count; i++)
			rotation[i] = group_rival_teams[i];
		// With an odd team count this rounds down, so the middle entry of rotation gets no match
		// that fecha and getTeamMatchIndexOnDate returns -1 for it.
		num_group_matches_on_date = teams_count / 2;
		group_calendar = new InfoPartidosPorFecha[dates_count];
		group_scores = new SimpleVector[dates_count * num_group_matches_on_date];
		for(date = 0; date < dates_count; date++)
		{
			partidos = new SimpleVector[num_group_matches_on_date];
			// Match i pairs rotation[i] with its mirror rotation[teams_count - 1 - i]; the
			// first-named team of the pair (x) counts as the home side.
			for(i = 0; i < num_group_matches_on_date; i++)
			{
				// locales y visitantes alternados por fecha: el equipo fijo segun la fecha, los que rotan segun su lugar
				if(i == 0 ? date % 2 == 0 : i % 2 == 1)
					partidos[i] = new SimpleVector(rotation[i], rotation[teams_count - 1 - i]);
				else
					partidos[i] = new SimpleVector(rotation[teams_count - 1 - i], rotation[i]);
			}
			group_calendar[date] = new InfoPartidosPorFecha(partidos);
			// Shifts every entry but index 0 one place right and wraps the last one into index 1,
			// so the first team stays fixed while the others meet it in turn.
			tmp = rotation[teams_count - 1];
			for(i = teams_count - 1; i > 1; i--)
				rotation[i] = rotation[i - 1];
			rotation[1] = tmp;
		}
	}

	//****************************
	// Calendar
	public virtual void selectCurrentDefaultMatch()
	{
		// Once every fecha has been played, current_group_match equals group_calendar.Length, so
		// it is clamped to the last fecha to keep the index valid.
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
		// Returns the first match holding the team; the calendar puts each team in at most one
		// match per fecha.
		SimpleVector[] partidos = group_calendar[_date].partidos_por_fecha;
		int i = 0;
		for(i = 0; i < partidos.Length; i++)
			if((int)partidos[i].x == _team_id || (int)partidos[i].y == _team_id)
				return i;
		return -1;
	}

	// la ultima fecha de la fase de grupos es la que se juega
	public virtual bool isFase1FinalMatch()
	{
		return selected_match == group_calendar.Length - 1;
	}

	public virtual bool userIsInPosition(int _position)
	{
		PositionTableData position_table = null;
		// A fresh table is built and sorted on every call, so the answer reflects group_scores as
		// they are right now.
		position_table = new PositionTableData(PositionTableData.POSITION_TABLE_QUALIFIERS2018);
		position_table.sort();
		return position_table.getTeamPosition(user_team) == _position;
	}

	//****************************
	// Scores
	public virtual void registerCurrentGroupUserScore(MatchControl _matchControl)
	{
		// The score is stored so x always belongs to partidos_por_fecha[match].x, treating
		// score[0] as the user team's goals: if the user is the y side, the two values are
		// swapped.
		int match_index = 0;
		match_index = getTeamMatchIndexOnDate(user_team, selected_match);
		if(match_index == -1)
			return;
		if((int)group_calendar[selected_match].partidos_por_fecha[match_index].x == user_team)
			group_scores[selected_match * num_group_matches_on_date + match_index] = new SimpleVector(_matchControl.score[0], _matchControl.score[1]);
		else
			group_scores[selected_match * num_group_matches_on_date + match_index] = new SimpleVector(_matchControl.score[1], _matchControl.score[0]);
	}

	// los demas partidos de la fecha: el marcador predefinido o uno al azar
	public virtual void registerCurrentGroupScores(MatchControl _matchControl)
	{
		InfoPartidosPorFecha fecha = group_calendar[selected_match];
		int user_match = getTeamMatchIndexOnDate(user_team, selected_match);
		int i = 0;
		for(i = 0; i < fecha.partidos_por_fecha.Length; i++)
		{
			if(i == user_match)
				continue;
			// Matches with a preset marcador use it; the rest get each side 0 to 3 goals, since
			// the int form of Random.Range excludes its upper bound. Example: with 3 matches per
			// fecha, fecha 2 match 1 lands in group_scores[7].
			if(fecha.hasDefaultScore(i))
				group_scores[selected_match * num_group_matches_on_date + i] = new SimpleVector(fecha.marcadores_por_fecha[i].x, fecha.marcadores_por_fecha[i].y);
			else
				group_scores[selected_match * num_group_matches_on_date + i] = new SimpleVector(Random.Range(0, 4), Random.Range(0, 4));
		}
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
		// Needs active_challenge_index below challenges_id.Length; currentChallengeAcomplished
		// checks this before calling.
		return challenges_id[active_challenge_index];
	}

	// el desafio activo, ya disponible en la fecha jugada, se cumplio en el partido
	public virtual bool currentChallengeAcomplished(MatchControl _matchControl)
	{
		ChallengeData challenge = null;
		// Past the last challenge, every one has been passed and none is left to accomplish.
		if(active_challenge_index >= challenges_id.Length)
			return false;
		challenge = ChallengeData.getData(getCurrentChallengeId());
		// A challenge not yet unlocked for the fecha being played can't count, even if its
		// condition was met.
		if(challenge.available_on_date > selected_match)
			return false;
		return challenge.isAccomplished(_matchControl);
	}

	//****************************
	// Training
	// niveles entrenados hasta la fecha (inclusive: se entrena antes de jugarla)
	public virtual int getPlayerTrainingLevel(int _player_index, int _date)
	{
		int level = 0;
		int i = 0;
		// Counts filled slots whose fecha is not after _date. With slot dates 0, 2, -1, -1, -1 and
		// _date 1, the loop stops at the second slot and the level is 1.
		for(i = 0; i < TRAINING_LEVELS_COUNT; i++)
		{
			if(player_training_dates[_player_index * TRAINING_LEVELS_COUNT + i] == -1 || player_training_dates[_player_index * TRAINING_LEVELS_COUNT + i] > _date)
				break;
			level++;
		}
		return level;
	}

	// un entrenamiento por fecha: el siguiente, en la fecha posterior al ultimo
	public virtual int getPlayerNextTrainingAvailableDate(int _player_index)
	{
		int i = 0;
		int next_date = 0;
		// Keeps the fecha of the last filled slot plus one. With dates 0, 2, -1, -1, -1 the result
		// is 3; with no training it is 0.
		for(i = 0; i < TRAINING_LEVELS_COUNT; i++)
			if(player_training_dates[_player_index * TRAINING_LEVELS_COUNT + i] != -1)
				next_date = player_training_dates[_player_index * TRAINING_LEVELS_COUNT + i] + 1;
		return next_date;
	}

	// los entrenamientos del nivel siguiente al del jugador en la fecha actual
	public virtual StatsTrainingData[] getPlayerTrainingOptions(int _player_index)
	{
		System.Collections.Generic.List<StatsTrainingData> options = new System.Collections.Generic.List<StatsTrainingData>();
		StatsTrainingData training = null;
		int level = getPlayerTrainingLevel(_player_index, current_group_match);
		int id = 0;
		if(level < TRAINING_LEVELS_COUNT)
		{
			// Scans every training id; entries whose data has id -1 are skipped, and only those
			// one level above the current one are offered. At level TRAINING_LEVELS_COUNT the list
			// is empty.
			for(id = 0; id <= StatsTrainingData.MAX_STATS_TRAIN_ID; id++)
			{
				training = StatsTrainingData.getData(id);
				if(training.id != -1 && training.train_level == level + 1)
					options.Add(training);
			}
		}
		return options.ToArray();
	}

	// se paga con TP y queda en la fecha actual
	public virtual void applyTraining(int _player_index, int _training_id)
	{
		// The new training goes into the first slot not yet counted at current_group_match, dated
		// to that fecha, and its cost is taken from the TP total.
		int level = getPlayerTrainingLevel(_player_index, current_group_match);
		player_training_ids[_player_index * TRAINING_LEVELS_COUNT + level] = _training_id;
		player_training_dates[_player_index * TRAINING_LEVELS_COUNT + level] = current_group_match;
		addTotalEarnedTP(-StatsTrainingData.getData(_training_id).cost);
	}

	// la suma de los bonos de los entrenamientos hechos hasta la fecha
	public virtual PlayerStats getHistoricalStatsTraining(int _player_index, int _date)
	{
		PlayerStats stats = new PlayerStats();
		int level = getPlayerTrainingLevel(_player_index, _date);
		int i = 0;
		// Adds the stats_bonus of every slot counted up to _date, so a training dated after _date
		// adds nothing.
		for(i = 0; i < level; i++)
			stats.add(StatsTrainingData.getData(player_training_ids[_player_index * TRAINING_LEVELS_COUNT + i]).stats_bonus);
		return stats;
	}

	//****************************
	// Powers
	// null si el jugador no tiene equipado un poder de ese tipo
	public virtual PowerData getStrongestBoughtPowerOfTypeForPlayer(int _player_index, int _power_type)
	{
		PowerData strongest = null;
		PowerData power = null;
		int i = 0;
		for(i = 0; i < bought_power_id.Length; i++)
		{
			// Skips rows of other players and rows already discarded; among the rest, the highest
			// level of the type wins, and on a tie the earlier row is kept.
			if(bought_power_player[i] != _player_index || bought_power_discard_date[i] != -1)
				continue;
			power = PowerData.getPower(bought_power_id[i]);
			if(power.type == _power_type && (strongest == null || power.level > strongest.level))
				strongest = power;
		}
		return strongest;
	}

	// se paga con SP; con _replace_slot (!= -1) el poder de ese puesto queda descartado desde la fecha actual
	public virtual void buyPower(MatchControl _matchControl, PlayerControl _player_control, int _replace_slot, PowerData _power_data)
	{
		int player_index = _player_control.getPlayerIndexForStats();
		int replaced_id = 0;
		int i = 0;
		// Every active row of this player with the replaced id gets current_group_match as its
		// discard date, and the power leaves the player's stats before the new one is added.
		if(_replace_slot != -1)
		{
			replaced_id = _player_control.player_stats_control.getPowerInSlotId(_replace_slot);
			for(i = 0; i < bought_power_id.Length; i++)
				if(bought_power_player[i] == player_index && bought_power_id[i] == replaced_id && bought_power_discard_date[i] == -1)
					bought_power_discard_date[i] = current_group_match;
			_player_control.player_stats_control.removePower(replaced_id);
		}
		// All three parallel arrays grow by one together, so row i stays aligned across them.
		i = bought_power_id.Length;
		System.Array.Resize(ref bought_power_player, i + 1);
		System.Array.Resize(ref bought_power_id, i + 1);
		System.Array.Resize(ref bought_power_discard_date, i + 1);
		bought_power_player[i] = player_index;
		bought_power_id[i] = _power_data.special_id;
		bought_power_discard_date[i] = -1;
		_player_control.player_stats_control.addPower(_power_data);
		addTotalEarnedSP(-_power_data.buy_cost);
	}

	public virtual bool powerIsDiscardedForPlayer(PlayerControl _player_control, int _date, int _power_id)
	{
		int player_index = _player_control.getPlayerIndexForStats();
		int i = 0;
		// True only if a discard date exists and is not after _date: a power discarded at fecha 3
		// is still active when fecha 2 is checked.
		for(i = 0; i < bought_power_id.Length; i++)
			if(bought_power_player[i] == player_index && bought_power_id[i] == _power_id && bought_power_discard_date[i] != -1 && bought_power_discard_date[i] <= _date)
				return true;
		return false;
	}

	//****************************
	// Health
	// como Latam2015Data: los titulares se cansan, los suplentes se recuperan
	public virtual void resetAfterCurrentMatchRecoverHealth(MatchControl _matchControl)
	{
		int i = 0;
		// Entries 11 to 15 of team 0 are marked to recover; the first 11 are marked to take a
		// penalty.
		for(i = 0; i < TEAM_PLAYERS_COUNT; i++)
			after_current_match_recover_health[_matchControl.getPlayerFromTeam(0, i).creation_index] = (i >= 11);
	}

	// los que descansaron llegan a la fecha siguiente sin penalizacion
	public virtual void applyAfterMatchAccumHealthRecovery(MatchControl _matchControl, int _date)
	{
		int player_index = 0;
		int i = 0;
		// On the last fecha there is no next-fecha row in acum_health_penalty, so both after-match
		// methods stop here.
		if(_date + 1 >= group_calendar.Length)
			return;
		for(i = 0; i < TEAM_PLAYERS_COUNT; i++)
		{
			player_index = _matchControl.getPlayerFromTeam(0, i).creation_index;
			if(after_current_match_recover_health[player_index])
				acum_health_penalty[(_date + 1) * TEAM_PLAYERS_COUNT + player_index] = 0;
		}
	}

	// los que jugaron llegan a la fecha siguiente con lo que perdieron de vigor (2 como minimo)
	public virtual void applyAfterMatchAccumHealthPenalty(MatchControl _matchControl, int _date)
	{
		PlayerControl player_control = null;
		int player_index = 0;
		float penalty = 0;
		int i = 0;
		if(_date + 1 >= group_calendar.Length)
			return;
		for(i = 0; i < TEAM_PLAYERS_COUNT; i++)
		{
			player_control = _matchControl.getPlayerFromTeam(0, i);
			player_index = player_control.creation_index;
			if(!after_current_match_recover_health[player_index])
			{
				// Vigor lost beyond what was already carried. Example: carried 10 and
				// current_health 85 give the factor times 5; below 2 it becomes 2, so the next
				// fecha starts at 12.
				penalty = Competicion.CURRENT_HEALTH_TO_HEALTH_PENALTY_FACTOR * ((100 - getTotalAfterMatchAcumHealthPenalty(player_index, _date)) - player_control.player_stats_control.current_health);
				if(penalty < 2)
					penalty = 2;
				acum_health_penalty[(_date + 1) * TEAM_PLAYERS_COUNT + player_index] = getTotalAfterMatchAcumHealthPenalty(player_index, _date) + penalty;
			}
		}
	}

	public virtual float getTotalAfterMatchAcumHealthPenalty(int _player_index, int _date)
	{
		// Read from the row of _date itself, meaning the penalty the player carried into that
		// fecha.
		return acum_health_penalty[_date * TEAM_PLAYERS_COUNT + _player_index];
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
		// The first field follows a fixed header token, which FromString skips by starting at
		// index 1.
		returnString += user_team + ":";
		returnString += user_league + ":";
		returnString += difficulty + ":";
		returnString += intArrayToString(players_loading_order);
		returnString += team_formation + ":";
		returnString += team_df_style + ":";
		returnString += team_mf_style + ":";
		returnString += team_fw_style + ":";

		returnString += intArrayToString(group_rival_teams);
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
		// A null score takes one token, -1, and any other takes two; FromString tells the two
		// apart by that first value.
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
		returnString += intArrayToString(earned_tp_by_match);
		returnString += total_earned_tp + ":";
		returnString += total_earned_sp + ":";
		returnString += active_challenge_index + ":";
		if(user_won_tournament)
			returnString += "1:";
		else
			returnString += "0:";
		// entrenamiento, poderes y vigor
		returnString += intArrayToString(player_training_ids);
		returnString += intArrayToString(player_training_dates);
		returnString += intArrayToString(bought_power_player);
		returnString += intArrayToString(bought_power_id);
		returnString += intArrayToString(bought_power_discard_date);
		// Floats are written with the invariant culture, so the decimal mark is always a dot and
		// can't be mistaken for the ':' separator or change with the device locale.
		groupness = acum_health_penalty.Length;
		stringIn = groupness + ":";
		for(i = 0; i < groupness; i++)
			stringIn += acum_health_penalty[i].ToString(System.Globalization.CultureInfo.InvariantCulture) + ":";
		returnString += stringIn;
		//
		return returnString;
	}
	//****************************
	public static Qualifiers2018Data FromString(string _string)
	{
		Qualifiers2018Data qfData = new Qualifiers2018Data();

		// An empty or null string gives a default object with all arrays null.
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
		qfData.players_loading_order = intArrayFromString(sw_contents, ref index1);
		qfData.team_formation = int.Parse(sw_contents[ index1 ]);
		index1++;
		qfData.team_df_style = int.Parse(sw_contents[ index1 ]);
		index1++;
		qfData.team_mf_style = int.Parse(sw_contents[ index1 ]);
		index1++;
		qfData.team_fw_style = int.Parse(sw_contents[ index1 ]);
		index1++;
		//******
		qfData.group_rival_teams = intArrayFromString(sw_contents, ref index1);
		//
		array_elements = int.Parse(sw_contents[ index1 ]);//number of fechas
		// Every match rebuilt here gets a marcador, so a match saved without one comes back as
		// (-1, -1) rather than null.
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
				// Four tokens per match: both teams, then both marcador values.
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
			// -1 means no score for that slot, which stays null; anything else is x, and the next
			// token is y.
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
		qfData.earned_tp_by_match = intArrayFromString(sw_contents, ref index1);
		qfData.total_earned_tp = int.Parse(sw_contents[ index1 ]);
		index1++;
		qfData.total_earned_sp = int.Parse(sw_contents[ index1 ]);
		index1++;
		qfData.active_challenge_index = int.Parse(sw_contents[ index1 ]);
		index1++;
		qfData.user_won_tournament = (int.Parse(sw_contents[ index1 ]) == 1);
		index1++;
		qfData.player_training_ids = intArrayFromString(sw_contents, ref index1);
		qfData.player_training_dates = intArrayFromString(sw_contents, ref index1);
		qfData.bought_power_player = intArrayFromString(sw_contents, ref index1);
		qfData.bought_power_id = intArrayFromString(sw_contents, ref index1);
		qfData.bought_power_discard_date = intArrayFromString(sw_contents, ref index1);
		array_elements = int.Parse(sw_contents[ index1 ]);//number of elements
		index1++;
		qfData.acum_health_penalty = new float[array_elements];
		for(j = 0; j < array_elements; j++)
		{
			qfData.acum_health_penalty[j] = float.Parse(sw_contents[ index1 ], System.Globalization.CultureInfo.InvariantCulture);
			index1++;
		}
		// Not saved, so it is rebuilt all false with TEAM_PLAYERS_COUNT entries.
		qfData.after_current_match_recover_health = new bool[TEAM_PLAYERS_COUNT];
		return qfData;
	}

	// cantidad de elementos y los elementos (sin arreglo, ninguno)
	private static string intArrayToString(int[] _array)
	{
		// A null array is written as a zero count, so it loads back as an empty array, not null.
		if(_array == null)
			return "0:";
		string str = _array.Length + ":";
		int i = 0;
		for(i = 0; i < _array.Length; i++)
			str += _array[i] + ":";
		return str;
	}

	private static int[] intArrayFromString(string[] _contents, ref int _index)
	{
		// Reads the count, then that many ints, leaving _index on the first token after the array.
		int[] array = new int[int.Parse(_contents[_index])];
		int i = 0;
		_index++;
		for(i = 0; i < array.Length; i++)
		{
			array[i] = int.Parse(_contents[_index]);
			_index++;
		}
		return array;
	}
}
