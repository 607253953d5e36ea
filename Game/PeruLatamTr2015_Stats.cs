/*
 * Supplies the fixed data for one team: a logo description, uniform sets, an AI strategy, and a
 * sixteen-player roster built on demand from an index and a team level. Every member is static and
 * builds a new object on each call, so callers can change what they get back without affecting
 * later calls. A player is built in a fixed order. Teams.calcPlayerStats fills the base entry for
 * the index, then per-player extras are applied, then the power lists become arrays, and
 * Teams.calcPlayerStatsLevel runs last on the finished object.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;
using Object = UnityEngine.Object;
using Array = UnityScript.Lang.Array;

/// <summary>
/// Holds only static members. default_uniform3 and default_uniform4 are used below without
/// qualification, so they must be inherited from STUBTeam_Stats.
/// </summary>
[Serializable]
public class PeruLatamTr2015_Stats : STUBTeam_Stats{
	/// <summary>
	/// This field is public and can be changed at run time. Any change shifts every player built by
	/// the overloads that take no explicit level.
	/// </summary>
	[NonSerialized]
	public static int DEFAULT_TEAM_LEVEL = 19;
	
	/// <summary>
	/// Every argument is a literal or constant, so each call returns an equal but separate
	/// LogoData. Many parameters share the Color type, so swapping two of them still compiles but
	/// changes the result.
	/// </summary>
	static public LogoData getTeamLogoData(){
		return new LogoData(8, new Color(0.4627451f,0.03921569f,0.08235294f,1), new Color(0.4627451f,0.03921569f,0.08235294f,1), new Color(0.4627451f,0.03921569f,0.08235294f,1),     2, new Color(0.8156863f,0.05882353f,0.1333333f,1), new Color(0.8470588f,0.0627451f,0.1372549f,1), new Color(0.9960784f,0.9960784f,0.9960784f,1),     -1, -1, new Color(0.03529412f,0.1215686f,0.2470588f,1), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, -1, -1, new Color(0.04903506f,0.004217132f,0.2867647f,1), new Color(0.8078431f,0.627451f,0.08627451f,1), new Color(0.5808823f,0.4520463f,0.06833909f,1), UniformData.TRANSP_COLOR);
	}
	
	/// <summary>
	/// _team_id is never read. The result always has four entries: two uniforms built here from
	/// literal colors, then the shared default_uniform3 and default_uniform4. The first built
	/// uniform passes two trailing color codes and the second passes one, so the constructor
	/// accepts both forms.
	/// </summary>
	static public UniformData[] getTeamUniformDataList(int _team_id){
		return new UniformData[]{
	  new UniformData(5, new Color(0.9960784f, 0, 0, 1), new Color(0.9960784f, 0.9960784f, 0.9960784f, 1), UniformData.TRANSP_COLOR, new Color(0.9921569f, 0, 0, 1), -1, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color(1, 1, 1, 1), new Color(1, 1, 1, 1), new Color(1, 1, 1, 1), 0, new Color(0.9960784f, 0.9960784f, 0.9960784f, 1), new Color(0.9960784f, 0, 0, 1), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color(0.9921569f, 0, 0, 1), new Color(0.9921569f, 0.9921569f, 0.9921569f, 1), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color(0.5960785f, 0.9960784f, 0, 1), new Color(1, 1, 1, 1), new Color(0.3422896f, 0.5147059f, 0.08704584f, 1), new Color(0.1468145f, 0.2058824f, 0.05752596f, 1), new Color(0.9960784f, 0, 0, 1), UniformData.TRANSP_COLOR, new Color(0.9960784f, 0, 0, 1), -0.0425f, 0, UniformData.MAIN_COLOR_INDEX_RED, UniformData.COLOR_CODE_RED, UniformData.COLOR_CODE_WHITE),
	  new UniformData(5, new Color(0.08893815f, 0.3455882f, 0.1862882f, 1), new Color(0.1232699f, 0.6985294f, 0.3414719f, 1), UniformData.TRANSP_COLOR, new Color(0.08893815f, 0.3455882f, 0.1862882f, 1), -1, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color(0.1232699f, 0.6985294f, 0.3414719f, 1), new Color(0.1232699f, 0.6985294f, 0.3414719f, 1), new Color(0.1232699f, 0.6985294f, 0.3414719f, 1), 0, new Color(0.1232699f, 0.6985294f, 0.3414719f, 1), new Color(0.08893815f, 0.3455882f, 0.1862882f, 1), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color(0.08893815f, 0.3455882f, 0.1862882f, 1), new Color(0.1232699f, 0.6985294f, 0.3414719f, 1), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color(0.5960785f, 0.9960784f, 0, 1), new Color(1, 1, 1, 1), new Color(0.3422896f, 0.5147059f, 0.08704584f, 1), new Color(0.1468145f, 0.2058824f, 0.05752596f, 1), new Color(0.0467128f, 0.1323529f, 0.07919702f, 1), UniformData.TRANSP_COLOR, new Color(0.0467128f, 0.1323529f, 0.07919702f, 1), -0.0425f, 0, UniformData.MAIN_COLOR_INDEX_GREEN, UniformData.COLOR_CODE_GREEN),
	  default_uniform3,
	  default_uniform4};
	}
	
	/// <summary>
	/// Both pre-finalization slots hold the same value, while the three finalization slots each
	/// hold a different one.
	/// </summary>
	static public TeamStrategyData getTeamStrategyData(){
		TeamStrategyData _team_strategy_data = new TeamStrategyData();
		_team_strategy_data.formation = FormationData.FORMATION_GENERAL_4_4_2;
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
	/// Builds uniforms from resource names made of a prefix, Teams.team_res_filename[_team_id] and
	/// a suffix, so _team_id must be a valid index into that table. The second and third entries
	/// are built from identical arguments, both using UNIF_02_SUFFIX.
	/// </summary>
	static public UniformData[] getTeamUniformDataList_Old(int _team_id){
		return new UniformData[]{
		new UniformData(Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_01_SUFFIX, Teams.team_res_filename[_team_id],     UniformData.COLOR_CODE_WHITE, UniformData.COLOR_CODE_RED, UniformData.COLOR_CODE_WHITE, UniformData.MAIN_COLOR_INDEX_RED),
		new UniformData(Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_02_SUFFIX, Teams.team_res_filename[_team_id],     UniformData.COLOR_CODE_BLACK, UniformData.COLOR_CODE_WHITE, UniformData.MAIN_COLOR_INDEX_BLACK),
		new UniformData(Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_02_SUFFIX, Teams.team_res_filename[_team_id],     UniformData.COLOR_CODE_BLACK, UniformData.COLOR_CODE_WHITE, UniformData.MAIN_COLOR_INDEX_BLACK),
		};
	}
	
	
	/// <summary>
	/// DEFAULT_TEAM_LEVEL is read at call time, so the base is 19 unless that field was changed.
	/// </summary>
	static public PlayerStats getPlayerStats(int _player_index){
		return PeruLatamTr2015_Stats.getPlayerStats(_player_index, DEFAULT_TEAM_LEVEL);
	}
	
	/// <summary>
	/// The extra level is added before the per-player offset. For example, index 2 with _plus_level
	/// 2 reaches calcPlayerStats as 19 + 2 + 3 = 24, and a negative _plus_level lowers the level.
	/// </summary>
	static public PlayerStats getPlayerStats_AddLevel(int _player_index, int _plus_level){
		return PeruLatamTr2015_Stats.getPlayerStats(_player_index, DEFAULT_TEAM_LEVEL+_plus_level);
	}
	
	/// <summary>
	/// Maps each _player_index from 0 to 15 to one fixed player and passes _team_level plus a
	/// per-player offset to calcPlayerStats. At level 19, index 0 gets 21 and index 10 gets 22. An
	/// index outside 0 to 15 matches no branch, so the object keeps only the appearance defaults
	/// and empty power arrays, yet calcPlayerStatsLevel still runs on it.
	/// </summary>
	static public PlayerStats getPlayerStats(int _player_index, int _team_level){
		var _player_stats = new PlayerStats();
		// There is one UnityScript Array per power category. A branch adds PowerData only to the
		// categories its player uses, and the rest stay empty.
		var list_passer_powers = new Array();
		var list_shoot_powers = new Array();
		var list_air_shoot_powers = new Array();
		var list_tackle_powers = new Array();
		var list_attack_speed_powers = new Array();
		var list_defense_speed_powers = new Array();
		var list_dribbling_powers = new Array();
		var list_attack_boost_powers = new Array();
		
		
		// These defaults are set before the branch so every player starts with the same look.
		// Branch overrides come after the calcPlayerStats call, so they are the last values
		// written in this method.
		_player_stats.hair_model = Teams.HAIR_TYPE_DEFAULT;
		_player_stats.hair_texture = LanguageHandler.HairTextureIndexDefault;
		_player_stats.skin = 1;
		_player_stats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
		
		
		// Indexes 1 to 10 use level offsets of +2 or +3, and indexes 11 to 15 use +1 or +2.
		if(_player_index==0){ //GK
			Teams.calcPlayerStats("Carpio", 1, Teams.PROFILE_GK_FULL, _team_level+2, _player_stats);
		}else if(_player_index==1){
			Teams.calcPlayerStats("León", 2, Teams.PROFILE_DF_WING, _team_level+2, _player_stats);
		}else if(_player_index==2){
			Teams.calcPlayerStats("Zarate", 5, Teams.PROFILE_DF_CENTER, _team_level+3, _player_stats);
		}else if(_player_index==3){
			Teams.calcPlayerStats("Oropeza", 4, Teams.PROFILE_DF_CENTER, _team_level+2, _player_stats);
			// Only indexes 3, 7 and 9 change appearance, and each of them receives exactly one
			// power with an L0 identifier.
			_player_stats.skin = 2;
			list_tackle_powers.Add (PowerData.getPower(PowerData.SPECIAL_ID_TACKLE_L0));
		}else if(_player_index==4){
			Teams.calcPlayerStats("Salazar", 3, Teams.PROFILE_DF_WING, _team_level+3, _player_stats);
		}else if(_player_index==5){
			Teams.calcPlayerStats("Cabanillas", 7, Teams.PROFILE_MF_PASSER, _team_level+3, _player_stats);
		}else if(_player_index==6){
			Teams.calcPlayerStats("Cajahuanca", 8, Teams.PROFILE_MF_PASSER, _team_level+2, _player_stats);
		}else if(_player_index==7){
			Teams.calcPlayerStats("Távara", 10, Teams.PROFILE_MF_DRIBBLER, _team_level+3, _player_stats);
			_player_stats.skin = 2;
			_player_stats.hair_model = Teams.HAIR_TYPE_BALD;
			list_passer_powers.Add (PowerData.getPower(PowerData.SPECIAL_ID_PASS_L0));
		}else if(_player_index==8){
			Teams.calcPlayerStats("Velarde", 6, Teams.PROFILE_MF_SHOOTER, _team_level+2, _player_stats);
		}else if(_player_index==9){
			Teams.calcPlayerStats("Sandoval", 9, Teams.PROFILE_FW_DRIBBLER_SHOOTER, _team_level+2, _player_stats);
			_player_stats.hair_model = Teams.HAIR_TYPE_COPETE;
			_player_stats.hair_color_id = Teams.HAIR_COLOR_ID_BROWN;
			list_shoot_powers.Add (PowerData.getPower(PowerData.SPECIAL_ID_SHOOT_L0));
		}else if(_player_index==10){
			Teams.calcPlayerStats("Pumayauli", 11, Teams.PROFILE_FW_SHOOTER, _team_level+3, _player_stats);
		}else if(_player_index==11){
			Teams.calcPlayerStats("Martell", 13, Teams.PROFILE_DF_CENTER, _team_level+2, _player_stats);
		}else if(_player_index==12){
			Teams.calcPlayerStats("Zavaleta", 16, Teams.PROFILE_MF_PASSER, _team_level+1, _player_stats);
		}else if(_player_index==13){
			Teams.calcPlayerStats("Delgado", 17, Teams.PROFILE_MF_SHOOTER, _team_level+2, _player_stats);
		}else if(_player_index==14){
			Teams.calcPlayerStats("Silva", 18, Teams.PROFILE_FW_DRIBBLER_PASSER, _team_level+1, _player_stats);
		}else if(_player_index==15){
			Teams.calcPlayerStats("Ortiz", 19, Teams.PROFILE_GK_DEFENDER, _team_level+1, _player_stats);
		}
		
		// ToBuiltin turns each Array into the typed PowerData[] held by the PlayerStats fields.
		// All eight fields are assigned whatever the index.
		_player_stats.special_passes_ground = list_passer_powers.ToBuiltin(typeof(PowerData)) as PowerData[];
		_player_stats.special_shoots_ground = list_shoot_powers.ToBuiltin(typeof(PowerData)) as PowerData[];
		_player_stats.special_shoots_air = list_air_shoot_powers.ToBuiltin(typeof(PowerData)) as PowerData[];
		_player_stats.special_tackles = list_tackle_powers.ToBuiltin(typeof(PowerData)) as PowerData[];
		_player_stats.special_attack_speed = list_attack_speed_powers.ToBuiltin(typeof(PowerData)) as PowerData[];
		_player_stats.special_defense_speed = list_defense_speed_powers.ToBuiltin(typeof(PowerData)) as PowerData[];
		_player_stats.special_dribbling = list_dribbling_powers.ToBuiltin(typeof(PowerData)) as PowerData[];
		_player_stats.special_attack_boost = list_attack_boost_powers.ToBuiltin(typeof(PowerData)) as PowerData[];
		
		// This call comes last so it sees the profile stats and all eight power arrays already in
		// place. Moved earlier, it would run before this method sets those fields.
		Teams.calcPlayerStatsLevel(_player_stats);
		
		return _player_stats;
	}
	
}
