using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static FriendlyMatch;

// The Latam 2015 tournament as a player drives it from the main menu (LATAM 2015): a new tournament with a team, the
// groups, the main menu with its tables, the matches (1' 5'', the duration the confirmation offers first) and their end
// menu, a later start that continues it, the start without the game's server, and a tournament won to the champion's
// unlocked team.
public class Latam2015Tests
{
	static GameControl gc;

	// the program's start with _prefs (a new file with the first-time tutorial done if null) and the game's statics as
	// a fresh start: the adverts not yet loaded, the friendly unlocks read from the prefs
	static string start(string _prefs, string _server, int _seed)
	{
		if (_prefs == null) _prefs = prefsTutorialDone();
		startProgram(_prefs, _server, _seed);
		gc = (GameControl)Camera.main.GetComponent(typeof(GameControl));
		return _prefs;
	}

	// a menu's button, then the frames its screen takes to change
	static void press(string text)
	{
		FriendlyMatch.press(text);
		// Seven frames in all: two in FriendlyMatch.press and these five.
		Engine.RunFrames(5);
	}

	// LATAM 2015, the team _adds steps after Bolivia, the groups as drawn: the tournament's main menu
	static string newTournament(int _adds, int _seed)
	{
		string prefs = start(null, null, _seed);
		press("LATAM 2015");
		press("OK");
		// Each button_341 is one team on from Bolivia; 6 of them give Colombia.
		for (int i = 0; i < _adds; i++) press("button_341");
		press("LISTO");
		press("OK");
		press("LISTO");
		return prefs;
	}

	// JUGAR, CONFIRMAR and the match to its end menu
	static void playMatch()
	{
		press("JUGAR");
		press("CONFIRMAR");
		Engine.RunFrames(60);
		jugar();
		// An iteration cap for play, not a frame count.
		Assert.True(play(() => shows(LanguageHandler.EndgameTitle), 20000));
	}

	// the rows of the standings as drawn: short name and PJ PG PE PP GF GC Pts, in order
	static string[] standings()
	{
		return mc.latam2015.group_rival_teams.Select(t => Teams.team_short_names[t]).Select(n =>
			n + " " + string.Join(" ", Engine.GuiRecords.SkipWhile(r => r.Text != n).Skip(1).Take(7).Select(r => r.Text))).ToArray();
	}

	[Fact]
	public void ANewTournamentShowsItsGroupAndTheFirstMatchPlayedShowsInTheStandings()
	{
		newTournament(0, 3);
		Latam2015Data latam = mc.latam2015;
		Assert.Equal(Teams.TEAM_LATAM2015_BOLIVIA, latam.user_team);
		Assert.Equal(3, latam.user_team_group_index);
		// The four group teams' levels, in the group's order.
		Assert.Equal(new int[] { 23, 21, 19, 17 }, latam.group_rival_teams.Select(t => Teams.team_level[t]).ToArray());
		Assert.True(shows("Pts"));
		Assert.All(standings(), row => Assert.EndsWith(" 0 0 0 0 0 0 0", row));
		press("toggle_PARTIDOS");
		Assert.True(shows("Partidos"));
		// Two empty scores per match: 6 matches of two teams each give 12.
		Assert.Equal(12, Engine.GuiRecords.Count(r => r.Text == Latam2015TablaPartidos.EMPTY_SCORE_STRING));
		int rival = latam.getCurrentRivalId();
		Assert.True(shows("Partido 1: Bolivia - " + Teams.team_names[rival]));

		playMatch();
		Assert.True(shows(mc.team_name[0] + " " + mc.score[0] + " - " + mc.score[1] + " " + Teams.team_names[rival]));
		press("CONTINUAR");
		Assert.Equal(1, latam.current_group_match);
		// Only x, the user's goals, is compared.
		Assert.Equal(new SimpleVector(mc.score[0], mc.score[1]).x, latam.getGroupScore(3, 0).x);
		// Win 3 points, draw 1, loss 0.
		Assert.Contains(standings(), row => row.StartsWith("BOL 1 ") && row.EndsWith(" " + mc.score[0] + " " + mc.score[1] + " " + (mc.score[0] > mc.score[1] ? 3 : mc.score[0] == mc.score[1] ? 1 : 0)));
		// All four show one match played, so the other match of the date is scored too.
		Assert.All(standings(), row => Assert.StartsWith(row.Substring(0, 3) + " 1 ", row));
		Assert.True(shows("Partido 2: Bolivia - "));
		press("toggle_PARTIDOS");
		// Two matches played leave 4 of the 6, so 8 empty scores.
		Assert.Equal(8, Engine.GuiRecords.Count(r => r.Text == Latam2015TablaPartidos.EMPTY_SCORE_STRING));
		Assert.Equal(0, Engine.ExceptionCount);
	}

	[Fact]
	public void AStartWithTheSamePrefsContinuesTheSameTournament()
	{
		string prefs = newTournament(6, 3);
		playMatch();
		press("CONTINUAR");
		// ToString serves as a snapshot of the whole tournament.
		string saved = mc.latam2015.ToString();
		string[] rows = standings();

		// Another seed: what is continued comes from the prefs, not from the random draw.
		start(prefs, null, 4);
		press("LATAM 2015");
		Assert.True(shows("NUEVO TORNEO"));
		press("CONTINUAR");
		Assert.Equal(saved, mc.latam2015.ToString());
		Assert.Equal(rows, standings());
		Assert.Equal(Teams.TEAM_LATAM2015_COLOMBIA, gc.team_id[0]);
		Assert.True(shows("Partido 2: Colombia - "));
		Assert.Equal(0, Engine.ExceptionCount);
	}

	[Fact]
	public void WithoutTheServerTheTournamentAsksForTheConnectionAndGoesBackToTheMainMenu()
	{
		// A folder that exists but holds none of the server's files.
		string empty = Path.Combine(Path.GetTempPath(), "server-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(empty);
		start(null, empty, 3);
		press("CONTINUAR");
		press("LATAM 2015");
		Assert.True(shows(LanguageHandler.RequiereConexion));
		Assert.Null(mc.latam2015);
		press("CANCELAR");
		Assert.True(shows("AMISTOSO"));
		Assert.False(shows(LanguageHandler.RequiereConexion));
		Assert.Equal(0, Engine.ExceptionCount);
	}

	// the tournament as the game saved it after the groups (host --seed 34, Colombia, three 0-0 draws, second in its
	// group): the quarter-final against Uruguay is next
	const string KNOCKOUT_SAVE = "LTM15-1:39:1:0:1:2:3:4:5:6:7:8:9:10:11:12:13:14:15:16:17:18:19:20:21:22:23:24:25:26:27:28:29:30:31:1:0:1:0:1:4:36:39:43:45:2:0:0:0:0:2:0:0:1:0:0:0:0:0:0:1:0:0:0:0:0:0:0:0:3:14:39:41:37:40:36:42:38:43:0:0:0:0:0:0:7:-1:-1:-1:-1:-1:-1:-1:0:0:50.792606:38.320652:33.80163:37.35985:40.829433:46.195454:46.117676:49.695854:53.038765:50.625336:54.453964:0:0:0:0:0:0:";

	// a start whose prefs hold that saved tournament, continued: the knock-out table
	static string continueKnockout(int _seed)
	{
		// The first start creates the prefs file; the save is written into it, then read by the
		// second start.
		string prefs = start(null, null, _seed);
		// The saves list names save 0, the key written next.
		PlayerPrefs.SetString(GameControl.PLAYER_PREF_LATAM2015_SAVES_LIST, "0");
		PlayerPrefs.SetString(GameControl.PLAYER_PREF_LATAM2015_SAVE_ID + "0", KNOCKOUT_SAVE);
		PlayerPrefs.Save();
		start(prefs, null, _seed);
		press("LATAM 2015");
		press("CONTINUAR");
		return prefs;
	}

	[Fact]
	public void AKnockOutMatchLostEndsTheTournament()
	{
		continueKnockout(5);
		Assert.True(shows("latam2015_escalera_background"));
		Assert.False(shows("toggle_POSICIONES"));
		Assert.True(shows("Cuartos de final: Colombia - Uruguay"));
		// Labels right of x 640, the middle of the screen, are the eight teams in order.
		Assert.Equal(new[] { "COL", "URU", "BRA", "MEX", "ARG", "ECU", "CHI", "PAR" }, Engine.GuiRecords.Where(r => r.Kind == GuiRecordKind.Label && r.Rect.x > 640).Select(r => r.Text).ToArray());

		playMatch();
		Assert.False(mc.teamIsWinningMatch(0));
		Assert.True(shows("COLOMBIA" + LanguageHandler.EndgameTieOrLoose_FinalFaseGrupos));
		press("CONTINUAR");
		Assert.True(shows("AMISTOSO"));
		// A lost knock-out match removes the saves list, so LATAM 2015 starts a new one.
		Assert.False(PlayerPrefs.HasKey(GameControl.PLAYER_PREF_LATAM2015_SAVES_LIST));
		press("LATAM 2015");
		Assert.True(shows("Elige la selección"));
		Assert.Equal(0, Engine.ExceptionCount);
	}

	// the host cannot steer a player (the on-screen joystick takes touches) and the matches end 0-0: each knock-out match
	// is played to its end with the user's team given three goals at half time, as if it had scored them
	static void winMatch()
	{
		press("JUGAR");
		press("CONFIRMAR");
		Engine.RunFrames(60);
		jugar();
		Assert.True(play(() => mc.match_half == 1, 20000));
		// Added at half time, so the second half is played with the user ahead.
		mc.score[0] += 3;
		Assert.True(play(() => shows(LanguageHandler.EndgameTitle), 20000));
		Assert.True(mc.teamIsWinningMatch(0));
	}

	[Fact]
	public void TheChampionUnlocksTheTeamOfItsDifficultyForFriendlies()
	{
		continueKnockout(5);
		Assert.False(FriendlyUnlockedTeams.friendly_unlocked_teams[Teams.TEAM_LATAM2015_URUGUAY]);
		winMatch();
		Assert.True(shows("COLOMBIA" + LanguageHandler.EndgameWin_FinalFaseGrupos));
		press("CONTINUAR");
		Assert.True(shows("Semifinal: Colombia - "));
		Assert.Equal(2, Engine.GuiRecords.Count(r => r.Text == "COL"));
		winMatch();
		press("CONTINUAR");
		Assert.True(shows("Final: Colombia - "));
		Assert.Equal(3, Engine.GuiRecords.Count(r => r.Text == "COL"));
		winMatch();
		Assert.True(shows("COLOMBIA" + LanguageHandler.EndgameWin_Final));

		// difficulty 0 (Aprendiz): Uruguay, for friendlies, saved; the tournament is over
		press("CONTINUAR");
		Assert.True(shows(LanguageHandler.EquipoDesbloqueado + "\nUruguay"));
		Assert.True(FriendlyUnlockedTeams.friendly_unlocked_teams[Teams.TEAM_LATAM2015_URUGUAY]);
		// One character per team id; '1' marks the team unlocked.
		Assert.Equal('1', PlayerPrefs.GetString(GameControl.PLAYER_PREF_FRIENDLY_UNLOCKED_TEAMS)[Teams.TEAM_LATAM2015_URUGUAY]);
		Assert.False(PlayerPrefs.HasKey(GameControl.PLAYER_PREF_LATAM2015_SAVES_LIST));
		press("OK");

		// the friendly: the user's team from Colombia two steps on to Uruguay, no locked-team box
		press("AMISTOSO");
		press("button_303");
		press("button_303");
		Assert.True(shows("Uruguay"));
		// The rival must be a team that can be played; if not, one step on.
		if (!gc.amistoso_select_team_menu02.currentTeamIsAvailable()) press("button_305");
		press("LISTO");
		Assert.True(shows("button_40"));
		press("button_40");
		press("CONFIRMAR");
		Engine.RunFrames(60);
		Assert.Equal(Teams.TEAM_LATAM2015_URUGUAY, gc.team_id[0]);
		Assert.True(shows("JUGAR"));
		Assert.Equal(0, Engine.ExceptionCount);
	}

	// the end of the groups counts the two dates played (PositionTableData) and the last match: with three wins the user
	// is first and the knock-out phase starts with the user in its first match; with three defeats the user is last
	[Theory]
	[InlineData(2, 0, true)]
	[InlineData(0, 1, false)]
	public void AfterTheThirdGroupMatchOnlyTheTwoFirstGoOn(int _user_goals, int _rival_goals, bool _goes_on)
	{
		start(null, null, 3);
		// The tournament is built by hand, without the menus.
		mc.latam2015 = new Latam2015Data();
		mc.latam2015.user_team = Teams.TEAM_LATAM2015_COLOMBIA;
		mc.latam2015.reset();
		mc.latam2015.calcTeamGroupIndex();
		mc.latam2015.randomizeGroup();
		// Two dates: the user's match and the other match of each date are registered.
		for (int date = 0; date < 2; date++)
		{
			mc.score = new int[] { _user_goals, _rival_goals };
			mc.latam2015.registerCurrentGroupUserScore(mc);
			mc.latam2015.registerCurrentGroupAltMatchScore(mc);
			mc.latam2015.current_group_match++;
		}
		mc.score = new int[] { _user_goals, _rival_goals };
		// The third match's score is registered here, with the start of the knock-out phase.
		mc.latam2015.tryToStartEliminationPhase(mc);
		Assert.Equal(_goes_on, mc.latam2015.eliminationPhaseIsStarted());
		if (_goes_on)
		{
			Assert.Equal(Teams.TEAM_LATAM2015_COLOMBIA, mc.latam2015.elimination_teams[0]);
			// The third match's user goals, 2, are in group match index 2.
			Assert.Equal(2f, mc.latam2015.getGroupScore(mc.latam2015.user_team_group_index, 2).x);
		}
		PositionTableData table = new PositionTableData(PositionTableData.POSITION_TABLE_LATAM2015);
		table.sort();
		// Positions count from 0: first with three wins, 3 (last of four) with three defeats.
		Assert.Equal(_goes_on ? 0 : 3, table.getTeamPosition(Teams.TEAM_LATAM2015_COLOMBIA));
		// The table holds only the two dates registered above, not the third match.
		Assert.All(table.team_data, t => Assert.Equal(2, t.getPJ()));
	}
}
