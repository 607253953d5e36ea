/*
 * Supplies the fixed data for one team: a logo description, uniform sets, an AI strategy, and a
 * sixteen-player roster built from an index and a team level. Each static member returns a newly
 * built object. A player is built in a fixed order. Teams.calcPlayerStats creates the base entry,
 * then per-player appearance and power extras are applied, then the eight power lists become
 * arrays, and Teams.calcPlayerStatsLevel runs last. The default level here is 21, and the
 * formation is 4-3-3.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;
using Object = UnityEngine.Object;
using Array = UnityScript.Lang.Array;

/// <summary>
/// Holds only static members. The unqualified default_uniform3 and default_uniform4 below must be
/// inherited from STUBTeam_Stats.
/// </summary>
[Serializable]
public class UruguayLatamTr2015_Stats : STUBTeam_Stats{
	/// <summary>
	/// This field is public and can be changed at run time. A change affects every player built
	/// through the overloads that do not pass a level.
	/// </summary>
	[NonSerialized]
	public static int DEFAULT_TEAM_LEVEL = 21;
	
	/// <summary>
	/// Built purely from literals and constants, so each call returns an equal but separate
	/// LogoData. The positional Color arguments must stay in constructor order, because swapping
	/// two of them still compiles.
	/// </summary>
	static public LogoData getTeamLogoData(){
		return new LogoData(8, new Color(0.1215686f, 0.1254902f, 0.345098f, 1), new Color(0.1215686f, 0.1254902f, 0.345098f, 1), new Color(0.1215686f, 0.1254902f, 0.345098f, 1),     8, new Color(0.9921569f, 0.9921569f, 0.9921569f, 1), new Color(0, 0.2196078f, 0.654902f, 1), new Color(0.9960784f, 0.9960784f, 0.9960784f, 1),     -1, -1, new Color(0.03529412f, 0.1215686f, 0.2470588f, 1), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 1, -1, new Color(0.04903506f, 0.004217132f, 0.2867647f, 1), new Color(0.8078431f, 0.627451f, 0.08627451f, 1), new Color(0.5808823f, 0.4520463f, 0.06833909f, 1), UniformData.TRANSP_COLOR);
	}
	
	/// <summary>
	/// _team_id is unused. The result always has four entries: two literal-color uniforms, ending
	/// in MAIN_COLOR_INDEX_LIGHT_BLUE and MAIN_COLOR_INDEX_YELLOW, followed by the shared
	/// default_uniform3 and default_uniform4.
	/// </summary>
	static public UniformData[] getTeamUniformDataList(int _team_id){
		return new UniformData[]{
	  new UniformData(2, new Color(0.5254902f, 0.7294118f, 0.8823529f, 1), new Color(0.4009516f, 0.6046094f, 0.7573529f, 1), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 1, new Color(0.09575042f, 0.1379264f, 0.5661765f, 1), UniformData.TRANSP_COLOR, new Color(0.3098039f, 0.4784314f, 0.7019608f, 1), 1, new Color(1, 1, 1, 1), new Color(0.9960784f, 0.9960784f, 0.9960784f, 1), UniformData.TRANSP_COLOR, 0, new Color(0.09575042f, 0.1379264f, 0.5661765f, 1), new Color(1, 1, 1, 1), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color(0.5254902f, 0.7294118f, 0.8823529f, 1), new Color(0.09575042f, 0.1379264f, 0.5661765f, 1), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color(0, 0.9960784f, 0.2f, 1), new Color(1, 1, 1, 1), new Color(0.1193772f, 0.6764706f, 0.2316766f, 1), new Color(0.09402033f, 0.3455882f, 0.1453969f, 1), new Color(0.09575042f, 0.1379264f, 0.5661765f, 1), UniformData.TRANSP_COLOR, new Color(1, 1, 1, 1), -0.0425f, 0, UniformData.MAIN_COLOR_INDEX_LIGHT_BLUE, UniformData.COLOR_CODE_LIGHT_BLUE),
	  new UniformData(2, new Color(0.8331305f, 0.8823529f, 0.5254902f, 1), new Color(0.7081941f, 0.7573529f, 0.4009516f, 1), UniformData.TRANSP_COLOR, new Color(0.7081941f, 0.7573529f, 0.4009516f, 1), 1, new Color(0.5012901f, 0.5661765f, 0.09575042f, 1), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 1, new Color(1, 1, 1, 1), new Color(0.9960784f, 0.9960784f, 0.9960784f, 1), UniformData.TRANSP_COLOR, 0, new Color(0.5012901f, 0.5661765f, 0.09575042f, 1), new Color(1, 1, 1, 1), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color(0.8331305f, 0.8823529f, 0.5254902f, 1), new Color(0.5012901f, 0.5661765f, 0.09575042f, 1), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color(0, 0.9960784f, 0.2f, 1), new Color(1, 1, 1, 1), new Color(0.1193772f, 0.6764706f, 0.2316766f, 1), new Color(0.09402033f, 0.3455882f, 0.1453969f, 1), new Color(0.1905277f, 0.2132353f, 0.04860511f, 1), UniformData.TRANSP_COLOR, new Color(1, 1, 1, 1), -0.0425f, 0, UniformData.MAIN_COLOR_INDEX_YELLOW, UniformData.COLOR_CODE_YELLOW),
	  default_uniform3,
	  default_uniform4};
	}
	
	/// <summary>
	/// Each call returns a new instance, so callers can adjust it freely. Both pre-finalization
	/// slots hold the same value, and the three finalization slots hold three different ones.
	/// </summary>
	static public TeamStrategyData getTeamStrategyData(){
		TeamStrategyData _team_strategy_data = new TeamStrategyData();
		_team_strategy_data.formation = FormationData.FORMATION_GENERAL_4_3_3;
		_team_strategy_data.df_style = FormationData.FORMATION_DF_LINEA;
		_team_strategy_data.mf_style = FormationData.FORMATION_MF_LINEA;
		_team_strategy_data.fw_style = FormationData.FORMATION_FW_LINEA;
		_team_strategy_data.ai_aggression = 0.5f;
		_team_strategy_data.ai_teamwork = 0.8f;
		_team_strategy_data.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_FILTERING;
		_team_strategy_data.finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
		_team_strategy_data.finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER;
		_team_strategy_data.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		_team_strategy_data.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		_team_strategy_data.team_difficulty = MatchControl.DIFFICULTY_NORMAL;
		return _team_strategy_data;
	}
	
	/// <summary>
	/// Resource names are built as a prefix, then Teams.team_res_filename[_team_id], then a suffix,
	/// so _team_id must index that table. The second and third entries use identical arguments,
	/// including UNIF_02_SUFFIX.
	/// </summary>
	static public UniformData[] getTeamUniformDataList_Old(int _team_id){
		return new UniformData[]{
		new UniformData(Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_01_SUFFIX, Teams.team_res_filename[_team_id],     UniformData.COLOR_CODE_LIGHT_BLUE, UniformData.COLOR_CODE_BLUE, UniformData.MAIN_COLOR_INDEX_LIGHT_BLUE),
		new UniformData(Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_02_SUFFIX, Teams.team_res_filename[_team_id],     UniformData.COLOR_CODE_BLUE, UniformData.COLOR_CODE_WHITE, UniformData.MAIN_COLOR_INDEX_BLUE),
		new UniformData(Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_02_SUFFIX, Teams.team_res_filename[_team_id],     UniformData.COLOR_CODE_BLUE, UniformData.COLOR_CODE_WHITE, UniformData.MAIN_COLOR_INDEX_BLUE),
		};
	}
	
	
	/// <summary>
	/// DEFAULT_TEAM_LEVEL is read when called, so the base is 21 unless the field has been changed.
	/// </summary>
	static public PlayerStats getPlayerStats(int _player_index){
		return UruguayLatamTr2015_Stats.getPlayerStats(_player_index, DEFAULT_TEAM_LEVEL);
	}
	
	/// <summary>
	/// _plus_level is added before the per-player offset. For example, index 1 with _plus_level 1
	/// reaches calcPlayerStats as 21 + 1 + 3 = 25.
	/// </summary>
	static public PlayerStats getPlayerStats_AddLevel(int _player_index, int _plus_level){
		return UruguayLatamTr2015_Stats.getPlayerStats(_player_index, DEFAULT_TEAM_LEVEL+_plus_level);
	}
	
	/// <summary>
	/// Each _player_index from 0 to 15 selects one fixed player and profile, and the level passed
	/// on is _team_level plus an offset of 1, 2 or 3. At level 21, index 0 gets 23 and index 1 gets
	/// 24. Any other index matches no branch, so the object keeps only the appearance defaults and
	/// empty power arrays, and calcPlayerStatsLevel still processes it.
	/// </summary>
	static public PlayerStats getPlayerStats(int _player_index, int _team_level){
		var _player_stats = new PlayerStats();
		// These are the eight per-category power lists. Only a branch for a player with a special
		// power adds to one, so most stay empty.
		var list_passer_powers = new Array();
		var list_shoot_powers = new Array();
		var list_air_shoot_powers = new Array();
		var list_tackle_powers = new Array();
		var list_attack_speed_powers = new Array();
		var list_defense_speed_powers = new Array();
		var list_dribbling_powers = new Array();
		var list_attack_boost_powers = new Array();
		// The defaults come before the branch. Overrides inside a branch follow the
		// calcPlayerStats call, so they are the final values this method writes.
		_player_stats.hair_model = Teams.HAIR_TYPE_DEFAULT;
		_player_stats.hair_texture = LanguageHandler.HairTextureIndexDefault;
		_player_stats.skin = 1;
		_player_stats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
		
		// Indexes 1 to 10 use offsets of +2 or +3, and indexes 11 to 15 use +1 or +2.
		if(_player_index==0){ //GK
			Teams.calcPlayerStats("Techera", 1, Teams.PROFILE_GK_FULL, _team_level+2, _player_stats);
		}else if(_player_index==1){
			Teams.calcPlayerStats("Revoledo", 3, Teams.PROFILE_DF_WING, _team_level+3, _player_stats);
		}else if(_player_index==2){
			Teams.calcPlayerStats("Soto", 4, Teams.PROFILE_DF_CENTER, _team_level+3, _player_stats);
		}else if(_player_index==3){
			Teams.calcPlayerStats("Canales", 2, Teams.PROFILE_DF_CENTER, _team_level+2, _player_stats);
            // Only indexes 3, 7, 8 and 9 get appearance changes or powers. Index 7 is the only one
            // with two powers: a pass power and a shoot power whose identifier is
            // SPECIAL_ID_SHOOT_L0_AI_WEAK.
            _player_stats.hair_model = Teams.HAIR_TYPE_LADO;
            _player_stats.hair_color_id = Teams.HAIR_COLOR_ID_BROWN;
            list_tackle_powers.Add (PowerData.getPower(PowerData.SPECIAL_ID_TACKLE_L0));
		}else if(_player_index==4){
			Teams.calcPlayerStats("Triana", 5, Teams.PROFILE_DF_WING, _team_level+2, _player_stats);
		}else if(_player_index==5){
			Teams.calcPlayerStats("Castellanos", 8, Teams.PROFILE_MF_DEFENDER, _team_level+2, _player_stats);
		}else if(_player_index==6){
			Teams.calcPlayerStats("Acevedo", 10, Teams.PROFILE_MF_PASSER, _team_level+3, _player_stats);
		}else if(_player_index==7){
			Teams.calcPlayerStats("Suarez", 6, Teams.PROFILE_MF_PASSER, _team_level+3, _player_stats);
			list_passer_powers.Add (PowerData.getPower(PowerData.SPECIAL_ID_PASS_L0));
			list_shoot_powers.Add (PowerData.getPower(PowerData.SPECIAL_ID_SHOOT_L0_AI_WEAK));
			_player_stats.hair_model = Teams.HAIR_TYPE_BALD;
		}else if(_player_index==8){
			Teams.calcPlayerStats("Martini", 11, Teams.PROFILE_FW_DRIBBLER_PASSER, _team_level+2, _player_stats);
			_player_stats.hair_model = Teams.HAIR_TYPE_LONG;
			list_dribbling_powers.Add (PowerData.getPower(PowerData.SPECIAL_ID_DRIBBLING_L0));
		}else if(_player_index==9){
			Teams.calcPlayerStats("Piñeiro", 9, Teams.PROFILE_FW_DRIBBLER_SHOOTER, _team_level+3, _player_stats);
			_player_stats.skin = 2;
			list_shoot_powers.Add (PowerData.getPower(PowerData.SPECIAL_ID_SHOOT_L0));
		}else if(_player_index==10){
			Teams.calcPlayerStats("De Castro", 7, Teams.PROFILE_FW_SHOOTER, _team_level+2, _player_stats);
		}else if(_player_index==11){
			// The 1f makes this sum a float rather than an int. With the default level 21 it is
			// 22f, so calcPlayerStats must accept a float level here, as it does for indexes 13
			// and 15.
			Teams.calcPlayerStats("Cuestas", 12, Teams.PROFILE_DF_CENTER, _team_level+1f, _player_stats);
		}else if(_player_index==12){
			Teams.calcPlayerStats("Soca", 13, Teams.PROFILE_MF_PASSER, _team_level+2, _player_stats);
		}else if(_player_index==13){
			Teams.calcPlayerStats("Viera", 16, Teams.PROFILE_FW_SHOOTER, _team_level+1f, _player_stats);
		}else if(_player_index==14){
			Teams.calcPlayerStats("Vidal", 19, Teams.PROFILE_FW_SHOOTER, _team_level+2, _player_stats);
		}else if(_player_index==15){
			Teams.calcPlayerStats("Morales", 20, Teams.PROFILE_GK_DEFENDER, _team_level+1f, _player_stats);
		}
		
		// ToBuiltin converts each Array into the typed PowerData[] stored on PlayerStats. All
		// eight fields are assigned for every index.
		_player_stats.special_passes_ground = list_passer_powers.ToBuiltin(typeof(PowerData)) as PowerData[];
		_player_stats.special_shoots_ground = list_shoot_powers.ToBuiltin(typeof(PowerData)) as PowerData[];
		_player_stats.special_shoots_air = list_air_shoot_powers.ToBuiltin(typeof(PowerData)) as PowerData[];
		_player_stats.special_tackles = list_tackle_powers.ToBuiltin(typeof(PowerData)) as PowerData[];
		_player_stats.special_attack_speed = list_attack_speed_powers.ToBuiltin(typeof(PowerData)) as PowerData[];
		_player_stats.special_defense_speed = list_defense_speed_powers.ToBuiltin(typeof(PowerData)) as PowerData[];
		_player_stats.special_dribbling = list_dribbling_powers.ToBuiltin(typeof(PowerData)) as PowerData[];
		_player_stats.special_attack_boost = list_attack_boost_powers.ToBuiltin(typeof(PowerData)) as PowerData[];
		
		// This call runs after every stat and power field is set, so it works on the complete
		// object. Placing it earlier would run it before this method assigns those arrays.
		Teams.calcPlayerStatsLevel(_player_stats);
		
		return _player_stats;
	}
	
}
