/*
 * Supplies the fixed data for one team: a logo description, a list of four uniforms, an AI
 * strategy and a sixteen-player roster addressed by index 0 to 15. Every method is static and
 * builds a new object or array on each call, so the only shared state is DEFAULT_TEAM_LEVEL and
 * the two default uniforms taken from STUBTeam_Stats. All player lookups go through the
 * two-argument getPlayerStats. The one-argument form passes DEFAULT_TEAM_LEVEL, and
 * getPlayerStats_AddLevel adds an offset to it first. Teams.calcPlayerStats then fills in the
 * chosen player, and Teams.calcPlayerStatsLevel finishes the object.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

/// <summary>
/// Derives from STUBTeam_Stats, whose default_uniform3 and default_uniform4 fill the last two
/// uniform slots below.
/// </summary>
[System.Serializable]
public class Cundinamarca_Stats : STUBTeam_Stats
{
	/// <summary>
	/// Base level used whenever no explicit level is given; as a mutable public static, assigning
	/// it changes every later getPlayerStats(index) and getPlayerStats_AddLevel result for this
	/// team, e.g. with 2, index 0 is computed at 2 + 2 = 4.
	/// </summary>
	[System.NonSerialized]
	public static Int32 DEFAULT_TEAM_LEVEL = 2;
	
	/// <summary>
	/// Builds the logo description purely from constants; the arguments are positional, so the
	/// trailing comments are the only map of which value lands in which LogoData slot, and
	/// inserting or dropping one shifts every later value.
	/// </summary>
	public static LogoData getTeamLogoData()
	{		
		return new LogoData(0, new Color(0.25f, 0.03492647f, 0.06793781f, 1.0f), //_color_01
											   new Color(0.25f, 0.03492647f, 0.06793781f, 1.0f), //_color_02
											   new Color(0.25f, 0.03492647f, 0.06793781f, 1.0f), //_color_03
											   5, //_remove_bands_color_index_01
											   new Color(0.6617647f, 0f, 0.1015734f, 1.0f), //_remove_bands_color_01
											   new Color(1f, 1f, 1f, 1f), //_color_code_logo_02
											   new Color(1f, 1f, 1f, 1f), //_color_code_logo_03
											   0, //_logo01_model_id
											   8,//_band_type
											   UniformData.TRANSP_COLOR, //_special_01_alba_color
											   UniformData.TRANSP_COLOR, //_special_02_band_check_color											   
											   new Color(0.25f, 0.03492647f, 0.06793781f, 1.0f), //_neck_color
											   -1, //_car_01
											   -1, //_car_02
											   new Color(0.04779412f, 0.04779412f, 0.3823529f, 1.0f), //_mini_01_sponsor_color
											   new Color(0.1386786f, 0.1386786f, 0.9926471f, 1.0f), //_mini_02_sponsor_color
											   UniformData.TRANSP_COLOR, //_mini_logo_01_color
											   UniformData.TRANSP_COLOR //_mini_logo_02_color
											   );	
	}
	
	/// <summary>
	/// Returns four uniforms in a fixed order: two built here, then the shared STUBTeam_Stats
	/// defaults in slots 2 and 3. The two custom entries differ only in the main color slots,
	/// team-stuff 01, the color index and the closing color codes.
	/// </summary>
	public static UniformData[] getTeamUniformDataList(Int32 _team_id)
	{
		// The first entry ends with two color codes and the second with one, so the two calls hand
		// UniformData different argument counts; both use -0.0425 for _speed_boost_moves.
		return new UniformData[] 
		{
			new UniformData(0, //_model_id
											   new Color(0.8014706f, 0.05893167f, 0.06614089f, 1.0f), //_uniform_color_01 
										       UniformData.TRANSP_COLOR, //_uniform_color_02
											   UniformData.TRANSP_COLOR, //_uniform_color_03 
											   UniformData.TRANSP_COLOR, //_uniform_color_04
											   3, //_uniform_color_model_01
											   new Color(1f, 1f, 1f, 1f), //_uniform_color_model_01_color_01 
											   new Color(0.8014706f, 0.05893167f, 0.06614089f, 1.0f), //_uniform_color_model_01_color_02
										       UniformData.TRANSP_COLOR, //_uniform_color_model_01_color_03
											   0, //_uniform_color_type_01
											   new Color(1f, 1f, 1f, 1f), //_uniform_color_02_color_01 
										       new Color(1f, 1f, 1f, 1f), //_uniform_color_02_color_02
											   new Color(1f, 1f, 1f, 1f), //_uniform_color_02_color_03
											   0, //_uniform_color_type_02
											   new Color(0.6029412f, 0.06206746f, 0.06731874f, 1.0f), //_uniform_color_team_stuff_01 
											   new Color(1f, 1f, 1f, 1f), //_uniform_color_team_stuff_02 
										       new Color(1f, 1f, 1f, 1f), //_uniform_color_team_stuff_03
											   UniformData.TRANSP_COLOR, //_uniform_color_model_02
											   0, //_uniform_color_type_03
											   new Color(0.8014706f, 0.05893167f, 0.06614089f, 1.0f), //_uniform_color_team_stuff_04 
											   UniformData.TRANSP_COLOR, //_uniform_color_team_stuff_05 
										       new Color(1f, 1f, 1f, 1f), //_uniform_color_team_stuff_06
											   UniformData.TRANSP_COLOR, //_uniform_color_team_stuff_07
											   0, //_uniform_color_type_04
											   new Color(0.9034483f, 1f, 0f, 1.0f), //_uniform_carrito_color_01 
											   new Color(1f, 1f, 1f, 1f), //_uniform_carrito_color_02 
										       new Color(0.176f, 0.113f, 0.505f, 1.0f), //_gk_uniform_color_01
											   new Color(0.176f, 0.113f, 0.505f, 1.0f), //_gk_uniform_color_02
											   new Color(1f, 1f, 1f, 1f), //_gk_glove_color_left
											   new Color(1f, 1f, 1f, 1f), //_gk_glove_color_right
											   new Color(1f, 1f, 1f, 1f), //_gk_shoe_color
											   -0.0425f, //_speed_boost_moves
											   0, //_special_flag
											   UniformData.MAIN_COLOR_INDEX_RED, //_color_id
											   UniformData.COLOR_CODE_RED,// player_01
											   UniformData.COLOR_CODE_WHITE),// player_02
			
			 new UniformData(0, //_model_id
											   new Color(0.05893167f, 0.8014706f, 0.740019f, 1.0f), //_uniform_color_01 
										       UniformData.TRANSP_COLOR, //_uniform_color_02
											   UniformData.TRANSP_COLOR, //_uniform_color_03 
											   UniformData.TRANSP_COLOR, //_uniform_color_04
											   3, //_uniform_color_model_01
											   new Color(1f, 1f, 1f, 1f), //_uniform_color_model_01_color_01 
											   new Color(0.05893167f, 0.8014706f, 0.740019f, 1.0f), //_uniform_color_model_01_color_02
										       UniformData.TRANSP_COLOR, //_uniform_color_model_01_color_03
											   0, //_uniform_color_type_01
											   new Color(1f, 1f, 1f, 1f), //_uniform_color_02_color_01 
										       new Color(1f, 1f, 1f, 1f), //_uniform_color_02_color_02
											   new Color(1f, 1f, 1f, 1f), //_uniform_color_02_color_03
											   0, //_uniform_color_type_02
											   new Color(0.05893167f, 0.8014706f, 0.740019f, 1.0f), //_uniform_color_team_stuff_01 
											   new Color(1f, 1f, 1f, 1f), //_uniform_color_team_stuff_02 
										       new Color(1f, 1f, 1f, 1f), //_uniform_color_team_stuff_03
											   UniformData.TRANSP_COLOR, //_uniform_color_model_02
											   0, //_uniform_color_type_03
											   new Color(0.05893167f, 0.8014706f, 0.740019f, 1.0f), //_uniform_color_team_stuff_04 
											   UniformData.TRANSP_COLOR, //_uniform_color_team_stuff_05 
										       new Color(1f, 1f, 1f, 1f), //_uniform_color_team_stuff_06
											   UniformData.TRANSP_COLOR, //_uniform_color_team_stuff_07
											   0, //_uniform_color_type_04
											   new Color(0.9034483f, 1f, 0f, 1.0f), //_uniform_carrito_color_01 
											   new Color(1f, 1f, 1f, 1f), //_uniform_carrito_color_02 
										       new Color(0.176f, 0.113f, 0.505f, 1.0f), //_gk_uniform_color_01
											   new Color(0.176f, 0.113f, 0.505f, 1.0f), //_gk_uniform_color_02
											   new Color(1f, 1f, 1f, 1f), //_gk_glove_color_left
											   new Color(1f, 1f, 1f, 1f), //_gk_glove_color_right
											   new Color(1f, 1f, 1f, 1f), //_gk_shoe_color
											   -0.0425f, //_speed_boost_moves
											   0, //_special_flag
											   UniformData.MAIN_COLOR_INDEX_LIGHT_BLUE, //_color_id
											   UniformData.COLOR_CODE_LIGHT_BLUE),// player_01
			
			STUBTeam_Stats.default_uniform3,
			STUBTeam_Stats.default_uniform4
		};				
	}
			
	/// <summary>
	/// A new strategy object is created on each call, so a caller can change the returned value
	/// without affecting later calls.
	/// </summary>
	public static TeamStrategyData getTeamStrategyData()
	{
		TeamStrategyData _team_strategy = new TeamStrategyData();
		_team_strategy.formation = FormationData.FORMATION_GENERAL_4_3_3;
		_team_strategy.df_style = FormationData.FORMATION_DF_LINEA;
		_team_strategy.mf_style = FormationData.FORMATION_MF_LINEA;
		_team_strategy.fw_style = FormationData.FORMATION_FW_LINEA;
		_team_strategy.ai_aggression = 0.5f;
		_team_strategy.ai_teamwork = 0.8f;
		// Three finalization slots hold three different AITeamStrategy constants.
		_team_strategy.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_FILTERING;
		_team_strategy.finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
		_team_strategy.finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER;
		// Both pre-finalization slots hold the same constant, so whichever slot is read yields the
		// same strategy.
		_team_strategy.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		_team_strategy.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		_team_strategy.team_difficulty = MatchControl.DIFFICULTY_NORMAL;
		return _team_strategy;
	}
	
	/// <summary>
	/// Builds three uniforms from resource names assembled as Teams.UNIF_PREFFIX +
	/// Teams.team_res_filename[_team_id] + a suffix through the Boo runtime's addition, so _team_id
	/// must be a valid index into team_res_filename. Only the first entry uses UNIF_01_SUFFIX; the
	/// second and third are built from identical arguments.
	/// </summary>
	public static UniformData[] getTeamUniformDataList_Old(Int32 _team_id)
	{
		return new UniformData[] 
		{
			new UniformData(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Teams.UNIF_PREFFIX, Teams.team_res_filename[_team_id]), Teams.UNIF_01_SUFFIX), //_uniform_res_name
				   Teams.team_res_filename[_team_id], //_res_name 
				   UniformData.COLOR_CODE_RED, //_main_band_color //red
				   UniformData.COLOR_CODE_WHITE, //_disc_band_color //white
				   UniformData.MAIN_COLOR_INDEX_RED), //_color_id
			
			new UniformData(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Teams.UNIF_PREFFIX, Teams.team_res_filename[_team_id]), Teams.UNIF_02_SUFFIX), //_uniform_res_name
				   Teams.team_res_filename[_team_id], //_res_name
				   UniformData.COLOR_CODE_WHITE, //_main_band_color //white
				   UniformData.COLOR_CODE_RED, //_disc_band_color //red
				   UniformData.MAIN_COLOR_INDEX_WHITE), //_color_id
			
			new UniformData(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Teams.UNIF_PREFFIX, Teams.team_res_filename[_team_id]), Teams.UNIF_02_SUFFIX), //_uniform_res_name
				   Teams.team_res_filename[_team_id], //_res_name
				   UniformData.COLOR_CODE_WHITE, //_main_band_color //white
				   UniformData.COLOR_CODE_RED, //_disc_band_color //red
				   UniformData.MAIN_COLOR_INDEX_WHITE) //_color_id
		};				
	}
	
	/// <summary>
	/// Rates the player at DEFAULT_TEAM_LEVEL, so with 2 the index-5 player is computed at 2 + 2 =
	/// 4.
	/// </summary>
	public static PlayerStats getPlayerStats(Int32 _player_index)
	{
		return Cundinamarca_Stats.getPlayerStats(_player_index, Cundinamarca_Stats.DEFAULT_TEAM_LEVEL);
	}
	
	/// <summary>
	/// Shifts the base level before the per-player bonus is added: with _plus_level 1, index 6 is
	/// computed at (2 + 1) + 3 = 6. A negative offset lowers it the same way, and nothing here
	/// clamps it.
	/// </summary>
	public static PlayerStats getPlayerStats_AddLevel(Int32 _player_index, Int32 _plus_level)
	{
		return Cundinamarca_Stats.getPlayerStats(_player_index, (Cundinamarca_Stats.DEFAULT_TEAM_LEVEL + _plus_level));
	}
	
	/// <summary>
	/// Fills defaults, then an if-chain on _player_index calls Teams.calcPlayerStats with a name,
	/// an integer, a profile constant and a float level (team level plus a bonus of 1, 2 or 3). It
	/// then converts the power lists and applies Teams.calcPlayerStatsLevel. Indexes 0 to 15 each
	/// match exactly one branch. Any other index skips calcPlayerStats, so the result keeps only
	/// the defaults set below plus whatever PlayerStats starts with.
	/// </summary>
	public static PlayerStats getPlayerStats(Int32 _player_index, Int32 _team_level)
	{
		// PLayer STATS
		PlayerStats _player_stats = new PlayerStats();
		
		// SPECIAL CONTAINERS
		var _special_passes_ground = new UnityScript.Lang.Array();
		// Each power list starts empty and gains entries only inside a branch; lists that no
		// branch fills are still converted at the end.
		var _special_shoots_ground = new UnityScript.Lang.Array();
		var _special_shoots_air = new UnityScript.Lang.Array();
		var _special_tackles = new UnityScript.Lang.Array();
		var _special_attack_speed = new UnityScript.Lang.Array();
		var _special_defense_speed = new UnityScript.Lang.Array();
		var _special_dribbling = new UnityScript.Lang.Array();
		var _special_attack_boost = new UnityScript.Lang.Array();
		
		// DEFAULT STATS
		_player_stats.hair_model = Teams.HAIR_TYPE_DEFAULT;
		// These defaults are written before the branch chain so that a branch can overwrite them
		// afterwards.
		_player_stats.hair_texture = LanguageHandler.HairTextureIndexDefault;
		// Skin 1 holds for everyone except index 6, which switches to Teams.SKIN_TYPE_DARK.
		_player_stats.skin = 1;
		_player_stats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
						
		// PLAYERS STAT
		if(_player_index == 0)
		{
			// Prieto
			Teams.calcPlayerStats("Prieto", 1, Teams.PROFILE_GK_FULL, (float)_team_level + 2f, _player_stats);
		}
		else if(_player_index == 1)
		{
			// Navarro
			Teams.calcPlayerStats("Navarro", 3, Teams.PROFILE_DF_WING, (float)_team_level + 3f, _player_stats);			
		}
		else if(_player_index == 2)
		{
			// Reyes
			Teams.calcPlayerStats("Reyes", 2, Teams.PROFILE_DF_CENTER, (float)_team_level + 2f, _player_stats);
		}
		else if(_player_index == 3)
		{
			// Caceres
			Teams.calcPlayerStats("Cáceres", 4, Teams.PROFILE_DF_CENTER, (float)_team_level + 3f, _player_stats);
		}
		else if(_player_index == 4)
		{
			// Rubio
			Teams.calcPlayerStats("Rubio", 5, Teams.PROFILE_DF_WING, (float)_team_level + 2f, _player_stats);
		}
		else if(_player_index == 5)
		{
			// Torres
			Teams.calcPlayerStats("Torres", 6, Teams.PROFILE_MF_PASSER, (float)_team_level + 2f, _player_stats);
		}
		else if(_player_index == 6)
		{
			// Garcia
			Teams.calcPlayerStats("García", 10, Teams.PROFILE_MF_DRIBBLER, (float)_team_level + 3f, _player_stats);
			//Garcia stats
			_player_stats.skin = Teams.SKIN_TYPE_DARK;
			// These overrides come after the calcPlayerStats call, so they are the values left on
			// the object even if that call writes the same fields.
			_player_stats.hair_model = Teams.HAIR_TYPE_AFRO;			
			// Index 6 is the only player given a special power: one ground pass fetched with
			// PowerData.getPower(SPECIAL_ID_PASS_L0).
			_special_passes_ground.Add( PowerData.getPower(PowerData.SPECIAL_ID_PASS_L0) );
		}
		else if(_player_index == 7)
		{
			// Agamez
			Teams.calcPlayerStats("Agamez", 7, Teams.PROFILE_MF_DEFENDER, (float)_team_level + 3f, _player_stats);
		}
		else if(_player_index == 8)
		{
			// Perez
			Teams.calcPlayerStats("Perez", 8, Teams.PROFILE_FW_DRIBBLER_SHOOTER, (float)_team_level + 2f, _player_stats);
		}
		else if(_player_index == 9)
		{
			// Calvo
			Teams.calcPlayerStats("Calvo", 11, Teams.PROFILE_FW_SHOOTER, (float)_team_level + 2f, _player_stats);
		}
		else if(_player_index == 10)
		{
			// Restrepo
			Teams.calcPlayerStats("Restrepo", 9, Teams.PROFILE_FW_DRIBBLER_PASSER, (float)_team_level + 3f, _player_stats);
		}
		else if(_player_index == 11)
		{
			// Velez
			Teams.calcPlayerStats("Velez", 12, Teams.PROFILE_DF_CENTER, (float)_team_level + 1f, _player_stats);
		}
		else if(_player_index == 12)
		{
			// Lopez
			Teams.calcPlayerStats("López", 13, Teams.PROFILE_MF_PASSER, (float)_team_level + 1f, _player_stats);
		}
		else if(_player_index == 13)
		{
			// Herrera
			Teams.calcPlayerStats("Herrera", 16, Teams.PROFILE_FW_SHOOTER, (float)_team_level + 2f, _player_stats);
		}
		else if(_player_index == 14)
		{
			// Garrido
			Teams.calcPlayerStats("Garrido", 15, Teams.PROFILE_FW_SHOOTER, (float)_team_level + 2f, _player_stats);
		}
		else if(_player_index == 15)
		{
			// Calderon
			Teams.calcPlayerStats("Calderón", 18, Teams.PROFILE_GK_DEFENDER, (float)_team_level + 1f, _player_stats);
		}				
		
		// SPECIAL MOVES
		_player_stats.special_passes_ground = _special_passes_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
		// Each UnityScript Array is turned into a PowerData[] with ToBuiltin and an as cast. All
		// eight conversions come before calcPlayerStatsLevel below, so that call receives the
		// object with its power arrays already in place.
		_player_stats.special_shoots_ground = _special_shoots_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
		_player_stats.special_shoots_air = _special_shoots_air.ToBuiltin(typeof(PowerData)) as PowerData[];
		_player_stats.special_tackles = _special_tackles.ToBuiltin(typeof(PowerData)) as PowerData[];
		_player_stats.special_attack_speed = _special_attack_speed.ToBuiltin(typeof(PowerData)) as PowerData[];
		_player_stats.special_defense_speed = _special_defense_speed.ToBuiltin(typeof(PowerData)) as PowerData[];
		_player_stats.special_dribbling = _special_dribbling.ToBuiltin(typeof(PowerData)) as PowerData[];
		_player_stats.special_attack_boost = _special_attack_boost.ToBuiltin(typeof(PowerData)) as PowerData[];

		// APPLY STATS BY LEVEL
		Teams.calcPlayerStatsLevel(_player_stats);		
		// Nothing is cached, so repeated calls with the same arguments rebuild the player from
		// scratch.
		return _player_stats;
	}
}
