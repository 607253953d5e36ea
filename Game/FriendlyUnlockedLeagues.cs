using UnityEngine;

// Ligas desbloqueadas para los partidos amistosos y los torneos (indice = League.*).
// Colombia y Ecuador están abiertas desde el inicio; Argentina se desbloquea al ganar la liga colombiana
// o ecuatoriana (GameControl.qualifiers2018AfterEndgameMenu -> SaveGameManager.unlockFriendlyLeagueAndSave);
// los equipos de Latinoamérica se desbloquean uno a uno (FriendlyUnlockedTeams).
// Se guarda en GameControl.PLAYER_PREF_FRIENDLY_UNLOCKED_LEAGUES: un caracter '1' o '0' por liga.
public class FriendlyUnlockedLeagues
{
	/// <summary>
	/// Loaded once, when the class is first used. Later PlayerPrefs changes are not reread here.
	/// </summary>
	public static bool[] friendly_unlocked_leagues = loadFriendlyUnlockedLeagues();

	private static bool[] loadFriendlyUnlockedLeagues()
	{
		bool[] unlocked = new bool[League.LEAGUE_COUNT];
		string saved = PlayerPrefs.GetString(GameControl.PLAYER_PREF_FRIENDLY_UNLOCKED_LEAGUES);
		int i = 0;

		// Defaults. The saved string overrides only the indices it covers. Example: "10" locks
		// index 1 and unlocks index 0, and the rest keep these values. Any character other than
		// '1' means locked.
		unlocked[League.COLOMBIA] = true;
		unlocked[League.ECUADOR] = true;
		unlocked[League.ARGENTINA] = false;
		unlocked[League.LATAM2015] = true;

		if (saved == null)
			return unlocked;
		for (i = 0; i < unlocked.Length && i < saved.Length; i++)
			unlocked[i] = (saved[i] == '1');
		return unlocked;
	}
}
