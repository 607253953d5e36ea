using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// A friendly of 1'5'' (Atlántico against Nariño) from a fresh start, driven like a player who only taps where the game
// waits for a tap: the kickoffs, the adverts' OK, JUGAR after half time, the shooter of a set piece and the side of a
// penalty. Shared by the match, pause and stadium tests.
public static class FriendlyMatch
{
	public static MatchControl mc;

	// a new PlayerPrefs file, still empty
	public static string newPrefsFile()
	{
		// A new name each call, so no two tests share a prefs file.
		return Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");
	}

	// a new PlayerPrefs file whose first-time tutorial is done, so that the start goes on to the main menu
	public static string prefsTutorialDone()
	{
		string prefs = newPrefsFile();
		// Reset before the path is set, so the flag is written to this file; startProgram resets
		// again and reads it back.
		Engine.Reset();
		Engine.SetPlayerPrefsPath(prefs);
		PlayerPrefs.SetInt(GameControl.PLAYER_PREF_FT_TUTORIAL_DONE, 1);
		PlayerPrefs.Save();
		return prefs;
	}

	// the program's start as the host does it, on _prefs and the server _server (Program.ServerBase), with the game's
	// statics as a fresh start: the adverts not yet loaded, the friendly unlocks read from the prefs
	public static void startProgram(string _prefs, string _server, int _seed)
	{
		Engine.Reset();
		Engine.SetPlayerPrefsPath(_prefs);
		// The seed is set before the scene loads, so everything random from the start follows it.
		Engine.SetRandomSeed(_seed);
		Engine.SetScreenSize(1280, 720);
		Program.PointUrlsAt(Program.ServerBase(_server));
		// Static fields keep their values between tests in one process; these are set as a new
		// process would find them.
		LoadStadiumAdvert.advert_loaded = false;
		StadiumAdvertRotator.total_adverts = 0;
		FriendlyUnlockedTeams.friendly_unlocked_teams = FriendlyUnlockedTeams.loadFriendlyUnlockedTeams();
		SceneBuilder.loadScene();
		// The frames the scene takes to load; only then is MatchControl looked up.
		Engine.RunFrames(60);
		mc = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
	}

	// loaded and waiting in the pre-game menu
	public static void toPreGameMenu(int _seed)
	{
		startProgram(prefsTutorialDone(), null, _seed);
		friendlyToPreGameMenu(true);
	}

	// from the main menu to the pre-game menu of a friendly of 1' 5'': the user's first team against the team shown or,
	// with _next_rival, the next one (equipo +: Nariño)
	public static void friendlyToPreGameMenu(bool _next_rival)
	{
		press("AMISTOSO");
		if (_next_rival) press("button_307");
		press("LISTO");
		press("button_40");
		press("CONFIRMAR");
		Engine.RunFrames(60);
		Assert.True(shows("JUGAR"));
	}

	// JUGAR on a new match: from 0-0 in its first half, past its kickoff and with the clock running
	public static void jugarNewMatch()
	{
		jugar();
		Assert.Equal(0, mc.match_half);
		Assert.Equal(new int[] { 0, 0 }, mc.score);
		Assert.True(play(() => mc.cobro == MatchControl.COBRO_NO, 1000));
		Engine.RunFrames(30);
		Assert.True(mc.match_time > 0);
		Assert.Equal(0, Engine.ExceptionCount);
	}

	// the match under way: past the entrance of the teams and the first kickoff
	public static void toPlay(int _seed)
	{
		toPreGameMenu(_seed);
		jugar();
		// Both must be over: the set piece and its state.
		Assert.True(play(() => mc.cobro == MatchControl.COBRO_NO && mc.estado_cobro == MatchControl.ESTADO_COBRO_NO, 1000));
	}

	// the match in play with the ball free: nobody has it
	public static void freeBall()
	{
		mc.setPlayerWithBall(-1, BallDribblingHandler.BALL_CONTROL_NO);
		mc.ball_control.deAttach();
	}

	// team 0's player 9 with the ball free _dist m before the goal of team 1 (y positive); team 1's players (the keeper
	// too) away on the half-way line
	public static PlayerControl ballBeforeRivalGoal(float _dist)
	{
		PlayerControl shooter = mc.getPlayerFromTeam(0, 9);
		// Team 1's players 0 to 10 go from x -20 to x 20, 4 apart, all at y 0.
		for (int i = 0; i < 11; i++) mc.getPlayerFromTeam(1, i).setPosXY(-20 + 4 * i, 0);
		freeBall();
		// The shooter stands 1 behind the ball, on the side away from the goal.
		shooter.setPosXY(0, MatchControl.getFIELD_HALF_HEIGHT() - _dist - 1);
		mc.ball_control.setPosXYStop(0, MatchControl.getFIELD_HALF_HEIGHT() - _dist);
		mc.setTeamWithBall(0);
		mc.setLastPlayerToTouchBall(shooter.index);
		return shooter;
	}

	public static GuiRecord find(string text)
	{
		// Null when nothing matches, so press on a text not shown throws a NullReferenceException
		// at .Rect.
		return Engine.GuiRecords.FirstOrDefault(r => (r.Text != null && r.Text.Contains(text)) || (r.TextureName != null && r.TextureName.Contains(text)));
	}

	public static bool shows(string text)
	{
		return find(text) != null;
	}

	public static void tap(Rect r)
	{
		// The middle of the rect; a rect of zero size taps its own corner.
		Engine.Tap(r.x + 0.5f * r.width, r.y + 0.5f * r.height);
		Engine.RunFrames(2);
	}

	public static void press(string text)
	{
		tap(find(text).Rect);
	}

	// JUGAR: the match starts a few frames later (frames_to_call_start_match)
	public static void jugar()
	{
		press("JUGAR");
		Engine.RunFrames(2);
	}

	// the game waits for a tap to kick off (MatchControl.startKickoffIfNeeded)
	public static bool waitingForKickoff()
	{
		return mc.match_phase == MatchControl.MATCH_PHASE_INGAME && (mc.cobro == MatchControl.COBRO_SAQUE_INICIAL || mc.cobro == MatchControl.COBRO_SAQUE_GOAL)
			&& mc.cinematic_handler.cinematic_id == CinematicHandler.CINEMATIC_ID_NONE && mc.canKickBallAfterCobro() && Time.realtimeSinceStartup > mc.next_touch_allowed_time;
	}

	// frames of the match, tapping only where the game waits for it, until _done (false after _max frames);
	// _on_advert, if given, sees each advert before its OK
	public static bool play(Func<bool> _done, int _max, Action _on_advert = null)
	{
		GuiRecord title;
		for (int f = 0; f < _max; f++)
		{
			if (_done()) return true;
			// Loop counts iterations, not frames: tap and press each run two frames. Only one
			// action is taken per iteration, in this order. 640,300 is the middle of the 1280-wide
			// screen.
			if (waitingForKickoff()) tap(new Rect(640, 300, 0, 0));
			else if (shows("button_72")) { if (_on_advert != null) _on_advert(); press("OK"); }
			else if (mc.app_state == MatchControl.APP_STATE_INGAME && mc.match_phase == MatchControl.MATCH_PHASE_PREGAME && mc.frames_to_call_start_match <= 0 && shows("JUGAR")) press("JUGAR");
			else if ((title = find(IngameSelectShooter.TITLE)) != null) tap(Engine.GuiRecords.First(r => r.Kind == GuiRecordKind.Button && r.Rect.y > title.Rect.y).Rect);
			else if (mc.dpad_penalty != null && mc.auto_cobro_handler.state == AutoCobroHandler.STATE_DISABLED && mc.penalty_duel_handler.side_selection[mc.user_controlled_team] == PenaltyDuelHandler.SIDE_UNDEFINED && shows("IZQUIERDA")) press("IZQUIERDA");
			else Engine.RunFrame();
		}
		// Checked once more after the last iteration's frames.
		return _done();
	}
}
