using UnityEngine;
using System.Collections.Generic;

// Ligas: los equipos de cada una (ids de Teams) y su logo.
// El id de la liga es el indice en LanguageHandler.league_names / league_big_logo_name.
[System.Serializable]
public class League
{
	/// <summary>
	/// These ids are indexes into leagues. LEAGUE_COUNT must equal the array length, because
	/// getLeagueIdFromTeam loops up to it.
	/// </summary>
	public static int COLOMBIA = 0;
	public static int ECUADOR = 1;
	public static int ARGENTINA = 2;
	public static int LATAM2015 = 3;
	public static int LEAGUE_COUNT = 4;

	// Equipos de la liga, de menor a mayor nivel
	public int[] team_list;

	public League(int[] _team_list)
	{
		team_list = _team_list;
	}

	public static League[] leagues = new League[]
	{
		// Liga colombiana
		new League(new int[] {
			Teams.TEAM_ATLANTICO, Teams.TEAM_NARINO, Teams.TEAM_TUNJA,
			Teams.TEAM_CAPITAL_COLOMBIA, Teams.TEAM_CUNDINAMARCA, Teams.TEAM_SANTANDER,
			Teams.TEAM_BARRANQUILLA, Teams.TEAM_MANIZALES, Teams.TEAM_MEDELLIN,
			Teams.TEAM_ANTIOQUIA, Teams.TEAM_BOGOTA, Teams.TEAM_VALLE }),
		// Liga ecuatoriana
		new League(new int[] {
			Teams.TEAM_AMBATO, Teams.TEAM_CUENCA, Teams.TEAM_QUEVEDO,
			Teams.TEAM_CAPITAL_ECUADOR, Teams.TEAM_LOJA, Teams.TEAM_MANTA,
			Teams.TEAM_PICHINCHA, Teams.TEAM_SAN_FRANCISCO, Teams.TEAM_SANTIAGO,
			Teams.TEAM_GUAYAQUIL, Teams.TEAM_QUITO, Teams.TEAM_SANGOLOQUI }),
		// Liga argentina
		new League(new int[] {
			Teams.TEAM_LANUS, Teams.TEAM_LINIERS, Teams.TEAM_VERACRUZ,
			Teams.TEAM_LA_PLATA, Teams.TEAM_ROSARIO, Teams.TEAM_VICTORIA,
			Teams.TEAM_AVELLANEDA, Teams.TEAM_CORDOBA, Teams.TEAM_SANTA_FE,
			Teams.TEAM_BUENOS_AIRES, Teams.TEAM_CAPITAL_ARGENTINA, Teams.TEAM_CIUDAD_AUTONOMA }),
		// Latinoamérica: del más débil al más fuerte (el menu de Latam 2015 empieza en Bolivia)
		new League(new int[] {
			Teams.TEAM_LATAM2015_BOLIVIA, Teams.TEAM_LATAM2015_VENEZUELA, Teams.TEAM_LATAM2015_JAMAICA,
			Teams.TEAM_LATAM2015_ECUADOR, Teams.TEAM_LATAM2015_PARAGUAY, Teams.TEAM_LATAM2015_PERU,
			Teams.TEAM_LATAM2015_COLOMBIA, Teams.TEAM_LATAM2015_MEXICO, Teams.TEAM_LATAM2015_URUGUAY,
			Teams.TEAM_LATAM2015_ARGENTINA, Teams.TEAM_LATAM2015_BRASIL, Teams.TEAM_LATAM2015_CHILE }),
	};

	public static League getLeague(int _league_id)
	{
		return leagues[_league_id];
	}

	// Liga a la que pertenece el equipo (COLOMBIA si no está en ninguna)
	public static int getLeagueIdFromTeam(int _team_id)
	{
		int i = 0;
		for (i = 0; i < LEAGUE_COUNT; i++)
		{
			if (getTeamIndexInLeague(i, _team_id) != -1)
				return i;
		}
		// A team that is in no league is also reported as COLOMBIA, never as -1.
		return COLOMBIA;
	}

	// Posicion del equipo en team_list de la liga (-1 si no está)
	public static int getTeamIndexInLeague(int _league_id, int _team_id)
	{
		int i = 0;
		int[] list = leagues[_league_id].team_list;
		for (i = 0; i < list.Length; i++)
		{
			if (list[i] == _team_id)
				return i;
		}
		return -1;
	}

	// Nivel del equipo más débil de la liga
	public static int getLeagueMinTeamLevel(int _league_id)
	{
		int i = 0;
		int[] list = leagues[_league_id].team_list;
		// team_list must not be empty, because list[0] is read before the loop.
		int min_level = Teams.team_level[list[0]];
		for (i = 1; i < list.Length; i++)
		{
			if (Teams.team_level[list[i]] < min_level)
				min_level = Teams.team_level[list[i]];
		}
		return min_level;
	}

	// Logo de la liga: el de la seleccion del pais; Latinoamérica usa el logo por defecto
	public static LogoData getLeagueLogoData(int _league_id)
	{
		if (_league_id == COLOMBIA)
			return ColombiaLatamTr2015_Stats.getTeamLogoData();
		if (_league_id == ECUADOR)
			return EcuadorLatamTr2015_Stats.getTeamLogoData();
		if (_league_id == ARGENTINA)
			return ArgentinaLatamTr2015_Stats.getTeamLogoData();
		return STUBTeam_Stats.getTeamLogoData();
	}

	// Rival para un torneo de carrera (Competicion.set*RivalTeamsByDifficultyLevel):
	// _level: nivel relativo dentro de la liga (0 = el grupo de equipos más débil, 1 = el siguiente, ...),
	// _count: cuál de los equipos de ese nivel.
	// No se repite el equipo del usuario ni los ya elegidos (_selected_teams[0.._selected_count-1]);
	// si ya no quedan equipos de ese nivel, se toma el nivel más cercano.
	public static int getTeamIdByLevelAndCount(int _league_id, int _level, int _count, int _user_team_id, int[] _selected_teams, int _selected_count)
	{
		int[] list = leagues[_league_id].team_list;
		List<int> levels = new List<int>();
		List<int> candidates = new List<int>();
		int level_index = 0;
		int dist = 0;
		int i = 0;

		// Niveles distintos de la liga, de menor a mayor
		for (i = 0; i < list.Length; i++)
		{
			if (!levels.Contains(Teams.team_level[list[i]]))
				levels.Add(Teams.team_level[list[i]]);
		}
		levels.Sort();

		// An out-of-range level is clamped. For example, with 3 distinct levels, _level 5 becomes
		// 2 and -1 becomes 0.
		level_index = _level;
		if (level_index > levels.Count - 1)
			level_index = levels.Count - 1;
		if (level_index < 0)
			level_index = 0;

		// The search moves outward from level_index. At distance d it tries the level below first,
		// then the level above, and it stops at the first distance that yields any candidate. For
		// example, with level_index 2, distance 1 tries index 1 and then index 3.
		for (dist = 0; dist < levels.Count && candidates.Count == 0; dist++)
		{
			addAvailableTeamsWithLevel(candidates, list, levels, level_index - dist, _user_team_id, _selected_teams, _selected_count);
			if (dist > 0)
				addAvailableTeamsWithLevel(candidates, list, levels, level_index + dist, _user_team_id, _selected_teams, _selected_count);
		}

		// If every team is excluded, list[0] is returned even when it is the user's team or was
		// already selected.
		if (candidates.Count == 0)
			return list[0];
		// The sign of _count is ignored and the index wraps. For example, with 5 candidates,
		// _count 7 or -7 picks index 2.
		return candidates[(_count < 0 ? -_count : _count) % candidates.Count];
	}

	private static void addAvailableTeamsWithLevel(List<int> _candidates, int[] _list, List<int> _levels, int _level_index, int _user_team_id, int[] _selected_teams, int _selected_count)
	{
		int i = 0;
		if (_level_index < 0 || _level_index >= _levels.Count)
			return;
		for (i = 0; i < _list.Length; i++)
		{
			if (Teams.team_level[_list[i]] == _levels[_level_index]
				&& _list[i] != _user_team_id
				&& !isTeamSelected(_list[i], _selected_teams, _selected_count))
				_candidates.Add(_list[i]);
		}
	}

	private static bool isTeamSelected(int _team_id, int[] _selected_teams, int _selected_count)
	{
		int i = 0;
		// The loop is bounded by both _selected_count and the array length, so a count larger than
		// the array does not overrun it.
		for (i = 0; i < _selected_count && i < _selected_teams.Length; i++)
		{
			if (_selected_teams[i] == _team_id)
				return true;
		}
		return false;
	}
}
