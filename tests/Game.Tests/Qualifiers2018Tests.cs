using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static FriendlyMatch;

// The Qualifiers 2018 and the national leagues 2016 (GameControl.GAME_MODE_QUALIFIERS2018) from the program's start:
// a new tournament (team, config, main menu), its standings and calendar, challenges, training, special training
// (powers), a match to its end menu, the save and its load and erase; then the rules of Qualifiers2018Data they rest on.
public class Qualifiers2018Tests
{
	static string prefs;

	// the program started on a fresh prefs file (first-time tutorial done), at the main menu
	static void start(string _server = null)
	{
		prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");
		Engine.Reset();
		Engine.SetPlayerPrefsPath(prefs);
		PlayerPrefs.SetInt(GameControl.PLAYER_PREF_FT_TUTORIAL_DONE, 1);
		PlayerPrefs.Save();
		restart(_server);
	}

	// the program started again on the same prefs file
	static void restart(string _server = null)
	{
		Engine.Reset();
		Engine.SetPlayerPrefsPath(prefs);
		Engine.SetRandomSeed(3);
		Engine.SetScreenSize(1280, 720);
		Program.PointUrlsAt(Program.ServerBase(_server));
		LoadStadiumAdvert.advert_loaded = false;
		StadiumAdvertRotator.total_adverts = 0;
		SceneBuilder.loadScene();
		Engine.RunFrames(60);
		mc = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
	}

	// a new tournament of _button's mode: the first team shown, the default difficulty, to its main menu
	static void newTournament(string _button)
	{
		press(_button);
		Engine.RunFrames(10);
		press("OK");
		press("LISTO");
		press("OK");
		press("COMENZAR");
		Engine.RunFrames(10);
	}

	// the next date from the main menu, played to the tournament's end menu (the halves only, as in MatchTests)
	static void playNextDate()
	{
		press("JUGAR");
		press("CONFIRMAR");
		Engine.RunFrames(60);
		mc.match_finish_mode = MatchControl.FINISH_MODE_SECOND_HALF;
		jugar();
		Assert.True(play(() => shows("RESULTADOS") || shows(LanguageHandler.Qualifiers2018EndgameDetails_ResultSPMsg), 12000));
	}

	[Fact]
	public void ANewQualifiersTournamentGoesFromTheTeamAndConfigToItsMainMenu()
	{
		start();
		press("CLASIFICACION");
		Engine.RunFrames(10);
		Assert.True(shows("Elige el equipo"));
		press("OK");
		Assert.True(shows("Latinoamérica"));
		Assert.True(shows("Bolivia"));
		press("EQUIPO >");
		Assert.True(shows("Venezuela"));
		press("LISTO");
		press("OK");
		Assert.True(shows("Moderado"));
		press("Moderado");
		Assert.True(shows(LanguageHandler.GAME_DIFFICULTY_VERY_EASY));
		press("COMENZAR");
		Engine.RunFrames(10);

		Qualifiers2018Data qf = mc.qualifiers2018;
		Assert.Equal(Teams.TEAM_LATAM2015_VENEZUELA, qf.user_team);
		Assert.Equal(League.LATAM2015, qf.user_league);
		Assert.Equal(MatchControl.DIFFICULTY_VERY_EASY, qf.difficulty);
		Assert.Equal(12, qf.group_rival_teams.Length);
		Assert.Equal(11, qf.group_calendar.Length);
		Assert.True(shows(LanguageHandler.TorneoClasificacion2018_Title));
		Assert.True(shows("Fecha 1/11: vs " + Teams.team_names[qf.getCurrentRivalId()]));
		Assert.True(shows("12. "));
		Assert.True(shows("ENTRENAMIENTO"));
		// saved as it starts
		Assert.Equal(qf.ToString(), PlayerPrefs.GetString(GameControl.PLAYER_PREF_QUALIFIERS2018_SAVE_ID + "0"));
		Assert.Equal(0, Engine.ExceptionCount);
	}

	[Fact]
	public void TheStandingsAndTheCalendarShowTheLeagueAndAPickedDateGoesToThePreGame()
	{
		start();
		newTournament("CLASIFICACION");
		press("POSICIONES Y CALENDARIO");
		Assert.True(shows("PJ  PG  PE  PP  GF  GC  DG  PTS"));
		Assert.True(shows("12. "));
		tap(Engine.GuiRecords.Where(r => r.TextureName == "toggle_CALENDARIO_off").First().Rect);
		Engine.RunFrames(3);
		Assert.True(shows("Fecha 11: "));
		Assert.True(shows("Fecha 2: ") && find("Fecha 2: ").Text.EndsWith("(bloqueada)"));
		press("Fecha 2: ");
		Assert.False(shows("CONFIRMAR"));
		press("Fecha 1: ");
		Assert.True(shows("CONFIRMAR"));
		Assert.True(shows(Teams.team_names[mc.qualifiers2018.getCurrentRivalId()]));
		Assert.Equal(0, Engine.ExceptionCount);
	}

	[Fact]
	public void TheChallengesShowTheActiveOneAndTheLockedOnes()
	{
		start();
		newTournament("CLASIFICACION");
		press("DESAFIOS");
		Assert.True(shows(LanguageHandler.CHLLG_QF2018_01_NAME));
		press(LanguageHandler.CHLLG_QF2018_01_NAME);
		Assert.True(shows(LanguageHandler.CHLLG_QF2018_01_DESC));
		press("CERRAR");
		press(LanguageHandler.CHLLG_QF2018_02_NAME);
		Assert.True(shows(LanguageHandler.NeedToUnlockChallenge_A + 2));
		press("CERRAR");
		press("VOLVER");
		Assert.True(shows("ENTRENAMIENTO"));
		Assert.Equal(0, Engine.ExceptionCount);
	}
}
