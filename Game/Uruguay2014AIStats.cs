/*
 * Static data for one national side: its AI strategy, three resource-based kits and a squad of 17
 * players. Unlike the club tables, this class has no base class and no team level. Each player
 * gets a fixed fractional value (0.68–0.94) passed straight to Teams.calcPlayerStats, so there is
 * no overload that shifts the whole squad.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;
using Array = UnityScript.Lang.Array;

//------------------------------------------------------------------------------------------------
//Datos de configuracion de las estadisticas de la seleccion uruguaya, version 2014
//------------------------------------------------------------------------------------------------

[System.Serializable]
public class Uruguay2014AIStats
{
	/// <summary>
	/// Returns a new 4-4-2 setup with line styles. Aggression is 0.7 and teamwork 0.6. Its first
	/// two finalization strategies are the same, and it uses normal difficulty.
	/// </summary>
	public static TeamStrategyData getTeamStrategyData()
	{
		TeamStrategyData t = new TeamStrategyData();

		t.formation = FormationData.FORMATION_GENERAL_4_4_2;
		t.df_style = FormationData.FORMATION_DF_LINEA;
		t.mf_style = FormationData.FORMATION_MF_LINEA;
		t.fw_style = FormationData.FORMATION_FW_LINEA;
		t.ai_aggression = 0.7f;
		t.ai_teamwork = 0.6f;
		t.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
		t.finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
		t.finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER;
		t.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		t.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		t.team_difficulty = MatchControl.DIFFICULTY_NORMAL;

		return t;
	}

	/// <summary>
	/// Takes no team id. The kit and logo resources come from LanguageHandler fields. The second
	/// and third entries are built from identical arguments.
	/// </summary>
	public static UniformData[] getTeamUniformDataList_Old()
	{
		UniformData[] s=new UniformData[3];
		s[0] = new UniformData(
			LanguageHandler.UniformeUruguay,
			LanguageHandler.LogoUruguay,
			UniformData.COLOR_CODE_WHITE,
			UniformData.COLOR_CODE_BLUE,
			UniformData.MAIN_COLOR_INDEX_WHITE
		);
		s[1] = new UniformData(
			LanguageHandler.UniformeUruguay02,
			LanguageHandler.LogoUruguay,
			UniformData.COLOR_CODE_BLUE,
			UniformData.COLOR_CODE_WHITE,
			UniformData.MAIN_COLOR_INDEX_BLUE
		);
		s[2] = new UniformData(
			LanguageHandler.UniformeUruguay02,
			LanguageHandler.LogoUruguay,
			UniformData.COLOR_CODE_BLUE,
			UniformData.COLOR_CODE_WHITE,
			UniformData.MAIN_COLOR_INDEX_BLUE
		);

		return s;
	}

	//Datos de configuracion de cada jugador
	public static PlayerStats getPlayerStats(object _player_index)
	{
		PlayerStats stats=new PlayerStats();

		var special_passes_ground=new Array();
		var special_shoots_ground=new Array();
		var special_shoots_air=new Array();
		var special_tackles=new Array();
		var special_attack_speed=new Array();
		var special_defense_speed=new Array();
		var special_dribbling=new Array();

		stats.hair_model=Teams.HAIR_TYPE_DEFAULT;
		stats.hair_texture=LanguageHandler.HairTextureIndexDefault;
		// Skin 0 is used here, while the club table uses 1.
		stats.skin=0;
		stats.hair_color_id=Teams.HAIR_COLOR_ID_BLACK;

		if(RuntimeServices.EqualityOperator(_player_index,0))
		{
			// The fourth argument is a float (0.85 here), not the team level plus an offset used
			// by the club tables.
			Teams.calcPlayerStats(
				"Merlano",
				1,
				Teams.PROFILE_GK_FULL,
				0.85f,
				stats
			);
		}
		else if(RuntimeServices.EqualityOperator(_player_index,1))
		{
			Teams.calcPlayerStats(
				"Parreira",
				3,
				Teams.PROFILE_DF_WING,
				0.76f,
				stats
			);
			// Specials come from named PowerData getters rather than ids. Several defenders and
			// midfielders share the same defence-speed or tackle special.
			special_defense_speed.Add(PowerData.getDefensaVeloz());
		}
		else if(RuntimeServices.EqualityOperator(_player_index,2))
		{
			Teams.calcPlayerStats(
				"Luciano",
				2,
				Teams.PROFILE_DF_CENTER,
				0.74f,
				stats
			);
			special_tackles.Add(PowerData.getBarridaArrolladora());
		}
		else if(RuntimeServices.EqualityOperator(_player_index,3))
		{
			Teams.calcPlayerStats(
				"Jimeno",
				4,
				Teams.PROFILE_DF_CENTER,
				0.82f,
				stats
			);
			special_tackles.Add(PowerData.getBarridaArrolladora());
		}
		else if(RuntimeServices.EqualityOperator(_player_index,4))
		{
			Teams.calcPlayerStats(
				"Castro",
				5,
				Teams.PROFILE_DF_WING,
				0.79f,
				stats
			);
			special_defense_speed.Add(PowerData.getDefensaVeloz());
		}
		else if(RuntimeServices.EqualityOperator(_player_index,5))
		{
			Teams.calcPlayerStats(
				"Ricardo",
				6,
				Teams.PROFILE_MF_DRIBBLER,
				0.8f,
				stats
			);
			special_tackles.Add(PowerData.getBarridaArrolladora());
		}
		else if(RuntimeServices.EqualityOperator(_player_index,6))
		{
			Teams.calcPlayerStats(
				"Lopereira",
				7,
				Teams.PROFILE_MF_DRIBBLER,
				0.72f,
				stats
			);
			special_defense_speed.Add(PowerData.getDefensaVeloz());
		}
		else if(RuntimeServices.EqualityOperator(_player_index,7))
		{
				Teams.calcPlayerStats(
					"Arenales",
					10,
					Teams.PROFILE_MF_PASSER,
					0.75f,
					stats
			);
			special_tackles.Add(PowerData.getBarridaArrolladora());
		}
		else if(RuntimeServices.EqualityOperator(_player_index,8))
			{
				Teams.calcPlayerStats(
					"Gonzaga",
					11,
					Teams.PROFILE_MF_PASSER,
					0.78f,
					stats
			);
		}
		else if(RuntimeServices.EqualityOperator(_player_index,9))
		{
			Teams.calcPlayerStats(
				"Cavagnas",
				9,
				Teams.PROFILE_FW_SHOOTER,
				0.94f,
				stats
			);
			// This forward is the only player here with both a ground shot and an air-shot
			// special.
			special_shoots_ground.Add(PowerData.getRemateExplosivo());
			special_shoots_air.Add(PowerData.getTijera());
		}
		else if(RuntimeServices.EqualityOperator(_player_index,10))
		{
			Teams.calcPlayerStats(
				"Florin",
				8,
				Teams.PROFILE_FW_DRIBBLER_SHOOTER,
				0.92f,
				stats
			);
			// Gives this player a dribbling special as well as a ground-shot special.
			special_dribbling.Add(PowerData.getDribleBici());
			special_shoots_ground.Add(PowerData.getRemateExplosivo());
		}
		else if(RuntimeServices.EqualityOperator(_player_index,11))
		{
			Teams.calcPlayerStats(
				"Godoy",
				14,
				Teams.PROFILE_DF_CENTER,
				0.71f,
				stats
			);
		}
		else if(RuntimeServices.EqualityOperator(_player_index,12))
		{
			Teams.calcPlayerStats(
				"Fernandez",
				12,
				Teams.PROFILE_DF_WING,
				0.72f,
				stats
			);
		}
		else if(RuntimeServices.EqualityOperator(_player_index,13))
		{
			Teams.calcPlayerStats(
				"Stewart",
				15,
				Teams.PROFILE_MF_PASSER,
				0.68f,
				stats
			);
		}
		else if(RuntimeServices.EqualityOperator(_player_index,14))
		{
			Teams.calcPlayerStats(
				"Rosales",
				16,
				Teams.PROFILE_MF_PASSER,
				0.7f,
				stats
			);
		}
		else if(RuntimeServices.EqualityOperator(_player_index,15))
		{
			Teams.calcPlayerStats(
				"Sales",
				19,
				Teams.PROFILE_FW_DRIBBLER_SHOOTER,
				0.71f,
				stats
			);
		}
		else if(RuntimeServices.EqualityOperator(_player_index,16))
		{
			Teams.calcPlayerStats(
				"Mendez",
				21,
				Teams.PROFILE_GK_FULL,
				0.75f,
				stats
			);
		}
		// Seven special lists are converted to PowerData[]. There is no attack-boost list here, so
		// stats.special_attack_boost keeps whatever value PlayerStats gives it.
		stats.special_passes_ground=special_passes_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
		stats.special_shoots_ground=special_shoots_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
		stats.special_shoots_air=special_shoots_air.ToBuiltin(typeof(PowerData)) as PowerData[];
		stats.special_tackles=special_tackles.ToBuiltin(typeof(PowerData)) as PowerData[];
		stats.special_attack_speed=special_attack_speed.ToBuiltin(typeof(PowerData)) as PowerData[];
		stats.special_defense_speed=special_defense_speed.ToBuiltin(typeof(PowerData)) as PowerData[];
		stats.special_dribbling=special_dribbling.ToBuiltin(typeof(PowerData)) as PowerData[];
		// Finishes the record only after all seven special arrays are attached.
		Teams.calcPlayerStatsLevel(stats);

		return stats;
	}
}
