/*
 * Holds the fixed data for another national team: its AI strategy, three uniforms and per-index
 * player stats, all built fresh by static methods. getPlayerStats fills appearance defaults, then
 * picks one player through two consecutive index chains, adds any special powers, and converts the
 * collected powers to typed arrays. Teams.calcPlayerStatsLevel is called last on the finished
 * object.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;
using Array = UnityScript.Lang.Array;

[Serializable]
public class CoreaDelSurStats : System.Object
{
	public CoreaDelSurStats()
	{
	}

	/// <summary>
	/// Uses a 4-5-1 shape with a V-shaped midfield, low aggression and teamwork of 0.15, and the
	/// tutorial difficulty constant.
	/// </summary>
	public static TeamStrategyData getTeamStrategyData()
	{
		TeamStrategyData team_strategy_data = new TeamStrategyData();
		team_strategy_data.formation = FormationData.FORMATION_GENERAL_4_5_1;
		team_strategy_data.df_style = FormationData.FORMATION_DF_LINEA;
		team_strategy_data.mf_style = FormationData.FORMATION_MF_V;
		team_strategy_data.fw_style = FormationData.FORMATION_FW_LINEA;
		team_strategy_data.ai_aggression = 0.15f;
		team_strategy_data.ai_teamwork = 0.15f;
		// The three finalization slots hold three different strategies, while both
		// pre-finalization slots hold the same one.
		team_strategy_data.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
		team_strategy_data.finalization_strategy02 = AITeamStrategy.FINALIZATION_SHOOT_FROM_OUTSIDE;
		team_strategy_data.finalization_strategy03 = AITeamStrategy.FINALIZATION_PASS_FILTERING;
		team_strategy_data.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		team_strategy_data.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		team_strategy_data.team_difficulty = MatchControl.DIFFICULTY_TUTORIAL;
		return team_strategy_data;
	}

	/// <summary>
	/// Builds three uniforms from a resource, the logo, two color codes and a main color index that
	/// matches the first color code, e.g. red code with red index. The third entry has the same
	/// arguments as the second.
	/// </summary>
	public static UniformData[] getTeamUniformDataList_Old()
	{
		return new UniformData[] {
			new UniformData(LanguageHandler.UniformeCoreaDelSur, LanguageHandler.LogoCoreaDelSur, UniformData.COLOR_CODE_RED, UniformData.COLOR_CODE_WHITE, UniformData.MAIN_COLOR_INDEX_RED),
			new UniformData(LanguageHandler.UniformeCoreaDelSur02, LanguageHandler.LogoCoreaDelSur, UniformData.COLOR_CODE_WHITE, UniformData.COLOR_CODE_BLUE, UniformData.MAIN_COLOR_INDEX_WHITE),
			new UniformData(LanguageHandler.UniformeCoreaDelSur02, LanguageHandler.LogoCoreaDelSur,UniformData. COLOR_CODE_WHITE, UniformData.COLOR_CODE_BLUE, UniformData.MAIN_COLOR_INDEX_WHITE)			
		};
	}

	/// <summary>
	/// Covers indexes 0 to 16. Any other index runs no calcPlayerStats call, and the method returns
	/// the defaults, empty power arrays and the level step's result.
	/// </summary>
	public static PlayerStats getPlayerStats(object _player_index)
	{
		PlayerStats player_stats = new PlayerStats();
		Array special_passes_ground = new Array();
		Array special_shoots_ground = new Array();
		Array special_shoots_air = new Array();
		Array special_tackles = new Array();
		Array special_attack_speed = new Array();
		Array special_defense_speed = new Array();
		Array special_dribbling = new Array();
	    player_stats.hair_model = Teams.HAIR_TYPE_DEFAULT;
	    player_stats.hair_texture = LanguageHandler.HairTextureIndexDefault;
		// Skin is not set here, so it keeps whatever PlayerStats or calcPlayerStats leaves in it.
		player_stats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
		if(RuntimeServices.EqualityOperator(_player_index, 0)) {
			Teams.calcPlayerStats("Rioo",1,Teams.PROFILE_GK_FULL,0.70f,player_stats);
		} else if(RuntimeServices.EqualityOperator(_player_index, 1)) {
		    Teams.calcPlayerStats("Song",3,Teams.PROFILE_DF_WING,0.75F,player_stats);
		} else if(RuntimeServices.EqualityOperator(_player_index, 2)) {
		    Teams.calcPlayerStats("Hu",2,Teams.PROFILE_DF_CENTER,0.79F,player_stats);
		    // The jump override follows calcPlayerStats, so 81 is the value the caller gets.
		    player_stats.jump = 81;
			// This file fetches powers through named PowerData getters instead of looking them up
			// by a special ID.
			special_tackles.Add(PowerData.getBarridaArrolladora());
		} else if(RuntimeServices.EqualityOperator(_player_index, 3)) {
		    Teams.calcPlayerStats("Hwonk",4,Teams.PROFILE_DF_CENTER,0.77F,player_stats);
		} else if(RuntimeServices.EqualityOperator(_player_index, 4)) {
		    Teams.calcPlayerStats("Ying",5,Teams.PROFILE_DF_WING,0.68F,player_stats);
		} else if(RuntimeServices.EqualityOperator(_player_index, 5)) {
			Teams.calcPlayerStats("Kiim",8,Teams.PROFILE_MF_DRIBBLER,0.77F,player_stats);
		} else if(RuntimeServices.EqualityOperator(_player_index, 6)) {
			Teams.calcPlayerStats("Yiong",6,Teams.PROFILE_MF_DEFENDER,0.67F,player_stats);
		} else if(RuntimeServices.EqualityOperator(_player_index, 7)) {
			Teams.calcPlayerStats("Soong",7,Teams.PROFILE_MF_SHOOTER,0.83F,player_stats);
			special_shoots_ground.Add(PowerData.getRemateExplosivo());
		} else if(RuntimeServices.EqualityOperator(_player_index, 8)) {
		    Teams.calcPlayerStats("Kwong",10,Teams.PROFILE_MF_DRIBBLER,0.81F,player_stats);
		} else if(RuntimeServices.EqualityOperator(_player_index, 9)) {
		    Teams.calcPlayerStats("Li",11,Teams.PROFILE_MF_DRIBBLER,0.77F,player_stats);
		} else if(RuntimeServices.EqualityOperator(_player_index, 10)) {
		    Teams.calcPlayerStats("Pang",9,Teams.PROFILE_FW_DRIBBLER_PASSER,0.68F,player_stats);
		}
		// A second, separate chain begins here. An index can equal only one value, so at most one
		// branch runs across both chains; index 3, for example, matches in the first chain and
		// then fails every test here.
		if(RuntimeServices.EqualityOperator(_player_index, 11)) {
		    Teams.calcPlayerStats("Ming",12,Teams.PROFILE_DF_CENTER,0.65F,player_stats);
		} else if(RuntimeServices.EqualityOperator(_player_index, 12)) {
		    Teams.calcPlayerStats("Long",14,Teams.PROFILE_DF_CENTER,0.60F,player_stats);
		} else if(RuntimeServices.EqualityOperator(_player_index, 13)) {
		    Teams.calcPlayerStats("Yim",15,Teams.PROFILE_MF_DRIBBLER,0.65F,player_stats);
		} else if(RuntimeServices.EqualityOperator(_player_index, 14)) {
		    Teams.calcPlayerStats("Huan",16,Teams.PROFILE_MF_PASSER,0.62F,player_stats);
		} else if(RuntimeServices.EqualityOperator(_player_index, 15)) {
		    Teams.calcPlayerStats("Chen",17,Teams.PROFILE_FW_SHOOTER,0.60F,player_stats);
		} else if(RuntimeServices.EqualityOperator(_player_index, 16)) {
		    Teams.calcPlayerStats("Dwang",18,Teams.PROFILE_GK_DEFENDER,0.65F,player_stats);
		}
		// Lists with no powers added, as for most players here, become zero-length arrays.
		player_stats.special_passes_ground = special_passes_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
		player_stats.special_shoots_ground = special_shoots_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
		player_stats.special_shoots_air = special_shoots_air.ToBuiltin(typeof(PowerData)) as PowerData[];
		player_stats.special_tackles = special_tackles.ToBuiltin(typeof(PowerData)) as PowerData[];
		player_stats.special_attack_speed = special_attack_speed.ToBuiltin(typeof(PowerData)) as PowerData[];
		player_stats.special_defense_speed = special_defense_speed.ToBuiltin(typeof(PowerData)) as PowerData[];
		player_stats.special_dribbling = special_dribbling.ToBuiltin(typeof(PowerData)) as PowerData[];
		// Called after the power arrays are assigned, so the level step sees this player's powers.
		Teams.calcPlayerStatsLevel(player_stats);
		return player_stats;
	}
}
