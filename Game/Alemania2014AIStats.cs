/*
 * Holds one team's static data: a strategy setup, an old uniform list, and stats for each player.
 * getPlayerStats maps a player index from 0 to 16 to one Teams.calcPlayerStats call, with a
 * number, a profile and a factor from 0.73 to 0.95. Some players then get single stats overridden.
 * Each player's special powers are collected in per-category lists, which are turned into
 * PowerData arrays before Teams.calcPlayerStatsLevel finishes the object.
 */
using System;

[System.Serializable]
public class Alemania2014AIStats
{
	public Alemania2014AIStats()
	{
	}

	/// <summary>
	/// Builds a new object on each call, so callers may change it. Both pre-finalization slots hold
	/// the same strategy.
	/// </summary>
	public static TeamStrategyData getTeamStrategyData()
	{
		TeamStrategyData teamStrategyData;
		teamStrategyData                          = new TeamStrategyData();
		teamStrategyData.formation                = FormationData.FORMATION_GENERAL_4_3_3;
		teamStrategyData.df_style                 = FormationData.FORMATION_DF_LINEA;
		teamStrategyData.mf_style                 = FormationData.FORMATION_MF_V;
		teamStrategyData.fw_style                 = FormationData.FORMATION_FW_A;
		teamStrategyData.ai_aggression            = 0.8f;
		teamStrategyData.ai_teamwork              = 0.8f;
		teamStrategyData.finalization_strategy01  = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
		teamStrategyData.finalization_strategy02  = AITeamStrategy.FINALIZATION_PASS_FILTERING;
		teamStrategyData.finalization_strategy03  = AITeamStrategy.FINALIZATION_SIDE_CENTER;
		teamStrategyData.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		teamStrategyData.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		teamStrategyData.team_difficulty          = MatchControl.DIFFICULTY_NORMAL;
		return teamStrategyData;
	}

	/// <summary>
	/// The third entry repeats the second, with the same uniform, logo and colors.
	/// </summary>
	public static UniformData[] getTeamUniformDataList_Old()
	{
		return new UniformData[3]
		{
			new UniformData(LanguageHandler.UniformeAlemania,   LanguageHandler.LogoAlemania, UniformData.COLOR_CODE_WHITE, UniformData.COLOR_CODE_BLACK, UniformData.MAIN_COLOR_INDEX_WHITE),
			new UniformData(LanguageHandler.UniformeAlemania02, LanguageHandler.LogoAlemania, UniformData.COLOR_CODE_RED,   UniformData.COLOR_CODE_WHITE, UniformData.MAIN_COLOR_INDEX_RED),
			new UniformData(LanguageHandler.UniformeAlemania02, LanguageHandler.LogoAlemania, UniformData.COLOR_CODE_RED,   UniformData.COLOR_CODE_WHITE, UniformData.MAIN_COLOR_INDEX_RED)
		};
	}

	/// <summary>
	/// The index is an object, compared against int literals through Boo's
	/// RuntimeServices.EqualityOperator. An index outside 0 to 16 matches no branch, leaving
	/// default hair, calcPlayerStats never called, and empty special-power arrays.
	/// </summary>
	public static PlayerStats getPlayerStats(object _player_index)
	{
		UnityScript.Lang.Array passesGround;
		UnityScript.Lang.Array shootsGround;
		UnityScript.Lang.Array shootsAir;
		UnityScript.Lang.Array attackSpeed;
		UnityScript.Lang.Array tackles;
		UnityScript.Lang.Array defenseSpeed;
		UnityScript.Lang.Array dribbling;
		PlayerStats playerStats;
		playerStats                 = new PlayerStats();
		passesGround                = new UnityScript.Lang.Array();
		shootsGround                = new UnityScript.Lang.Array();
		shootsAir                   = new UnityScript.Lang.Array();
		attackSpeed                 = new UnityScript.Lang.Array();
		tackles                     = new UnityScript.Lang.Array();
		defenseSpeed                = new UnityScript.Lang.Array();
		dribbling                   = new UnityScript.Lang.Array();
		// No branch changes these three hair fields, so every player keeps the defaults.
		playerStats.hair_model      = Teams.HAIR_TYPE_DEFAULT;
		playerStats.hair_texture    = LanguageHandler.HairTextureIndexDefault;
		playerStats.hair_color_id   = Teams.HAIR_COLOR_ID_BLACK;
		// Indexes 0 and 16 are the two PROFILE_GK_FULL players, and neither gets special powers.
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 0))
		{
			Teams.calcPlayerStats("Nawer", 1, Teams.PROFILE_GK_FULL, 0.92f, playerStats);
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 1))
		{
			Teams.calcPlayerStats("Howendorf", 3, Teams.PROFILE_DF_WING, 0.75f, playerStats);
			defenseSpeed.Add(PowerData.getDefensaVeloz());
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 2))
		{
			Teams.calcPlayerStats("Hulsmann", 2, Teams.PROFILE_DF_CENTER, 0.84f, playerStats);
			// Set after calcPlayerStats, so this value stands over any jump that call wrote. The
			// same holds for the later jump, dribbling and speed assignments.
			playerStats.jump = 90;
			tackles.Add(PowerData.getBarridaArrolladora());
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 3))
		{
			Teams.calcPlayerStats("Marckersberg", 4, Teams.PROFILE_DF_CENTER, 0.92f, playerStats);
			tackles.Add(PowerData.getBarridaArrolladora());
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 4))
		{
			Teams.calcPlayerStats("Boering", 5, Teams.PROFILE_DF_WING, 0.85f, playerStats);
			playerStats.jump = 90;
			passesGround.Add(PowerData.getPasePreciso());
			defenseSpeed.Add(PowerData.getDefensaVeloz());
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 5))
		{
			Teams.calcPlayerStats("Lambhg", 7, Teams.PROFILE_MF_DEFENDER, 0.92f, playerStats);
			playerStats.jump = 80;
			passesGround.Add(PowerData.getPasePreciso());
			defenseSpeed.Add(PowerData.getDefensaVeloz());
			tackles.Add(PowerData.getBarridaArrolladora());
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 6))
		{
			Teams.calcPlayerStats("Shawnseeler", 8, Teams.PROFILE_MF_PASSER, 0.93f, playerStats);
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 7))
		{
			Teams.calcPlayerStats("Krowald", 6, Teams.PROFILE_MF_DRIBBLER, 0.86f, playerStats);
			dribbling.Add(PowerData.getDribleBici());
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 8))
		{
			Teams.calcPlayerStats("Otzer", 10, Teams.PROFILE_FW_DRIBBLER_PASSER, 0.91f, playerStats);
			passesGround.Add(PowerData.getPasePreciso());
			dribbling.Add(PowerData.getDribleBici());
			shootsGround.Add(PowerData.getRemateEspecial());
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 9))
		{
			Teams.calcPlayerStats("Mohlger", 11, Teams.PROFILE_FW_SHOOTER, 0.95f, playerStats);
			playerStats.dribbling = 83;
			dribbling.Add(PowerData.getDribleBici());
			attackSpeed.Add(PowerData.getAtacanteVeloz());
			shootsGround.Add(PowerData.getRemateExplosivo());
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 10))
		{
			Teams.calcPlayerStats("Kletzer", 9, Teams.PROFILE_FW_SHOOTER, 0.92f, playerStats);
			playerStats.jump = 90;
			dribbling.Add(PowerData.getDribleBici());
			attackSpeed.Add(PowerData.getAtacanteVeloz());
			shootsGround.Add(PowerData.getRemateExplosivo());
			shootsAir.Add(PowerData.getChilena());
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 11))
		{
			Teams.calcPlayerStats("Dulke", 12, Teams.PROFILE_DF_WING, 0.73f, playerStats);
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 12))
		{
			Teams.calcPlayerStats("Khaller", 13, Teams.PROFILE_MF_PASSER, 0.82f, playerStats);
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 13))
		{
			Teams.calcPlayerStats("Raahnz", 14, Teams.PROFILE_MF_SHOOTER, 0.84f, playerStats);
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 14))
		{
			Teams.calcPlayerStats("Goyzeck", 15, Teams.PROFILE_MF_DRIBBLER, 0.79f, playerStats);
			playerStats.jump = 90;
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 15))
		{
			Teams.calcPlayerStats("Posler", 16, Teams.PROFILE_FW_SHOOTER, 0.82f, playerStats);
			playerStats.speed = 80;
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 16))
		{
			Teams.calcPlayerStats("Zilger", 17, Teams.PROFILE_GK_FULL, 0.85f, playerStats);
		}
		// A list with no Add calls becomes an empty array, so each special_ field holds an array
		// for every index.
		playerStats.special_passes_ground = passesGround.ToBuiltin(typeof(PowerData)) as PowerData[];
		playerStats.special_shoots_ground = shootsGround.ToBuiltin(typeof(PowerData)) as PowerData[];
		playerStats.special_shoots_air    = shootsAir.ToBuiltin(typeof(PowerData)) as PowerData[];
		playerStats.special_tackles       = tackles.ToBuiltin(typeof(PowerData)) as PowerData[];
		playerStats.special_attack_speed  = attackSpeed.ToBuiltin(typeof(PowerData)) as PowerData[];
		playerStats.special_defense_speed = defenseSpeed.ToBuiltin(typeof(PowerData)) as PowerData[];
		playerStats.special_dribbling     = dribbling.ToBuiltin(typeof(PowerData)) as PowerData[];
		// Runs last, so the level sees the overridden stats and the assigned power arrays.
		Teams.calcPlayerStatsLevel(playerStats);
		return playerStats;
	}
}
