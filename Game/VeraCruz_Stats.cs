/*
 * Holds the static team data for VeraCruz_Stats: crest colours, two kits followed by two shared
 * default uniforms, an AI strategy, and sixteen player slots indexed 0 to 15. Its methods follow
 * the same layout as SantaFe_Stats, but use a base level of 10, a 4_5_1 formation and different
 * special powers. Player requests pass through the three-argument getPlayerStats, which applies
 * the slot's profile and level offset through Teams.calcPlayerStats, converts the collected powers
 * to arrays and then runs Teams.calcPlayerStatsLevel. Each call builds new result objects, apart
 * from the shared default uniforms.
 */
using UnityEngine;
using System;

[System.Serializable]
public class VeraCruz_Stats : STUBTeam_Stats {
	/// <summary>
	/// Base level of 10 for the shorter player getters. As a public mutable static, a change at run
	/// time affects every player built through those overloads afterwards.
	/// </summary>
	[System.NonSerialized]
	public static int DEFAULT_TEAM_LEVEL = 10;
	
	//----------------------------------------------------------------------------------------------------
	public static LogoData getTeamLogoData() {
		// Positional LogoData arguments: integer selectors and RGBA colour groups with alpha 1,
		// with TRANSP_COLOR marking colour slots that are left empty. The argument order has to
		// follow the constructor exactly.
		return new LogoData(
			5,
			new Color(0.25f, 0.03492647f, 0.06793781f, 1f), new Color(0.25f, 0.03492647f, 0.06793781f, 1f), new Color(0.25f, 0.03492647f, 0.06793781f, 1f),
			5,			// EMBLEM
			new Color(0.8745098f, 0.03529412f, 0.07843138f, 1f), new Color(0.9960784f, 0.9960784f, 0.9960784f, 1f), UniformData.TRANSP_COLOR,
			4, 1, new Color(0f, 0f, 0f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR,
			-1, -1, //x,
			new Color(0.09803922f, 0.09019608f, 0.09803922f, 1f), new Color(0.01176471f, 0.6117647f, 0.3254902f, 1f), new Color(0.9882353f, 0.9882353f, 0.9882353f, 1f), UniformData.TRANSP_COLOR
		);
	}
	
	//----------------------------------------------------------------------------------------------------
	public static UniformData[] getTeamUniformDataList(int _team_id) {
		// The LOCAL and VISIT kits come first, then the base class's default_uniform3 and
		// default_uniform4, giving four entries. The numbered trailing comments label which body
		// parts each colour group covers. Each kit ends with -0.0425, a zero, a main-colour index
		// and two colour codes.
		return new UniformData[] {
			// 1 - LOCAL
			new UniformData(
							0,
				new Color( 1f, 1f, 1f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR,
				4,
				new Color( 0.8897059f, 0.1112132f, 0.1112132f, 1f), new Color( 0.9960784f, 0f, 0f, 1f), UniformData.TRANSP_COLOR, //(2) arm_left_bsh_L, arm_left_bsh_R, arm_right_bsh_L, arm_right_bsh_R,
				2, new Color( 0.9960784f, 0f, 0f, 1f), UniformData.TRANSP_COLOR, new Color( 0.9960784f, 0f, 0f, 1f), //(3) leg_left_R, leg_left_L, leg_right_L, leg_right_R
				0, 
				new Color( 1f, 1f, 1f, 1f), new Color( 0.9960784f, 0f, 0f, 1f), new Color( 0.9960784f, 0f, 0f, 1f), UniformData.TRANSP_COLOR, //(5) arm_left_shirt, arm_left_top, arm_right_shirt, arm_right_top,
				0, new Color( 1f, 1f, 1f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, new Color( 0.9960784f, 0f, 0f, 1f), //(6) leg_left_bottom, leg_left_top, leg_right_top, leg_right_bottom
				0, 
				new Color( 0.9705882f, 0.4118602f, 0.04995674f, 1f), new Color( 1f, 1f, 1f, 1f), new Color(0.1417604f, 0.6653172f, 0.8382353f, 1f), new Color( 0.1065636f, 0.3231477f, 0.5367647f, 1f), new Color( 0.3676471f, 0.05947231f, 0.05947231f, 1f), UniformData.TRANSP_COLOR, new Color( 0.3686275f, 0.05882353f, 0.05882353f, 1f), //gk,
				-0.0425f, 0, UniformData.MAIN_COLOR_INDEX_WHITE, UniformData.COLOR_CODE_WHITE, UniformData.COLOR_CODE_RED),

			// 2 - VISIT
			new UniformData(
							0,
				new Color( 0.9921569f, 0.3882353f, 0.1254902f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR,
				4,
				new Color( 1f, 1f, 1f, 1f), new Color( 1f, 1f, 1f, 1f), UniformData.TRANSP_COLOR, //(2) arm_left_bsh_L, arm_left_bsh_R, arm_right_bsh_L, arm_right_bsh_R,
				2, new Color( 1f, 1f, 1f, 1f), UniformData.TRANSP_COLOR, new Color( 1f, 1f, 1f, 1f), //(3) leg_left_R, leg_left_L, leg_right_L, leg_right_R
				0, 
				new Color( 0.9921569f, 0.3843137f, 0.1215686f, 1f), new Color( 1f, 1f, 1f, 1f), new Color( 1f, 1f, 1f, 1f), UniformData.TRANSP_COLOR, //(5) arm_left_shirt, arm_left_top, arm_right_shirt, arm_right_top,
				0, new Color( 0.9960784f, 0.3843137f, 0.1215686f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, new Color( 1f, 1f, 1f, 1f), //(6) leg_left_bottom, leg_left_top, leg_right_top, leg_right_bottom
				0, 
				new Color( 0.9448276f, 1f, 0f, 1f), new Color( 1f, 1f, 1f, 1f), new Color(0.1417604f, 0.6653172f, 0.8382353f, 1f), new Color( 0.1065636f, 0.3231477f, 0.5367647f, 1f), new Color( 1f, 1f, 1f, 1f), UniformData.TRANSP_COLOR, new Color( 1f, 1f, 1f, 1f), //gk,
				-0.0425f, 0, UniformData.MAIN_COLOR_INDEX_ORANGE, UniformData.COLOR_CODE_ORANGE, UniformData.COLOR_CODE_WHITE),
				
			// OTHER 1
			STUBTeam_Stats.default_uniform3,
			
			// OTHER 2
			STUBTeam_Stats.default_uniform4
		};
	}
	
	//----------------------------------------------------------------------------------------------------
	public static TeamStrategyData getTeamStrategyData() {
		// A fresh strategy object is returned on each call. Only the formation constant,
		// FORMATION_GENERAL_4_5_1, differs from SantaFe_Stats; the styles, AI weights, strategies
		// and difficulty are the same.
		TeamStrategyData ret = new TeamStrategyData();
		ret.formation				= FormationData.FORMATION_GENERAL_4_5_1;
		ret.df_style				= FormationData.FORMATION_DF_LINEA;
		ret.mf_style				= FormationData.FORMATION_MF_LINEA;
		ret.fw_style				= FormationData.FORMATION_FW_LINEA;
		ret.ai_aggression			= 0.5f;
		ret.ai_teamwork				= 0.8f;
		ret.finalization_strategy01	= AITeamStrategy.FINALIZATION_PASS_FILTERING;
		ret.finalization_strategy02	= AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
		ret.finalization_strategy03	= AITeamStrategy.FINALIZATION_SIDE_CENTER;
		ret.pre_finalization_strategy01	= AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		ret.pre_finalization_strategy02	= AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		ret.team_difficulty			= MatchControl.DIFFICULTY_NORMAL;
		return ret;
	}

	//----------------------------------------------------------------------------------------------------
	public static UniformData[] getTeamUniformDataList_Old(int _team_id) {
		// The resource name is Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + a suffix,
		// so _team_id must index team_res_filename. The first entry passes three colour codes
		// before its main-colour index while the other two pass two, and the second and third
		// entries are identical.
		return new UniformData[] {
			new UniformData(Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_01_SUFFIX, Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_RED  , UniformData.COLOR_CODE_WHITE, UniformData.COLOR_CODE_RED, UniformData.MAIN_COLOR_INDEX_RED),
			new UniformData(Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_02_SUFFIX, Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_GREEN, UniformData.COLOR_CODE_RED  , UniformData.MAIN_COLOR_INDEX_GREEN),
			new UniformData(Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_02_SUFFIX, Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_GREEN, UniformData.COLOR_CODE_RED  , UniformData.MAIN_COLOR_INDEX_GREEN)
		};
	}
	
	//--------------------------------------------------------------------------------
	public static PlayerStats getPlayerStats(int _player_index) {
		// Uses DEFAULT_TEAM_LEVEL as it stands, 10 as initialised.
		return getPlayerStats(_player_index, DEFAULT_TEAM_LEVEL);
	}
	
	//--------------------------------------------------------------------------------
	public static PlayerStats getPlayerStats_AddLevel(int _player_index, int _plus_level) {
		// For example, _plus_level 2 gives team level 12, so slot 2 with its +3 offset is passed
		// 15. The sum is not range-checked.
		return getPlayerStats(_player_index, DEFAULT_TEAM_LEVEL + _plus_level);
	}
	
	//------------------------------------------------------------------
	public static PlayerStats getPlayerStats(int _player_index, int _team_level) {
		PlayerStats ret = new PlayerStats();
		// One list per power category; the branches below add to at most one of them per slot, and
		// every list becomes a typed array afterwards.
		UnityScript.Lang.Array _special_passes_ground	= new UnityScript.Lang.Array();	//PowerData[]
		UnityScript.Lang.Array _special_shoots_ground	= new UnityScript.Lang.Array();	//PowerData[]
		UnityScript.Lang.Array _special_shoots_air		= new UnityScript.Lang.Array();  //PowerData[]
		UnityScript.Lang.Array _special_tackles			= new UnityScript.Lang.Array();	//PowerData[]
		UnityScript.Lang.Array _special_attack_speed		= new UnityScript.Lang.Array();	//PowerData[]
		UnityScript.Lang.Array _special_defense_speed	= new UnityScript.Lang.Array();	//PowerData[]
		UnityScript.Lang.Array _special_dribbling 		= new UnityScript.Lang.Array();	//PowerData[]
		UnityScript.Lang.Array _special_attack_boost		= new UnityScript.Lang.Array();	//PowerData[]
		
		// Defaults that every slot starts with; slots 1 and 8 overwrite some of them after their
		// calcPlayerStats call.
		ret.hair_model		= Teams.HAIR_TYPE_DEFAULT;
		ret.hair_texture	= LanguageHandler.HairTextureIndexDefault;
		ret.skin			= 1;
		ret.hair_color_id	= Teams.HAIR_COLOR_ID_BLACK;
		
		// Each branch passes a name string, a second integer, a profile constant and the team
		// level plus 1 to 3. An index outside 0 to 15 hits no branch, so ret keeps only the
		// defaults, receives power arrays, and is still passed to calcPlayerStatsLevel.
		if (_player_index == 0)  {
			Teams.calcPlayerStats("Ramirez",		1,	 Teams.PROFILE_GK_FULL,				_team_level+2, ret);
			
		}else if (_player_index == 1) {
			// This defender also gets light skin, the ponytail hair model and the level-0 tackle
			// special.
			Teams.calcPlayerStats("Flores",			5,	 Teams.PROFILE_DF_WING,				_team_level+2, ret);
			ret.skin			= Teams.SKIN_TYPE_LIGHT;
			ret.hair_model		= Teams.HAIR_TYPE_PONYTAIL;
			_special_tackles.Add( PowerData.getPower( PowerData.SPECIAL_ID_TACKLE_L0 ) );
			
		}else if (_player_index == 2) {
			Teams.calcPlayerStats("Acosta",			2,	 Teams.PROFILE_DF_CENTER,			_team_level+3, ret);
			
		}else if (_player_index == 3) {
			Teams.calcPlayerStats("Medina",			4,	 Teams.PROFILE_DF_CENTER,			_team_level+2, ret);
			
		}else if (_player_index == 4) {
			Teams.calcPlayerStats("Benitez",		3,	 Teams.PROFILE_DF_WING,				_team_level+3, ret);
			
		}else if (_player_index == 5) {
			Teams.calcPlayerStats("Herrera",		6,	 Teams.PROFILE_MF_PASSER,			_team_level+2, ret);
			
		}else if (_player_index == 6) {
			Teams.calcPlayerStats("Suarez",			10,  Teams.PROFILE_MF_PASSER,			_team_level+3, ret);
			
		}else if (_player_index == 7) {
			Teams.calcPlayerStats("Aguirre",		8,	 Teams.PROFILE_MF_DEFENDER,			_team_level+2, ret);
			
		}else if (_player_index == 8) {
			// Slot 8 changes hair model and colour and is given the level-0 ground pass special,
			// the only pass power added for this team.
			Teams.calcPlayerStats("Pereira",		7,	 Teams.PROFILE_MF_PASSER,			_team_level+3, ret);
			ret.hair_model		= Teams.HAIR_TYPE_LONG;
			ret.hair_color_id	= Teams.HAIR_COLOR_ID_ORANGE;
			_special_passes_ground.Add( PowerData.getPower( PowerData.SPECIAL_ID_PASS_L0 ) );
			
		}else if (_player_index == 9) {
			Teams.calcPlayerStats("Gimenez",		11,  Teams.PROFILE_MF_DRIBBLER,			_team_level+2, ret);
			
		}else if (_player_index == 10) {
			Teams.calcPlayerStats("Silva",			9,	 Teams.PROFILE_FW_DRIBBLER_SHOOTER,	_team_level+3, ret);
			
		}else if (_player_index == 11) {
			// Slots 11 to 15 use offsets of +1 or +2, while slots 0 to 10 use +2 or +3. Slot 15
			// uses a second goalkeeper profile.
			Teams.calcPlayerStats("Castro",			12,	 Teams.PROFILE_DF_CENTER,			_team_level+1, ret);
			
		}else if (_player_index == 12) {
			Teams.calcPlayerStats("Rojas",			14,	 Teams.PROFILE_MF_SHOOTER,			_team_level+2, ret);
			
		}else if (_player_index == 13) {
			Teams.calcPlayerStats("Luna",			16,	 Teams.PROFILE_MF_PASSER,			_team_level+1, ret);
			
		}else if (_player_index == 14) {
			Teams.calcPlayerStats("Juarez",			18,	 Teams.PROFILE_FW_SHOOTER,			_team_level+2, ret);
			
		}else if (_player_index == 15) {
			Teams.calcPlayerStats("Cabrera",		19,	 Teams.PROFILE_GK_DEFENDER,			_team_level+1, ret);
		}
		
		// Each ToBuiltin call turns a list into a PowerData[]; a category nothing was added to
		// gives an array with no elements.
		ret.special_passes_ground	= _special_passes_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
		ret.special_shoots_ground	= _special_shoots_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
		ret.special_shoots_air		= _special_shoots_air.ToBuiltin(typeof(PowerData)) as PowerData[];
		ret.special_tackles			= _special_tackles.ToBuiltin(typeof(PowerData)) as PowerData[];
		ret.special_attack_speed	= _special_attack_speed.ToBuiltin(typeof(PowerData)) as PowerData[];
		ret.special_defense_speed	= _special_defense_speed.ToBuiltin(typeof(PowerData)) as PowerData[];
		ret.special_dribbling		= _special_dribbling.ToBuiltin(typeof(PowerData)) as PowerData[];
		ret.special_attack_boost	= _special_attack_boost.ToBuiltin(typeof(PowerData)) as PowerData[];
		
		// export stats
		Teams.calcPlayerStatsLevel(ret);
		// The object is returned after Teams.calcPlayerStatsLevel has run on it with every field
		// and power array already set, so any new assignment to ret belongs before that call.
		return ret;
	}
}
