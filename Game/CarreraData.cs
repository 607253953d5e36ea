/*
 * Holds one player's career progress and encodes it as a colon-separated text record. The record
 * covers unlocked teams, the 32-entry players loading order, formation and line styles, challenge
 * and season counters, and the won-tournament ids. ToString writes the fields in a fixed order and
 * FromString reads them back in that same order, so the two methods must change together. Match
 * code reads the formation to choose the user's squad slot. It also reports tournament wins, which
 * advance seasons and set offer flags on the camera's GameControl.
 */
using UnityEngine;

[System.Serializable]

public class CarreraData
{
	/// <summary>
	/// Fixes how many loading-order entries are initialised, written and parsed; ToString and
	/// FromString both assume exactly this many.
	/// </summary>
	[System.NonSerialized] public static int PLAYERS_LOADING_ORDER_LENGTH = 32;

	public Competicion current_competition;
	public int[] players_loading_order;
	public int team_formation;
	public int team_df_style;
	public int team_mf_style;
	public int team_fw_style;

	public WonTournamentsHandler won_tournaments_handler;

	public int max_unlocked_season;
	public int current_season;
	public int current_season_won_tournaments_count;

	public bool[] unlocked_teams;

	public PlayerControl ingame_user_character;

	public int current_active_challenge_index;
	
	/// <summary>
	/// Challenge ids by challenge index; getCurrentChallengeId indexes it directly, so
	/// current_active_challenge_index must stay within 0–2.
	/// </summary>
	[System.NonSerialized] public static int[] challenges_id = new int[]{ChallengeData.CHLLG_CARRERA_01, ChallengeData.CHLLG_CARRERA_02, ChallengeData.CHLLG_CARRERA_03};

	/// <summary>
	/// The handler passed here is replaced at once, because reset() creates a fresh one.
	/// </summary>
	public CarreraData(): this(new WonTournamentsHandler(), new bool[Teams.TEAM_COUNT], new int[PLAYERS_LOADING_ORDER_LENGTH])
	{
		reset();
	}
	public CarreraData(WonTournamentsHandler won_tournaments_handler, bool[] _unlocked_teams, int[] _players_loading_order)
	{
		this.won_tournaments_handler = won_tournaments_handler;
		this.unlocked_teams = _unlocked_teams;
		this.players_loading_order = _players_loading_order;
	}
	/// <summary>
	/// Leaves max_unlocked_season, unlocked_teams, formation and styles untouched; only the loading
	/// order, season counters and won list are cleared.
	/// </summary>
	public virtual void reset()
	{
		initPlayersLoadingOrder();
		current_season = 0;
		current_season_won_tournaments_count = 0;
		won_tournaments_handler = new WonTournamentsHandler();
	}
	public virtual void initPlayersLoadingOrder()
	{
		if(players_loading_order == null)
			players_loading_order = new int[PLAYERS_LOADING_ORDER_LENGTH];
		
		// Identity order: slot k gets k, so entries run 0..31.
		for(int k = 0; k < PLAYERS_LOADING_ORDER_LENGTH; k++)
			players_loading_order[k] = k;
	}

	public virtual void unlockTeam(int _team_id)
	{
		// Lazily allocated so a deserialized object with a null array still works; an id outside
		// the array's bounds throws.
		if(unlocked_teams == null)
			unlocked_teams = new bool[Teams.TEAM_COUNT];
		unlocked_teams[_team_id] = true;
	}

	/// <summary>
	/// This and the next four wrappers create an empty handler when the field is null, so callers
	/// never reach a null handler.
	/// </summary>
	public virtual bool isTournamentIdInWonList(int _id)
	{
		if(won_tournaments_handler == null)
			won_tournaments_handler = new WonTournamentsHandler();
		return won_tournaments_handler.isTournamentIdInWonList(_id);
	}
	public virtual void addWonTournamentList(int _id)
	{
		if(won_tournaments_handler == null)
			won_tournaments_handler = new WonTournamentsHandler();
		won_tournaments_handler.addWonTournamentList(_id);
	}
	public virtual int getWonTournamentsListLength()
	{
		if(won_tournaments_handler == null)
			won_tournaments_handler = new WonTournamentsHandler();
		return won_tournaments_handler.won_tournament_list.Length;
	}
	public virtual int getWonTournamentInList(int _index)
	{
		if(won_tournaments_handler == null)
			won_tournaments_handler = new WonTournamentsHandler();
		return won_tournaments_handler.won_tournament_list[_index];
	}
	public virtual int getTournamentIdAddSerial(int _tournament_id)
	{
		if(won_tournaments_handler == null)
			won_tournaments_handler = new WonTournamentsHandler();
		return won_tournaments_handler.getTournamentIdAddSerial(_tournament_id);
	}

	/// <summary>
	/// Picks the slot range for the user's field position and formation, then returns the slot
	/// whose default_level_d is lowest (the first wins ties). For example, FW in 4-3-3 scans slots
	/// 8, 9 and 10. MF in 4-4-2 scans slots 5–8. Any other position leaves the count at 0, so the
	/// method returns 0.
	/// </summary>
	public virtual int getBestPositionForUserCharacter()
	{
		MatchControl match_control = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
		int pos_0 = 0;
		int num_players_find = 0;
		if(match_control.user_character.field_position == PlayerStats.FIELD_POSITION_DF)
		{
			pos_0 = 1;
			// A three-back formation has 3 defenders in slots 1–3; otherwise slots 1–4 are
			// scanned.
			if(team_formation == FormationData.FORMATION_GENERAL_3_5_2 || team_formation == FormationData.FORMATION_GENERAL_3_4_3)
				num_players_find = 3;
			else
				num_players_find = 4;
		}
		else if(match_control.user_character.field_position == PlayerStats.FIELD_POSITION_MF)
		{
			if(team_formation == FormationData.FORMATION_GENERAL_3_5_2 || team_formation == FormationData.FORMATION_GENERAL_3_4_3)
				pos_0 = 4;
			else
				pos_0 = 5;
			// A formation not listed here falls to 2 midfielders.
			if(team_formation == FormationData.FORMATION_GENERAL_4_5_1 || team_formation == FormationData.FORMATION_GENERAL_3_5_2)
				num_players_find = 5;
			else if(team_formation == FormationData.FORMATION_GENERAL_4_4_2 || team_formation == FormationData.FORMATION_GENERAL_3_4_3)
				num_players_find = 4;
			else if(team_formation == FormationData.FORMATION_GENERAL_4_3_3)
				num_players_find = 3;
			else
				num_players_find = 2;
		}
		else if(match_control.user_character.field_position == PlayerStats.FIELD_POSITION_FW)
		{
			if(team_formation == FormationData.FORMATION_GENERAL_4_5_1)
			{
				pos_0 = 10;
				num_players_find = 1;
			}
			else if(team_formation == FormationData.FORMATION_GENERAL_4_4_2 || team_formation == FormationData.FORMATION_GENERAL_3_5_2)
			{
				pos_0 = 9;
				num_players_find = 2;
			}
			else if(team_formation == FormationData.FORMATION_GENERAL_4_3_3 || team_formation == FormationData.FORMATION_GENERAL_3_4_3)
			{
				pos_0 = 8;
				num_players_find = 3;
			}
			else
			{
				pos_0 = 7;
				num_players_find = 4;
			}
		}
		int best_index = 0;
		PlayerStats best_stats = null;
		PlayerStats temp_stats;
		for(int k = pos_0; k < pos_0+num_players_find; k++)
		{
			temp_stats = Teams.getPlayerStats(match_control.user_character.team, k);
			// k == pos_0 seeds best_stats before it is dereferenced. After that, a player replaces
			// the current pick only when strictly lower.
			if(k == pos_0 || !(temp_stats.default_level_d >= best_stats.default_level_d))
			{
				best_stats = temp_stats;
				best_index = k;
			}
		}
		return best_index;
	}

	public virtual void notifyWonTournament(MatchControl _matchControl)
	{
		// Only a tournament not already in the won list counts; this method does not add it to the
		// list.
		if(!won_tournaments_handler.isTournamentIdInWonList(current_competition.id))
		{
			if(current_competition.team_offers != -1)
			{
				GameControl gameControl = (GameControl)Camera.main.GetComponent(typeof(GameControl));
				gameControl.got_tournament_team_offer = true;
			}
			// Only wins in the highest unlocked season advance progress. The counter lives on
			// _matchControl.carrera, not necessarily on this instance.
			if(current_competition.season == max_unlocked_season)
			{
				_matchControl.carrera.current_season_won_tournaments_count++;
				// Once the season's required win count is reached, the counter resets to 0 and the
				// next season unlocks. For example, if 3 wins are needed, the third win moves
				// max_unlocked_season from 0 to 1.
				if(_matchControl.carrera.current_season_won_tournaments_count == Season.num_competition_victories_needed[max_unlocked_season])
				{
					_matchControl.carrera.current_season_won_tournaments_count = 0;
					max_unlocked_season++;
					GameControl gameControl = (GameControl)Camera.main.GetComponent(typeof(GameControl));
					gameControl.got_season_team_offer = true;
				}
			}
		}
	}
	public virtual bool isChallengeIndexAvailable(int _index)
	{
		// Challenge n needs season n unlocked, so index 0 is available from the start.
		return _index <= max_unlocked_season;
	}
	public virtual bool currentChallengeIsAvailble()
	{
		return current_active_challenge_index <= max_unlocked_season;
	}
	
	public virtual int getCurrentChallengeId()
	{
		return challenges_id[current_active_challenge_index];
	}

	public override string ToString()
	{
		string carrera_string = string.Empty;

		string teams_string = null;
		int teams_count = 0;
		// The leading tag occupies element 0 after FromString splits the text, so the team count
		// sits at element 1.
		carrera_string += "CRA1:";
		teams_string = string.Empty;
		if(unlocked_teams == null)
			unlocked_teams = new bool[Teams.TEAM_COUNT];
		for(int k = 0; k < unlocked_teams.Length; k++)
		{
			if(unlocked_teams[k])
			{
				// Each unlocked id is followed by ':'. Teams 2 and 5 unlocked give "CRA1:2:2:5:".
				teams_string += k+":";
				teams_count++;
			}
		}
		carrera_string += teams_count+":"+teams_string;
		
		teams_string = string.Empty;
		
		for(int k = 0; k < PLAYERS_LOADING_ORDER_LENGTH; k++)
			teams_string += players_loading_order[k]+":";
		carrera_string += teams_string;

		carrera_string += team_formation+":";
		carrera_string += team_df_style+":";
		carrera_string += team_mf_style+":";
		carrera_string += team_fw_style+":";
		carrera_string += current_active_challenge_index+":";
		carrera_string += max_unlocked_season+":";
		carrera_string += current_season+":";
		carrera_string += current_season_won_tournaments_count+":";
		if(won_tournaments_handler == null)
			won_tournaments_handler = new WonTournamentsHandler();
		// The won-tournament part comes last; FromString reads it as a count followed by that many
		// ids.
		carrera_string += won_tournaments_handler.ToString();
		return carrera_string;
	}

	public static CarreraData FromString(string _string)
	{
		string[] _string_array;
		int string_current_count;
		CarreraData returnCarrera;
		if(_string == null)
		{
			return new CarreraData();
		}
		else
		{
			// Element 0 (the tag) is never read or checked.
			_string_array = _string.Split(new char[]{':'});
			if(_string_array.Length == 0)
				return new CarreraData();
		}
		
		int len_teams;
		bool[] unlocked_teams_temp = new bool[Teams.TEAM_COUNT];
		int[] players_loading_order_temp;
		
		// Parsing trusts the layout. Non-numeric text throws FormatException, a truncated record
		// throws IndexOutOfRangeException, and a team id outside TEAM_COUNT also throws.
		len_teams = int.Parse(_string_array[1]);
		for(int k = 0; k < len_teams; k++)
		{
			unlocked_teams_temp[int.Parse(_string_array[2+k])] = true;
		}
		
		players_loading_order_temp = new int[PLAYERS_LOADING_ORDER_LENGTH];
		// Skips the tag, the count and the len_teams ids; with 2 teams, the loading order starts
		// at element 4.
		string_current_count = 2+len_teams;
		for(int k = 0; k < PLAYERS_LOADING_ORDER_LENGTH; k++)
		{
			players_loading_order_temp[k] = int.Parse(_string_array[string_current_count]);
			string_current_count++;
		}
		
		// Passing null is fine here because the handler is assigned after the won list is parsed.
		returnCarrera = new CarreraData(null, unlocked_teams_temp, players_loading_order_temp);
		returnCarrera.team_formation = int.Parse(_string_array[string_current_count]);string_current_count++;
		returnCarrera.team_df_style = int.Parse(_string_array[string_current_count]);string_current_count++;
		returnCarrera.team_mf_style = int.Parse(_string_array[string_current_count]);string_current_count++;
		returnCarrera.team_fw_style = int.Parse(_string_array[string_current_count]);string_current_count++;
		returnCarrera.current_active_challenge_index = int.Parse(_string_array[string_current_count]);string_current_count++;
		returnCarrera.max_unlocked_season = int.Parse(_string_array[string_current_count]);string_current_count++;
		returnCarrera.current_season = int.Parse(_string_array[string_current_count]);string_current_count++;
		returnCarrera.current_season_won_tournaments_count = int.Parse(_string_array[string_current_count]);string_current_count++;
		// Reads the won-list size, then exactly that many ids. Any trailing empty element left by
		// a final ':' is ignored.
		int size = int.Parse(_string_array[string_current_count]);
		int[] array = new int[size];
		string_current_count++;
		for(int k = 0; k < size; k++)
		{
			array[k] = int.Parse(_string_array[string_current_count]);
			string_current_count++;
		}
		WonTournamentsHandler wth = new WonTournamentsHandler(array);
		returnCarrera.won_tournaments_handler = wth;

		return returnCarrera;
	}
}
