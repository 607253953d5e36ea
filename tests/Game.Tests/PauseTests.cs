using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The in-game pause of a friendly: the pause button stops the time and shows the pause menu; REINICIAR and SALIR ask
// before leaving the match; OPCIONES and ESTRATEGIA return to it. Helpers as in MatchTests.
public class PauseTests
{
	static MatchControl mc;

	// a friendly of 1'5'' under way (Atlántico against Nariño), past the first kickoff
	static void toPlay(int _seed)
	{
		string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");
		Engine.Reset();
		Engine.SetPlayerPrefsPath(prefs);
		PlayerPrefs.SetInt(GameControl.PLAYER_PREF_FT_TUTORIAL_DONE, 1);
		PlayerPrefs.Save();
		Engine.Reset();
		Engine.SetPlayerPrefsPath(prefs);
		Engine.SetRandomSeed(_seed);
		Engine.SetScreenSize(1280, 720);
		Program.PointUrlsAt(Program.ServerBase(null));
		LoadStadiumAdvert.advert_loaded = false;
		StadiumAdvertRotator.total_adverts = 0;
		SceneBuilder.loadScene();
		Engine.RunFrames(60);
		mc = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
		press("AMISTOSO");
		press("button_307");
		press("LISTO");
		press("button_40");
		press("CONFIRMAR");
		Engine.RunFrames(60);
		press("JUGAR");
		Engine.RunFrames(2);
		Assert.True(play(() => mc.cobro == MatchControl.COBRO_NO && mc.estado_cobro == MatchControl.ESTADO_COBRO_NO, 1000));
		Engine.RunFrames(30);
	}

	static GuiRecord find(string text)
	{
		return Engine.GuiRecords.FirstOrDefault(r => (r.Text != null && r.Text.Contains(text)) || (r.TextureName != null && r.TextureName.Contains(text)));
	}

	static bool shows(string text)
	{
		return find(text) != null;
	}

	static void tap(Rect r)
	{
		Engine.Tap(r.x + 0.5f * r.width, r.y + 0.5f * r.height);
		Engine.RunFrames(2);
	}

	static void press(string text)
	{
		tap(find(text).Rect);
	}

	// frames of the match, tapping only at the kickoffs, until _done
	static bool play(Func<bool> _done, int _max)
	{
		for (int f = 0; f < _max; f++)
		{
			if (_done()) return true;
			if (mc.match_phase == MatchControl.MATCH_PHASE_INGAME && (mc.cobro == MatchControl.COBRO_SAQUE_INICIAL || mc.cobro == MatchControl.COBRO_SAQUE_GOAL)
				&& mc.cinematic_handler.cinematic_id == CinematicHandler.CINEMATIC_ID_NONE && mc.canKickBallAfterCobro() && Time.realtimeSinceStartup > mc.next_touch_allowed_time) tap(new Rect(640, 300, 0, 0));
			else Engine.RunFrame();
		}
		return _done();
	}

	// the pause button: the time stops and the match clock with it
	static void pause()
	{
		float match_time;
		press("button_10");
		Assert.True(mc.pause_handler.isPaused());
		Assert.Equal(0f, Time.timeScale);
		match_time = mc.match_time;
		Engine.RunFrames(30);
		Assert.Equal(match_time, mc.match_time);
		Assert.True(shows("REINICIAR"));
	}

	[Fact]
	public void PauseReiniciarConfirmedStartsTheMatchAgainAtNil()
	{
		toPlay(3);
		mc.score[0] = 1;
		pause();
		press("REINICIAR");
		Assert.True(shows("¿Deseas reiniciar el partido?"));
		press("CANCELAR");
		Assert.True(shows("REINICIAR"));
		Assert.True(mc.pause_handler.isPaused());
		press("REINICIAR");
		press("ACEPTAR");
		Engine.RunFrames(60);
		Assert.False(mc.pause_handler.isPaused());
		Assert.NotEqual(0f, Time.timeScale);
		Assert.True(shows("JUGAR"));
		press("JUGAR");
		Engine.RunFrames(2);
		Assert.Equal(0, mc.match_half);
		Assert.Equal(new int[] { 0, 0 }, mc.score);
		Assert.True(play(() => mc.cobro == MatchControl.COBRO_NO, 1000));
		Engine.RunFrames(30);
		Assert.True(mc.match_time > 0);
		Assert.Equal(0, Engine.ExceptionCount);
	}

	[Fact]
	public void PauseSalirConfirmedLeadsToTheMainMenu()
	{
		toPlay(3);
		pause();
		press("SALIR");
		Assert.True(shows("¿Deseas salir del partido"));
		press("ACEPTAR");
		Assert.True(shows("AMISTOSO"));
		Assert.False(mc.pause_handler.isPaused());
		Assert.NotEqual(0f, Time.timeScale);
		Assert.Equal(MatchControl.PREGAME_MENU, mc.app_state);
		Assert.Equal(MatchControl.MATCH_PHASE_PREGAME, mc.match_phase);
		Assert.Null(mc.players[0]);
		Assert.Equal(0, Engine.ExceptionCount);
	}

	[Fact]
	public void PauseOpcionesKeepsTheChangedOptionAndReturnsToThePause()
	{
		toPlay(3);
		pause();
		press("OPCIONES");
		Assert.False(shows("REINICIAR"));
		int invert = mc.selected_cam_invert;
		press(invert == 1 ? LanguageHandler.CAMERA_INVERT_NO : LanguageHandler.CAMERA_INVERT_YES);
		press("ATRAS");
		Assert.True(shows("REINICIAR"));
		Assert.True(mc.pause_handler.isPaused());
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(-invert, mc.selected_cam_invert);
		Assert.Equal(-invert, Math.Sign(PlayerPrefs.GetInt(GameControl.PLAYER_PREF_FOCUS_MODE)));
		press("JUGAR");
		Assert.False(mc.pause_handler.isPaused());
		Assert.Equal(-invert, mc.selected_cam_invert);
		Assert.Equal(0, Engine.ExceptionCount);
	}

	[Fact]
	public void PauseEstrategiaTerminarReturnsToThePause()
	{
		toPlay(3);
		pause();
		press("ESTRATEGIA");
		// the strategy menu has a REINICIAR of its own (38): the pause menu is told by its button 24; the first-time
		// help is up (fresh prefs)
		Assert.True(shows("TERMINAR"));
		Assert.False(shows("button_24"));
		Assert.True(mc.pause_handler.isPaused());
		press("TOCA PARA CONTINUAR");
		press("TERMINAR");
		Assert.False(shows("TERMINAR"));
		Assert.True(shows("button_24"));
		Assert.True(mc.pause_handler.isPaused());
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(MatchControl.MATCH_PHASE_INGAME, mc.match_phase);
		Assert.Equal(0, Engine.ExceptionCount);
	}
}
