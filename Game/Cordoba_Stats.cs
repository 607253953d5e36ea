/*
 * Holds one team's fixed data as static factory methods: a logo, a set of kits, an AI strategy
 * preset and per-player stats. The logo, strategy and stats methods create new objects on each
 * call, so results can be changed without affecting later calls. A stats request picks a squad
 * slot by index and feeds a name, a number, a role profile and a level to Teams.calcPlayerStats.
 * It then applies appearance overrides and special powers and ends with
 * Teams.calcPlayerStatsLevel. The only state shared between calls is the static
 * DEFAULT_TEAM_LEVEL, used by the two shorter getPlayerStats overloads.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Cordoba_Stats : STUBTeam_Stats {
	/// <summary>
	/// Base level for the squad, with a per-slot bonus of 1 to 3 added on top. It is static and
	/// assignable, so changing it affects every later call of getPlayerStats(int) and
	/// getPlayerStats_AddLevel.
	/// </summary>
	[NonSerialized] public static int DEFAULT_TEAM_LEVEL = 14;
	/// <summary>
	/// Creates a new LogoData on each call. Values written as n/255.0F turn 0–255 channel values
	/// into the 0–1 range that Color uses.
	/// </summary>
	public static LogoData getTeamLogoData() {
		return new LogoData (
			4, 
			new Color (25.0F/255.0F, 23.0F/255.0F, 25.0F/255.0F, 1), 
			new Color (25.0F/255.0F, 23.0F/255.0F, 25.0F/255.0F, 1), 
			new Color (25.0F/255.0F, 23.0F/255.0F, 25.0F/255.0F, 1), 
			2, 
			new Color (0.0F, 169.0F/255.0F, 231.0F/255.0F, 1.0F),
			new Color (0.0F, 169.0F/255.0F, 231.0F/255.0F, 1.0F),
			new Color (0.8053633F, 0.9310774F, 0.9779412F, 1.0F),
			0, 8,
			UniformData.TRANSP_COLOR,
			UniformData.TRANSP_COLOR,
			new Color (0.0F, 0.0F, 0.0F, 1.0F),
			-1, 
			2, 
			new Color (25.0F/255.0F, 23.0F/255.0F, 25.0F/255.0F, 1), 
			new Color (254.0F/255.0F, 254.0F/255.0F, 254.0F/255.0F, 1.0F), 
			new Color (0.0F, 168.0F/255.0F, 230.0F/255.0F, 1.0F), 
			UniformData.TRANSP_COLOR);
	}
	/// <summary>
	/// Returns four kits: two built inline and then the inherited default_uniform3 and
	/// default_uniform4. Each inline kit ends with its main colour index and a single colour code.
	/// </summary>
	public static UniformData[] getTeamUniformDataList(int _team_id) {
		return new UniformData[] {
			new UniformData(
				3, 
				new Color (0.0F, 203.0F/255.0F, 254.0F/255.0F, 1), 
				new Color (0.0F, 152.0F/255.0F, 254.0F/255.0F, 1), 
				UniformData.TRANSP_COLOR,
				new Color (0.2980104F, 0.4364097F, 0.7647059F, 1),
				-1,
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR,
				0, 
				new Color (0.0F, 0.0F, 0.4F, 1.0F),
				new Color (0.0F, 0.0F, 0.4F, 1.0F),
				new Color (0.0F, 0.0F, 0.4F, 1.0F), 
				0, 
				new Color (0.0F, 0.0F, 0.4F, 1.0F),
				new Color (1.0F, 1.0F, 1.0F, 1.0F), 
				UniformData.TRANSP_COLOR, 
				UniformData.TRANSP_COLOR,
				0, 
				new Color (0.0F, 203.0F/255.0F, 254.0F/255.0F, 1), 
				new Color (0.0F, 0.0F, 0.4F, 1.0F), 
				UniformData.TRANSP_COLOR, 
				UniformData.TRANSP_COLOR,
				0, 
				new Color (254.0F/255.0F, 254.0F/255.0F, 102/255.0F, 1),
				new Color (1.0F, 1.0F, 1.0F, 1.0F), 
				new Color (0.5735294F, 0.5735294F, 0.2108564F, 1), 
				new Color (0.2205882F, 0.2205882F, 0.09083043F, 1),
				new Color (0.0F, 0.0F, 0.4F, 1.0F), 
				UniformData.TRANSP_COLOR,
				new Color (1.0F, 1.0F, 1.0F, 1.0F), 
				-0.0425F, 
				0,
				UniformData.MAIN_COLOR_INDEX_LIGHT_BLUE, 
				UniformData.COLOR_CODE_LIGHT_BLUE
			),
			new UniformData(
				3, 
				new Color (0.9823394F, 254.0F/255.0F, 0.0F, 1), 
				new Color (0.747598F, 0.7573529F, 0.05011895F, 1), 
				UniformData.TRANSP_COLOR,
				new Color (0.5232908F, 135.0F/255.0F, 0.08564013F, 1),
				-1,
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR,
				0, 
				new Color (0.1240112F, 0.125F, 0.05330882F, 1),
				new Color (32.0F/255.0F, 32.0F/255.0F, 14.0F/255.0F, 1),
				new Color (32.0F/255.0F, 32.0F/255.0F, 14.0F/255.0F, 1), 
				0, 
				new Color (32.0F/255.0F, 32.0F/255.0F, 14.0F/255.0F, 1),
				new Color (0.9823394F, 254.0F/255.0F, 0.0F, 1), 
				UniformData.TRANSP_COLOR, 
				UniformData.TRANSP_COLOR,
				0, 
				new Color (249.0F/255.0F, 253.0F/255.0F, 0.0F, 1), 
				new Color (32.0F/255.0F, 32.0F/255.0F, 14.0F/255.0F, 1), 
				UniformData.TRANSP_COLOR, 
				UniformData.TRANSP_COLOR,
				0, 
				new Color (254.0F/255.0F, 254.0F/255.0F, 102.0F/255.0F, 1),
				new Color (1.0F, 1.0F, 1.0F, 1.0F), 
				new Color (0.5735294F, 0.5735294F, 0.2108564F, 1), 
				new Color (0.2205882F, 0.2205882F, 0.09083043F, 1),
				new Color (4.0F/255.0F, 4.0F/255.0F, 2.0F/255.0F, 1), 
				UniformData.TRANSP_COLOR,
				new Color (0.9823394F, 254.0F/255.0F, 0.0F, 1), 
				-0.0425F,
				0,
				UniformData.MAIN_COLOR_INDEX_YELLOW, 
				UniformData.COLOR_CODE_YELLOW), 
			default_uniform3,
			default_uniform4
		};
	}
	/// <summary>
	/// Builds a fresh preset with the same values as the other team's preset, except that mf_style
	/// is the rhombus constant and not a line. The two pre-finalization slots hold the same
	/// strategy.
	/// </summary>
	public static TeamStrategyData getTeamStrategyData() {
		var _data = new TeamStrategyData ();
		_data.formation = FormationData.FORMATION_GENERAL_4_4_2;
		_data.df_style = FormationData.FORMATION_DF_LINEA;
		_data.mf_style = FormationData.FORMATION_MF_ROMBO;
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
	/// Builds a kit list from resource names made of UNIF_PREFFIX, this team's entry in
	/// Teams.team_res_filename and a suffix. _team_id must therefore be a valid index into that
	/// array.
	/// </summary>
	public static UniformData[] getTeamUniformDataList_Old(int _team_id) {
		return new UniformData[] {
			new UniformData(Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_01_SUFFIX, Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_LIGHT_BLUE, UniformData.COLOR_CODE_BLUE, UniformData.MAIN_COLOR_INDEX_LIGHT_BLUE),
			new UniformData(Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_02_SUFFIX, Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_WHITE, UniformData.COLOR_CODE_LIGHT_BLUE, UniformData.MAIN_COLOR_INDEX_WHITE),
			new UniformData(Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_02_SUFFIX, Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_WHITE, UniformData.COLOR_CODE_LIGHT_BLUE, UniformData.MAIN_COLOR_INDEX_WHITE) 
		};
	}
	/// <summary>
	/// Uses the base level as is. For example, slot 0 reaches calcPlayerStats with 14 + 2 = 16.
	/// </summary>
	public static PlayerStats getPlayerStats(int _player_index) {
		return getPlayerStats( _player_index, DEFAULT_TEAM_LEVEL );
	}
	/// <summary>
	/// Adds _plus_level to the base level, and the value may be negative. For example, slot 1 with
	/// _plus_level -2 is built at 14 - 2 + 3 = 15.
	/// </summary>
	public static PlayerStats getPlayerStats_AddLevel(int _player_index, int _plus_level) {
		return getPlayerStats( _player_index, DEFAULT_TEAM_LEVEL + _plus_level);
	}
	/// <summary>
	/// Main builder. Valid slots are 0 to 15, and any other index matches no branch. In that case
	/// calcPlayerStats is never called, and the object holds only the appearance defaults and empty
	/// power arrays when calcPlayerStatsLevel runs.
	/// </summary>
	public static PlayerStats getPlayerStats(int _player_index, int _team_level) {
		PlayerStats _stats = new PlayerStats();
		// One list per special-power field, filled only by the slots that have a power. The
		// letter-to-field mapping here differs from the other team's builder, so check the
		// assignments after the branch before adding a power.
		var _a = new UnityScript.Lang.Array();
		var _b = new UnityScript.Lang.Array();
		var _c = new UnityScript.Lang.Array();
		var _d = new UnityScript.Lang.Array();
		var _e = new UnityScript.Lang.Array();
		var _f = new UnityScript.Lang.Array();
		var _g = new UnityScript.Lang.Array();
		var _h = new UnityScript.Lang.Array();
		// Defaults are set before the branch, so each slot only writes the fields it changes.
		_stats.hair_model = Teams.HAIR_TYPE_DEFAULT;
		_stats.hair_texture = LanguageHandler.HairTextureIndexDefault;
		_stats.skin = 1;
		_stats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
		// Each branch passes a name, a number, a role profile and the level plus that slot's
		// bonus. By the existing comments, slots 11 to 15 are reserves.
		if( _player_index == 0 ){ //GK Fangio
			Teams.calcPlayerStats("Fangio",1,Teams.PROFILE_GK_FULL,_team_level+2,_stats);
		}else if( _player_index == 1 ){ //DF Derecho Aymar 
			Teams.calcPlayerStats("Aymar",2,Teams.PROFILE_DF_WING,_team_level+3,_stats);
		}else if( _player_index == 2 ){ //DF Villas 
			Teams.calcPlayerStats("Villas",4,Teams.PROFILE_DF_CENTER,_team_level+3,_stats);
		}else if( _player_index == 3 ){ 		//DF Monzon 
			Teams.calcPlayerStats("Monzon",3,Teams.PROFILE_DF_CENTER,_team_level+2,_stats);
		}else if( _player_index == 4 ){ //DF Izquierdo Bianchi 
			Teams.calcPlayerStats("Bianchi",5,Teams.PROFILE_DF_WING,_team_level+2,_stats);
		}else if( _player_index == 5 ){ //MF Central Porto 
			Teams.calcPlayerStats("Porto",6,Teams.PROFILE_MF_DEFENDER,_team_level+2,_stats);
		}else if( _player_index == 6 ){ //MF Central Contemoni 
			Teams.calcPlayerStats("Contemoni",7,Teams.PROFILE_MF_PASSER,_team_level+3,_stats);
		}else if( _player_index == 7 ){ //MF Lateral Cambiaso 
			Teams.calcPlayerStats("Cambiaso",8,Teams.PROFILE_MF_PASSER,_team_level+2,_stats);
		}else if( _player_index == 8 ){ //MF Lateral Herrera
			Teams.calcPlayerStats("Herrera",10,Teams.PROFILE_MF_DRIBBLER,_team_level+3,_stats);
			// These overrides follow calcPlayerStats, so they replace the defaults. Slot 8's
			// dribbling power goes into _g, which becomes special_dribbling.
			_stats.skin = Teams.SKIN_TYPE_DARK;
			_stats.hair_model = Teams.HAIR_TYPE_MOHAWK;
			//Special Power
			_g.Add(PowerData.getPower( PowerData.SPECIAL_ID_DRIBBLING_L0 ));
		}else if( _player_index == 9 ){ //FW Derecho Moreno
			Teams.calcPlayerStats("Moreno",9,Teams.PROFILE_FW_DRIBBLER_PASSER,_team_level+2,_stats);
		}else if( _player_index == 10 ){ //FW Izquierdo
			Teams.calcPlayerStats("Zabala",11,Teams.PROFILE_FW_SHOOTER,_team_level+3,_stats);
			// Slot 10 sets skin explicitly to SKIN_TYPE_DEFAULT and hair to HAIR_TYPE_LADO. Its
			// shoot power goes into _b, which here maps to special_shoots_ground, not to tackles.
			_stats.skin = Teams.SKIN_TYPE_DEFAULT;
			_stats.hair_model = Teams.HAIR_TYPE_LADO;
			//Special Power
			_b.Add(PowerData.getPower( PowerData.SPECIAL_ID_SHOOT_L0 ));
		}else if( _player_index == 11 ){ //DF Reserva Cabrera
			Teams.calcPlayerStats("Cabrera",12,Teams.PROFILE_DF_CENTER,_team_level+2,_stats);
		}else if( _player_index == 12 ){ //MF Reserva Fangio
			Teams.calcPlayerStats("Fangio",14,Teams.PROFILE_MF_PASSER,_team_level+1,_stats);
		}else if( _player_index == 13 ){ //MF Reserva Ginobili
			Teams.calcPlayerStats("Ginobili",16,Teams.PROFILE_MF_DRIBBLER,_team_level+2,_stats);
		}else if( _player_index == 14 ){ //FW Reserva Scola
			Teams.calcPlayerStats("Scola",15,Teams.PROFILE_FW_DRIBBLER_SHOOTER,_team_level+1,_stats);
		}else if( _player_index == 15 ){ //GK Reserva Milaneso
			Teams.calcPlayerStats("Milaneso",18,Teams.PROFILE_GK_STOPPER,_team_level+1,_stats);
		}
		// The lists map in order: _a to ground passes, _b to ground shoots, _c to air shoots, _d
		// to tackles, and _e to _h to the speed, dribbling and boost fields. Empty lists become
		// empty arrays.
		_stats.special_passes_ground = _a.ToBuiltin(typeof(PowerData)) as PowerData[]; 
		_stats.special_shoots_ground = _b.ToBuiltin(typeof(PowerData)) as PowerData[]; 
		_stats.special_shoots_air = _c.ToBuiltin(typeof(PowerData)) as PowerData[]; 
		_stats.special_tackles = _d.ToBuiltin(typeof(PowerData)) as PowerData[]; 
		_stats.special_attack_speed = _e.ToBuiltin(typeof(PowerData)) as PowerData[]; 
		_stats.special_defense_speed = _f.ToBuiltin(typeof(PowerData)) as PowerData[]; 
		_stats.special_dribbling = _g.ToBuiltin(typeof(PowerData)) as PowerData[]; 
		_stats.special_attack_boost = _h.ToBuiltin(typeof(PowerData)) as PowerData[]; 

		// Called after every field and power array is in place, so it sees the completed stats
		// object.
		Teams.calcPlayerStatsLevel( _stats );
		return _stats;
	}
}
