/*
 * Gives the fixed data for another club through the same static methods: crest, four kits, AI
 * strategy and a sixteen-player roster. Each call builds a new object, and the roster level
 * depends only on DEFAULT_TEAM_LEVEL, the caller's added level and a fixed per-player offset.
 * getPlayerStats sets default looks, lets Teams.calcPlayerStats fill the chosen player, adds
 * special powers, then runs Teams.calcPlayerStatsLevel on the result.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

[System.Serializable]
public class CapitalColombia_Stats : STUBTeam_Stats {
	
	/// <summary>
	/// A low base level; with the per-player offsets of +1 to +3, the default roster ranges from 3
	/// to 5.
	/// </summary>
	[NonSerialized] public static int DEFAULT_TEAM_LEVEL = 2;// serialized = false , do not include in game save
	
	
	
	/// <summary>
	/// Builds a new LogoData from literal arguments on each call; its argument layout differs from
	/// the other club's crest, so positions are not shared between the two.
	/// </summary>
	public static LogoData getTeamLogoData() {
		LogoData _return_value = new LogoData(
				5, 
				new Color(0.02838452f, 0.1838235f, 0.04875241f, 1f),
				new Color(0.02838452f, 0.1838235f, 0.04875241f, 1f),
				new Color(0.02838452f, 0.1838235f, 0.04875241f, 1f),
				
				
				3,
				new Color(0.05833692f, 0.6102941f, 0.1306624f, 1f),
				new Color(1f, 1f, 1f, 1f),
				new Color(1f, 1f, 1f, 1f),
				
				0,
				0,
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR,
				new Color(0.6056557f, 0.6911765f, 0.0711505f, 1f),
				-1,
				-1,
				
				
				
				new Color(0.04779412f, 0.04779412f, 0.3823529f, 1f),
				new Color(0.1386786f, 0.1386786f, 0.9926471f, 1f),
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR
			);
		
		return _return_value;
	}
	
	
	/// <summary>
	/// Returns a green home kit and a white second kit, plus the inherited default_uniform3 and
	/// default_uniform4. _team_id is not read here.
	/// </summary>
	public static UniformData[] getTeamUniformDataList(int _team_id) {
		UniformData[] _return_value = new UniformData[] {
			new UniformData(	
				5,
				new Color(0.1137255f, 0.4470588f, 0.2941177f, 1f),
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR,
				new Color(0.1176471f, 0.2745098f, 0.2039216f, 1f),
				
				0,
				new Color(0.6235384f, 0.7132353f, 0.06293254f, 1f),
				new Color(1f, 1f, 1f, 1f),
				UniformData.TRANSP_COLOR,
				
				1,
				new Color(1f, 1f, 1f, 1f),
				new Color(1f, 1f, 1f, 1f),
				new Color(1f, 1f, 1f, 1f),
				
				0,
				new Color(0.1176471f, 0.2745098f, 0.2039216f, 1f),
				new Color(1f, 1f, 1f, 1f),
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR,
				
				0,
				new Color(0.1137255f, 0.4470588f, 0.2941177f, 1f),
				new Color(0.1176471f, 0.2745098f, 0.2039216f, 1f),
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR,
				
				0,
				new Color(0.9960784f, 0.5960785f, 0f, 1f),
				new Color(1f, 1f, 1f, 1f),
				new Color(0.6029412f, 0.3866688f, 0.06650086f, 1f),
				new Color(0.1764706f, 0.1276816f, 0.05449827f, 1f),
				new Color(1f, 1f, 1f, 1f),
				UniformData.TRANSP_COLOR,
				
				new Color(0.09472319f, 0.09472319f, 0.5367647f, 1f),
				-0.0425f, 0f, UniformData.MAIN_COLOR_INDEX_GREEN, UniformData.COLOR_CODE_GREEN
			),
			
			
			new UniformData(	
				5,
				new Color(1f, 1f, 1f, 1f),
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR,
				new Color(0.5220588f, 0.5220588f, 0.5220588f, 1f),
				
				-1,
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR,
				
				1,
				new Color(1f, 1f, 1f, 1f),
				new Color(1f, 1f, 1f, 1f),
				new Color(1f, 1f, 1f, 1f),
				
				0,
				new Color(0.5220588f, 0.5220588f, 0.5220588f, 1f),
				new Color(1f, 1f, 1f, 1f),
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR,
				
				0,
				new Color(1f, 1f, 1f, 1f),
				new Color(0.5220588f, 0.5220588f, 0.5220588f, 1f),
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR,
				
				0,
				new Color(0.9960784f, 0.5960785f, 0f, 1f),
				new Color(1f, 1f, 1f, 1f),
				new Color(0.6029412f, 0.3866688f, 0.06650086f, 1f),
				new Color(0.1764706f, 0.1276816f, 0.05449827f, 1f),
				new Color(0.1985294f, 0.1985294f, 0.1985294f, 1f),
				UniformData.TRANSP_COLOR,
				
				new Color(1f, 1f, 1f, 1f),
				-0.0425f, 0f, UniformData.MAIN_COLOR_INDEX_WHITE, UniformData.COLOR_CODE_WHITE
			),
			
			default_uniform3,
			default_uniform4
		};
		
		return _return_value;
	}
	
	
	
	/// <summary>
	/// Same as the other club except the midfield, which uses a diamond shape instead of a line.
	/// </summary>
	public static TeamStrategyData getTeamStrategyData() {
		TeamStrategyData _return_value = new TeamStrategyData();
		_return_value.formation = FormationData.FORMATION_GENERAL_4_4_2;
		_return_value.df_style = FormationData.FORMATION_DF_LINEA;
		_return_value.mf_style = FormationData.FORMATION_MF_ROMBO;
		_return_value.fw_style = FormationData.FORMATION_FW_LINEA;
		
		_return_value.ai_aggression = 0.5f;	// 0.1f.. 1.5f	high values = more agressive = more crossballs and more duels and more false offside faul
		_return_value.ai_teamwork = 0.8f;	// 0.1f.. 1.5f	low values = more ball stealing  ......high values = lots of passing sequences
		
		_return_value.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_FILTERING;
		_return_value.finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
		_return_value.finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER;
		
		// Both slots get the same move, so the AI has a single pre-finalization behavior.
		_return_value.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		_return_value.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		
		_return_value.team_difficulty = MatchControl.DIFFICULTY_NORMAL;
		
		return _return_value;
	}
	
	
	
	
	
	
	
	/// <summary>
	/// Texture-name kit list for _team_id; _team_id must be a valid index into
	/// Teams.team_res_filename. The first kit is white with light green, the second swaps them, and
	/// the third repeats the second.
	/// </summary>
	public static UniformData[] getTeamUniformDataList_Old(int _team_id){
		
		UniformData[] _return_value = new UniformData[] {
			new UniformData(
				Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id]+ Teams.UNIF_01_SUFFIX,
				Teams.team_res_filename[_team_id],
				UniformData.COLOR_CODE_WHITE,
				UniformData.COLOR_CODE_LIGHT_GREEN,
				UniformData.MAIN_COLOR_INDEX_LIGHT_GREEN
				),
			new UniformData(
				Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id]+ Teams.UNIF_02_SUFFIX,
				Teams.team_res_filename[_team_id],
				UniformData.COLOR_CODE_LIGHT_GREEN,
				UniformData.COLOR_CODE_WHITE,
				UniformData.MAIN_COLOR_INDEX_LIGHT_GREEN
				),
			new UniformData(
				Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id]+ Teams.UNIF_02_SUFFIX,
				Teams.team_res_filename[_team_id],
				UniformData.COLOR_CODE_LIGHT_GREEN,
				UniformData.COLOR_CODE_WHITE,
				UniformData.MAIN_COLOR_INDEX_LIGHT_GREEN
				)
		};
		
		return _return_value;
	}
	
	
	/// <summary>
	/// Level 2 by default, so index 6 gets 2 + 3 = 5.
	/// </summary>
	public static PlayerStats getPlayerStats(int _player_index){
		return getPlayerStats(_player_index, DEFAULT_TEAM_LEVEL);
	}
	
	/// <summary>
	/// _plus_level stacks on the default; index 15 with _plus_level 4 gets 2 + 4 + 1 = 7.
	/// </summary>
	public static PlayerStats getPlayerStats_AddLevel(int _player_index, int _plus_level){
		return getPlayerStats(_player_index,  DEFAULT_TEAM_LEVEL + _plus_level);
	}
	
	/// <summary>
	/// Indices outside 0 to 15 match no branch but still return a record with default looks, empty
	/// powers and the level step applied.
	/// </summary>
	public static PlayerStats getPlayerStats(int _player_index, int _team_level){
		PlayerStats _return_value = new PlayerStats();
		
		UnityScript.Lang.Array _special_passes_ground = new UnityScript.Lang.Array();
		UnityScript.Lang.Array _special_shoots_ground = new UnityScript.Lang.Array();
		UnityScript.Lang.Array _special_shoots_air = new UnityScript.Lang.Array();
		UnityScript.Lang.Array _special_tackles = new UnityScript.Lang.Array();
		UnityScript.Lang.Array _special_attack_speed = new UnityScript.Lang.Array();
		UnityScript.Lang.Array _special_defense_speed = new UnityScript.Lang.Array();
		UnityScript.Lang.Array _special_dribbling = new UnityScript.Lang.Array();
		UnityScript.Lang.Array _special_attack_boost = new UnityScript.Lang.Array();
		
		
		// Defaults for every player; a branch changes them only after its calcPlayerStats call.
		_return_value.hair_model = Teams.HAIR_TYPE_DEFAULT;
		_return_value.hair_texture = LanguageHandler.HairTextureIndexDefault;
		_return_value.skin = 1;
		_return_value.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
		
		
		
		
		// Each branch passes name, shirt number, profile and _team_level plus an offset; starters
		// at 0 to 10 use +2 or +3, reserves at 11 to 15 use +1 or +2.
		if(_player_index  == 0){
			Teams.calcPlayerStats(
				"Martinez", 
				1, 
				Teams.PROFILE_GK_FULL, 
				_team_level + 2,
				_return_value
				);
			
		}else if(_player_index  == 1){
			Teams.calcPlayerStats(
				"Lizcano",
				3, 
				Teams.PROFILE_DF_WING, 
				_team_level + 3,
				_return_value
				);
			
		}else if(_player_index  == 2){
			Teams.calcPlayerStats(
				"Mata", 
				2, 
				Teams.PROFILE_DF_CENTER, 
				_team_level + 2,
				_return_value
				);
			
		}else if(_player_index  == 3){
			Teams.calcPlayerStats(
				"Castro", 
				4, 
				Teams.PROFILE_DF_CENTER, 
				_team_level + 3,
				_return_value
				);
			
		}else if(_player_index  == 4){
			Teams.calcPlayerStats(
				"Marriaga",
				5, 
				Teams.PROFILE_DF_WING, 
				_team_level + 2,
				_return_value
				);
			
		}else if(_player_index  == 5){
			Teams.calcPlayerStats(
				"Hernandez", 
				8, 
				Teams.PROFILE_MF_DEFENDER, 
				_team_level + 2,
				_return_value
				);
			
		}else if(_player_index  == 6){
			Teams.calcPlayerStats(
				"Mora", 
				10, 
				Teams.PROFILE_MF_PASSER, 
				_team_level + 3,
				_return_value
				);
			
			
			// Written after calcPlayerStats, so these looks override anything that call set for
			// this player.
			_return_value.skin = Teams.SKIN_TYPE_DEFAULT;
			_return_value.hair_model = Teams.HAIR_TYPE_MOHAWK;
			
			// The one special power on this roster; every other category and player ends with a
			// zero-length array.
			_special_passes_ground.Add( PowerData.getPower(PowerData.SPECIAL_ID_PASS_L0));
			
		}else if(_player_index  == 7){
			Teams.calcPlayerStats(
				"Barrera", 
				7, 
				Teams.PROFILE_MF_PASSER, 
				_team_level + 3,
				_return_value
				);
			
		}else if(_player_index  == 8){
			Teams.calcPlayerStats(
				"Elías", 
				6, 
				Teams.PROFILE_MF_DRIBBLER, 
				_team_level + 2,
				_return_value
				);
			
		}else if(_player_index  == 9){
			Teams.calcPlayerStats(
				"Enriquez", 
				11, 
				Teams.PROFILE_FW_SHOOTER, 
				_team_level + 2,
				_return_value
			);
			
		}else if(_player_index  == 10){
			// The forward at index 10 gets the highest offset on the attack, +3, with a
			// dribbler-passer profile.
			Teams.calcPlayerStats(
				"Rodriguez",
				9, 
				Teams.PROFILE_FW_DRIBBLER_PASSER, 
				_team_level + 3,
				_return_value
			);
			
		}else if(_player_index  == 11){
			Teams.calcPlayerStats(
				"Ortega", 
				12, 
				Teams.PROFILE_DF_CENTER, 
				_team_level + 1,
				_return_value
			);
			
		}else if(_player_index  == 12){
			Teams.calcPlayerStats(
				"Villa", 
				13, 
				Teams.PROFILE_MF_PASSER, 
				_team_level + 2,
				_return_value
			);
			
		}else if(_player_index  == 13){
			Teams.calcPlayerStats(
				"Garcés", 
				16, 
				Teams.PROFILE_MF_PASSER, 
				_team_level + 1,
				_return_value
			);
			
		}else if(_player_index  == 14){
			Teams.calcPlayerStats(
				"Zapata", 
				15, 
				Teams.PROFILE_FW_SHOOTER, 
				_team_level + 2,
				_return_value
			);
			
		}else if(_player_index  == 15){
			// The reserve keeper uses the defender goalkeeper profile, unlike index 0.
			Teams.calcPlayerStats(
				"Duque", 
				18, 
				Teams.PROFILE_GK_DEFENDER, 
				_team_level + 1,
				_return_value
			);
			
		}
		
		
		
		
		// Converts each list to a PowerData array; lists with no entries become zero-length
		// arrays.
		_return_value.special_passes_ground = (_special_passes_ground.ToBuiltin(typeof(PowerData)) as PowerData[]);
		_return_value.special_shoots_ground = (_special_shoots_ground.ToBuiltin(typeof(PowerData)) as PowerData[]);
		_return_value.special_shoots_air = (_special_shoots_air.ToBuiltin(typeof(PowerData)) as PowerData[]);
		_return_value.special_tackles = (_special_tackles.ToBuiltin(typeof(PowerData)) as PowerData[]);
		_return_value.special_attack_speed = (_special_attack_speed.ToBuiltin(typeof(PowerData)) as PowerData[]);
		_return_value.special_defense_speed = (_special_defense_speed.ToBuiltin(typeof(PowerData)) as PowerData[]);
		_return_value.special_dribbling = (_special_dribbling.ToBuiltin(typeof(PowerData)) as PowerData[]);
		_return_value.special_attack_boost = (_special_attack_boost.ToBuiltin(typeof(PowerData)) as PowerData[]);
		
		// The final step, run once all fields and power arrays are set, so it works on the whole
		// record.
		Teams.calcPlayerStatsLevel(_return_value);
		
		return _return_value;
	}
	
}
