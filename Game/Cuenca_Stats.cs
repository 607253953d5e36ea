/*
 * Holds the fixed data for another team, with the same static methods and call flow: a logo, a
 * four-slot uniform list, an AI strategy, an older uniform list built from resource names, and
 * per-player stats. Player lookups route into the two-argument getPlayerStats. It applies
 * appearance defaults, lets Teams.calcPlayerStats fill one of sixteen indexed entries, turns the
 * empty power lists into typed arrays and ends with Teams.calcPlayerStatsLevel. The static
 * DEFAULT_TEAM_LEVEL is the only shared state, and here it is 1.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;
using Array = UnityScript.Lang.Array;

/// <summary>
/// Has no instance fields of its own, and every member shown is static, so an instance is not
/// needed to read the team data.
/// </summary>
[Serializable]
public class Cuenca_Stats : STUBTeam_Stats
{
	public Cuenca_Stats()
	{
	}
	
	/// <summary>
	/// Base level for the overloads without an explicit level. Because it is a mutable static,
	/// assigning it at runtime changes every later call through those overloads.
	/// </summary>
	[NonSerialized]
	public static int DEFAULT_TEAM_LEVEL = 1;
	
	/// <summary>
	/// Returns a new LogoData from positional literals on each call. The order must match the
	/// LogoData constructor's parameters, so change one slot only after checking that constructor.
	/// </summary>
	public static LogoData getTeamLogoData()
	{
		return new LogoData(4, new Color(0.04347766f, 0.03973833f, 0.1544118f, 1f), new Color(0.04347766f, 0.03973833f, 0.1544118f, 1f), new Color(0.04347766f, 0.03973833f, 0.1544118f, 1f), 5, new Color(0.1866037f, 0.6911765f, 0.09147924f, 1f), new Color(0.0627451f, 0.08627451f, 0.4862745f, 1f), UniformData.TRANSP_COLOR, 1, -1, new Color(0f, 0f, 0f, 1f), new Color(0.986207f, 1f, 0f, 1f), UniformData.TRANSP_COLOR, -1, 4, new Color(0.1019608f, 0.1019608f, 0.227451f, 1f), new Color(0.3460207f, 0.5419998f, 0.7352941f, 1f), new Color(0.9043071f, 0.9558824f, 0.02108566f, 1f), UniformData.TRANSP_COLOR);
	}
	
	/// <summary>
	/// A new array is built on each call, so callers can replace its slots without affecting later
	/// calls. The two inline uniforms end with a MAIN_COLOR_INDEX and COLOR_CODE pair, and slots
	/// three and four come from the base class defaults.
	/// </summary>
	public static UniformData[] getTeamUniformDataList(int _team_id)
	{
		UniformData[] UniformDataList = new UniformData[]{ new UniformData(0, new Color(0.05709331f, 0.04390137f, 0.4264706f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color(0.875f, 0f, 0f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color(0.875f, 0f, 0f, 1f), new Color(0.875f, 0f, 0f, 1f), new Color(0.875f, 0f, 0f, 1f), 0, new Color(0.05709331f, 0.04390137f, 0.4264706f, 1f), new Color(0.875f, 0f, 0f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color(0.05709331f, 0.04390137f, 0.4264706f, 1f), UniformData.TRANSP_COLOR, new Color(0.875f, 0f, 0f, 1f), UniformData.TRANSP_COLOR, 0, new Color(0.1409736f, 1f, 0.1102941f, 1f), new Color(0.7793103f, 1f, 0f, 1f), new Color(0.3864097f, 0.5f, 0.3713235f, 1f), UniformData.TRANSP_COLOR, new Color(0.875f, 0f, 0f, 1f), UniformData.TRANSP_COLOR, new Color(0.875f, 0f, 0f, 1f), -0.0425f, 0f, UniformData.MAIN_COLOR_INDEX_BLUE, UniformData.COLOR_CODE_BLUE), 
															  new UniformData(0, new Color(0.875f, 0f, 0f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color(0.05709331f, 0.04390137f, 0.4264706f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color(0.05709331f, 0.04390137f, 0.4264706f, 1f), new Color(0.05709331f, 0.04390137f, 0.4264706f, 1f), new Color(0.05709331f, 0.04390137f, 0.4264706f, 1f), 0, new Color(0.875f, 0f, 0f, 1f), new Color(0.05709331f, 0.04390137f, 0.4264706f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color(0.875f, 0f, 0f, 1f), UniformData.TRANSP_COLOR, new Color(0.05709331f, 0.04390137f, 0.4264706f, 1f), UniformData.TRANSP_COLOR, 0, new Color(0.1409736f, 1f, 0.1102941f, 1f), new Color(0.7793103f, 1f, 0f, 1f), new Color(0.3864097f, 0.5f, 0.3713235f, 1f), UniformData.TRANSP_COLOR, new Color(0.05709331f, 0.04390137f, 0.4264706f, 1f), UniformData.TRANSP_COLOR, new Color(0.05709331f, 0.04390137f, 0.4264706f, 1f), -0.0425f, 0f, UniformData.MAIN_COLOR_INDEX_RED, UniformData.COLOR_CODE_RED), 
															  STUBTeam_Stats.default_uniform3, 
															  STUBTeam_Stats.default_uniform4};
		return UniformDataList;
	}
	
	/// <summary>
	/// Fills a new TeamStrategyData with a 4-4-2 in line styles, aggression 0.5, teamwork 0.8,
	/// three finalization options in order, one move repeated in both pre-finalization slots, and
	/// normal difficulty.
	/// </summary>
	public static TeamStrategyData getTeamStrategyData()
	{
		TeamStrategyData team_strategy_data = new TeamStrategyData();
		team_strategy_data.formation	= FormationData.FORMATION_GENERAL_4_4_2;
		team_strategy_data.df_style		= FormationData.FORMATION_DF_LINEA;
		team_strategy_data.mf_style		= FormationData.FORMATION_MF_LINEA;
		team_strategy_data.fw_style		= FormationData.FORMATION_FW_LINEA;
		team_strategy_data.ai_aggression = 0.5f;
		team_strategy_data.ai_teamwork = 0.8f;
		team_strategy_data.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_FILTERING;
		team_strategy_data.finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
		team_strategy_data.finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER;
		team_strategy_data.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		team_strategy_data.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		team_strategy_data.team_difficulty		= MatchControl.DIFFICULTY_NORMAL;
		return team_strategy_data;
	}
	
	/// <summary>
	/// Builds three entries whose resource name is Teams.UNIF_PREFFIX plus this team's file name
	/// plus a suffix, joined with the Boo runtime addition helper. _team_id must index a valid
	/// entry in Teams.team_res_filename.
	/// </summary>
	public static UniformData[] getTeamUniformDataList_Old(int _team_id)
	{
		UniformData[] UniformDataList = new UniformData[]{ new UniformData(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Teams.UNIF_PREFFIX, Teams.team_res_filename[_team_id]), Teams.UNIF_01_SUFFIX), Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_BLUE, UniformData.COLOR_CODE_RED, UniformData.MAIN_COLOR_INDEX_BLUE), new UniformData(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Teams.UNIF_PREFFIX, Teams.team_res_filename[_team_id]), Teams.UNIF_02_SUFFIX), Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_WHITE, UniformData.COLOR_CODE_BLUE, UniformData.MAIN_COLOR_INDEX_WHITE), new UniformData(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Teams.UNIF_PREFFIX, Teams.team_res_filename[_team_id]), Teams.UNIF_02_SUFFIX), Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_WHITE, UniformData.COLOR_CODE_BLUE, UniformData.MAIN_COLOR_INDEX_WHITE)};
		return UniformDataList;
	}
	
	/// <summary>
	/// Reads DEFAULT_TEAM_LEVEL, so with its value of 1 player 0 gets level 1 + 2 = 3.
	/// </summary>
	public static PlayerStats getPlayerStats(int _player_index)
	{
		return getPlayerStats(_player_index, DEFAULT_TEAM_LEVEL);
	}
	
	/// <summary>
	/// Shifts the base level by _plus_level. For example, _plus_level 2 gives a team level of 3, so
	/// player 1 is built at 3 + 3 = 6.
	/// </summary>
	public static PlayerStats getPlayerStats_AddLevel(int _player_index, int _plus_level)
	{
		return getPlayerStats(_player_index, DEFAULT_TEAM_LEVEL + _plus_level);
	}
	
	/// <summary>
	/// Creates a new player on each call. _player_index picks the entry, and _team_level is the
	/// base that each entry raises by a fixed bonus of 1 to 3.
	/// </summary>
	public static PlayerStats getPlayerStats(int _player_index, int _team_level)
	{
		PlayerStats player_stats = new PlayerStats();
		
		// One list per special-power category. No branch in this team adds to any of them, so each
		// becomes an empty array further down.
		Array special_passes_ground = new Array();
		Array special_shoots_ground = new Array();
		Array special_shoots_air = new Array();
		Array special_tackles = new Array();
		Array special_attack_speed = new Array();
		Array special_defense_speed = new Array();
		Array special_dribbling = new Array();
		Array special_attack_boost = new Array();
		
		// Defaults set before the branch so that every player, including one with an unmatched
		// index, has a hair model, hair texture, skin and hair colour.
		player_stats.hair_model = Teams.HAIR_TYPE_DEFAULT;
		player_stats.hair_texture = LanguageHandler.HairTextureIndexDefault;
		player_stats.skin = 1;
		player_stats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
		
		// The level argument is the float 1f * _team_level plus a per-player bonus. An index below
		// 0 or above 15 matches no branch, so the player is returned with only the defaults and an
		// empty name from calcPlayerStats' point of view.
		if ( _player_index == 0 ) { Teams.calcPlayerStats("Noboa",   1, Teams.PROFILE_GK_FULL, (1f * _team_level + 2f), player_stats); }
		else if ( _player_index == 1 ) { Teams.calcPlayerStats("Rojas",    3, Teams.PROFILE_DF_WING, (1f * _team_level + 3f), player_stats); }
		else if ( _player_index == 2 ) { Teams.calcPlayerStats("Canga",   4, Teams.PROFILE_DF_CENTER, (1f * _team_level + 2f), player_stats); }
		else if ( _player_index == 3 ) { Teams.calcPlayerStats("Guerra", 2, Teams.PROFILE_DF_CENTER, (1f * _team_level + 2f), player_stats); }
		else if ( _player_index == 4 ) { Teams.calcPlayerStats("Ibarra", 5, Teams.PROFILE_DF_WING, (1f * _team_level + 3f), player_stats); }
		else if ( _player_index == 5 ) { Teams.calcPlayerStats("Parada",     6, Teams.PROFILE_MF_DRIBBLER, (1f * _team_level + 3f), player_stats); }
		else if ( _player_index == 6 ) { Teams.calcPlayerStats("Arrieta",   10, Teams.PROFILE_MF_DEFENDER, (1f * _team_level + 2f), player_stats); }
		else if ( _player_index == 7 ) { Teams.calcPlayerStats("Sornoza",    8, Teams.PROFILE_MF_PASSER, (1f * _team_level + 3f), player_stats); 
										 // Set after calcPlayerStats, so these values replace
										 // anything it wrote to hair_model or hair_color_id for
										 // this one player.
										 player_stats.hair_model = Teams.HAIR_TYPE_LADO;
										 player_stats.hair_color_id = Teams.HAIR_COLOR_ID_BROWN; }
		else if ( _player_index == 8 ) { Teams.calcPlayerStats("Diaz",    11, Teams.PROFILE_MF_DRIBBLER, (1f * _team_level + 2f), player_stats); }
		else if ( _player_index == 9 ) { Teams.calcPlayerStats("Roca",   9, Teams.PROFILE_FW_DRIBBLER_SHOOTER, (1f * _team_level + 3f), player_stats); }
		else if ( _player_index == 10 ) { Teams.calcPlayerStats("Mina",    7, Teams.PROFILE_FW_SHOOTER, (1f * _team_level + 2f), player_stats); }
		else if ( _player_index == 11 ) { Teams.calcPlayerStats("Martinez", 12, Teams.PROFILE_DF_CENTER, (1f * _team_level + 2f), player_stats); }
		else if ( _player_index == 12 ) { Teams.calcPlayerStats("Velez", 13, Teams.PROFILE_MF_SHOOTER, (1f * _team_level + 1f), player_stats); }
		else if ( _player_index == 13 ) { Teams.calcPlayerStats("Bolaños", 15, Teams.PROFILE_FW_SHOOTER, (1f * _team_level + 1f), player_stats); }
		else if ( _player_index == 14 ) { Teams.calcPlayerStats("Ibañez", 16, Teams.PROFILE_FW_SHOOTER, (1f * _team_level + 2f), player_stats); }
		else if ( _player_index == 15 ) { Teams.calcPlayerStats("Borja", 21, Teams.PROFILE_GK_STOPPER, (1f * _team_level + 1f), player_stats); }
		
		// ToBuiltin copies each list into a PowerData array of the same length, so every special
		// field ends up holding an array rather than being left unset.
		player_stats.special_passes_ground = special_passes_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
		player_stats.special_shoots_ground = special_shoots_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
		player_stats.special_shoots_air = special_shoots_air.ToBuiltin(typeof(PowerData)) as PowerData[];
		player_stats.special_tackles = special_tackles.ToBuiltin(typeof(PowerData)) as PowerData[];
		player_stats.special_attack_speed = special_attack_speed.ToBuiltin(typeof(PowerData)) as PowerData[];
		player_stats.special_defense_speed = special_defense_speed.ToBuiltin(typeof(PowerData)) as PowerData[];
		player_stats.special_dribbling = special_dribbling.ToBuiltin(typeof(PowerData)) as PowerData[];
		player_stats.special_attack_boost = special_attack_boost.ToBuiltin(typeof(PowerData)) as PowerData[];
		// Called only after the base stats and power arrays are assigned, so the level pass sees
		// the finished player.
		Teams.calcPlayerStatsLevel(player_stats);
		return player_stats;
	}
}
