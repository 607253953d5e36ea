/*
 * Supplies the fixed data for one team through static factory methods: a logo description, a list
 * of kits, an AI strategy preset and per-player stats. The logo, strategy and stats methods build
 * new objects on every call, so a caller can change what it gets back without affecting later
 * calls. Player stats come from picking a squad slot by index and passing a name, a number, a role
 * profile and an adjusted level to Teams.calcPlayerStats. Appearance overrides and special powers
 * are then added, and Teams.calcPlayerStatsLevel finishes the object. The only shared state is the
 * static DEFAULT_TEAM_LEVEL, which the two shorter getPlayerStats overloads read.
 */
using UnityEngine;
using System;

[System.Serializable]
public class CiudadAutonoma_Stats : STUBTeam_Stats {
	/// <summary>
	/// Base level for the squad. It is static and writable, so assigning it changes every later
	/// call of getPlayerStats(int) and getPlayerStats_AddLevel. Each slot adds a bonus of 1 to 3 on
	/// top of this level.
	/// </summary>
	[NonSerialized] public static int DEFAULT_TEAM_LEVEL = 17;
	/// <summary>
	/// Builds a new LogoData from fixed arguments on every call. Colour channels are written as
	/// 0–255 values divided by 255, which puts them in the 0–1 range that Color expects.
	/// </summary>
	public static LogoData getTeamLogoData() {
		return new LogoData (
			6, 
			new Color (25.0F/255.0F, 23.0F/255.0F, 25.0F/255.0F, 1), 
			new Color (25.0F/255.0F, 23.0F/255.0F, 25.0F/255.0F, 1), 
			new Color (25.0F/255.0F, 23.0F/255.0F, 25.0F/255.0F, 1), 
			0, 
			new Color (254.0F/255.0F, 254.0F/255.0F, 254.0F/255.0F, 1.0F), 
			new Color (254.0F/255.0F, 254.0F/255.0F, 254.0F/255.0F, 1.0F), 
			new Color (238.0F/255.0F, 26.0F/255.0F, 46.0F/255.0F, 1.0F), 
			0, 8, 
			new Color (0, 0, 0, 1), 
			UniformData.TRANSP_COLOR, 
			UniformData.TRANSP_COLOR,
			-1, 
			1, 
			new Color (25.0F/255.0F, 23.0F/255.0F, 25.0F/255.0F, 1), 
			new Color (254.0F/255.0F, 254.0F/255.0F, 254.0F/255.0F, 1.0F), 
			UniformData.TRANSP_COLOR,
			UniformData.TRANSP_COLOR);
	}
	/// <summary>
	/// Returns four kits. The first two are defined inline and the third and fourth are the
	/// inherited default_uniform3 and default_uniform4. The trailing constants of each inline kit
	/// give its main colour index and its colour codes: the first kit passes two codes and the
	/// second passes only one.
	/// </summary>
	public static UniformData[] getTeamUniformDataList(int _team_id) {
		return new UniformData[] {
			new UniformData(
				11, 
				new Color (254.0F/255.0F, 254.0F/255.0F, 254.0F/255.0F, 1), 
				new Color (118.0F/255.0F, 1.0F/255.0F, 1.0F/255.0F, 1), 
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR,
				-1,
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR,
				0, 
				new Color (0.0F, 0.0F, 0.0F, 1.0F),
				new Color (0.0F, 0.0F, 0.0F, 1.0F),
				new Color (0.0F, 0.0F, 0.0F, 1.0F), 
				0, 
				new Color (118.0F/255.0F, 1.0F/255.0F, 1.0F/255.0F, 1),
				new Color (0.0F, 0.0F, 0.0F, 1.0F), 
				UniformData.TRANSP_COLOR, 
				UniformData.TRANSP_COLOR,
				0, 
				new Color (1.0F, 1.0F, 1.0F, 1.0F), 
				new Color (118.0F/255.0F, 1.0F/255.0F, 1.0F/255.0F, 1), 
				UniformData.TRANSP_COLOR, 
				UniformData.TRANSP_COLOR,
				0, 
				new Color (152.0F/255.0F, 152.0F/255.0F, 152.0F/255.0F, 1),
				new Color (1.0F, 1.0F, 1.0F, 1.0F), 
				new Color (0.3602941F, 0.3602941F, 0.3602941F, 1), 
				new Color (0.125F, 0.125F, 0.125F, 1),
				new Color (0.0F, 0.0F, 0.0F, 1.0F), 
				UniformData.TRANSP_COLOR,
				new Color (0.0F, 0.0F, 0.0F, 1.0F), 
				-0.0425F, 
				0,
				UniformData.MAIN_COLOR_INDEX_WHITE, 
				UniformData.COLOR_CODE_WHITE, 
				UniformData.COLOR_CODE_RED
				),
			new UniformData(
				11, 
				new Color (0.504498F, 0.116782F, 0.7941176F, 1.0F), 
				new Color (0.2632777F, 0.0743404F, 0.4044118F, 1.0F), 
				UniformData.TRANSP_COLOR, 
				UniformData.TRANSP_COLOR,
				-1,
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR,
				0, 
				new Color (0.0F, 0.0F, 0.0F, 1.0F),
				new Color (0.0F, 0.0F, 0.0F, 1.0F),
				new Color (0.0F, 0.0F, 0.0F, 1.0F), 
				0, 
				new Color (0.2632777F, 0.0743404F, 0.4044118F, 1.0F),
				new Color (0.0F, 0.0F, 0.0F, 1.0F), 
				UniformData.TRANSP_COLOR, 
				UniformData.TRANSP_COLOR,
				0, 
				new Color (0.504498F, 0.116782F, 0.7941176F, 1.0F), 
				new Color (0.2632777F, 0.0743404F, 0.4044118F, 1.0F), 
				UniformData.TRANSP_COLOR, 
				UniformData.TRANSP_COLOR,
				0, 
				new Color (152.0F/255.0F, 152.0F/255.0F, 152.0F/255.0F, 1),
				new Color (1.0F, 1.0F, 1.0F, 1.0F), 
				new Color (0.3602941F, 0.3602941F, 0.3602941F, 1), 
				new Color (0.125F, 0.125F, 0.125F, 1),
				new Color (1.0F, 1.0F, 1.0F, 1.0F), 
				UniformData.TRANSP_COLOR,
				new Color (1.0F, 1.0F, 1.0F, 1.0F), 
				-0.0425F,
				0,
				UniformData.MAIN_COLOR_INDEX_PURPLE, 
				UniformData.COLOR_CODE_PURPLE
				),
			default_uniform3,
			default_uniform4
		};
	}
	/// <summary>
	/// Builds a fresh preset: a 4-4-2 formation with line-style defence and attack, the second
	/// midfield line style, aggression 0.5 and teamwork 0.8. Three finalization strategies are set,
	/// and both pre-finalization slots get the same value.
	/// </summary>
	public static TeamStrategyData getTeamStrategyData() {
		var _data = new TeamStrategyData ();
		_data.formation = FormationData.FORMATION_GENERAL_4_4_2;
		_data.df_style = FormationData.FORMATION_DF_LINEA;
		_data.mf_style = FormationData.FORMATION_MF_LINEA_2;
		_data.fw_style = FormationData.FORMATION_FW_LINEA;
		_data.ai_aggression = 0.5F;
		_data.ai_teamwork = 0.8F;
		_data.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_FILTERING;
		_data.finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
		_data.finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER;
		_data.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		_data.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		_data.team_difficulty = MatchControl.DIFFICULTY_NORMAL;
		return _data;
	}
	/// <summary>
	/// Builds a kit list from resource names. Each name is UNIF_PREFFIX plus this team's entry in
	/// Teams.team_res_filename plus a suffix, so _team_id must be a valid index into that array.
	/// </summary>
	public static UniformData[] getTeamUniformDataList_Old(int _team_id) {
		return new UniformData[] {
			new UniformData(Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_01_SUFFIX, Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_RED | UniformData.COLOR_CODE_WHITE, UniformData.COLOR_CODE_BLACK, UniformData.MAIN_COLOR_INDEX_WHITE),
			new UniformData(Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_02_SUFFIX, Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_BLUE, UniformData.COLOR_CODE_RED, UniformData.MAIN_COLOR_INDEX_BLUE),
			new UniformData(Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_02_SUFFIX, Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_BLUE, UniformData.COLOR_CODE_RED, UniformData.MAIN_COLOR_INDEX_BLUE), 
		};
	}
	/// <summary>
	/// Uses the base level unchanged. For example, slot 0 reaches calcPlayerStats with 17 + 2 = 19.
	/// </summary>
	public static PlayerStats getPlayerStats(int _player_index) {
		return getPlayerStats( _player_index, DEFAULT_TEAM_LEVEL );
	}
	/// <summary>
	/// Shifts the base level by _plus_level, which may also be negative. For example, slot 6 with
	/// _plus_level 3 is built at 17 + 3 + 3 = 23.
	/// </summary>
	public static PlayerStats getPlayerStats_AddLevel(int _player_index, int _plus_level) {
		return getPlayerStats( _player_index, DEFAULT_TEAM_LEVEL + _plus_level);
	}
	/// <summary>
	/// Main builder behind both overloads. _player_index selects one of 16 slots, 0 to 15. Any
	/// other index matches no branch, so calcPlayerStats is skipped and the object keeps only the
	/// appearance defaults and empty power arrays when calcPlayerStatsLevel runs.
	/// </summary>
	public static PlayerStats getPlayerStats(int _player_index, int _team_level) {
		PlayerStats _stats = new PlayerStats();
		// Eight lists collect special powers, one for each PowerData[] field assigned after the
		// branch. Most slots add nothing, which leaves all eight lists empty.
		var _a = new UnityScript.Lang.Array();
		var _b = new UnityScript.Lang.Array();
		var _c = new UnityScript.Lang.Array();
		var _d = new UnityScript.Lang.Array();
		var _e = new UnityScript.Lang.Array();
		var _f = new UnityScript.Lang.Array();
		var _g = new UnityScript.Lang.Array();
		var _h = new UnityScript.Lang.Array();
		// Appearance defaults are set before the branch, so a slot that overrides nothing keeps
		// them.
		_stats.hair_model = Teams.HAIR_TYPE_DEFAULT;
		_stats.hair_texture = LanguageHandler.HairTextureIndexDefault;
		_stats.skin = 1;
		_stats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
		// Each branch passes a name, a number, a role profile and the team level plus that slot's
		// bonus. By the existing comments, slots 11 to 15 are reserves.
		if( _player_index == 0 ){ //GK Frondizi
			Teams.calcPlayerStats("Frondizi",1,Teams.PROFILE_GK_FULL,_team_level+2,_stats);
		}else if( _player_index == 1 ){ //DF Derecho Guido 
			Teams.calcPlayerStats("Guido",5,Teams.PROFILE_DF_WING,_team_level+3,_stats);
		}else if( _player_index == 2 ){ //DF Celman 
			Teams.calcPlayerStats("Celman",2,Teams.PROFILE_DF_CENTER,_team_level+3,_stats);
		}else if( _player_index == 3 ){ 		//DF Estrada 
			Teams.calcPlayerStats("Estrada",4,Teams.PROFILE_DF_CENTER,_team_level+2,_stats);
			// Overrides are written after calcPlayerStats, so they replace the defaults set above.
			// This slot's power goes into _b, which becomes special_tackles below.
			_stats.hair_model = Teams.HAIR_TYPE_BALD;
			//Special Power
			_b.Add(PowerData.getPower( PowerData.SPECIAL_ID_TACKLE_L0 ));
		}else if( _player_index == 4 ){ //DF Izquierdo Justo
			Teams.calcPlayerStats("Justo",3,Teams.PROFILE_DF_WING,_team_level+2,_stats);
		}else if( _player_index == 5 ){ //MF Central Torre
			Teams.calcPlayerStats("Torre",6,Teams.PROFILE_MF_PASSER,_team_level+2,_stats);
		}else if( _player_index == 6 ){ //MF Central Roca
			Teams.calcPlayerStats("Roca",7,Teams.PROFILE_MF_DEFENDER,_team_level+3,_stats);
		}else if( _player_index == 7 ){ //MF Lateral Pellegrinni
			Teams.calcPlayerStats("Pellegrinni",10,Teams.PROFILE_MF_PASSER,_team_level+3,_stats);
		}else if( _player_index == 8 ){ //MF Lateral Melo
			Teams.calcPlayerStats("Melo",8,Teams.PROFILE_MF_DRIBBLER,_team_level+2,_stats);
			// Slot 8 changes both hair model and colour. Its pass power goes into _a, which ends
			// up in special_passes_ground.
			_stats.hair_model = Teams.HAIR_TYPE_LONG;
			_stats.hair_color_id = Teams.HAIR_COLOR_ID_BROWN;
			//Special Power
			_a.Add(PowerData.getPower( PowerData.SPECIAL_ID_PASS_L0 ));
		}else if( _player_index == 9 ){ //FW Derecho Gallo
			Teams.calcPlayerStats("Gallo",11,Teams.PROFILE_FW_DRIBBLER_SHOOTER,_team_level+2,_stats);
		}else if( _player_index == 10 ){ //FW Izquierdo
			Teams.calcPlayerStats("Del Valle",9,Teams.PROFILE_FW_SHOOTER,_team_level+3,_stats);
			// Slot 10 keeps the default hair model but recolours it. Its shoot power goes into _c,
			// which maps to special_shoots_ground.
			_stats.hair_color_id = Teams.HAIR_COLOR_ID_RED;
			//Special Power
			_c.Add(PowerData.getPower( PowerData.SPECIAL_ID_SHOOT_L0 ));
		}else if( _player_index == 11 ){ //DF Reserva Araya
			Teams.calcPlayerStats("Araya",12,Teams.PROFILE_DF_CENTER,_team_level+1,_stats);
		}else if( _player_index == 12 ){ //MF Reserva Luna
			Teams.calcPlayerStats("Luna",13,Teams.PROFILE_MF_PASSER,_team_level+2,_stats);
		}else if( _player_index == 13 ){ //MF Reserva Cantoni
			Teams.calcPlayerStats("Cantoni",16,Teams.PROFILE_MF_PASSER,_team_level+1,_stats);
		}else if( _player_index == 14 ){ //FW Reserva Campero
			Teams.calcPlayerStats("Campero",15,Teams.PROFILE_FW_SHOOTER,_team_level+2,_stats);
		}else if( _player_index == 15 ){ //GK Reserva Valdano
			Teams.calcPlayerStats("Valdano",18,Teams.PROFILE_GK_STOPPER,_team_level+1,_stats);
		}
		// The lists map to fields as follows: _a to ground passes, _c to ground shoots, _d to air
		// shoots, _b to tackles, and _e to _h to the speed, dribbling and boost fields. Any list
		// left empty gives an empty array, not null.
		_stats.special_passes_ground = _a.ToBuiltin(typeof(PowerData)) as PowerData[]; 
		_stats.special_shoots_ground = _c.ToBuiltin(typeof(PowerData)) as PowerData[]; 
		_stats.special_shoots_air = _d.ToBuiltin(typeof(PowerData)) as PowerData[]; 
		_stats.special_tackles = _b.ToBuiltin(typeof(PowerData)) as PowerData[]; 
		_stats.special_attack_speed = _e.ToBuiltin(typeof(PowerData)) as PowerData[]; 
		_stats.special_defense_speed = _f.ToBuiltin(typeof(PowerData)) as PowerData[]; 
		_stats.special_dribbling = _g.ToBuiltin(typeof(PowerData)) as PowerData[]; 
		_stats.special_attack_boost = _h.ToBuiltin(typeof(PowerData)) as PowerData[]; 

		// Runs last, so it works on the finished object, including the name, profile, appearance
		// and power arrays.
		Teams.calcPlayerStatsLevel( _stats );
		return _stats;
	}
}
