/*
 * Builds a user character and a career record, writes each one to its save string, reads that
 * string back and checks that the result writes the same string again. It also spot-checks a few
 * fields that were set.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The career's save strings (PlayerPrefs SVCD-007 / SVCD-008) must read back to the same data.
public class SaveStringTests
{
	/// <summary>
	/// Blanks the second colon-separated piece, so two saves that differ only there compare equal.
	/// The string needs at least one ':', or pieces[1] throws.
	/// </summary>
	static string withoutTimestamp(string save)
	{
		string[] pieces = save.Split(':');
		pieces[1] = "";
		return string.Join(":", pieces);
	}

	[Fact]
	public void UserCharacterReadsBackEqual()
	{
		UserCharacter uc = new UserCharacter();
		uc.skin_texture_id = 2;
		uc.hair_model_id = 3;
		uc.team = 5;
		uc.field_position = PlayerStats.FIELD_POSITION_DF;
		uc.fillDefaultStats();
		uc.updateXP(2500);
		uc.default_stats.player_name = "PEDRO";
		uc.default_stats.t_shirt_number = 10;
		uc.bought_user_powers[1] = true;
		uc.bought_user_powers[3] = true;
		uc.equipped_user_powers[0] = 3;
		uc.goles = 7;

		UserCharacter back = UserCharacter.FromString(uc.ToString());

		// The two strings are written by separate ToString calls, so the second piece is blanked
		// before they are compared.
		Assert.Equal(withoutTimestamp(uc.ToString()), withoutTimestamp(back.ToString()));
		Assert.Equal("PEDRO", back.default_stats.player_name);
		Assert.Equal(uc.getXP(), back.getXP());
		Assert.True(back.bought_user_powers[3]);
		Assert.Equal(new int[] { 3, -1, -1, -1 }, back.equipped_user_powers);

		// an empty save reads as a new character
		Assert.Equal(new UserCharacter().team, UserCharacter.FromString("").team);
	}

	[Fact]
	public void CarreraDataReadsBackEqual()
	{
		CarreraData carrera = new CarreraData();
		carrera.unlockTeam(1);
		carrera.unlockTeam(4);
		carrera.team_formation = 2;
		carrera.team_fw_style = 1;
		carrera.current_season = 1;
		carrera.addWonTournamentList(Competicion.ID_SEASON01_COMPT02);

		CarreraData back = CarreraData.FromString(carrera.ToString());

		// The career string is compared whole, with no piece blanked.
		Assert.Equal(carrera.ToString(), back.ToString());
		Assert.True(back.unlocked_teams[4]);
		Assert.False(back.unlocked_teams[2]);
		Assert.True(back.isTournamentIdInWonList(Competicion.ID_SEASON01_COMPT02));
	}
}
