/*
 * Builds challenge records from numeric ids and decides after a match whether each one was met.
 * The constructor fills name, reward and unlock slot from either fixed cup-challenge values (ids 1
 * to 5) or the per-position career tables (ids from 100), reading the user character's field
 * position through the main camera's MatchControl. isAccomplished then checks the match counters
 * for cup ids, or compares the user character's four stats against the career threshold tables.
 * The static getters scale those thresholds by position for the text built in
 * getCarreraChallengeDescription.
 */
using UnityEngine;
using System;

using Boo.Lang;

[Serializable]
public class ChallengeData
{
	public static int CHLLG_QF2018_01	= 1;
	public static int CHLLG_QF2018_02	= 2;
	public static int CHLLG_QF2018_03	= 3;
	public static int CHLLG_QF2018_04	= 4;
	public static int CHLLG_QF2018_05	= 5;
	public static int CHLLG_CARRERA_01	= 100;
	public static int CHLLG_CARRERA_02	= 101;
	public static int CHLLG_CARRERA_03	= 102;
	public static int CHLLG_CARRERA_04	= 103;
	public static int CHLLG_CARRERA_05	= 104;

	public int id;

	public String nombre;
	public String descripcion;
	public int reward;
	public int available_on_date;

	public int status;
	/// <summary>
	/// Left at the default of 0, so it is the lowest status value.
	/// </summary>
	public static int STATUS_LOCKED;
	public static int STATUS_AVAILABLE	= 1;
	public static int STATUS_ACCOMPLISHED	= 2;

	/// <summary>
	/// Career thresholds are indexed by id - CHLLG_CARRERA_01; a stat must be strictly greater than
	/// its entry, so -1 is met by any value of 0 or more.
	/// </summary>
	public static int[] chllg_carrera_genstat01 = new int[] {2, -1, 3};				// num partidos seguidos sin perder
	protected static int[] chllg_carrera_specstat01	= new int[] {-1, 8, -1};		// FD = GoalCount
	protected static int[] chllg_carrera_specstat02	= new int[] {-1, -1, -1};		// DF = fail at block | MF = assititon count > 0 | FD = match with 1+ goal
 	protected static int[] chllg_carrera_specstat03	= new int[] {-1, -1, 4};

	/// <summary>
	/// Indexed by id - CHLLG_CARRERA_01, e.g. id 102 gives index 2 and a reward of 76.
	/// </summary>
	public static int[] carrera_challenges_award = new int[] {25, 51, 76, 102, 127, 153, 178, 204, 229, 255,
														   280, 306, 331, 357, 382, 408, 433, 459, 484, 510};

	public ChallengeData(int _id) {
		id = _id;

		// Ids that match no branch (0, or 6 to 99) keep default fields: null name and description,
		// reward 0.
		if (id == CHLLG_QF2018_01) {
			nombre = LanguageHandler.CHLLG_QF2018_01_NAME;
			descripcion = LanguageHandler.CHLLG_QF2018_01_DESC;
			reward = 12;
			available_on_date = 0;
		}
		else if (id == CHLLG_QF2018_02) {
			nombre = LanguageHandler.CHLLG_QF2018_02_NAME;
			descripcion = LanguageHandler.CHLLG_QF2018_02_DESC;
			reward = 15;
			available_on_date = 2;
		}
		else if (id == CHLLG_QF2018_03) {
			nombre = LanguageHandler.CHLLG_QF2018_03_NAME;
			descripcion = LanguageHandler.CHLLG_QF2018_03_DESC;
			reward = 17;
			available_on_date = 4;
		}
		else if (id == CHLLG_QF2018_04) {
			nombre = LanguageHandler.CHLLG_QF2018_04_NAME;
			descripcion = LanguageHandler.CHLLG_QF2018_04_DESC;
			reward = 19;
			available_on_date = 6;
		}
		else if (id == CHLLG_QF2018_05) {
			nombre = LanguageHandler.CHLLG_QF2018_05_NAME;
			descripcion = LanguageHandler.CHLLG_QF2018_05_DESC;
			reward = 22;
			available_on_date = 8;
		}
		else if (id >= CHLLG_CARRERA_01) {
			var _matchControl = Camera.main.GetComponent(typeof(MatchControl)) as MatchControl;

			if (_matchControl.user_character.field_position == PlayerStats.FIELD_POSITION_FW)
				nombre = LanguageHandler.CHLLG_CARRERA_FW_NAMES[id - CHLLG_CARRERA_01];
			else if (_matchControl.user_character.field_position == PlayerStats.FIELD_POSITION_MF)
				nombre = LanguageHandler.CHLLG_CARRERA_MF_NAMES[id - CHLLG_CARRERA_01];
			else
				nombre = LanguageHandler.CHLLG_CARRERA_DF_NAMES[id - CHLLG_CARRERA_01];

			reward = carrera_challenges_award[id - CHLLG_CARRERA_01];
			// The unlock slot equals the career index, so id 103 unlocks at slot 3.
			available_on_date = (id - CHLLG_CARRERA_01);
		}
	}

	public virtual bool isAccomplished(MatchControl _matchControl) {
		if (id == CHLLG_QF2018_01) {
			// Index 1 is the opposing team here, so the challenge holds while they make fewer than
			// 3 shots to goal.
			return (_matchControl.shoot_to_goal_count[1] < 3);
		}
		if (id == CHLLG_QF2018_02) {
			// Met only if team 0 scored first and did so before the 2700 mark; no first goal by
			// team 0 means false.
			if (_matchControl.first_goal_team == 0) {
				return (_matchControl.first_goal_time < 2700);
			}

			return false;
		}
		if (id == CHLLG_QF2018_03) {
			return (_matchControl.getBallPosesionTimePercent(0) >= 60);
		}
		if (id == CHLLG_QF2018_04) {
			// Team 0 must lead by at least two, e.g. 3-1 passes and 2-1 does not.
			return (_matchControl.score[0] >= _matchControl.score[1] + 2);
		}
		if (id == CHLLG_QF2018_05) {
			return (_matchControl.gk_dribbled_count[0] > 0);
		}

		if (id >= CHLLG_CARRERA_01) {
			// All four conditions must hold; for id 100 that means more than 2 unbeaten matches
			// while the three spec thresholds of -1 accept any non-negative stat. The raw table
			// values are compared here, not the position-scaled ones from the getters.
			return ((_matchControl.user_character.getGeneralStat01() > chllg_carrera_genstat01[id - CHLLG_CARRERA_01]) &&
				(_matchControl.user_character.getSpecStat01() > chllg_carrera_specstat01[id - CHLLG_CARRERA_01]) &&
				(_matchControl.user_character.getSpecStat02() > chllg_carrera_specstat02[id - CHLLG_CARRERA_01]) &&
				(_matchControl.user_character.getSpecStat03() > chllg_carrera_specstat03[id - CHLLG_CARRERA_01]));
		}

		return false;
	}

	public virtual String getCarreraChallengeDescription(int _stat_type, int _stat_index, MatchControl _matchControl) {
		// Stat type 0 has text only for index 0; every other unmatched type, index or position
		// combination falls through to null.
		if (_stat_type == 0) {
			if (_stat_index == 0) {
				return "Juega " + chllg_carrera_genstat01[id - CHLLG_CARRERA_01] + " partidos consecutivos sin perder, manteniendo a " + _matchControl.user_character.default_stats.player_name + " en el campo";
			}
		}
		else {
			if (_matchControl.user_character.field_position == PlayerStats.FIELD_POSITION_FW) {
				if (_stat_index == 0) {
					return "Anota " + getCarreraChallengeSpecStat01(_matchControl, id) + " goles";
				}
				else if (_stat_index == 1) {
					return "Juega " + getCarreraChallengeSpecStat02(_matchControl, id) + " partidos consecutivos, marcando al menos 1 gol";
				}
				else if (_stat_index == 2) {
					return "Alcanza " + getCarreraChallengeSpecStat03(_matchControl, id) + " regates";
				}
			}
			else if (_matchControl.user_character.field_position == PlayerStats.FIELD_POSITION_MF) {
				if (_stat_index == 0) {
					return "Suma " + getCarreraChallengeSpecStat01(_matchControl, id) + " pases exitosos";
				}
				else if (_stat_index == 1) {
					return "Juega " + getCarreraChallengeSpecStat02(_matchControl, id) + " partidos consecutivos, dando al menos 1 asistencia";
				}
				else if (_stat_index == 2) {
					return "Suma " + getCarreraChallengeSpecStat03(_matchControl, id) + " recuperaciones";
				}
			}
			else {
				if (_stat_index == 0) {
					return "Suma " + getCarreraChallengeSpecStat01(_matchControl, id) + " recuperaciones";
				}
				else if (_stat_index == 1) {
					return "Juega " + getCarreraChallengeSpecStat02(_matchControl, id) + " partidos consecutivos sin recibir goles";
				}
				else if (_stat_index == 2) {
					return "Suma " + getCarreraChallengeSpecStat03(_matchControl, id) + " pases exitosos";
				}
			}
		}

		return null;
	}
	public static int getCarreraChallengeSpecStat01(MatchControl _matchControl, int _challenge_id) {
		var _stat_num = chllg_carrera_specstat01[_challenge_id - CHLLG_CARRERA_01];

		if (_stat_num == -1) {
			return -1;
		}

		// Midfielders get three times the table value, e.g. 8 becomes 24 successful passes; -1 is
		// passed through unscaled.
		return ((_matchControl.user_character.field_position != PlayerStats.FIELD_POSITION_MF) ? _stat_num : (3 * _stat_num));
	}
	public static int getCarreraChallengeSpecStat02(MatchControl _matchControl, int _challenge_id) {
		var _stat_num = chllg_carrera_specstat02[_challenge_id - CHLLG_CARRERA_01];

		if (_stat_num == -1) {
			return -1;
		}

		return _stat_num;
	}
	public static int getCarreraChallengeSpecStat03(MatchControl _matchControl, int _challenge_id) {
		var _stat_num = chllg_carrera_specstat03[_challenge_id - CHLLG_CARRERA_01];

		if (_stat_num == -1) {
			return -1;
		}

		// Defenders get twice the table value, e.g. 4 becomes 8 recoveries.
		return ((_matchControl.user_character.field_position != PlayerStats.FIELD_POSITION_DF) ? _stat_num : (2 * _stat_num));
	}

	public static ChallengeData getData(int _id) {
		// Each call allocates a fresh instance, so status and other mutable fields are not shared
		// between calls.
		return new ChallengeData(_id);
	}
}
