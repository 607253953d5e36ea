/*
 * Holds the fixed data for a third national team: AI strategy settings, three uniforms and the
 * stats of 17 squad members chosen by index. Each static method builds a new object per call.
 * getPlayerStats sets shared defaults, runs one indexed branch that names and profiles the player
 * and adds powers, then converts the power lists to arrays. Teams.calcPlayerStatsLevel is called
 * as the final step.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;
using Array = UnityScript.Lang.Array;

[Serializable]
public class CostaDeMarfil2014AIStats : System.Object
{
	public CostaDeMarfil2014AIStats()
	{
	}

	/// <summary>
	/// Uses a 4-3-3 shape with a V-shaped midfield, aggression 0.70, teamwork 0.6 and the easy
	/// difficulty constant.
	/// </summary>
	public static TeamStrategyData getTeamStrategyData()
	{
		TeamStrategyData team_strategy_data = new TeamStrategyData();
		team_strategy_data.formation = FormationData.FORMATION_GENERAL_4_3_3;
		team_strategy_data.df_style = FormationData.FORMATION_DF_LINEA;
		team_strategy_data.mf_style = FormationData.FORMATION_MF_V;
		team_strategy_data.fw_style = FormationData.FORMATION_FW_LINEA;
		team_strategy_data.ai_aggression = 0.70f;
		team_strategy_data.ai_teamwork = 0.6f;
		// The first two finalization slots hold the same strategy, so only two distinct
		// finalization choices appear across the three slots.
		team_strategy_data.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
		team_strategy_data.finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
		team_strategy_data.finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER;
		team_strategy_data.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		team_strategy_data.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		team_strategy_data.team_difficulty = MatchControl.DIFFICULTY_EASY;
		return team_strategy_data;
	}

	/// <summary>
	/// The first uniform uses the 02 resource with a green main color; the other two use the base
	/// resource with orange. In each entry the main color index matches the first color code.
	/// </summary>
	public static UniformData[] getTeamUniformDataList_Old()
	{
		return new UniformData[] {
			new UniformData(LanguageHandler.UniformeCostaDeMarfil02, LanguageHandler.LogoCostaDeMarfil, UniformData.COLOR_CODE_GREEN, UniformData.COLOR_CODE_WHITE, UniformData.MAIN_COLOR_INDEX_GREEN),
			new UniformData(LanguageHandler.UniformeCostaDeMarfil, LanguageHandler.LogoCostaDeMarfil, UniformData.COLOR_CODE_ORANGE, UniformData.COLOR_CODE_GREEN, UniformData.MAIN_COLOR_INDEX_ORANGE),
			new UniformData(LanguageHandler.UniformeCostaDeMarfil, LanguageHandler.LogoCostaDeMarfil,UniformData. COLOR_CODE_ORANGE, UniformData.COLOR_CODE_GREEN, UniformData.MAIN_COLOR_INDEX_ORANGE)			
		};
	}

	/// <summary>
	/// Indexes 0 to 16 each select one player. Any other index skips calcPlayerStats and returns
	/// only the defaults and empty power arrays, after the level step.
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
	    // Skin defaults to 2 for every player here, and no branch changes it.
	    player_stats.skin = 2;
		player_stats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
		if(RuntimeServices.EqualityOperator(_player_index, 0)) {
			Teams.calcPlayerStats("Copper",1,Teams.PROFILE_GK_FULL,0.80f,player_stats);
		} else if(RuntimeServices.EqualityOperator(_player_index, 1)) {
		    Teams.calcPlayerStats("Bohku",3,Teams.PROFILE_DF_WING,0.74F,player_stats);
		} else if(RuntimeServices.EqualityOperator(_player_index, 2)) {
		    Teams.calcPlayerStats("Zakoru",2,Teams.PROFILE_DF_CENTER,0.74F,player_stats);
			// Powers come from named PowerData getters; several defenders get the same defensive
			// speed power.
			special_defense_speed.Add(PowerData.getDefensaVeloz());
		} else if(RuntimeServices.EqualityOperator(_player_index, 3)) {
		    Teams.calcPlayerStats("Bumbo",4,Teams.PROFILE_DF_CENTER,0.79F,player_stats);
			special_tackles.Add(PowerData.getBarridaArrolladora());
		} else if(RuntimeServices.EqualityOperator(_player_index, 4)) {
		    Teams.calcPlayerStats("Aorue",5,Teams.PROFILE_DF_WING,0.74F,player_stats);
			special_defense_speed.Add(PowerData.getDefensaVeloz());
		} else if(RuntimeServices.EqualityOperator(_player_index, 5)) {
			Teams.calcPlayerStats("Timmoke",6,Teams.PROFILE_MF_DEFENDER,0.78F,player_stats);
			special_defense_speed.Add(PowerData.getDefensaVeloz());
		} else if(RuntimeServices.EqualityOperator(_player_index, 6)) {
			Teams.calcPlayerStats("Serdiu",7,Teams.PROFILE_MF_PASSER,0.72F,player_stats);
		} else if(RuntimeServices.EqualityOperator(_player_index, 7)) {
			// This player gets one power in each of four lists (pass, dribbling, attack speed and
			// ground shot), so four of the seven arrays end up with one element each.
			Teams.calcPlayerStats("Tarue",10,Teams.PROFILE_MF_PASSER,0.92F,player_stats);
			special_passes_ground.Add(PowerData.getPasePreciso());
		    special_dribbling.Add(PowerData.getDribleBici());
		    special_attack_speed.Add(PowerData.getAtacanteVeloz());
		    special_shoots_ground.Add(PowerData.getRemateEspecial());
		} else if(RuntimeServices.EqualityOperator(_player_index, 8)) {
		    Teams.calcPlayerStats("Gazhinho",11,Teams.PROFILE_FW_DRIBBLER_SHOOTER,0.90F,player_stats);
		    special_dribbling.Add(PowerData.getDribleBici());
		    special_attack_speed.Add(PowerData.getAtacanteVeloz());
		    special_shoots_ground.Add(PowerData.getRemateEspecial());
		} else if(RuntimeServices.EqualityOperator(_player_index, 9)) {
		    Teams.calcPlayerStats("Draubag",9,Teams.PROFILE_FW_DRIBBLER_SHOOTER,0.92F,player_stats);
		    special_attack_speed.Add(PowerData.getAtacanteVeloz());
		    special_dribbling.Add(PowerData.getDribleBici());
		    // This forward has the same setup as the one above, except that the ground shot power
		    // comes from a different getter.
		    special_shoots_ground.Add(PowerData.getRemateExplosivo());
		} else if(RuntimeServices.EqualityOperator(_player_index, 10)) {
		    Teams.calcPlayerStats("Barry",8,Teams.PROFILE_FW_SHOOTER,0.80F,player_stats);
		} else if(RuntimeServices.EqualityOperator(_player_index, 11)) {
		    Teams.calcPlayerStats("Vialua",14,Teams.PROFILE_DF_CENTER,0.72F,player_stats);
		} else if(RuntimeServices.EqualityOperator(_player_index, 12)) {
		    Teams.calcPlayerStats("Djamba",16,Teams.PROFILE_DF_WING,0.68F,player_stats);
		} else if(RuntimeServices.EqualityOperator(_player_index, 13)) {
		    Teams.calcPlayerStats("Diamamba",19,Teams.PROFILE_MF_PASSER,0.69F,player_stats);
		} else if(RuntimeServices.EqualityOperator(_player_index, 14)) {
		    Teams.calcPlayerStats("Beusue",18,Teams.PROFILE_MF_PASSER,0.6F,player_stats);
		} else if(RuntimeServices.EqualityOperator(_player_index, 15)) {
		    Teams.calcPlayerStats("Kalua",15,Teams.PROFILE_FW_DRIBBLER_PASSER,0.72F,player_stats);
		} else if(RuntimeServices.EqualityOperator(_player_index, 16)) {
		    Teams.calcPlayerStats("Suyabua",17,Teams.PROFILE_GK_STOPPER,0.75F,player_stats);
		}
		// Each list becomes a PowerData array; players with no powers get zero-length arrays in
		// every slot.
		player_stats.special_passes_ground = special_passes_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
		player_stats.special_shoots_ground = special_shoots_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
		player_stats.special_shoots_air = special_shoots_air.ToBuiltin(typeof(PowerData)) as PowerData[];
		player_stats.special_tackles = special_tackles.ToBuiltin(typeof(PowerData)) as PowerData[];
		player_stats.special_attack_speed = special_attack_speed.ToBuiltin(typeof(PowerData)) as PowerData[];
		player_stats.special_defense_speed = special_defense_speed.ToBuiltin(typeof(PowerData)) as PowerData[];
		player_stats.special_dribbling = special_dribbling.ToBuiltin(typeof(PowerData)) as PowerData[];
		// Runs after all stats and power arrays are set, so it sees this player's final values.
		Teams.calcPlayerStatsLevel(player_stats);
		return player_stats;
	}
}
