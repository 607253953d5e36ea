using UnityEngine;
using Xunit;
using static FriendlyMatch;

// The user's touch controls in a friendly (the mouse acts as one touch): the on-screen joystick moves the controlled
// player, a tap on a teammate passes him the ball (held, the pass target's circle closes first), a tap on the rival's goal shoots, and without the ball a tap on a
// teammate makes him the controlled player.
public class ControlsTests
{
	static void tapWorld(Vector3 _world)
	{
		Vector3 s = Camera.main.WorldToScreenPoint(_world);
		// WorldToScreenPoint counts y from the bottom and Tap takes it from the top, so it is
		// flipped here; SetMousePosition below takes the unflipped y.
		Engine.Tap(s.x, Screen.height - s.y);
		// The frame in which the tap is handled.
		Engine.RunFrame();
	}

	// seed 3: the rival kicked off and the user controls player 10; the joystick held to the right moves him along +x
	[Fact]
	public void TheJoystickMovesTheControlledPlayerTheWayItIsPushed()
	{
		toPlay(3);
		PlayerControl player = mc.getUserTeamControlledPlayer();
		float x = player.posX(), y = player.posY();
		Rect stick = mc.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset;
		// Just inside the right edge of the stick's first button, so the touch stays on it while
		// pushing right.
		Engine.SetMousePosition(stick.xMax - 2, stick.center.y);
		Engine.SetMouseButton(0, true);
		Engine.RunFrames(60);
		Engine.SetMouseButton(0, false);
		// The frame that sees the button up.
		Engine.RunFrame();

		Assert.Same(player, mc.getUserTeamControlledPlayer());
		// At least 5 along x in 60 frames, and under 1 of drift along y.
		Assert.True(player.posX() - x > 5, "moved " + (player.posX() - x));
		Assert.True(Mathf.Abs(player.posY() - y) < 1);
	}

	// seed 4: the user's player 8 has the ball after his kickoff, player 10 beside him
	[Fact]
	public void ATapOnATeammatePassesHimTheBall()
	{
		toPlay(4);
		Assert.Equal(8, mc.player_with_ball);
		tapWorld(mc.getPlayerFromTeam(0, 10).transform.position);
		Assert.Equal(TapHandler.TAP_MODE_QUICK_PASS, mc.tap_handler.tap_mode);
		// Up to 30 iterations of play for the pass to arrive.
		Assert.True(play(() => mc.player_with_ball == 10, 30));
		Assert.True(Engine.ExceptionCount == 0, "" + Engine.LastException);
	}

	// held on the teammate, the pass target's circle closes down to its final size; on release the pass goes
	[Fact]
	public void ATouchHeldOnATeammateClosesThePassTargetCircleAndPassesOnRelease()
	{
		toPlay(4);
		Vector3 s = Camera.main.WorldToScreenPoint(mc.getPlayerFromTeam(0, 10).transform.position);
		Engine.SetMousePosition(s.x, s.y);
		Engine.SetMouseButton(0, true);
		// After 8 frames held the circle shows; its scale is taken then and must be smaller 12
		// frames later.
		Engine.RunFrames(8);
		Assert.True(mc.pass_target_control.visible);
		float scale = mc.pass_target_control.circular_target.transform.localScale.x;
		Engine.RunFrames(12);
		Assert.True(mc.pass_target_control.circular_target.transform.localScale.x < scale);
		// Released with no frame run; play runs the frames in which the pass goes.
		Engine.SetMouseButton(0, false);
		Assert.True(play(() => mc.player_with_ball == 10, 30));
		Assert.True(Engine.ExceptionCount == 0, "" + Engine.LastException);
	}

	[Fact]
	public void ATapOnTheRivalGoalShoots()
	{
		toPlay(4);
		// Field y is world z, so the rival's goal at field y = FIELD_HALF_HEIGHT is tapped at
		// world z, 1 above the ground.
		tapWorld(new Vector3(0, 1, MatchControl.getFIELD_HALF_HEIGHT()));
		Engine.RunFrames(10);
		Assert.True(mc.ball_control.is_shoot);
		// Once the shot is struck nobody holds the ball.
		Assert.Equal(-1, mc.player_with_ball);
		Engine.RunFrames(10);
		// Ten frames later the ball has gone more than 5 along field y, toward that goal.
		Assert.True(mc.ball_control.posY() > 5);
	}

	// seed 3: the rival has the ball; a tap on another player of the user's team gives the user that player
	[Fact]
	public void WithoutTheBallATapOnATeammateMakesHimTheControlledPlayer()
	{
		toPlay(3);
		Assert.Equal(1, mc.team_with_ball);
		PlayerControl teammate = mc.getPlayerFromTeam(0, 9);
		Assert.NotSame(teammate, mc.getUserTeamControlledPlayer());
		tapWorld(teammate.transform.position);
		Assert.Same(teammate, mc.getUserTeamControlledPlayer());
	}

	// seed 3: during the rival's throw-in a tap on the thrower is given up, and a tap on a teammate after the throw is taken
	[Fact]
	public void ATapOnTheRivalThrowerIsGivenUpAndTheNextTapIsTaken()
	{
		toPlay(3);
		PlayerControl last = mc.getPlayerFromTeam(0, 7);
		freeBall();
		last.setPosXY(MatchControl.FIELD_HALF_WIDTH - 3, 10);
		mc.ball_control.setPosXYStop(MatchControl.FIELD_HALF_WIDTH - 2, 10);
		mc.setLastPlayerToTouchBall(last.index);
		// Team 0 touches it last and it goes out over the +x touchline, so the throw-in goes to
		// the rival.
		mc.ball_control.sendDeflect(last, new Vector3(1, 0, 0.2f).normalized);
		Assert.True(play(() => mc.cobro == MatchControl.COBRO_SAQUE_DE_BANDA && mc.estado_cobro == MatchControl.ESTADO_COBRO_PREPARADO, 900));
		tapWorld(mc.getPlayerWithBallControl().transform.position);
		// One more frame, so a tap handled a frame late would still show in tap_state.
		Engine.RunFrame();
		Assert.Equal(TapHandler.TAP_STATE_DISABLED, mc.tap_handler.tap_state);

		Assert.True(play(() => mc.cobro == MatchControl.COBRO_NO, 900));
		PlayerControl teammate = mc.getPlayerFromTeam(0, 9);
		// A tap on the player already controlled would prove nothing, so another one is taken.
		if (teammate == mc.getUserTeamControlledPlayer()) teammate = mc.getPlayerFromTeam(0, 10);
		tapWorld(teammate.transform.position);
		Assert.Same(teammate, mc.getUserTeamControlledPlayer());
		Assert.Equal(0, Engine.ExceptionCount);
	}
}
