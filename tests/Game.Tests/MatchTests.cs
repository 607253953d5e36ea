using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static FriendlyMatch;

// A friendly match played by the game's own code (MatchControl.StartMatch and the flow it reaches), driven like a player
// who only taps where the game waits for a tap: the kickoffs, the adverts' OK, JUGAR after half time, the shooter of a
// set piece and the side of a penalty. Then the rules the flow rests on: goals, throw-ins, offside and the halves.
public class MatchTests
{
	//-----------------------------------------------------
	// the whole match
	//-----------------------------------------------------

	// the friendly of seed 7 to its end menu, with the two halves run to the end of the clock
	static void playToTheEndMenu()
	{
		float[] half_clock = new float[2];

		toPreGameMenu(7);
		// a level score would go on to extra time and penalties (FINISH_MODE_PENALES): the two halves are enough here
		mc.match_finish_mode = MatchControl.FINISH_MODE_SECOND_HALF;
		jugar();
		Assert.Equal(MatchControl.APP_STATE_INGAME, mc.app_state);
		Assert.Equal(MatchControl.MATCH_PHASE_INGAME, mc.match_phase);
		Assert.Equal(CinematicHandler.CINEMATIC_ID_ENTER_MATCH, mc.cinematic_handler.cinematic_id);
		Assert.Equal(UserInterface.CONTROL_HUMAN, mc.user_interface[0].controlled_by);
		Assert.Equal(UserInterface.CONTROL_AI, mc.user_interface[1].controlled_by);

		Assert.True(play(() =>
		{
			if (mc.match_half < 2) half_clock[mc.match_half] = Mathf.Max(half_clock[mc.match_half], mc.match_time);
			return shows(LanguageHandler.EndgameTitle);
		}, 12000));

		// both halves ran to the end of the clock (45' each, a little more if the ball was near a goal)
		Assert.Equal(1, mc.match_half);
		Assert.True(half_clock[0] >= 2700);
		Assert.True(half_clock[1] >= 2700);
		Assert.Equal(MatchControl.COBRO_POSTFIN_PARTIDO, mc.cobro);
		Assert.Equal(CinematicHandler.CINEMATIC_ID_ENDMATCH, mc.cinematic_handler.cinematic_id);
		Assert.True(shows(mc.team_name[0] + " " + mc.score[0] + " - " + mc.score[1] + " " + mc.team_name[1]));
		Assert.True(shows(mc.score[0] == mc.score[1] ? LanguageHandler.EndgameTie : mc.score[0] > mc.score[1] ? LanguageHandler.EndgameWin : LanguageHandler.EndgameLoose));
		Assert.Equal(0, Engine.ExceptionCount);
	}

	[Fact]
	public void AShortFriendlyIsPlayedToTheEndMenuAndSalirLeadsToTheMainMenu()
	{
		playToTheEndMenu();
		press("SALIR");
		Assert.True(shows("AMISTOSO"));
		Assert.False(shows(LanguageHandler.EndgameTitle));
		Assert.Equal(MatchControl.PREGAME_MENU, mc.app_state);
		Assert.Equal(MatchControl.MATCH_PHASE_PREGAME, mc.match_phase);
		Assert.Null(mc.players[0]);
		Assert.Null(mc.crowd_object);

		// the next friendly starts as a new match
		friendlyToPreGameMenu(false);
		jugarNewMatch();
	}

	[Fact]
	public void RepetirPartidoLoadsTheTeamsAgainAndSalirAtHalfTimeLeavesTheMatch()
	{
		playToTheEndMenu();
		press(LanguageHandler.EndgameRetry.ToUpper());
		Engine.RunFrames(60);
		Assert.True(shows("JUGAR"));
		Assert.Equal(MatchControl.PREGAME_MENU, mc.app_state);
		jugar();
		Assert.Equal(0, mc.match_half);
		Assert.Equal(new int[] { 0, 0 }, mc.score);

		// to the menu of half time
		Assert.True(play(() => mc.match_phase == MatchControl.MATCH_PHASE_PREGAME, 4000));
		Assert.Equal(1, mc.match_half);
		Assert.True(shows("JUGAR"));
		press("SALIR");
		Assert.True(shows("AMISTOSO"));
		Assert.Equal(MatchControl.PREGAME_MENU, mc.app_state);
		Assert.Null(mc.players[0]);
		Assert.Equal(0, Engine.ExceptionCount);
	}

	// the friendly of seed 2 ends level after extra time: the penalty shoot-out, one penalty of each team a round (the
	// shooters from the last player of the line-up back), each penalty ending scored or missed (over the line, or saved
	// and the ball stopped), until one team cannot be caught; its winner is shown on the end menu
	[Fact]
	public void ADrawnFriendlyGoesToThePenaltyShootoutAndItsWinnerIsShownOnTheEndMenu()
	{
		PenaltyShootoutHandler shootout;
		List<int> shooters = new List<int>();
		int record;
		int failed = 0;
		int[] scored = new int[2];

		toPreGameMenu(2);
		Assert.Equal(MatchControl.FINISH_MODE_PENALES, mc.match_finish_mode);
		jugar();
		shootout = mc.penalty_shootout_handler;
		Assert.True(play(() =>
		{
			if (mc.match_half == 4 && mc.cobro == MatchControl.COBRO_PENALTY && mc.estado_cobro == MatchControl.ESTADO_COBRO_PREPARADO
				&& (shooters.Count == 0 || shooters[shooters.Count - 1] != mc.player_with_ball)) shooters.Add(mc.player_with_ball);
			return shows(LanguageHandler.EndgameTitle);
		}, 15000));

		// level after the two halves and extra time, then the shoot-out to a winner
		Assert.Equal(4, mc.match_half);
		Assert.Equal(mc.score[0], mc.score[1]);
		Assert.NotEqual(-1, shootout.winner_team);
		Assert.True(shootout.penalty_score[shootout.winner_team] > shootout.penalty_score[1 - shootout.winner_team]);
		Assert.False(shootout.sudden_death);

		// the teams took turns, the first shooter's team first, each with a new shooter
		Assert.Equal(2 * shootout.current_penalty_round, shooters.Count);
		for (int i = 0; i < shooters.Count; i++)
		{
			Assert.Equal((shootout.first_shooter_team + i) % 2, mc.players[shooters[i]].team);
			Assert.Equal(10 - i / 2, mc.players[shooters[i]].getIndexByTeam());
		}
		// every penalty of the rounds played ended scored or missed, and the misses count
		for (int r = 0; r < PenaltyShootoutHandler.DEFAULT_PENALTY_ROUNDS; r++)
			for (int t = 0; t < 2; t++)
			{
				record = shootout.getPenaltyRecord(t, r);
				Assert.Equal(r < shootout.current_penalty_round, record != PenaltyShootoutHandler.NOT_SHOOTED);
				if (record == PenaltyShootoutHandler.SCORED) scored[t]++;
				if (record == PenaltyShootoutHandler.FAILED) failed++;
			}
		Assert.Equal(scored, shootout.penalty_score);
		Assert.True(failed > 0);

		// the end menu: the match, the shoot-out and the user's result
		Assert.Equal(MatchControl.COBRO_POSTFIN_PARTIDO, mc.cobro);
		Assert.True(shows(mc.team_name[0] + " " + mc.score[0] + " - " + mc.score[1] + " " + mc.team_name[1] + "\n(" + shootout.penalty_score[0] + " - " + shootout.penalty_score[1] + ")"));
		Assert.True(shows(shootout.winner_team == mc.user_controlled_team ? LanguageHandler.EndgameWin : LanguageHandler.EndgameLoose));
		Assert.Equal(0, Engine.ExceptionCount);
	}

	//-----------------------------------------------------
	// the rules the flow rests on
	//-----------------------------------------------------

	// the play until the referee calls something (cobro)
	static void runUntilCobro()
	{
		for (int f = 0; f < 90 && mc.cobro == MatchControl.COBRO_NO; f++) Engine.RunFrame();
	}

	// a shot of team 0 from 6 m at the goal of team 1 (y positive), aimed at (_x, _h) on its goal line; the players of
	// team 1 (the keeper too) are away on the half-way line
	[Theory]
	[InlineData(0f, 1.2f, true)]	// the middle of the goal
	[InlineData(3.2f, 0.5f, true)]	// just inside a post
	[InlineData(-1f, 2.2f, true)]	// just under the bar
	[InlineData(5f, 1f, false)]		// wide of a post: goal kick
	[InlineData(-5f, 1f, false)]
	[InlineData(0f, 3.5f, false)]	// over the bar: goal kick
	public void AGoalCountsBetweenThePostsAndUnderTheBarOnly(float _x, float _h, bool _goal)
	{
		PlayerControl shooter;

		toPlay(3);
		shooter = ballBeforeRivalGoal(6);
		mc.shoot_target_control.moveTo_ShootMode(_x, _h);
		mc.ball_control.shoot(shooter, false);
		runUntilCobro();

		if (_goal)
		{
			// the goal, and the kickoff for the team that conceded it
			Assert.Equal(MatchControl.COBRO_SAQUE_GOAL, mc.cobro);
			Assert.Equal(new int[] { 1, 0 }, mc.score);
			Assert.True(shows(mc.team_short_name[0]));
		}
		else
		{
			Assert.Equal(MatchControl.COBRO_SAQUE_DE_META, mc.cobro);
			Assert.Equal(new int[] { 0, 0 }, mc.score);
			// the AI takes it with its long pass to the front lines
			Assert.True(play(() => mc.playerAI[1].ai_tactic_id == AIPlayerTactic.TWB_COBRO_SAQUE_DE_META_QUICKPASS_LONG, 1500));
			Assert.IsType<AIPlayerTactic_TWBCobroSaqueDeMetaQuickpassLong>(mc.playerAI[1].ai_tactic);
		}
		Assert.Equal(1, mc.cobro_team);
		Assert.Equal(0, Engine.ExceptionCount);
	}

	// a tackle, or a keeper's rush out, that does not win the ball while nobody holds it goes on without a holder to tell
	static readonly int[] tackle_states = { StateHandler.ESTADO_TACKLE_R, StateHandler.ESTADO_SALIDA_GK_R, StateHandler.ESTADO_SALIDA_GK_L };

	[Theory]
	[InlineData(4, 0)]	// a defender's tackle
	[InlineData(0, 1)]	// the keeper's rush out, to the right
	[InlineData(0, 2)]	// and to the left
	public void ATackleWithTheBallFreeGoesOnWithoutAHolder(int _player, int _state)
	{
		PlayerControl player;

		toPlay(3);
		freeBall();
		player = mc.getPlayerFromTeam(1, _player);
		player.state_handler.setState(tackle_states[_state]);
		Assert.Equal(tackle_states[_state], player.state_handler.estado);
		Engine.RunFrames(30);
		Assert.Equal(0, Engine.ExceptionCount);
	}

	// the ball leaves over a side line: the throw-in is for the team that did not touch it last, where it left, and it is
	// taken (by the AI, or for the user's team by the automatic cobro)
	[Theory]
	[InlineData(0, 1f)]
	[InlineData(1, -1f)]
	public void ABallOverASideLineGivesTheThrowInToTheOtherTeam(int _last_team, float _side)
	{
		PlayerControl last;

		toPlay(3);
		last = mc.getPlayerFromTeam(_last_team, 7);
		freeBall();
		last.setPosXY(_side * (MatchControl.FIELD_HALF_WIDTH - 3), 10);
		mc.ball_control.setPosXYStop(_side * (MatchControl.FIELD_HALF_WIDTH - 2), 10);
		mc.setLastPlayerToTouchBall(last.index);
		mc.ball_control.sendDeflect(last, new Vector3(_side, 0, 0.2f).normalized);
		runUntilCobro();

		Assert.Equal(MatchControl.COBRO_SAQUE_DE_BANDA, mc.cobro);
		Assert.Equal(1 - _last_team, mc.cobro_team);
		Assert.Equal(_side * MatchControl.FIELD_HALF_WIDTH, mc.cobroTarget.x);
		Assert.InRange(mc.cobroTarget.y, 9f, 11f);
		Assert.True(play(() => mc.cobro == MatchControl.COBRO_NO, 1500));
		Assert.Equal(0, Engine.ExceptionCount);
	}

	// when a pass leaves the foot, a teammate of the passer beyond the last outfield defender of the rival is offside; if
	// he receives the ball the rival gets a free kick where he is. Behind that defender he receives it and play goes on
	[Theory]
	[InlineData(15f, true)]
	[InlineData(7f, false)]
	public void APlayerBeyondTheLastDefenderWhenThePassLeavesIsOffside(float _y, bool _offside)
	{
		PlayerControl passer, receiver;

		toPlay(3);
		passer = mc.getPlayerFromTeam(0, 6);
		receiver = mc.getPlayerFromTeam(0, 9);
		// the rival's outfield players on y 6, the last one on y 10, its keeper far behind; the pass goes along the left
		for (int i = 1; i < 11; i++) mc.getPlayerFromTeam(1, i).setPosXY(-8 + 2 * i, i == 10 ? 10 : 6);
		mc.getPlayerFromTeam(1, 0).setPosXY(0, 40);
		passer.setPosXY(-16, 0);
		receiver.setPosXY(-16, _y);
		mc.ball_control.setPosXYStop(-16, 0.5f);
		mc.setTeamWithBall(0);
		mc.setPlayerWithBall(passer.index, BallDribblingHandler.BALL_CONTROL_DRIBBLING);
		mc.setLastPassSender(mc.getPlayerFromTeam(0, 4));	// the ball came to him from a teammate
		mc.addQuickPass(0, new QuickPassData(receiver, new SimpleVector(-16, _y)));
		for (int f = 0; f < 90 && mc.cobro == MatchControl.COBRO_NO && mc.player_with_ball != receiver.index; f++) Engine.RunFrame();

		Assert.Equal(passer, mc.last_pass_sender);
		Assert.Equal(_offside, receiver.in_offside);
		if (_offside)
		{
			Assert.Equal(MatchControl.COBRO_OFFSIDE, mc.cobro);
			Assert.Equal(1, mc.cobro_team);
			Assert.InRange(mc.cobroTarget.x, -17f, -15f);
			Assert.InRange(mc.cobroTarget.y, _y - 1, _y + 1);
			Assert.True(play(() => mc.cobro == MatchControl.COBRO_NO, 1500));
		}
		else
		{
			Assert.Equal(MatchControl.COBRO_NO, mc.cobro);
			Assert.Equal(receiver.index, mc.player_with_ball);
		}
		Assert.Equal(0, Engine.ExceptionCount);
	}

	// a throw-in is not judged for offside: its receiver, beyond the last defender and still marked from an earlier pass of
	// his team, takes the ball and play goes on
	[Fact]
	public void TheReceiverOfAThrowInIsNotOffside()
	{
		PlayerControl last, receiver;

		toPlay(3);
		last = mc.getPlayerFromTeam(1, 7);
		freeBall();
		last.setPosXY(-(MatchControl.FIELD_HALF_WIDTH - 3), 10);
		mc.ball_control.setPosXYStop(-(MatchControl.FIELD_HALF_WIDTH - 2), 10);
		mc.setLastPlayerToTouchBall(last.index);
		mc.ball_control.sendDeflect(last, new Vector3(-1, 0, 0.2f).normalized);
		runUntilCobro();
		Assert.Equal(MatchControl.COBRO_SAQUE_DE_BANDA, mc.cobro);
		Assert.Equal(0, mc.cobro_team);
		Assert.True(play(() => mc.estado_cobro == MatchControl.ESTADO_COBRO_PREPARADO, 600));

		// the automatic cobro throws the ball to the controlled player
		receiver = mc.getTeamWithBallControlledPlayer();
		receiver.setPosXY(-(MatchControl.FIELD_HALF_WIDTH - 5), mc.getOffsideLine(1) + 3);
		receiver.in_offside = true;
		mc.setLastPassSender(mc.getPlayerFromTeam(0, 4));
		Assert.True(play(() => mc.player_with_ball == receiver.index || mc.cobro == MatchControl.COBRO_OFFSIDE, 1200));

		Assert.False(receiver.in_offside);
		Assert.Equal(MatchControl.COBRO_NO, mc.cobro);
		Assert.Equal(0, Engine.ExceptionCount);
	}

	// the clock stands at the kickoff and runs in play (60 match seconds a second in 1' 5''); at 45' the half ends with
	// the break; the second half starts from 0 with the kickoff for the other team
	[Fact]
	public void TheClockRunsInPlayAndEachHalfEndsAt45Minutes()
	{
		int kickoff_team;
		float half_end;

		toPreGameMenu(3);
		jugar();
		Assert.True(play(waitingForKickoff, 1000));
		Engine.RunFrames(60);
		Assert.Equal(MatchControl.COBRO_SAQUE_INICIAL, mc.cobro);
		Assert.Equal(0f, mc.match_time);
		kickoff_team = mc.cobro_team;
		Assert.Equal(mc.first_kickoff_team, kickoff_team);
		Assert.True(shows(LanguageHandler.ClockText_FirstHalf));

		Assert.True(play(() => mc.cobro == MatchControl.COBRO_NO, 200));
		Engine.RunFrames(1);
		half_end = mc.match_time;
		Engine.RunFrames(30);
		Assert.Equal(MatchControl.COBRO_NO, mc.cobro);
		Assert.InRange(mc.match_time - half_end, 59f, 61f);

		Assert.True(play(() => mc.cobro == MatchControl.COBRO_FIN_PARTIDO, 3000));
		Assert.InRange(mc.match_time, 2700f, 3400f);
		Assert.Equal(0, mc.match_half);
		Assert.Equal(CinematicHandler.CINEMATIC_ID_HALFTIME_BREAK, mc.cinematic_handler.cinematic_id);
		half_end = mc.match_time;
		Engine.RunFrames(60);
		Assert.Equal(half_end, mc.match_time);

		Assert.True(play(() => mc.match_half == 1 && mc.match_phase == MatchControl.MATCH_PHASE_INGAME, 1000));
		Assert.Equal(0f, mc.match_time);
		Assert.Equal(MatchControl.COBRO_SAQUE_INICIAL, mc.cobro);
		Assert.Equal(1 - kickoff_team, mc.cobro_team);
		Engine.RunFrames(1);
		Assert.True(shows(LanguageHandler.ClockText_SecondHalf));
		Assert.Equal(0, Engine.ExceptionCount);
	}

	// at the whistle that ends a half (COBRO_FIN_PARTIDO) the end-game states hold against any other, and a player caught
	// in another state, such as a reception, still takes one
	[Fact]
	public void AtTheWhistleOfAHalfOnlyTheEndGameStatesHold()
	{
		toPlay(3);
		Assert.True(play(() => mc.cobro == MatchControl.COBRO_FIN_PARTIDO, 3000));
		StateHandler state = mc.getPlayerFromTeam(0, 5).state_handler;
		state.estado = StateHandler.ESTADO_RECIBE_GROUND_STAND_R;
		Assert.False(state.isInEndGameState());
		state.setState(StateHandler.ESTADO_ENDGAME_MIDTIME);
		Assert.Equal(StateHandler.ESTADO_ENDGAME_MIDTIME, state.estado);
		state.setState(StateHandler.ESTADO_NORMAL);
		Assert.Equal(StateHandler.ESTADO_ENDGAME_MIDTIME, state.estado);
		Assert.Equal(0, Engine.ExceptionCount);
	}

	// the end of a half ends the match by the finish mode: after the second half, after extra time if still level, or
	// after the penalty shoot-out (a friendly keeps FINISH_MODE_PENALES)
	[Fact]
	public void TheMatchEndsAfterTheSecondHalfOrGoesOnToExtraTimeAndPenalties()
	{
		toPreGameMenu(3);
		Assert.Equal(MatchControl.FINISH_MODE_PENALES, mc.match_finish_mode);
		mc.score[0] = 1;
		mc.score[1] = 1;
		mc.match_half = 0;
		Assert.False(mc.matchIsFinished());
		mc.match_half = 1;
		Assert.False(mc.matchIsFinished());
		mc.match_half = 3;
		Assert.False(mc.matchIsFinished());
		mc.score[0] = 2;
		Assert.True(mc.matchIsFinished());
		mc.match_half = 1;
		Assert.True(mc.matchIsFinished());

		mc.match_finish_mode = MatchControl.FINISH_MODE_SECOND_HALF;
		mc.score[0] = 1;
		Assert.True(mc.matchIsFinished());
		mc.match_half = 0;
		Assert.False(mc.matchIsFinished());

		mc.match_finish_mode = MatchControl.FINISH_MODE_ADDITIONAL_TIME;
		mc.match_half = 1;
		Assert.False(mc.matchIsFinished());
		mc.match_half = 3;
		Assert.True(mc.matchIsFinished());
		Assert.Equal(LanguageHandler.ClockText_SecondAddHalf, mc.getMatchHalfText());
	}
}
