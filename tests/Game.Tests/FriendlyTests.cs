using System.Linq;
using UnityEngine;
using Xunit;
using static FriendlyMatch;

// The friendly match set-up as a player drives it from the main menu (AMISTOSO): both teams, the locked-team alert,
// the time, the difficulty, the confirmation, the loading of both teams and the pre-game menu.
public class FriendlyTests
{
	static void start()
	{
		startProgram(prefsTutorialDone(), null, 0);
	}

	static bool shows(string text)
	{
		// Any, not the first match: unlike FriendlyMatch.find this never gives null.
		return Engine.GuiRecords.Any(r => (r.Text != null && r.Text.Contains(text)) || (r.TextureName != null && r.TextureName.Contains(text)));
	}

	static int count(string text)
	{
		// Exact label text only, so "Cuenca" does not count the texture "logo_Cuenca".
		return Engine.GuiRecords.Count(r => r.Kind == GuiRecordKind.Label && r.Text == text);
	}

	// the first element showing the text (or named so): its middle is tapped
	static void press(string text)
	{
		// First throws an InvalidOperationException when no element matches.
		GuiRecord record = Engine.GuiRecords.First(r => (r.Text != null && r.Text.Contains(text)) || (r.TextureName != null && r.TextureName.Contains(text)));
		Engine.Tap(record.Rect.x + 0.5f * record.Rect.width, record.Rect.y + 0.5f * record.Rect.height);
		// Five frames after each tap, where FriendlyMatch.press runs two.
		Engine.RunFrames(5);
	}

	static GameControl gameControl()
	{
		return (GameControl)Camera.main.GetComponent(typeof(GameControl));
	}

	static MatchControl matchControl()
	{
		return (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
	}

	// AMISTOSO, the user's team to Cuenca (Ecuador) and the rival to Venezuela (Latam) after the locked Argentine league
	static void chooseTeams()
	{
		press("AMISTOSO");
		// Both teams start in the same league, so its label shows twice.
		Assert.Equal(2, count("Liga colombiana"));
		press("button_301");	// user: liga + (Ecuador, Ambato)
		press("button_303");	// user: equipo + (Cuenca)
		press("button_305");	// rival: liga + (Ecuador)
		press("button_305");	// rival: liga + (Argentina, locked)
		Assert.True(shows("locked_team"));
		press("LISTO");
		Assert.True(shows("desbloquea cualquier equipo"));
		// With the alert up this tap changes nothing; the alert stays until OK.
		press("LISTO");		// the menus wait for the alert
		Assert.True(shows("desbloquea cualquier equipo"));
		press("OK");
		Assert.False(shows("desbloquea cualquier equipo"));
		press("button_305");	// rival: liga + (Latam, Bolivia)
		press("button_307");	// rival: equipo + (Venezuela)
		Assert.Equal(1, count("Cuenca"));
		Assert.Equal(1, count("Venezuela"));
		press("LISTO");
	}

	// from the time menu to the pre-game menu: 10', the difficulty cycled once, confirmed, both teams loaded
	static void chooseTimeDifficultyAndConfirm(int _difficulty)
	{
		press("button_42");	// 10'
		Assert.True(shows("logo_Cuenca"));
		Assert.True(shows("logo_Venezuela"));
		Assert.Equal(1, count(LanguageHandler.game_time_name[MatchControl.GAME_TIME_ID_10_0]));
		while (matchControl().game_difficulty != _difficulty) press("button_112");
		Assert.True(shows(LanguageHandler.game_difficulty_name[_difficulty]));
		press("CONFIRMAR");
		Assert.True(shows("loading_background"));
		Engine.RunFrames(60);
		Assert.True(shows("JUGAR"));
		Assert.True(shows("EQUIPO RIVAL"));
	}

	[Fact]
	public void TheChosenTeamsTimeAndDifficultyReachTheMatch()
	{
		start();
		chooseTeams();
		// The time shown before button_42 picks 10'.
		Assert.True(shows("1' 5''"));
		chooseTimeDifficultyAndConfirm(MatchControl.DIFFICULTY_EASY);

		GameControl gc = gameControl();
		MatchControl mc = matchControl();
		Assert.Equal(GameControl.GAME_MODE_FRIENDLY, gc.game_mode);
		Assert.Equal(new int[] { Teams.TEAM_CUENCA, Teams.TEAM_LATAM2015_VENEZUELA }, gc.team_id);
		Assert.Equal(MatchControl.GAME_TIME_ID_10_0, mc.game_time);
		Assert.Equal(9f, mc.match_time_scale_factor);
		Assert.Equal(MatchControl.DIFFICULTY_EASY, mc.game_difficulty);
		Assert.True(shows("logo_Cuenca"));
		Assert.True(shows("logo_Venezuela"));

		// both teams built and loaded: names, players' stats and uniform textures
		Assert.Equal(new string[] { "Cuenca", "Venezuela" }, mc.team_name);
		Assert.Equal(Teams.getPlayerStats(Teams.TEAM_CUENCA, 0).player_name, mc.players[0].player_stats_control.player_name);
		// Players 0 to 10 are team 0 and 11 to 21 team 1, so players[11] is the rival's first
		// player.
		Assert.Equal(Teams.getPlayerStats(Teams.TEAM_LATAM2015_VENEZUELA, 0).player_name, mc.players[11].player_stats_control.player_name);
		Assert.Equal(1, mc.players[11].team);
		Assert.NotNull(((SkinnedMeshRenderer)mc.players[11].transform.Find("Armature/Root").GetComponent(typeof(SkinnedMeshRenderer))).materials[0].mainTexture);
		Assert.False(mc.loading_resources);
		Assert.False(gc.is_loading_icon_enabled);
		Assert.Equal(0, Engine.ExceptionCount);

		// JUGAR: the match starts (MatchControl.StartMatch) a few frames later
		press("JUGAR");
		// Five frames after JUGAR the countdown to StartMatch is already at 0.
		Assert.Equal(0, mc.frames_to_call_start_match);
	}

	[Fact]
	public void SalirLeavesThePreGameMenuForTheMainMenuAndAmistosoStillWorks()
	{
		start();
		chooseTeams();
		chooseTimeDifficultyAndConfirm(MatchControl.DIFFICULTY_VERY_EASY);
		press("SALIR");
		Assert.True(shows("AMISTOSO"));
		Assert.False(shows("JUGAR"));
		// Leaving the pre-game menu drops the players built for it.
		Assert.Null(matchControl().players[0]);
		Assert.Equal(GameControl.GAME_MODE_NO, gameControl().game_mode);

		// the teams are kept for the next friendly
		press("AMISTOSO");
		Assert.Equal(1, count("Cuenca"));
		Assert.Equal(1, count("Venezuela"));
		press("LISTO");
		chooseTimeDifficultyAndConfirm(MatchControl.DIFFICULTY_NORMAL);
		Assert.Equal(MatchControl.DIFFICULTY_NORMAL, matchControl().game_difficulty);
		Assert.Equal(0, Engine.ExceptionCount);
	}

	[Fact]
	public void BackButtonsLeadBackScreenByScreen()
	{
		start();
		chooseTeams();
		press("button_42");
		press("VOLVER");
		Assert.True(shows("button_42"));
		// Escape goes back one screen, as VOLVER does.
		Engine.PressKey(KeyCode.Escape);
		Engine.RunFrames(5);
		Assert.Equal(1, count("Cuenca"));
		Assert.True(shows("LISTO"));
		press("ATRAS");
		Assert.True(shows("AMISTOSO"));
		Assert.Equal(0, Engine.ExceptionCount);
	}
}
