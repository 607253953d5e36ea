/*
 * Checks that the Teams lookups give the same players, logo, uniforms, strategy and level for
 * every team id as the team's own class, which is found by reflection through teamClass and call.
 * The other tests check three further areas. They check how calcPlayerStats outcomes depend on
 * profile and level, and that each team's first two uniforms differ in main colour index. They
 * also check that league lists and lookups agree with each other, and that rival picks skip the
 * user's team and earlier picks.
 */
using System;
using System.Reflection;
using Xunit;

// Every team id reaches its own *_Stats class; the rules of calcPlayerStats and of the leagues.
public class TeamDataTests
{
	// the team's own class: <resource name>_Stats, or <country>LatamTr2015_Stats for the Latam 2015 teams
	static Type teamClass(int _team_id)
	{
		// Every id from TEAM_LATAM2015_ARGENTINA upward takes the Latam 2015 suffix, so the Latam
		// teams must sit at the end of the id range.
		string name = Teams.team_res_filename[_team_id] + (_team_id >= Teams.TEAM_LATAM2015_ARGENTINA ? "LatamTr2015_Stats" : "_Stats");
		// With throwOnError true, a missing class throws here and fails the test instead of giving
		// null.
		return typeof(Teams).Assembly.GetType(name, true);
	}

	static object call(Type _class, string _method, params object[] _args)
	{
		// Parameter types come from the arguments' runtime types, so boxed ints match int
		// overloads; a null argument would throw here.
		Type[] types = Array.ConvertAll(_args, a => a.GetType());
		// GetMethod gives null when no public static overload matches, so Invoke then throws and
		// the test fails.
		return _class.GetMethod(_method, BindingFlags.Public | BindingFlags.Static, null, types, null).Invoke(null, _args);
	}

	[Fact]
	public void EveryTeamIdReachesItsOwnClass()
	{
		for (int id = 0; id < Teams.TEAM_COUNT; id++)
		{
			Type own = teamClass(id);
			Assert.Equal((int)own.GetField("DEFAULT_TEAM_LEVEL").GetValue(null), Teams.team_level[id]);
			// Player slots 0 to 15 are compared for each team.
			for (int i = 0; i < 16; i++)
			{
				PlayerStats stats = Teams.getPlayerStats(id, i);
				PlayerStats expected = (PlayerStats)call(own, "getPlayerStats", i);
				Assert.Equal(expected.player_name, stats.player_name);
				Assert.Equal(expected.speed, stats.speed);
				// Only dribbling is compared for the level-raised stats, with 2 added levels.
				Assert.Equal(((PlayerStats)call(own, "getPlayerStats_AddLevel", i, 2)).dribbling, Teams.getPlayerStats_AddLevel(id, i, 2).dribbling);
			}
			LogoData logo = Teams.getTeamLogoData(id), own_logo = (LogoData)call(own, "getTeamLogoData");
			Assert.Equal(own_logo.shape_id, logo.shape_id);
			Assert.Equal(own_logo.color11, logo.color11);
			Assert.Equal(((UniformData[])call(own, "getTeamUniformDataList", id)).Length, Teams.getTeamUniformDataList(id).Length);
			Assert.Equal(((TeamStrategyData)call(own, "getTeamStrategyData")).formation, Teams.getTeamStrategyData(id).formation);
		}
	}

	// each team's second uniform is classed by its own colour, apart from the first one's, so that a clash of colours
	// between the teams gives it (Chile's second uniform is blue)
	[Fact]
	public void EachTeamsSecondUniformIsClassedApartFromItsFirst()
	{
		for (int id = 0; id < Teams.TEAM_COUNT; id++)
		{
			UniformData[] uniforms = Teams.getTeamUniformDataList(id);
			// The team name is the failure message, so a failure shows which team breaks the rule.
			Assert.True(uniforms[0].uniform_main_color_index != uniforms[1].uniform_main_color_index, Teams.team_names[id]);
		}
		Assert.Equal(UniformData.MAIN_COLOR_INDEX_BLUE, Teams.getTeamUniformDataList(Teams.TEAM_LATAM2015_CHILE)[1].uniform_main_color_index);
	}

	[Fact]
	public void PlayerStatsFollowProfileAndLevel()
	{
		PlayerStats low = new PlayerStats(), high = new PlayerStats(), keeper = new PlayerStats(), top = new PlayerStats();
		// A and B share number and profile and differ only in level (4 against 12), so the shoot
		// comparison below isolates the effect of level.
		Teams.calcPlayerStats("A", 9, Teams.PROFILE_FW_SHOOTER, 4, low);
		Teams.calcPlayerStats("B", 9, Teams.PROFILE_FW_SHOOTER, 12, high);
		Teams.calcPlayerStats("C", 1, Teams.PROFILE_GK_FULL, 12, keeper);
		Teams.calcPlayerStats("D", 10, Teams.PROFILE_MF_DRIBBLER, 60, top);

		Assert.True(high.shoot > low.shoot);
		Assert.True(high.shoot > high.defense);
		Assert.True(keeper.save > keeper.shoot);
		Assert.Equal(PlayerStats.FIELD_POSITION_FW, high.default_position);
		Assert.Equal(PlayerStats.FIELD_POSITION_GK, keeper.default_position);
		// Level 60 is expected to clamp dribbling at 99.
		Assert.Equal(99f, top.dribbling);
		Assert.Equal("B", high.player_name);
		Assert.Equal(9, high.t_shirt_number);

		// Derives default_level back from the computed stats; level 12 must come back unchanged.
		Teams.calcPlayerStatsLevel(high);
		Assert.Equal(12, high.default_level);
	}

	[Fact]
	public void EachLeagueListsItsOwnTeams()
	{
		int teams_in_leagues = 0;
		for (int league = 0; league < League.LEAGUE_COUNT; league++)
		{
			int[] list = League.getLeague(league).team_list;
			teams_in_leagues += list.Length;
			for (int i = 0; i < list.Length; i++)
			{
				Assert.Equal(league, League.getLeagueIdFromTeam(list[i]));
				Assert.Equal(i, League.getTeamIndexInLeague(league, list[i]));
				Assert.True(Teams.team_level[list[i]] >= League.getLeagueMinTeamLevel(league));
			}
		}
		// Together with the per-team league check, the total shows the leagues' lists cover the
		// team count.
		Assert.Equal(Teams.TEAM_COUNT, teams_in_leagues);
		// A team outside the league yields -1.
		Assert.Equal(-1, League.getTeamIndexInLeague(League.ARGENTINA, Teams.TEAM_MEDELLIN));
	}

	[Fact]
	public void TournamentRivalsComeFromTheAskedLevelWithoutRepeats()
	{
		int[] chosen = new int[3];
		int weakest = League.getLeagueMinTeamLevel(League.COLOMBIA);
		for (int i = 0; i < chosen.Length; i++)
		{
			// Passing chosen with count i makes earlier picks off-limits for this pick.
			chosen[i] = League.getTeamIdByLevelAndCount(League.COLOMBIA, 0, 0, Teams.TEAM_ATLANTICO, chosen, i);
			Assert.Equal(League.COLOMBIA, League.getLeagueIdFromTeam(chosen[i]));
			Assert.NotEqual(Teams.TEAM_ATLANTICO, chosen[i]);
			for (int j = 0; j < i; j++) Assert.NotEqual(chosen[j], chosen[i]);
		}
		// the weakest level has 3 teams, one is the user's: the third rival comes from the next level
		Assert.Equal(weakest, Teams.team_level[chosen[0]]);
		Assert.Equal(weakest, Teams.team_level[chosen[1]]);
		Assert.True(Teams.team_level[chosen[2]] > weakest);
	}
}
