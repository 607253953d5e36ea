/*
 * Holds the fixed data for one national team: its AI strategy settings, a list of three uniforms
 * and the stats of each squad member by index. All three methods are static and build a new object
 * on every call. getPlayerStats sets appearance defaults first, then lets one indexed branch name
 * and profile the player and add special powers. It then turns the collected powers into typed
 * arrays and calls Teams.calcPlayerStatsLevel last.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;
using Array = UnityScript.Lang.Array;

/// <summary>
/// The class has no fields and an empty constructor, so an instance carries nothing; callers use
/// the static methods through the class name.
/// </summary>
[Serializable]
public class ColombiaStats : System.Object
{
	public ColombiaStats()
	{
	}

	/// <summary>
	/// Each call returns a fresh TeamStrategyData, so a caller can edit the result without changing
	/// what later calls return.
	/// </summary>
	public static TeamStrategyData getTeamStrategyData()
	{
		TeamStrategyData team_strategy_data = new TeamStrategyData();
		team_strategy_data.formation = FormationData.FORMATION_GENERAL_4_4_2;
		team_strategy_data.df_style = FormationData.FORMATION_DF_LINEA;
		team_strategy_data.mf_style = FormationData.FORMATION_MF_LINEA;
		team_strategy_data.fw_style = FormationData.FORMATION_FW_LINEA;
		// Aggression and teamwork are given as fractions, here 0.50 and 0.8.
		team_strategy_data.ai_aggression = 0.50f;
		team_strategy_data.ai_teamwork = 0.8f;
		// There are three finalization slots and two pre-finalization slots; both pre-finalization
		// slots hold the same move constant.
		team_strategy_data.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_FILTERING;
		team_strategy_data.finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
		team_strategy_data.finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER;
		team_strategy_data.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		team_strategy_data.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		team_strategy_data.team_difficulty = MatchControl.DIFFICULTY_NORMAL;
		return team_strategy_data;
	}

	/// <summary>
	/// Builds three UniformData entries, each from a uniform resource, the team logo, two color
	/// codes and a main color index. In every entry the main color index names the same color as
	/// the first color code: yellow code with yellow index, red code with red index. The third
	/// entry repeats the second's arguments.
	/// </summary>
	public static UniformData[] getTeamUniformDataList_Old()
	{
		return new UniformData[] {
			new UniformData(LanguageHandler.UniformeColombia, LanguageHandler.LogoColombia, UniformData.COLOR_CODE_YELLOW, UniformData.COLOR_CODE_RED, UniformData.MAIN_COLOR_INDEX_YELLOW),
			new UniformData(LanguageHandler.UniformeColombia02, LanguageHandler.LogoColombia, UniformData.COLOR_CODE_RED, UniformData.COLOR_CODE_YELLOW, UniformData.MAIN_COLOR_INDEX_RED),
			new UniformData(LanguageHandler.UniformeColombia02, LanguageHandler.LogoColombia, UniformData.COLOR_CODE_RED, UniformData.COLOR_CODE_YELLOW, UniformData.MAIN_COLOR_INDEX_RED)			
		};
	}

	/// <summary>
	/// The index arrives as object and is compared at runtime, so a boxed int works. Indexes 0 to
	/// 15 each pick one player. An index outside that range matches no branch: calcPlayerStats is
	/// never called, and the result keeps only the defaults and empty power arrays before the level
	/// step.
	/// </summary>
	public static PlayerStats getPlayerStats(object _player_index)
	{
		PlayerStats player_stats = new PlayerStats();
		// These seven lists collect special powers during the branch and become PowerData arrays
		// after it; a list that gets nothing becomes a zero-length array.
		Array special_passes_ground = new Array();
		Array special_shoots_ground = new Array();
		Array special_shoots_air = new Array();
		Array special_tackles = new Array();
		Array special_attack_speed = new Array();
		Array special_defense_speed = new Array();
		Array special_dribbling = new Array();
	    // Defaults are set before the branch so that a player whose branch changes nothing keeps
	    // them; here skin starts at 1 and hair is the default black.
	    player_stats.hair_model = Teams.HAIR_TYPE_DEFAULT;
	    player_stats.hair_texture = LanguageHandler.HairTextureIndexDefault;
	    player_stats.skin = 1;
		player_stats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
		// RuntimeServices.EqualityOperator compares the boxed index with each int in turn, and the
		// first match ends the chain.
		if(RuntimeServices.EqualityOperator(_player_index, 0)) {
			// Each call passes a name, an integer, a profile constant, a rating fraction and the
			// shared player_stats object. Any return value is ignored, so its effect reaches the
			// caller only through that object.
			Teams.calcPlayerStats("Pino",1,Teams.PROFILE_GK_FULL,0.90f,player_stats);
		} else if(RuntimeServices.EqualityOperator(_player_index, 1)) {
		    Teams.calcPlayerStats("Armando",3,Teams.PROFILE_DF_WING,0.74F,player_stats);
		    special_defense_speed.Add(PowerData.getPower(PowerData.SPECIAL_ID_SPEED_DF_L1));
		    // Overrides such as skin, jump and hair come after the calcPlayerStats call, so the
		    // values the caller sees are the ones set here.
		    player_stats.skin = 3;
		} else if(RuntimeServices.EqualityOperator(_player_index, 2)) {
			Teams.calcPlayerStats("Zapatero",2,Teams.PROFILE_DF_CENTER,0.78F,player_stats);
		    player_stats.skin = 3;
			special_tackles.Add(PowerData.getPower(PowerData.SPECIAL_ID_TACKLE_L0));
		} else if(RuntimeServices.EqualityOperator(_player_index, 3)) {
			Teams.calcPlayerStats("Lleres",4,Teams.PROFILE_DF_CENTER,0.78F,player_stats);
		    player_stats.jump = 80;
			special_tackles.Add(PowerData.getPower(PowerData.SPECIAL_ID_TACKLE_L0));
		    player_stats.hair_model = Teams.HAIR_TYPE_PONYTAIL;
		    player_stats.skin = 0;
		} else if(RuntimeServices.EqualityOperator(_player_index, 4)) {
		    Teams.calcPlayerStats("Zuleta",5,Teams.PROFILE_DF_WING,0.82F,player_stats);
		} else if(RuntimeServices.EqualityOperator(_player_index, 5)) {
		    Teams.calcPlayerStats("Jaime",10,Teams.PROFILE_MF_DRIBBLER,0.89F,player_stats);
			player_stats.jump = 80;
			special_dribbling.Add(PowerData.getPower(PowerData.SPECIAL_ID_DRIBBLING_L0));
			special_passes_ground.Add(PowerData.getPower(PowerData.SPECIAL_ID_PASS_L0));
			special_shoots_ground.Add(PowerData.getPower(PowerData.SPECIAL_ID_SHOOT_L0));
		} else if(RuntimeServices.EqualityOperator(_player_index, 6)) {
			Teams.calcPlayerStats("Suarez",6,Teams.PROFILE_MF_DEFENDER,0.78F,player_stats);
		    player_stats.skin = 2;
		    player_stats.hair_model = Teams.HAIR_TYPE_HONGO;
		} else if(RuntimeServices.EqualityOperator(_player_index, 7)) {
			Teams.calcPlayerStats("Aguilera",8,Teams.PROFILE_MF_PASSER,0.77F,player_stats);
		    player_stats.hair_model = Teams.HAIR_TYPE_HONGO;
		} else if(RuntimeServices.EqualityOperator(_player_index, 8)) {
			Teams.calcPlayerStats("Cuadro",7,Teams.PROFILE_MF_DRIBBLER,0.83F,player_stats);
			special_dribbling.Add(PowerData.getPower(PowerData.SPECIAL_ID_DRIBBLING_L0));
			special_attack_speed.Add(PowerData.getPower(PowerData.SPECIAL_ID_SPEED_FW_L1));
			player_stats.skin = 2;
		    player_stats.hair_model = Teams.HAIR_TYPE_AFRO;
		} else if(RuntimeServices.EqualityOperator(_player_index, 9)) {
		    Teams.calcPlayerStats("Teodosio",11,Teams.PROFILE_FW_DRIBBLER_SHOOTER,0.83F,player_stats);
			player_stats.jump = 90;
			special_dribbling.Add(PowerData.getPower(PowerData.SPECIAL_ID_DRIBBLING_L0));
			special_dribbling.Add(PowerData.getPower(PowerData.SPECIAL_ID_SHOOT_L2));
			special_dribbling.Add(PowerData.getPower(PowerData.SPECIAL_ID_AIR_SHOOT_L2));
		} else if(RuntimeServices.EqualityOperator(_player_index, 10)) {
		    Teams.calcPlayerStats("Jeysen",9,Teams.PROFILE_FW_SHOOTER,0.92F,player_stats);
			player_stats.jump = 90;
			special_dribbling.Add(PowerData.getPower(PowerData.SPECIAL_ID_DRIBBLING_L0));
			special_shoots_ground.Add(PowerData.getPower(PowerData.SPECIAL_ID_SHOOT_L2));
			special_dribbling.Add(PowerData.getPower(PowerData.SPECIAL_ID_AIR_SHOOT_L2));
		    player_stats.skin = 2;
		} else if(RuntimeServices.EqualityOperator(_player_index, 11)) {
		    Teams.calcPlayerStats("Perez",12,Teams.PROFILE_DF_CENTER,0.69F,player_stats);
		    player_stats.skin = 2;
		} else if(RuntimeServices.EqualityOperator(_player_index, 12)) {
		    Teams.calcPlayerStats("Guajaro",13,Teams.PROFILE_MF_SHOOTER,0.72F,player_stats);
		} else if(RuntimeServices.EqualityOperator(_player_index, 13)) {
		    Teams.calcPlayerStats("Bascco",16,Teams.PROFILE_FW_SHOOTER,0.70F,player_stats);
		} else if(RuntimeServices.EqualityOperator(_player_index, 14)) {
		    Teams.calcPlayerStats("Ibanes",15,Teams.PROFILE_FW_SHOOTER,0.70F,player_stats);
		    player_stats.skin = 2;
		} else if(RuntimeServices.EqualityOperator(_player_index, 15)) {
			Teams.calcPlayerStats("Dragon",18,Teams.PROFILE_GK_STOPPER,0.80f,player_stats);
		}
		// ToBuiltin copies each list into an array of PowerData; the as cast gives null rather
		// than throwing if the result is some other type.
		player_stats.special_passes_ground = special_passes_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
		player_stats.special_shoots_ground = special_shoots_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
		player_stats.special_shoots_air = special_shoots_air.ToBuiltin(typeof(PowerData)) as PowerData[];
		player_stats.special_tackles = special_tackles.ToBuiltin(typeof(PowerData)) as PowerData[];
		player_stats.special_attack_speed = special_attack_speed.ToBuiltin(typeof(PowerData)) as PowerData[];
		player_stats.special_defense_speed = special_defense_speed.ToBuiltin(typeof(PowerData)) as PowerData[];
		player_stats.special_dribbling = special_dribbling.ToBuiltin(typeof(PowerData)) as PowerData[];
		// The level step runs last, after every stat, override and power array is in place.
		Teams.calcPlayerStatsLevel(player_stats);
		return player_stats;
	}
}
