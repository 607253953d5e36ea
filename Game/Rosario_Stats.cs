/*
 * Supplies fixed data for one team through static factory methods: a logo, a list of kits, an AI
 * strategy, an older resource-name kit list, and per-player stats for squad indices 0 to 15. Each
 * getter builds its result anew on every call, and the only class-level value is
 * DEFAULT_TEAM_LEVEL. Player stats pass through the two-argument getPlayerStats. That method sets
 * default appearance, calls Teams.calcPlayerStats with a per-player level, applies overrides and
 * special powers, converts the power lists to arrays and then calls Teams.calcPlayerStatsLevel.
 */
using UnityEngine;
using System;

// API for STUBTeam
[Serializable]
public class Rosario_Stats : STUBTeam_Stats
{
	/// <summary>
	/// Team base level; each player adds 1 to 3 to it. As a writable static, any change reaches all
	/// later calls that use the default.
	/// </summary>
	[NonSerialized]
	public static int DEFAULT_TEAM_LEVEL = 12;
	
	// Team Logo
	public static LogoData getTeamLogoData()
	{
		// Integers and colours are passed by position, so the order must follow the LogoData
		// constructor; misplaced Color arguments still compile and only alter the logo.
		return new LogoData (
			3, new Color (0.09803922f, 0.09019608f, 0.09803922f, 1f), new Color (0.09803922f, 0.09019608f, 0.09803922f, 1f), new Color (0.09803922f, 0.09019608f, 0.09803922f, 1f),
			3, new Color (0.8941177f, 0.1372549f, 0.1176471f, 1f), UniformData.TRANSP_COLOR, new Color (0f, 0f, 0f, 1f),
			4, 3, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, new Color (1f, 1f, 1f, 1f),
			-1, -1, new Color (0.09803922f, 0.09019608f, 0.09803922f, 1f), new Color (0.01176471f, 0.6117647f, 0.3254902f, 1f), new Color (0.9882353f, 0.9882353f, 0.9882353f, 1f), UniformData.TRANSP_COLOR
		);
	}
	
	/// <summary>
	/// Returns four kits: two defined here, then STUBTeam_Stats.default_uniform3 and
	/// default_uniform4 appended in that order.
	/// </summary>
	public static UniformData[] getTeamUniformDataList(int _team_id)
	{
		// The first kit closes with a main colour index and two colour codes, the second with one
		// colour code only, so the two calls use different constructor argument lists.
		return new UniformData[] {
			new UniformData (
				8,
				new Color (0.9960784f, 0f, 0f, 1f),
				new Color (0f, 0f, 0f, 1f),
				new Color (0.9921569f, 0f, 0f, 1f),
				UniformData.TRANSP_COLOR,
				-1, 
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR,
				0,
				new Color (0f, 0f, 0f, 1f),
				new Color (0f, 0f, 0f, 1f),
				new Color (0f, 0f, 0f, 1f),
				0,
				new Color (0.9960784f, 0f, 0f, 1f),
				new Color (0f, 0f, 0f, 1f),
				new Color (0f, 0f, 0f, 1f),
				UniformData.TRANSP_COLOR,
				0,
				new Color (0.9960784f, 0f, 0f, 1f),
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR,
				new Color (0f, 0f, 0f, 1f),
				0,
				new Color (0f, 0.9548612f, 0.9960784f, 1f),
				new Color (1f, 1f, 1f, 1f),
				new Color (0.109429f, 0.6518166f, 0.6764706f, 1f),
				new Color (0.1433823f, 0.3081641f, 0.5f, 1f),
				new Color (1f, 1f, 1f, 1f),
				UniformData.TRANSP_COLOR,
				new Color (0.05709341f, 0.3529412f, 0.1203436f, 1f),
				-0.0425f, 0, 
				UniformData.MAIN_COLOR_INDEX_RED,
				UniformData.COLOR_CODE_RED,
				UniformData.COLOR_CODE_BLACK
			),
			new UniformData (
				8,
				new Color (0.7802768f, 0.8529412f, 0.100346f, 1f),
				new Color (0.5191482f, 0.5661765f, 0.07909819f, 1f),
				new Color (0.7802768f, 0.8529412f, 0.100346f, 1f),
				UniformData.TRANSP_COLOR,
				-1, 
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR,
				0,
				new Color (0.3033983f, 0.3308824f, 0.04622622f, 1f),
				new Color (0.3033983f, 0.3308824f, 0.04622622f, 1f),
				new Color (0.3033983f, 0.3308824f, 0.04622622f, 1f),
				0,
				new Color (0.7802768f, 0.8529412f, 0.100346f, 1f),
				new Color (0.3033983f, 0.3308824f, 0.04622622f, 1f),
				new Color (0.3033983f, 0.3308824f, 0.04622622f, 1f),
				UniformData.TRANSP_COLOR,
				0,
				new Color (0.7802768f, 0.8529412f, 0.100346f, 1f),
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR,
				new Color (0.3033983f, 0.3308824f, 0.04622622f, 1f),
				0,
				new Color (0f, 0.9548612f, 0.9960784f, 1f),
				new Color (1f, 1f, 1f, 1f),
				new Color (0.109429f, 0.6518166f, 0.6764706f, 1f),
				new Color (0.1433823f, 0.3081641f, 0.5f, 1f),
				new Color (0.3033983f, 0.3308824f, 0.04622622f, 1f),
				UniformData.TRANSP_COLOR,
				new Color (0.3033983f, 0.3308824f, 0.04622622f, 1f),
				-0.0425f, 0, 
				UniformData.MAIN_COLOR_INDEX_YELLOW,
				UniformData.COLOR_CODE_YELLOW
			),
			STUBTeam_Stats.default_uniform3, STUBTeam_Stats.default_uniform4
		};
	}
	
	// Team strategy
	public static TeamStrategyData getTeamStrategyData()
	{
		// Built fresh per call, so callers may edit the returned strategy freely.
		TeamStrategyData data = new TeamStrategyData();
		
		// The 4-4-2 shape and FORMATION_FW_I from the other team's setup are replaced here by
		// FORMATION_GENERAL_4_3_3 and FORMATION_FW_LINEA.
		data.formation = FormationData.FORMATION_GENERAL_4_3_3;
		data.df_style = FormationData.FORMATION_DF_LINEA;
		data.mf_style = FormationData.FORMATION_MF_LINEA;
		data.fw_style = FormationData.FORMATION_FW_LINEA;
		
		data.ai_aggression = 0.5f;
		data.ai_teamwork = 0.8f;
		
		data.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_FILTERING;
		data.finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
		data.finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER;
		
		// Both pre-finalization slots are set to the same strategy.
		data.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		data.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		
		data.team_difficulty = MatchControl.DIFFICULTY_NORMAL;
		
		return data;
	}
	
	// Old team uniforms (resource strings)
	public static UniformData[] getTeamUniformDataList_Old(int _team_id)
	{
		// Resource names join Teams.UNIF_PREFFIX, the table entry at _team_id and a suffix, so
		// _team_id has to index Teams.team_res_filename. The first kit passes three colour codes
		// before the main index, and the other two kits pass two. The second and third kits are
		// built from the same arguments.
		return new UniformData[] {
			new UniformData (
				Teams.UNIF_PREFFIX + Teams.team_res_filename [_team_id] + Teams.UNIF_01_SUFFIX,
				Teams.team_res_filename [_team_id],
				UniformData.COLOR_CODE_RED,
				UniformData.COLOR_CODE_BLACK,
				UniformData.COLOR_CODE_BLACK,
				UniformData.MAIN_COLOR_INDEX_RED
			),
			new UniformData (
				Teams.UNIF_PREFFIX + Teams.team_res_filename [_team_id] + Teams.UNIF_02_SUFFIX,
				Teams.team_res_filename [_team_id],
				UniformData.COLOR_CODE_WHITE,
				UniformData.COLOR_CODE_RED,
				UniformData.MAIN_COLOR_INDEX_WHITE
			),
			new UniformData (
				Teams.UNIF_PREFFIX + Teams.team_res_filename [_team_id] + Teams.UNIF_02_SUFFIX,
				Teams.team_res_filename [_team_id],
				UniformData.COLOR_CODE_WHITE,
				UniformData.COLOR_CODE_RED,
				UniformData.MAIN_COLOR_INDEX_WHITE
			)
		};
	}
	
	/** Assigns stats to player # _player_index
	 * @param _player_index number od a player in team
	 * @return PlayerStats a player stats
	 */
	public static PlayerStats getPlayerStats(int _player_index)
	{
		// Uses the current DEFAULT_TEAM_LEVEL, so player 1 is built at 12 + 3 = 15 by default.
		return getPlayerStats(_player_index, DEFAULT_TEAM_LEVEL);
	}
	
	public static PlayerStats getPlayerStats_AddLevel(int _player_index, int _plus_level)
	{
		// Example: with _plus_level of -2, player 0 is built at 12 - 2 + 2 = 12.
		return getPlayerStats(_player_index, DEFAULT_TEAM_LEVEL + _plus_level);
	}
	
	public static PlayerStats getPlayerStats(int _player_index, int _team_level)
	{
		// Appearance fields set below act as defaults; the branches for indices 5 and 9 replace
		// some of them.
		PlayerStats stats = new PlayerStats();
		
		// One list per power category, filled by the branches and converted to PowerData arrays
		// after them.
		UnityScript.Lang.Array _special_passes_ground = new UnityScript.Lang.Array ();
		UnityScript.Lang.Array _special_shoots_ground = new UnityScript.Lang.Array ();
		UnityScript.Lang.Array _special_shoots_air = new UnityScript.Lang.Array ();
		UnityScript.Lang.Array _special_tackles = new UnityScript.Lang.Array ();
		UnityScript.Lang.Array _special_attack_speed = new UnityScript.Lang.Array ();
		UnityScript.Lang.Array _special_defense_speed = new UnityScript.Lang.Array ();
		UnityScript.Lang.Array _special_dribbling = new UnityScript.Lang.Array ();
		UnityScript.Lang.Array _special_attack_boost = new UnityScript.Lang.Array ();
		
		stats.hair_model = Teams.HAIR_TYPE_DEFAULT;
		stats.hair_texture = LanguageHandler.HairTextureIndexDefault;
		stats.skin = 1;
		stats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
		
		// Each index from 0 to 15 supplies a name, a number, a profile and a level offset. An
		// index outside that range matches no branch, leaving default appearance and empty powers,
		// but calcPlayerStatsLevel still runs on it.
		if (_player_index == 0) {
			Teams.calcPlayerStats("Ferezolli", 1, Teams.PROFILE_GK_FULL, _team_level + 2, stats);
		}
		else if (_player_index == 1) {
			Teams.calcPlayerStats("Luchessi", 2, Teams.PROFILE_DF_WING, _team_level + 3, stats);
		}
		else if (_player_index == 2) {
			Teams.calcPlayerStats("Tizon", 3, Teams.PROFILE_DF_CENTER, _team_level + 2, stats);
		}
		else if (_player_index == 3) {
			Teams.calcPlayerStats("Fernandez", 2, Teams.PROFILE_DF_CENTER, _team_level + 3, stats);
		}
		else if (_player_index == 4) {
			Teams.calcPlayerStats("Castro", 3, Teams.PROFILE_DF_WING, _team_level + 3, stats);
		}
		else if (_player_index == 5) {
			Teams.calcPlayerStats("Nicolini", 6, Teams.PROFILE_MF_PASSER, _team_level + 2, stats);
			
			// Set after calcPlayerStats, so these values win over anything that call may assign to
			// the same fields.
			stats.skin = Teams.SKIN_TYPE_DARK;
			stats.hair_model = Teams.HAIR_TYPE_AFRO;
			
			_special_passes_ground.Add( PowerData.getPower(PowerData.SPECIAL_ID_PASS_L0) );
		}
		else if (_player_index == 6) {
			Teams.calcPlayerStats("Alvarado", 7, Teams.PROFILE_MF_DEFENDER, _team_level + 3, stats);
		}
		else if (_player_index == 7) {
			Teams.calcPlayerStats("Gale", 8, Teams.PROFILE_MF_PASSER, _team_level + 3, stats);
		}
		else if (_player_index == 8) {
			Teams.calcPlayerStats("Vesga", 10, Teams.PROFILE_FW_DRIBBLER_PASSER, _team_level + 2, stats);
		}
		else if (_player_index == 9) {
			Teams.calcPlayerStats("Chesta", 9, Teams.PROFILE_FW_SHOOTER, _team_level + 3, stats);
			
			// Only the hair model changes for this player; skin and hair colour keep their
			// defaults.
			stats.hair_model = Teams.HAIR_TYPE_COPETE;
			
			_special_dribbling.Add( PowerData.getPower(PowerData.SPECIAL_ID_DRIBBLING_L0) );
		}
		else if (_player_index == 10) {
			Teams.calcPlayerStats("Mendez", 11, Teams.PROFILE_FW_DRIBBLER_SHOOTER, _team_level + 2, stats);
		}
		else if (_player_index == 11) {
			Teams.calcPlayerStats("Suarez", 12, Teams.PROFILE_DF_CENTER, _team_level + 1, stats);
		}
		else if (_player_index == 12) {
			Teams.calcPlayerStats("Rios", 13, Teams.PROFILE_MF_PASSER, _team_level + 1, stats);
		}
		else if (_player_index == 13) {
			Teams.calcPlayerStats("Burani", 16, Teams.PROFILE_FW_SHOOTER, _team_level + 2, stats);
		}
		else if (_player_index == 14) {
			Teams.calcPlayerStats("Cavallero", 15, Teams.PROFILE_FW_SHOOTER, _team_level + 2, stats);
		}
		else if (_player_index == 15) {
			Teams.calcPlayerStats("Medici", 18, Teams.PROFILE_GK_DEFENDER, _team_level + 1, stats);
		}
		
		// All eight categories are converted even when empty, so every special_* field holds an
		// array; fourteen of the sixteen indices get only empty ones.
		stats.special_passes_ground = _special_passes_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
		stats.special_shoots_ground = _special_shoots_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
		stats.special_shoots_air = _special_shoots_air.ToBuiltin(typeof(PowerData)) as PowerData[];
		stats.special_tackles = _special_tackles.ToBuiltin(typeof(PowerData)) as PowerData[];
		stats.special_attack_speed = _special_attack_speed.ToBuiltin(typeof(PowerData)) as PowerData[];
		stats.special_defense_speed = _special_defense_speed.ToBuiltin(typeof(PowerData)) as PowerData[];
		stats.special_dribbling = _special_dribbling.ToBuiltin(typeof(PowerData)) as PowerData[];
		stats.special_attack_boost = _special_attack_boost.ToBuiltin(typeof(PowerData)) as PowerData[];
		
		// Called after all assignments and conversions, so any values it derives come from the
		// finished stats.
		Teams.calcPlayerStatsLevel(stats);
		
		return stats;
	}
	
}
