using UnityEngine;

// Guarda en PlayerPrefs los desbloqueos de los amistosos.
public class SaveGameManager
{
	public static SaveGameManager sInstance = new SaveGameManager();

	// Desbloquea la liga para los amistosos y lo guarda (GameControl.PLAYER_PREF_FRIENDLY_UNLOCKED_LEAGUES)
	public virtual void unlockFriendlyLeagueAndSave(int _league_id)
	{
		// _league_id must index the array, or this throws before anything is written.
		FriendlyUnlockedLeagues.friendly_unlocked_leagues[_league_id] = true;
		PlayerPrefs.SetString(GameControl.PLAYER_PREF_FRIENDLY_UNLOCKED_LEAGUES, toSaveString(FriendlyUnlockedLeagues.friendly_unlocked_leagues));
		PlayerPrefs.Save();
	}

	// Desbloquea el equipo para los amistosos y lo guarda (GameControl.PLAYER_PREF_FRIENDLY_UNLOCKED_TEAMS)
	public virtual void unlockFriendlyTeamAndSave(int _team_id)
	{
		// The same rule holds for _team_id.
		FriendlyUnlockedTeams.friendly_unlocked_teams[_team_id] = true;
		PlayerPrefs.SetString(GameControl.PLAYER_PREF_FRIENDLY_UNLOCKED_TEAMS, toSaveString(FriendlyUnlockedTeams.friendly_unlocked_teams));
		PlayerPrefs.Save();
	}

	// Un caracter '1' o '0' por elemento
	private static string toSaveString(bool[] _flags)
	{
		// Position i holds flag i, e.g. {true, false, true} becomes "101".
		char[] chars = new char[_flags.Length];
		int i = 0;
		for (i = 0; i < _flags.Length; i++)
			chars[i] = _flags[i] ? '1' : '0';
		return new string(chars);
	}
}
