using Xunit;

// A group-then-elimination competition: which match and rival comes next in each phase.
public class CompeticionTests
{
	[Fact]
	public void ScheduleFollowsThePhases()
	{
		Competicion copa = Competicion.getTestTournament01();
		Assert.Equal(8, copa.getTotalMatches());

		copa.phase = Competicion.PHASE_GRUPOS;
		copa.current_group_match = 2;
		copa.selectCurrentMatch();
		Assert.Equal(Competicion.PHASE_GRUPOS, copa.selected_phase);
		Assert.Equal(2, copa.getCurrentRivalId());
		Assert.True(copa.selectedMatchIsCurrentMatch());
		Assert.Contains("3/8", copa.getSelectedMatchName());

		copa.phase = Competicion.PHASE_ELIMINACION;
		copa.current_elimination_match = 1;
		copa.selectCurrentMatch();
		Assert.Equal(Competicion.PHASE_ELIMINACION, copa.selected_phase);
		Assert.Equal(4, copa.getCurrentRivalId());
		Assert.Contains("7/8", copa.getSelectedMatchName());
	}

	// the regional cup and mini-league of the fourth season draw their elimination rivals too
	[Fact]
	public void TheFourthSeasonsRegionalTournamentsHaveTheirEliminationRivals()
	{
		FriendlyMatch.startProgram(FriendlyMatch.prefsTutorialDone(), null, 1);
		foreach (Competicion copa in new Competicion[] { Competicion.getTournament0404(true), Competicion.getTournament0406(true) })
		{
			Assert.Equal(2, copa.elimination_teams.Length);
			Assert.Equal(4, copa.getTotalMatches());
			Assert.NotEmpty(copa.ToString());
		}
	}
}
