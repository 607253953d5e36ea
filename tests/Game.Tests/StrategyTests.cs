using System.Linq;
using UnityEngine;
using Xunit;
using static FriendlyMatch;

// The strategy menu as a player drives it from the pre-game menu of a friendly (ESTRATEGIA): the formation and the
// forward, midfield and defence styles, a substitution dragged from the bench, TERMINAR back to the pre-game menu,
// JUGAR with the new formation and the substitute, a change at half time, the rival's line-up (EQUIPO RIVAL) and the
// first-time help (PlayerPrefs SVCD-011, SVCD-012).
public class StrategyTests
{
	/// <summary>
	/// This is the prefs file shared by one test's starts, so a restart reads what the first run
	/// saved.
	/// </summary>
	static string prefs;

	// a PlayerPrefs file with the tutorial done; the strategy help too unless _help
	static void newPrefs(bool _help)
	{
		prefs = prefsTutorialDone();
		if (!_help)
		{
			// With both helps marked done, no help box covers the buttons the tests press.
			PlayerPrefs.SetInt(GameControl.PLAYER_PREF_FT_FORMATION_HELP_DONE, 1);
			PlayerPrefs.SetInt(GameControl.PLAYER_PREF_FT_CAMBIOS_HELP_DONE, 1);
			PlayerPrefs.Save();
		}
	}

	// the game started with the prefs file, up to the pre-game menu of Atlantico against the next team of the league
	static void startToPreGameMenu()
	{
		startProgram(prefs, null, 0);
		press("AMISTOSO");
		press("button_307");	// rival: equipo +
		press("LISTO");
		press("button_42");	// 10'
		press("CONFIRMAR");
		// 60 frames let the pre-game menu come up.
		Engine.RunFrames(60);
		Assert.True(shows("JUGAR"));
	}

	static bool shows(string text)
	{
		// Unlike StartTests.shows, this also matches texture names, so toggles and shirt textures
		// can be checked.
		return Engine.GuiRecords.Any(r => (r.Text != null && r.Text.Contains(text)) || (r.TextureName != null && r.TextureName.Contains(text)));
	}

	static void press(string text)
	{
		GuiRecord record = Engine.GuiRecords.First(r => (r.Text != null && r.Text.Contains(text)) || (r.TextureName != null && r.TextureName.Contains(text)));
		Engine.Tap(record.Rect.x + 0.5f * record.Rect.width, record.Rect.y + 0.5f * record.Rect.height);
		Engine.RunFrames(5);
	}

	static void tap(Vector2 _gui_pos)
	{
		Engine.Tap(_gui_pos.x, _gui_pos.y);
		Engine.RunFrames(3);
	}

	// button 0 down at the first point, moved in 10 frames, up at the second (GUI coordinates)
	static void drag(Vector2 _from, Vector2 _to)
	{
		// The mouse position counts y from the bottom while GUI points count from the top, hence
		// Screen.height - y.
		Engine.SetMousePosition(_from.x, Screen.height - _from.y);
		Engine.SetMouseButton(0, true);
		Engine.RunFrame();
		for (int i = 1; i <= 10; i++)
		{
			// i runs from 1 to 10, so the last step lands exactly on _to; i = 5 is the half-way
			// point.
			Vector2 p = _from + (_to - _from) * (i / 10f);
			Engine.SetMousePosition(p.x, Screen.height - p.y);
			Engine.RunFrame();
		}
		Engine.SetMouseButton(0, false);
		Engine.RunFrames(3);
	}

	static MatchControl matchControl()
	{
		return (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
	}

	static StTeam drawTeam()
	{
		// FindObjectOfType returns null when no StTeam exists, so this only works while the
		// strategy screen is up.
		return (StTeam)Object.FindObjectOfType(typeof(StTeam));
	}

	// the middle of the shirt of a position (an index of MatchControl.players)
	static Vector2 shirt(int _player_index)
	{
		return new Vector2(drawTeam().getTShirtPosX(_player_index), drawTeam().getTShirtPosY(_player_index));
	}

	static int formationData(int _info)
	{
		// This reads team 0's formation in its default config.
		return matchControl().getTeamFormationData(0, _info, FormationData.CONFIG_MODE_DEFAULT);
	}

	[Fact]
	public void FormationAndStylesChangeAndHoldAfterTerminar()
	{
		newPrefs(false);
		startToPreGameMenu();
		press("ESTRATEGIA");
		Assert.True(shows("Sustituciones restantes: 3"));
		Assert.False(shows("TOCA PARA CONTINUAR"));
		press("toggle_FORMACION");
		Assert.Equal(FormationData.FORMATION_GENERAL_4_5_1, formationData(FormationData.INFO_FORMATION_GENERAL));
		// Each formation button steps to the next formation: from 4-5-1, three presses reach
		// 4-3-3.
		press("4-5-1");
		press("4-4-2");
		press("3-5-2");
		Assert.True(shows("4-3-3"));
		Assert.Equal(FormationData.FORMATION_GENERAL_4_3_3, formationData(FormationData.INFO_FORMATION_GENERAL));
		press("DELANTERA");
		press("MEDIO CAMPO");
		press("DEFENSA");
		Assert.Equal(FormationData.FORMATION_FW_A, formationData(FormationData.INFO_FORMATION_FW));
		Assert.Equal(FormationData.FORMATION_MF_A, formationData(FormationData.INFO_FORMATION_MF));
		Assert.Equal(FormationData.FORMATION_DF_ULTIMO_HOMBRE, formationData(FormationData.INFO_FORMATION_DF));

		// the players hold the new places: a last man and 3 defenders, 3 midfielders, 3 forwards (2 + 1)
		MatchControl mc = matchControl();
		Assert.Equal(new int[] { 1, 3, 0, 2, 1, 2, 1 }, mc.num_jugadores_linea.Take(7).ToArray());
		Assert.Equal(0, mc.players[1].default_linea);
		Assert.Equal(6, mc.players[10].default_linea);

		press("TERMINAR");
		Assert.True(shows("JUGAR"));
		Assert.False(shows("TERMINAR"));
		press("ESTRATEGIA");
		press("toggle_FORMACION");
		Assert.True(shows("4-3-3"));
		// reiniciar puts the default 4-5-1 back, even after TERMINAR kept 4-3-3.
		press("reiniciar");
		Assert.True(shows("4-5-1"));
		Assert.Equal(0, Engine.ExceptionCount);
	}

	[Fact]
	public void ABenchPlayerDraggedOntoAForwardTakesHisPlace()
	{
		newPrefs(false);
		startToPreGameMenu();
		press("ESTRATEGIA");
		MatchControl mc = matchControl();
		PlayerControl forward = mc.players[10];
		PlayerControl substitute = mc.players[22];

		// a tap shows the player's card
		tap(shirt(22));
		// The card shows the shirt number, a space, then the name.
		Assert.True(shows(substitute.player_stats_control.tshirt_number + " " + substitute.player_stats_control.player_name));
		// Bench slot 22 is dropped on forward slot 10. The two swap both their slots in players
		// and their default indices.
		drag(shirt(22), shirt(10));

		Assert.Same(substitute, mc.players[10]);
		Assert.Same(forward, mc.players[22]);
		Assert.Equal(10, substitute.default_index);
		Assert.Equal(22, forward.default_index);
		Assert.Same(substitute, mc.players_default[10]);
		Assert.Equal(3, mc.substitutions_left[0]);	// before the match a change is free
		press("TERMINAR");
		Assert.True(shows("JUGAR"));
		Assert.Same(substitute, mc.players[10]);
		Assert.Equal(0, Engine.ExceptionCount);
	}

	// the team 0 players of a line (MatchControl.players 0-10)
	static PlayerControl[] line(int _linea)
	{
		MatchControl mc = matchControl();
		// Indices from 11 up are rivals or bench players, so only 0-10 are taken.
		return Enumerable.Range(0, 11).Select(i => mc.players[i]).Where(p => p.linea == _linea).ToArray();
	}

	[Fact]
	public void JugarPlaysTheNewFormationWithTheSubstitute()
	{
		newPrefs(false);
		startToPreGameMenu();
		MatchControl mc = matchControl();
		press("ESTRATEGIA");
		press("toggle_FORMACION");
		press("4-5-1");
		press("4-4-2");
		press("3-5-2");
		press("toggle_CAMBIOS");
		PlayerControl forward = mc.players[10];
		PlayerControl substitute = mc.players[22];
		drag(shirt(22), shirt(10));
		press("TERMINAR");
		press("JUGAR");
		Engine.RunSeconds(12);	// the teams enter the field and line up for the kick-off

		Assert.Equal(MatchControl.MATCH_PHASE_INGAME, mc.match_phase);
		Assert.Equal(new int[] { 0, 4, 0, 0, 3, 0, 3 }, mc.num_jugadores_linea.Take(7).ToArray());
		Assert.Equal(4, line(1).Length);
		Assert.All(line(1), p => Assert.True(p.transform.position.z < -15));	// the defence deep in its half
		// The midfield line stands level: all its players share one z.
		Assert.Single(line(4).Select(p => p.transform.position.z).Distinct());
		Assert.Same(substitute, mc.players[10]);
		Assert.Equal(6, substitute.linea);
		Assert.True(Mathf.Abs(substitute.transform.position.x) < MatchControl.FIELD_HALF_WIDTH);
		Assert.Same(forward, mc.players[22]);
		// The player taken off is placed at exactly x = 100.
		Assert.Equal(100f, forward.transform.position.x);
		Assert.Equal(0, Engine.ExceptionCount);
	}

	// half time comes from the match clock (MatchControl.processRealTimeActions); here the match enters it right
	// after the kick-off is set
	[Fact]
	public void AChangeAtHalfTimeHoldsInTheSecondHalf()
	{
		newPrefs(false);
		startToPreGameMenu();
		MatchControl mc = matchControl();
		press("JUGAR");
		Engine.RunSeconds(12);
		// This is called directly, as the clock would at half time. The 12 seconds before it let
		// the kick-off be set.
		mc.enterHalftimeStrategyMenu();
		Engine.RunFrames(5);
		press("ESTRATEGIA");
		press("toggle_FORMACION");
		press("4-5-1");
		press("4-4-2");
		press("3-5-2");
		// A fourth press steps 4-3-3 on to 3-4-3.
		press("4-3-3");
		Assert.True(shows("3-4-3"));
		press("toggle_CAMBIOS");
		PlayerControl forward = mc.players[10];
		PlayerControl substitute = mc.players[22];
		drag(shirt(22), shirt(10));

		// in the match a change waits for the next stop: marked on both shirts, one change less
		Assert.True(shows("cambio_sale"));
		Assert.True(shows("cambio_entra"));
		Assert.True(shows("Sustituciones restantes: 2"));
		// Not swapped yet: during the match the change waits for the next stop.
		Assert.Same(forward, mc.players[10]);
		press("TERMINAR");
		press("JUGAR");
		Engine.RunSeconds(12);

		Assert.Equal(1, mc.match_half);
		Assert.Equal(MatchControl.MATCH_PHASE_INGAME, mc.match_phase);
		Assert.Equal(FormationData.FORMATION_GENERAL_3_4_3, formationData(FormationData.INFO_FORMATION_GENERAL));
		Assert.Equal(new int[] { 0, 3, 0, 0, 4, 0, 3 }, mc.num_jugadores_linea.Take(7).ToArray());
		Assert.Equal(4, line(4).Length);
		Assert.Same(substitute, mc.players[10]);
		Assert.Same(forward, mc.players[22]);
		Assert.Equal(100f, forward.transform.position.x);
		// By the second half the queued change has gone through, and the queue is empty.
		Assert.Equal(0, mc.substitution_queue_count[0]);
		Assert.Equal(2, mc.substitutions_left[0]);
		Assert.Equal(0, Engine.ExceptionCount);
	}

	[Fact]
	public void RivalTeamShowsTheRivalsLineUp()
	{
		newPrefs(false);
		startToPreGameMenu();
		MatchControl mc = matchControl();
		press("EQUIPO RIVAL");
		// The rival's shirt texture is named by its main colour index.
		Assert.True(shows("camiseta_" + mc.gameControl.team_uniform_data[1].uniform_main_color_index));
		Assert.False(shows("toggle_CAMBIOS"));
		Assert.False(shows("Sustituciones restantes"));
		// Rival players start at index 11, so this is the rival's position 9.
		PlayerControl rival = mc.players[11 + 9];
		tap(shirt(11 + 9));
		Assert.True(shows(rival.player_stats_control.tshirt_number + " " + rival.player_stats_control.player_name));

		// the rival's players are only shown: a drag changes nobody
		drag(shirt(27), shirt(11 + 9));
		Assert.Same(rival, mc.players[11 + 9]);
		press("SALIR");
		Assert.True(shows("JUGAR"));
		Assert.False(shows("button_49"));
		Assert.Equal(0, Engine.ExceptionCount);
	}

	[Fact]
	public void FirstTimeHelpShowsOnceAndNotAfterARestart()
	{
		newPrefs(true);
		startToPreGameMenu();
		press("ESTRATEGIA");
		Assert.True(shows("TOCA PARA CONTINUAR"));
		Assert.True(shows("arrastra los jugadores"));
		// The flag is saved as soon as the help shows, before the help is dismissed.
		Assert.Equal(1, PlayerPrefs.GetInt(GameControl.PLAYER_PREF_FT_CAMBIOS_HELP_DONE));
		press("TOCA PARA CONTINUAR");
		Assert.False(shows("TOCA PARA CONTINUAR"));
		press("toggle_FORMACION");
		Assert.True(shows("configura la formación"));
		Assert.Equal(1, PlayerPrefs.GetInt(GameControl.PLAYER_PREF_FT_FORMATION_HELP_DONE));
		press("TOCA PARA CONTINUAR");
		press("toggle_CAMBIOS");
		// Each help shows only once: the changes tab, whose help came up on opening, stays clear.
		Assert.False(shows("TOCA PARA CONTINUAR"));
		press("TERMINAR");
		press("ESTRATEGIA");
		Assert.False(shows("TOCA PARA CONTINUAR"));

		// the same prefs after a restart: no help; AYUDA still shows it
		startToPreGameMenu();
		press("ESTRATEGIA");
		Assert.False(shows("TOCA PARA CONTINUAR"));
		press("toggle_FORMACION");
		Assert.False(shows("TOCA PARA CONTINUAR"));
		press("AYUDA");
		Assert.True(shows("configura la formación"));
		Assert.Equal(0, Engine.ExceptionCount);
	}
}
