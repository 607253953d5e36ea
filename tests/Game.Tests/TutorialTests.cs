using System;
using UnityEngine;
using Xunit;
using static FriendlyMatch;

// The tutorial from the program's start: the first start offers it, the basic one followed phase by phase with the
// input each asks for (joystick, tap near the teammate, tap on the goal, tap on the rival), the advanced one from the
// main menu, the exit (X) that asks first, and the next start that no longer offers it.
public class TutorialTests
{
	static void start(string _prefs)
	{
		startProgram(_prefs, null, 3);
	}

	// frames until _done (false after _max frames)
	static bool until(Func<bool> _done, int _max)
	{
		// _done is checked once more after the loop, so a condition met on the last frame still
		// counts.
		for (int f = 0; f < _max && !_done(); f++) Engine.RunFrame();
		return _done();
	}

	// the tutorial's hand points at what the phase asks to tap: a tap where it points
	static void tapHand()
	{
		Assert.True(until(() => shows("tutorial_hand_index"), 300));
		// The tap lands on the rect's x, y corner.
		Rect hand = find("tutorial_hand_index").Rect;
		Engine.Tap(hand.x, hand.y);
		// Two frames let the tap be handled before the caller checks the phase.
		Engine.RunFrames(2);
	}

	// the on-screen joystick held to the right (past the walk limit: running) until the phase changes
	static bool holdJoystick(int _phase)
	{
		Rect stick = mc.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset;
		bool done;
		// Two pixels inside the right edge is as far right as the stick still takes the press.
		Engine.SetMousePosition(stick.xMax - 2, stick.center.y);
		Engine.SetMouseButton(0, true);
		done = until(() => mc.tutorial_phase != _phase, 300);
		Engine.SetMouseButton(0, false);
		// One frame lets the release register before the next step.
		Engine.RunFrame();
		return done;
	}

	static bool phaseAfter(int _phase)
	{
		// A phase is given 600 frames to end, twice what waiting for input gets.
		return until(() => mc.tutorial_phase != _phase, 600);
	}

	// X: the tutorial stops and asks; the box's SALIR (6) leaves to the main menu
	static void exitTutorial()
	{
		press("button_9");
		Assert.True(mc.pause_handler.isPaused());
		Assert.True(shows(LanguageHandler.TerminateTutorialMsg));
		press("button_6");
		Assert.True(shows("AMISTOSO"));
		Assert.Null(mc.tutorial_renderer);
		Assert.Null(mc.players[0]);
		Assert.False(mc.pause_handler.isPaused());
		Assert.Equal(MatchControl.PREGAME_MENU, mc.app_state);
	}

	static void toBasicTutorial(string _prefs)
	{
		start(_prefs);
		press("TUTORIAL BASICO");
		// The basic tutorial always begins at the DPAD phase.
		Assert.True(until(() => mc.tutorial_renderer != null && mc.tutorial_phase == MatchControl.TUTORIAL_PHASE_DPAD, 300));
		Assert.Equal(GameControl.GAME_MODE_TUTORIAL, mc.gameControl.game_mode);
	}

	[Fact]
	public void TheFirstStartOffersTheBasicTutorialFollowedToItsEnd()
	{
		string prefs = newPrefsFile();
		start(prefs);
		// With fresh prefs the first start shows the tutorial choice instead of the main menu.
		Assert.True(shows("TUTORIAL DETALLADO"));
		Assert.False(shows("AMISTOSO"));
		toBasicTutorial(prefs);
		Assert.True(until(() => shows(LanguageHandler.tutorial_msg[MatchControl.TUTORIAL_PHASE_DPAD]), 120));
		Assert.True(holdJoystick(MatchControl.TUTORIAL_PHASE_DPAD));
		Assert.Equal(MatchControl.TUTORIAL_PHASE_PASS, mc.tutorial_phase);
		// the teammate comes on; the camera settles before he is clear of the joystick
		Engine.RunFrames(90);
		tapHand();
		Assert.True(phaseAfter(MatchControl.TUTORIAL_PHASE_PASS));
		Assert.Equal(MatchControl.TUTORIAL_PHASE_SHOOT, mc.tutorial_phase);
		tapHand();
		Assert.True(phaseAfter(MatchControl.TUTORIAL_PHASE_SHOOT));
		Assert.True(mc.ball_control.is_shoot);
		// the goalkeeper catches or takes the ball and throws it to the rival that the user must take it from
		Assert.True(phaseAfter(MatchControl.TUTORIAL_PHASE_POST_SHOOT));
		Assert.Equal(MatchControl.TUTORIAL_PHASE_TAKE_BALL, mc.tutorial_phase);
		// The take-ball tap waits until player 17 holds the ball.
		Assert.True(until(() => mc.player_with_ball == 17, 300));
		tapHand();
		Assert.True(until(() => mc.tutorial_phase == MatchControl.TUTORIAL_PHASE_BASIC_CONTROLS_END, 900));
		Assert.True(until(() => shows("tutorial_oval_mark"), 120));
		exitTutorial();
		// Leaving after the last basic phase stores the done flag as 1. The next start relies on
		// it to skip the offer.
		Assert.Equal(1, PlayerPrefs.GetInt(GameControl.PLAYER_PREF_FT_TUTORIAL_DONE));
		// No exception may be thrown at any point in the run.
		Assert.Equal(0, Engine.ExceptionCount);
	}

	[Fact]
	public void TheMainMenusTutorialStartsTheAdvancedTutorial()
	{
		start(prefsTutorialDone());
		press("TUTORIAL");
		press("TUTORIAL DETALLADO");
		Assert.True(until(() => shows(LanguageHandler.tutorial_msg[MatchControl.TUTORIAL_PHASE_DETAILED_CONTROLS_START]), 300));
		press("tutorial_phase_next");
		Assert.Equal(MatchControl.TUTORIAL_PHASE_RUN, mc.tutorial_phase);
		Assert.True(holdJoystick(MatchControl.TUTORIAL_PHASE_RUN));
		Assert.Equal(MatchControl.TUTORIAL_PHASE_HEALTH_BAR, mc.tutorial_phase);
		Assert.True(until(() => shows("tutorial_bubble_next"), 120));
		press("tutorial_bubble_next");
		Assert.Equal(MatchControl.TUTORIAL_PHASE_DF_CHANGE_PLAYER, mc.tutorial_phase);
		tapHand();
		Assert.Equal(MatchControl.TUTORIAL_PHASE_TACKLE, mc.tutorial_phase);
		// After the change-player tap, team 0 controls player 6.
		Assert.Equal(6, mc.getTeamControlledPlayerIndex(0));
		// the phase buttons at the title go on to the last phase; its bubble button ends the tutorial
		while (mc.tutorial_phase < MatchControl.TUTORIAL_PHASE_END) press("tutorial_phase_next");
		Assert.True(until(() => shows("tutorial_bubble_next"), 120));
		press("tutorial_bubble_next");
		Assert.True(shows("AMISTOSO"));
		Assert.Null(mc.tutorial_renderer);
		Assert.Equal(0, Engine.ExceptionCount);
	}

	[Fact]
	public void LeavingTheTutorialHalfWayAsksFirst()
	{
		toBasicTutorial(newPrefsFile());
		press("button_9");
		Assert.True(mc.pause_handler.isPaused());
		Assert.True(shows(LanguageHandler.TerminateTutorialMsg));
		// button_7 closes the box and resumes the tutorial in the same phase.
		press("button_7");
		Assert.False(mc.pause_handler.isPaused());
		Assert.False(shows(LanguageHandler.TerminateTutorialMsg));
		Assert.True(holdJoystick(MatchControl.TUTORIAL_PHASE_DPAD));
		Assert.Equal(MatchControl.TUTORIAL_PHASE_PASS, mc.tutorial_phase);
		exitTutorial();
		Assert.Equal(0, Engine.ExceptionCount);
	}

	[Fact]
	public void TheNextStartAfterTheTutorialGoesStraightToTheMainMenu()
	{
		string prefs = newPrefsFile();
		toBasicTutorial(prefs);
		exitTutorial();
		start(prefs);
		Assert.True(shows("AMISTOSO"));
		Assert.False(shows("TUTORIAL BASICO"));
	}

	// after the tutorial a friendly is a plain match: the teams' entrance, no tutorial phases or renderer
	[Fact]
	public void AFriendlyAfterTheTutorialIsAPlainMatch()
	{
		toBasicTutorial(newPrefsFile());
		exitTutorial();
		friendlyToPreGameMenu(false);
		jugar();
		Assert.Equal(GameControl.GAME_MODE_FRIENDLY, mc.gameControl.game_mode);
		Assert.Equal(CinematicHandler.CINEMATIC_ID_ENTER_MATCH, mc.cinematic_handler.cinematic_id);
		// Play runs until no cobro is pending and none is in progress.
		Assert.True(play(() => mc.cobro == MatchControl.COBRO_NO && mc.estado_cobro == MatchControl.ESTADO_COBRO_NO, 1000));
		Assert.Null(mc.tutorial_renderer);
		// Outside the tutorial the phase stays 0.
		Assert.Equal(0, mc.tutorial_phase);
		Assert.Equal(0, Engine.ExceptionCount);
	}
}
