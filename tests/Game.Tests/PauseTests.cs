using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static FriendlyMatch;

// The in-game pause of a friendly: the pause button stops the time and shows the pause menu; REINICIAR and SALIR ask
// before leaving the match; OPCIONES and ESTRATEGIA return to it.
public class PauseTests
{
	// a friendly of 1'5'' under way (Atlántico against Nariño), past the first kickoff
	static void toPlayPaused(int _seed)
	{
		toPlay(_seed);
		Engine.RunFrames(30);
	}

	// the pause button: the time stops and the match clock with it
	static void pause()
	{
		float match_time;
		press("button_10");
		Assert.True(mc.pause_handler.isPaused());
		// A timeScale of 0 stops Unity's scaled time; the unchanged match_time below shows the
		// clock follows it.
		Assert.Equal(0f, Time.timeScale);
		match_time = mc.match_time;
		Engine.RunFrames(30);
		Assert.Equal(match_time, mc.match_time);
		Assert.True(shows("REINICIAR"));
	}

	[Fact]
	public void PauseReiniciarConfirmedStartsTheMatchAgainAtNil()
	{
		toPlayPaused(3);
		// This goal is on the score so the confirmed restart has something to clear.
		mc.score[0] = 1;
		pause();
		press("REINICIAR");
		Assert.True(shows("¿Deseas reiniciar el partido?"));
		// CANCELAR keeps the match paused on the pause menu.
		press("CANCELAR");
		Assert.True(shows("REINICIAR"));
		Assert.True(mc.pause_handler.isPaused());
		press("REINICIAR");
		press("ACEPTAR");
		Engine.RunFrames(60);
		Assert.False(mc.pause_handler.isPaused());
		// Leaving the pause gives time back its scale.
		Assert.NotEqual(0f, Time.timeScale);
		Assert.True(shows("JUGAR"));
		jugarNewMatch();
	}

	[Fact]
	public void PauseSalirConfirmedLeadsToTheMainMenu()
	{
		toPlayPaused(3);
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
		toPlayPaused(3);
		pause();
		press("OPCIONES");
		Assert.False(shows("REINICIAR"));
		int invert = mc.selected_cam_invert;
		// This presses the option opposite to the current setting.
		press(invert == 1 ? LanguageHandler.CAMERA_INVERT_NO : LanguageHandler.CAMERA_INVERT_YES);
		press("ATRAS");
		Assert.True(shows("REINICIAR"));
		Assert.True(mc.pause_handler.isPaused());
		Assert.Equal(0f, Time.timeScale);
		// selected_cam_invert is plus or minus 1, so a flip is a negation, for example 1 to -1.
		// The saved pref keeps the same sign.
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
		toPlayPaused(3);
		pause();
		press("ESTRATEGIA");
		// the strategy menu has a REINICIAR of its own (38): the pause menu is told by its button 24; the first-time
		// help is up (fresh prefs)
		Assert.True(shows("TERMINAR"));
		Assert.False(shows("button_24"));
		Assert.True(mc.pause_handler.isPaused());
		// This dismisses the first-time help before TERMINAR is pressed.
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
