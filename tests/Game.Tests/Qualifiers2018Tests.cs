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
	/// <summary>
	/// The prefs file is kept so that restart reuses it.
	/// </summary>
	static string prefs;

	// the program started on a fresh prefs file (first-time tutorial done), at the main menu
	static void start(string _server = null)
	{
		prefs = prefsTutorialDone();
		restart(_server);
	}

	// the program started again on the same prefs file
	static void restart(string _server = null)
	{
		startProgram(prefs, _server, 3);
	}

	// a new tournament of _button's mode: the first team shown (of the league _next_leagues after the first), the default
	// difficulty, to its main menu
	static void newTournament(string _button, int _next_leagues = 0)
	{
		press(_button);
		Engine.RunFrames(10);
		press("OK");
		// Each press moves one league on; two presses reach the Argentine league.
		for (int i = 0; i < _next_leagues; i++) press("LIGA >");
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
		// Either RESULTADOS or the SP message ends the wait; 12000 bounds the match.
		Assert.True(play(() => shows("RESULTADOS") || shows(LanguageHandler.Qualifiers2018EndgameDetails_ResultSPMsg), 12000));
	}

	// from the end menu of a date back to the tournament's main menu (past the challenge's box, if it shows)
	static void endMenuToMainMenu()
	{
		press("CONTINUAR");
		if (shows("button_442")) press("OK");
		press("SALIR");
		Engine.RunFrames(5);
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
		// Twelve teams give 11 dates, with each team playing once per date.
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
		// The calendar toggle has no text, so it is found by its texture.
		tap(Engine.GuiRecords.Where(r => r.TextureName == "toggle_CALENDARIO_off").First().Rect);
		Engine.RunFrames(3);
		Assert.True(shows("Fecha 11: "));
		// A date past the current one is marked (bloqueada), and picking it does not open
		// CONFIRMAR.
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
		// each challenge under its own name (the fifth is not the fourth's)
		Assert.True(shows(LanguageHandler.CHLLG_QF2018_04_NAME));
		Assert.True(shows(LanguageHandler.CHLLG_QF2018_05_NAME));
		press("VOLVER");
		Assert.True(shows("ENTRENAMIENTO"));
		Assert.Equal(0, Engine.ExceptionCount);
	}

	[Fact]
	public void AMatchEndsInTheMenuWithItsPointsThenTheStandingsAreUpdated()
	{
		start();
		newTournament("CLASIFICACION");
		Qualifiers2018Data qf = mc.qualifiers2018;
		playNextDate();
		// One date played moves current_group_match on by one.
		Assert.Equal(1, qf.current_group_match);
		Assert.NotNull(qf.group_scores[qf.getTeamMatchIndexOnDate(qf.user_team, 0)]);
		Assert.True(qf.getEarnedTPByMatch(0) >= Qualifiers2018Data.MIN_TOTAL_XP);
		// Every date earns exactly one SP.
		Assert.Equal(1, qf.getTotalEarnedSP());
		Assert.True(shows(LanguageHandler.Qualifiers2018EndgameDetails_ResultSPMsg));
		press("CONTINUAR");
		Engine.RunFrames(5);
		Assert.Equal(0, Engine.ExceptionCount);
	}

	// a date played again earns only what its new result adds to the points it earned before (at least the minimum),
	// and from then on it holds both
	[Fact]
	public void ADatePlayedAgainEarnsOnlyWhatItAddsToItsPoints()
	{
		start();
		newTournament("CLASIFICACION");
		Qualifiers2018Data qf = mc.qualifiers2018;
		playNextDate();
		endMenuToMainMenu();
		// These are the values before the replay. For example, with 10 earned and a replay adding
		// 4, the total grows by 4 and date 0 then holds 14.
		int earned = qf.getEarnedTPByMatch(0), total = qf.getTotalEarnedTP();

		press("POSICIONES Y CALENDARIO");
		tap(Engine.GuiRecords.Where(r => r.TextureName == "toggle_CALENDARIO_off").First().Rect);
		Engine.RunFrames(3);
		press("Fecha 1: ");
		press("CONFIRMAR");
		Engine.RunFrames(60);
		mc.match_finish_mode = MatchControl.FINISH_MODE_SECOND_HALF;
		jugar();
		Assert.True(play(() => shows("RESULTADOS"), 12000));
		Assert.True(qf.getTotalEarnedTP() - total >= Qualifiers2018Data.MIN_TOTAL_XP);
		Assert.Equal(earned + qf.getTotalEarnedTP() - total, qf.getEarnedTPByMatch(0));
		Assert.Equal(0, Engine.ExceptionCount);
	}

	// the training box of the selected player: its option and the points it costs
	static void openTraining()
	{
		press("ENTRENAMIENTO");
		Engine.RunFrames(3);
		press("ENTRENAR");
		Engine.RunFrames(3);
	}

	[Fact]
	public void TrainingWithoutPointsIsRefusedAndWithPointsRaisesThePlayerOncePerDate()
	{
		start();
		newTournament("CLASIFICACION");
		Qualifiers2018Data qf = mc.qualifiers2018;
		openTraining();
		// A level costs 6 TP, and a new tournament has none, so the training is refused.
		Assert.True(shows("Nivel +1: 6"));
		press("CONFIRMAR");
		Assert.True(shows(LanguageHandler.Training_NoTrainingPointsB));
		press("OK");
		press("CANCELAR");
		press("VOLVER");
		Assert.Equal(0, qf.getPlayerTrainingLevel(0, 0));

		// the points of a match and its challenge
		playNextDate();
		endMenuToMainMenu();
		// 6 more TP make the level affordable whatever the match earned.
		qf.addTotalEarnedTP(6);
		int tp = qf.getTotalEarnedTP();
		openTraining();
		float pass = mc.getPlayerFromTeamControl_DefaultIndex(0, 0).player_stats_control.pass;
		press("CONFIRMAR");
		Assert.Equal(tp - 6, qf.getTotalEarnedTP());
		// The level counts from date 1 on; date 0 keeps level 0.
		Assert.Equal(1, qf.getPlayerTrainingLevel(0, 1));
		Assert.Equal(0, qf.getPlayerTrainingLevel(0, 0));
		Assert.True(mc.getPlayerFromTeamControl_DefaultIndex(0, 0).player_stats_control.pass > pass);
		Assert.True(shows("PUNTOS DE ENTRENAMIENTO (TP): " + (tp - 6)));
		// one training per date
		press("ENTRENAR");
		// A second training on the same date is refused.
		Assert.True(shows(LanguageHandler.NeedToUnlockTraining_A + 3));
		press("OK");
		Assert.True(mc.gameControl.qualifiers2018_team_training_menu.is_enabled);
		Assert.Equal(0, Engine.ExceptionCount);
	}

	[Fact]
	public void ThreeDatesEarnTheSpecialPointsThatBuyAPowerForTheSelectedPlayer()
	{
		start();
		newTournament("CLASIFICACION");
		Qualifiers2018Data qf = mc.qualifiers2018;
		for (int date = 0; date < 3; date++)
		{
			playNextDate();
			endMenuToMainMenu();
		}
		Assert.Equal(3, qf.getTotalEarnedSP());
		press("ENTRENAMIENTO");
		Engine.RunFrames(3);
		tap(Engine.GuiRecords.First(r => r.Text == "9").Rect);
		Engine.RunFrames(1);
		// The player is read back from the menu's selection rather than assumed.
		PlayerControl player = mc.getPlayerFromTeamControl_DefaultIndex(0, mc.gameControl.qualifiers2018_team_training_menu.selected_player_team_index);
		press("ESPECIAL");
		Engine.RunFrames(3);
		press("Remate potente");
		press("COMPRAR");
		Engine.RunFrames(3);
		// The power costs all 3 SP.
		Assert.Equal(0, qf.getTotalEarnedSP());
		PowerData bought = qf.getStrongestBoughtPowerOfTypeForPlayer(player.getPlayerIndexForStats(), PowerData.getPower(qf.bought_power_id[0]).type);
		Assert.Equal("Remate potente", bought.name);
		Assert.True(player.player_stats_control.hasPower(bought.special_id));
		// The bought power is no longer offered.
		Assert.False(shows("Remate potente"));
		press("ATRAS");
		Engine.RunFrames(2);
		Assert.Equal(0, Engine.ExceptionCount);
	}

	// the styles of the three lines chosen in the strategy of the tournament's main menu are the tournament's, and its
	// save keeps them
	[Fact]
	public void TheLineStylesChosenInTheStrategyAreKeptByTheSavedTournament()
	{
		start();
		newTournament("CLASIFICACION");
		press("ESTRATEGIA");
		press("TOCA PARA CONTINUAR");
		press("toggle_FORMACION");
		press("DELANTERA");
		press("MEDIO CAMPO");
		press("DEFENSA");
		// The styles are read in the order DF, MF, FW, matching team_df_style, team_mf_style and
		// team_fw_style below.
		int[] styles = new int[] { FormationData.INFO_FORMATION_DF, FormationData.INFO_FORMATION_MF, FormationData.INFO_FORMATION_FW }
			.Select(info => mc.getTeamFormationData(0, info, FormationData.CONFIG_MODE_DEFAULT)).ToArray();
		press("TERMINAR");
		Assert.True(shows("ENTRENAMIENTO"));

		restart();
		press("CLASIFICACION");
		Engine.RunFrames(10);
		press("CARGAR PARTIDA");
		press("CONFIRMAR");
		Engine.RunFrames(10);
		Qualifiers2018Data qf = mc.qualifiers2018;
		Assert.Equal(styles, new int[] { qf.team_df_style, qf.team_mf_style, qf.team_fw_style });
		Assert.Equal(0, Engine.ExceptionCount);
	}

	[Fact]
	public void AfterARestartTheSavedTournamentLoadsAsItWasAndCanBeErased()
	{
		start();
		newTournament("CLASIFICACION");
		playNextDate();
		endMenuToMainMenu();
		string saved = mc.qualifiers2018.ToString();

		restart();
		press("CLASIFICACION");
		Engine.RunFrames(10);
		// After one date played, the save shows date 2.
		Assert.True(shows("Fecha 2/11"));
		press("CARGAR PARTIDA");
		press("CONFIRMAR");
		Engine.RunFrames(10);
		Assert.Equal(saved, mc.qualifiers2018.ToString());
		Assert.True(shows("Fecha 2/11: vs "));
		// One date played gives 1 SP.
		Assert.True(shows("TP: " + mc.qualifiers2018.getTotalEarnedTP() + "  SP: 1"));

		press("SALIR");
		press("button_125");
		press("CLASIFICACION");
		Engine.RunFrames(10);
		press("BORRAR PARTIDA");
		press("CONFIRMAR");
		Assert.True(shows("AMISTOSO"));
		// Erasing removes the save key, so the next entry starts a new tournament.
		Assert.False(PlayerPrefs.HasKey(GameControl.PLAYER_PREF_QUALIFIERS2018_SAVE_ID + "0"));
		press("CLASIFICACION");
		Engine.RunFrames(10);
		Assert.True(shows("Elige el equipo"));
		Assert.Equal(0, Engine.ExceptionCount);
	}

	[Fact]
	public void ANationalLeagueIsPlayedByTheTeamsOfOneLeague()
	{
		start();
		newTournament("LIGAS");
		Qualifiers2018Data qf = mc.qualifiers2018;
		Assert.Equal(GameControl.SUB_GAME_MODE_NATLEAGUE_2016, mc.gameControl.sub_game_mode);
		Assert.Equal(League.COLOMBIA, qf.user_league);
		// The rivals are exactly the league's team_list.
		Assert.Equal(League.getLeague(League.COLOMBIA).team_list, qf.group_rival_teams);
		Assert.True(shows(LanguageHandler.league_names[League.COLOMBIA] + " 2016"));
		playNextDate();
		Assert.Equal(1, qf.current_group_match);
		// The national league saves under its own key, and the qualifiers key stays untouched.
		Assert.True(PlayerPrefs.HasKey(GameControl.PLAYER_PREF_NATLEAGUE_2016_SAVE_ID + "0"));
		Assert.False(PlayerPrefs.HasKey(GameControl.PLAYER_PREF_QUALIFIERS2018_SAVE_ID + "0"));
		Assert.Equal(0, Engine.ExceptionCount);
	}

	[Fact]
	public void WithoutTheServerTheTournamentAsksForAConnection()
	{
		// A new empty directory, unique to each run, is passed as the server.
		string empty = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "noserver-" + Guid.NewGuid().ToString("N"))).FullName;
		start(empty);
		press("CONTINUAR");
		Engine.RunFrames(10);
		press("CLASIFICACION");
		Engine.RunFrames(30);
		Assert.True(shows("requiere conexión"));
		// No tournament is created without the connection.
		Assert.Null(mc.qualifiers2018);
		press("CANCELAR");
		Engine.RunFrames(10);
		Assert.True(shows("AMISTOSO"));
	}

	// the last date played first in the table: phase 1 passed, and a Colombian league unlocks the Argentine one for friendlies
	// (once: with it unlocked already, the tournament is won and the main menu follows; so too for the Argentine league)
	[Theory]
	[InlineData(false, 0)]
	[InlineData(true, 0)]
	[InlineData(true, 2)]
	public void TheLastDateWonOnTopEndsPhaseOneAndUnlocksTheArgentineLeague(bool _unlocked, int _next_leagues)
	{
		start();
		// This flag is static; the finally resets it so other tests start with the league locked.
		FriendlyUnlockedLeagues.friendly_unlocked_leagues[League.ARGENTINA] = _unlocked;
		try { lastDateWonOnTop(_unlocked, _next_leagues); }
		finally { FriendlyUnlockedLeagues.friendly_unlocked_leagues[League.ARGENTINA] = false; }
	}

	static void lastDateWonOnTop(bool _unlocked, int _next_leagues)
	{
		newTournament("LIGAS", _next_leagues);
		Qualifiers2018Data qf = mc.qualifiers2018;
		Assert.Equal(_next_leagues == 0 ? League.COLOMBIA : League.ARGENTINA, qf.user_league);
		// Every date but the last is filled in. The user wins each match 3-0, home or away, and
		// every other match is drawn 1-1, so the user leads the table.
		for (int date = 0; date < qf.group_calendar.Length - 1; date++)
			for (int m = 0; m < qf.num_group_matches_on_date; m++)
				qf.group_scores[date * qf.num_group_matches_on_date + m] = qf.group_calendar[date].partidos_por_fecha[m].x == qf.user_team ? new SimpleVector(3, 0) : qf.group_calendar[date].partidos_por_fecha[m].y == qf.user_team ? new SimpleVector(0, 3) : new SimpleVector(1, 1);
		// The last date is next.
		qf.current_group_match = qf.group_calendar.Length - 1;
		// The index is set past the last challenge, so no challenge is active.
		qf.active_challenge_index = Qualifiers2018Data.challenges_id.Length;
		playNextDate();
		Assert.True(qf.isFase1FinalMatch());
		press("CONTINUAR");
		Assert.True(shows(LanguageHandler.Qualifiers2018Fase1End_MsgB_Clasifica));
		press("OK");
		Engine.RunFrames(3);
		Assert.Equal(_unlocked, qf.user_won_tournament);
		if (!_unlocked)
		{
			Assert.True(shows(LanguageHandler.LigaDesbloqueada + "\n" + LanguageHandler.LigaArgentina2016));
			Assert.True(FriendlyUnlockedLeagues.friendly_unlocked_leagues[League.ARGENTINA]);
			press("OK");
		}
		Assert.True(shows("AMISTOSO"));
		// Any exception at all fails the test here, not just a count.
		Assert.Null(Engine.LastException);
	}

	//-----------------------------------------------------
	// the rules of Qualifiers2018Data
	//-----------------------------------------------------

	// every team meets every other once, one match a date, and the save string gives the same tournament back
	[Fact]
	public void TheCalendarIsARoundRobinAndTheSaveStringKeepsEverything()
	{
		Qualifiers2018Data qf = new Qualifiers2018Data();
		qf.reset(Teams.TEAM_ATLANTICO, League.COLOMBIA, MatchControl.DIFFICULTY_EASY);
		int[] teams = qf.group_rival_teams;
		for (int a = 0; a < teams.Length; a++)
		{
			for (int b = a + 1; b < teams.Length; b++)
				Assert.Equal(1, qf.group_calendar.Count(d => d.partidos_por_fecha.Any(p => (p.x == teams[a] && p.y == teams[b]) || (p.x == teams[b] && p.y == teams[a]))));
			// Each team plays exactly once on every date.
			Assert.All(qf.group_calendar, d => Assert.Equal(1, d.partidos_por_fecha.Count(p => p.x == teams[a] || p.y == teams[a])));
		}
		qf.group_scores[3] = new SimpleVector(2, 1);
		qf.current_group_match = 1;
		qf.applyTraining(4, StatsTrainingData.STATS_WORLDCUP_TRAINING_LEVEL1);
		// Index TEAM_PLAYERS_COUNT + 4 is player 4 in the second row, read back below as player 4
		// on date 1.
		qf.acum_health_penalty[Qualifiers2018Data.TEAM_PLAYERS_COUNT + 4] = 7.5f;
		qf.bought_power_player = new int[] { 4 };
		qf.bought_power_id = new int[] { 2 };
		qf.bought_power_discard_date = new int[] { -1 };
		// A save string read back with FromString must give the same string again.
		Assert.Equal(qf.ToString(), Qualifiers2018Data.FromString(qf.ToString()).ToString());
		Assert.Equal(7.5f, Qualifiers2018Data.FromString(qf.ToString()).getTotalAfterMatchAcumHealthPenalty(4, 1));
	}

	// a training counts from its date on: a past date is replayed with the stats the player had then
	[Fact]
	public void TrainingLevelsAndStatsCountFromTheirDateAndTheLastLevelHasNoOptions()
	{
		Qualifiers2018Data qf = new Qualifiers2018Data();
		qf.reset(Teams.TEAM_ATLANTICO, League.COLOMBIA, MatchControl.DIFFICULTY_EASY);
		qf.addTotalEarnedTP(100);
		Assert.All(qf.getPlayerTrainingOptions(2), o => Assert.Equal(1, o.train_level));
		qf.applyTraining(2, StatsTrainingData.STATS_WORLDCUP_TRAINING_LEVEL1);
		// 100 TP minus the 6 the level costs leaves 94.
		Assert.Equal(94, qf.getTotalEarnedTP());
		// Training on date 0 makes the next training available from date 1.
		Assert.Equal(1, qf.getPlayerNextTrainingAvailableDate(2));
		qf.current_group_match = 2;
		Assert.Equal(2, qf.getPlayerTrainingOptions(2)[0].train_level);
		qf.applyTraining(2, StatsTrainingData.STATS_WORLDCUP_TRAINING_LEVEL2);
		Assert.Equal(1, qf.getPlayerTrainingLevel(2, 1));
		Assert.Equal(2, qf.getPlayerTrainingLevel(2, 2));
		Assert.Equal(1f, qf.getHistoricalStatsTraining(2, 1).pass);
		Assert.Equal(StatsTrainingData.getData(StatsTrainingData.STATS_WORLDCUP_TRAINING_LEVEL1).stats_bonus.pass + StatsTrainingData.getData(StatsTrainingData.STATS_WORLDCUP_TRAINING_LEVEL2).stats_bonus.pass, qf.getHistoricalStatsTraining(2, 2).pass);
		Assert.Equal(0, qf.getPlayerTrainingLevel(3, 10));
		// The loop trains each remaining level one date apart; after the last level no options
		// remain.
		for (int level = 3; level <= Qualifiers2018Data.TRAINING_LEVELS_COUNT; level++)
		{
			qf.current_group_match++;
			qf.applyTraining(2, qf.getPlayerTrainingOptions(2)[0].id);
		}
		Assert.Empty(qf.getPlayerTrainingOptions(2));
	}

	// the last date is the end of phase 1; only a challenge already available on the date played counts
	[Fact]
	public void TheLastDateEndsThePhaseAndAChallengeCountsFromItsDate()
	{
		Qualifiers2018Data qf = new Qualifiers2018Data();
		qf.reset(Teams.TEAM_ATLANTICO, League.COLOMBIA, MatchControl.DIFFICULTY_EASY);
		// Length - 2 is the date before the last; for 11 dates, index 9 is not final and 10 is.
		qf.selected_match = qf.group_calendar.Length - 2;
		Assert.False(qf.isFase1FinalMatch());
		qf.selected_match++;
		Assert.True(qf.isFase1FinalMatch());
		qf.active_challenge_index = 1;
		qf.selected_match = 1;
		// Challenge 1 does not count on date 1, and an index past the list counts for none.
		Assert.False(qf.currentChallengeAcomplished(null));
		qf.active_challenge_index = Qualifiers2018Data.challenges_id.Length;
		Assert.False(qf.currentChallengeAcomplished(null));
	}
}
