using UnityEngine;
using Xunit;
using static FriendlyMatch;

// A goal of the user's team: the goal cinematic (a tap cuts it short), then its replay. A tap shows the replay controls (ReplayGUI):
// rewind starts the replay again, pause stops its time, the camera button changes the replay camera, and SALIR
// goes back to the match: the rival kicks off.
public class ReplayTests
{
	[Fact]
	public void AGoalIsShownInItsCinematicThenInAReplayThatCanBeRewoundPausedAndLeft()
	{
		toPlay(4);
		PlayerControl shooter = ballBeforeRivalGoal(6);
		mc.shoot_target_control.moveTo_ShootMode(0, 1.2f);
		mc.ball_control.shoot(shooter, false);

		Assert.True(play(() => mc.cinematic_handler.cinematic_id == CinematicHandler.CINEMATIC_ID_GOAL, 200));
		Assert.Equal(1, mc.score[0]);
		// a tap cuts the cinematic short
		Engine.RunFrames(60);
		Engine.Tap(640, 300);
		Engine.RunFrames(3);
		Assert.Equal(CinematicHandler.CINEMATIC_ID_NONE, mc.cinematic_handler.cinematic_id);
		Assert.True(play(() => mc.replay_mode == MatchControl.REPLAY_MODE_ON, 100));
		Assert.Equal(MatchControl.REPLAY_TIMESCALE, Time.timeScale);
		// The replay runs for a while before the tap, so REBOBINAR has some replay time to go back
		// over.
		Engine.RunFrames(60);

		// the first tap: the replay controls, the replay goes on under the user's control
		Engine.Tap(640, 300);
		Engine.RunFrames(2);
		Assert.NotNull(mc.replay_gui);
		Assert.Equal(MatchControl.REPLAY_CONTROL_USER, mc.replay_control);
		float before = mc.replay_time;
		press("REBOBINAR");
		Assert.True(mc.replay_time < before);

		press("PAUSA");
		// While the time scale is 0, the replay time must not move over the 10 frames below.
		Assert.Equal(0, Time.timeScale);
		before = mc.replay_time;
		Engine.RunFrames(10);
		Assert.Equal(before, mc.replay_time);
		press("SEGUIR");
		Assert.Equal(MatchControl.REPLAY_TIMESCALE, Time.timeScale);

		int cam = mc.cameraControl.focus_mode;
		press("CAMARA");
		Assert.NotEqual(cam, mc.cameraControl.focus_mode);

		press("SALIR");
		Assert.NotEqual(MatchControl.REPLAY_MODE_ON, mc.replay_mode);
		Assert.Null(mc.replay_gui);
		// Leaving the replay sets the time scale back to 1, not to REPLAY_TIMESCALE.
		Assert.Equal(1f, Time.timeScale);
		// the rival's kickoff, and play goes on
		Assert.True(play(() => mc.cobro == MatchControl.COBRO_NO, 200));
		// The kickoff leaves the score as it was: still the one goal.
		Assert.Equal(1, mc.score[0]);
		Assert.True(Engine.ExceptionCount == 0, "" + Engine.LastException);
	}
}
