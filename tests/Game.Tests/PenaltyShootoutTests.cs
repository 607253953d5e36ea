/*
 * Checks PenaltyShootoutHandler's winner_team, which is -1 while undecided, by registering each
 * kick by hand on a bare MatchControl; penalty_text_score holds the score text.
 */
using UnityEngine;
using Xunit;

// The penalty shoot-out's winner: decided early once the lead can't be caught, else by sudden death.
public class PenaltyShootoutTests
{
	/// <summary>
	/// Each test gets a fresh MatchControl after Engine.Reset, added to a GameObject set inactive
	/// first, with the one GUIStyle the handler needs.
	/// </summary>
	static MatchControl matchControl()
	{
		Engine.Reset();
		GameObject cam = new GameObject("cam_object");
		cam.SetActive(false);
		MatchControl mc = (MatchControl)cam.AddComponent(typeof(MatchControl));
		mc.default_white_left_style = new GUIStyle();
		return mc;
	}

	[Fact]
	public void WinnerOnceTheLeadCannotBeCaught()
	{
		PenaltyShootoutHandler shootout = new PenaltyShootoutHandler(matchControl());
		shootout.start(0);
		for (int round = 0; round < 3; round++)
		{
			Assert.Equal(-1, shootout.winner_team);
			shootout.registerPenalty(0, true);
			shootout.registerPenalty(1, false);
		}
		// Three goals against three misses: team 0 leads 3–0, and the shoot-out ends before its
		// regular rounds are used up.
		Assert.Equal(0, shootout.winner_team);
		Assert.Equal("3", shootout.penalty_text_score[0]);
	}

	[Fact]
	public void SuddenDeathAfterATie()
	{
		MatchControl mc = matchControl();
		PenaltyShootoutHandler shootout = new PenaltyShootoutHandler(mc);
		shootout.start(1);
		for (int round = 0; round < PenaltyShootoutHandler.DEFAULT_PENALTY_ROUNDS; round++)
		{
			shootout.registerPenalty(1, true);
			shootout.registerPenalty(0, true);
		}
		Assert.Equal(-1, shootout.winner_team);

		// After the tied regular rounds, sudden death is started with team 1 on the ball, the team
		// that shot first in each round.
		mc.team_with_ball = 1;
		shootout.startSuddenDeathRound_IfNeeded();
		Assert.True(shootout.sudden_death);
		// One round decides it: team 1 misses, team 0 scores.
		shootout.registerPenalty(1, false);
		shootout.registerPenalty(0, true);
		Assert.Equal(0, shootout.winner_team);
	}
}
