using UnityEngine;

// Equipos desbloqueados para los partidos amistosos (indice = id de Teams).
// Sólo se consultan los equipos de Latinoamérica que se ganan en el 'Torneo Clasificación'
// (Uruguay, Chile, Brasil y Argentina; ver GameControl.qualifiers2018AfterEndgameMenu): al inicio todos bloqueados.
// Se guarda en GameControl.PLAYER_PREF_FRIENDLY_UNLOCKED_TEAMS: un caracter '1' o '0' por equipo.
public class FriendlyUnlockedTeams
{
	/// <summary>
	/// Loaded once, when the class is first used.
	/// </summary>
	public static bool[] friendly_unlocked_teams = loadFriendlyUnlockedTeams();

	public static bool[] loadFriendlyUnlockedTeams()
	{
		// Every team starts locked. Only indices covered by the saved string holding '1' become
		// unlocked.
		bool[] unlocked = new bool[Teams.TEAM_COUNT];
		string saved = PlayerPrefs.GetString(GameControl.PLAYER_PREF_FRIENDLY_UNLOCKED_TEAMS);
		int i = 0;

		if (saved == null)
			return unlocked;
		for (i = 0; i < unlocked.Length && i < saved.Length; i++)
			unlocked[i] = (saved[i] == '1');
		return unlocked;
	}
}
