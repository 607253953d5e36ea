/*
 * Supplies fixed data for one team: its crest colours, four uniforms, AI strategy settings and the
 * stats for each of its sixteen roster slots (indices 0 to 15). The class holds no instance state.
 * Each static method builds and returns its result on every call, except the third and fourth
 * uniforms, which come from STUBTeam_Stats. Player stats come through the getPlayerStats
 * overloads. The one-argument form and getPlayerStats_AddLevel only work out a team level from
 * DEFAULT_TEAM_LEVEL and hand over to the two-argument form, which fills one PlayerStats through
 * Teams.calcPlayerStats and finishes with Teams.calcPlayerStatsLevel.
 */
using UnityEngine;
using UnityScript;
using System;
using Boo.Lang.Runtime;
using Boo;
using Boo.Lang;

[System.Serializable]
public class Santander_Stats : STUBTeam_Stats
{
	/// <summary>
	/// Base level that every per-slot offset is added to. Through getPlayerStats(int), slot 1 is
	/// computed at 2 + 3 = 5. It is a mutable static, so changing it at runtime changes every later
	/// stat built for this team.
	/// </summary>
	[NonSerialized]
	public static int DEFAULT_TEAM_LEVEL = 2;
	
	/// <summary>
	/// Builds a new crest record from positional arguments, so the order must match LogoData's
	/// constructor exactly. Integer slots, the -1 values and the colours are passed as they stand,
	/// and TRANSP_COLOR fills several colour slots.
	/// </summary>
	public static LogoData getTeamLogoData()
{
	// SANTANDER
	LogoData _logo_data = new LogoData(2, new Color(0,0,0,1), new Color(0,0,0,1), new Color(0,0,0,1), 8, new Color(0.9960784f,0.9254902f,0,1), new Color(0,0,0,1), UniformData.TRANSP_COLOR,
		6, -1, new Color(0.1038778f,0.07525951f,0.1764706f,1), new Color(1,1,1,1), new Color(0.7867647f,0.7867647f,0.7867647f,1), -1, -1,
		new Color(0.04325259f,0.2352941f,0.06841668f,1), new Color(0.05098039f,0.4980392f,0.2509804f,1), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR);
	
	return _logo_data;
}
	
/// <summary>
/// Returns a four-entry array. Kits 0 and 1 are built here from long positional colour lists that
/// end with a main colour index and its matching colour code, and kits 2 and 3 are the shared
/// defaults.
/// </summary>
public static UniformData[] getTeamUniformDataList(int _team_id)
{
	// SANTANDER
	UniformData[] _names = new UniformData[4];

	// First kit: its closing pair is MAIN_COLOR_INDEX_RED with COLOR_CODE_RED, so changing the
	// kit's main colour means changing both.
	_names[0] = new UniformData(0, new Color(0.9921569f,0.8941177f,0.003921569f),UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, new Color(0.5191482f,0.5661765f,0.07909819f), 
		9,
		new Color(0,0,0,1),
		new Color(0,0,0,1),UniformData.TRANSP_COLOR,0,
		new Color(1,1,1,1),new Color(1,1,1,1),new Color(1,1,1,1), 0, new Color(0,0,0,1), new Color(1,1,1,1), new Color(0.269061f,0.2941176f,0.03460207f),UniformData.TRANSP_COLOR,
		0, new Color(0.9921569f,0.8941177f,0.003921569f), new Color (0,0,0,1), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR,
		0,new Color(0.05893167f,0.8014706f,0.740019f), new Color(1,1,1,1), new Color(0.176f,0.113f,0.505f), 
		new Color(0.176f,0.113f,0.505f),  new Color(0,0,0,1), UniformData.TRANSP_COLOR, new Color(0.9921569f,0.8941177f,0.003921569f), -0.0425f, 0, UniformData.MAIN_COLOR_INDEX_RED, UniformData.COLOR_CODE_RED);
							

	// Second kit follows the same argument layout as the first, ending with the purple index and
	// purple colour code.
	_names[1] = new UniformData(0, new Color(0.9921569f,0.003921562f,0.8013249f),UniformData.TRANSP_COLOR, new Color(0.9921569f,0.003921562f,0.8013249f), new Color(0.7132353f,0.07342126f,0.5896847f), 
		9,
		new Color(0.2205882f,0.0178417f,0.1814371f),
		new Color(0.2205882f,0.0178417f,0.1814371f),UniformData.TRANSP_COLOR,0,
		new Color(1,1,1,1),new Color(1,1,1,1),new Color(1,1,1,1), 0, new Color(0.4926471f,0.05433606f,0.4080075f), new Color(1,1,1,1), new Color(0.2205882f,0.0178417f,0.1814371f),UniformData.TRANSP_COLOR,
		0, new Color(0.9921569f,0.003921562f,0.8013249f), new Color (0,0,0,1), UniformData.TRANSP_COLOR, new Color(0.4926471f,0.05433606f,0.4080075f),
		0,new Color(0.05893167f,0.8014706f,0.740019f), new Color(1,1,1,1), new Color(0.176f,0.113f,0.505f), 
		new Color(0.176f,0.113f,0.505f),  new Color(0.2205882f,0.0178417f,0.1814371f), UniformData.TRANSP_COLOR, new Color(0.9921569f,0.003921562f,0.8013249f), -0.0425f, 0, UniformData.MAIN_COLOR_INDEX_PURPLE, UniformData.COLOR_CODE_PURPLE);
							

	// Entries 2 and 3 are taken from the static defaults on STUBTeam_Stats rather than built per
	// team.
	_names[2] = STUBTeam_Stats.default_uniform3;
	_names[3] = STUBTeam_Stats.default_uniform4;

	return _names;
}

	/// <summary>
	/// Builds a new strategy record: a 4-4-2 with the line style in defence, midfield and attack,
	/// aggression 0.5 and teamwork 0.8 on 0-1 scales, three finalization strategies, two
	/// pre-finalization slots and normal difficulty.
	/// </summary>
	public static TeamStrategyData getTeamStrategyData()
	{
		TeamStrategyData _data = new TeamStrategyData();
		_data.formation = FormationData.FORMATION_GENERAL_4_4_2;
		_data.df_style = FormationData.FORMATION_DF_LINEA;
		_data.mf_style = FormationData.FORMATION_MF_LINEA;
		_data.fw_style = FormationData.FORMATION_FW_LINEA;
		
		_data.ai_aggression = 0.50f;			// 0-1
		_data.ai_teamwork = 0.80f; 			// 0 - 1
		
		_data.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_FILTERING;
		_data.finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
		_data.finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER;

		_data.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		// Both pre-finalization slots hold the same strategy.
		_data.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		
		_data.team_difficulty = MatchControl.DIFFICULTY_NORMAL;
		
		return _data; 
	}
	
	/// <summary>
	/// Resource-based kit lookup. Each name is UNIF_PREFFIX plus this team's entry in
	/// Teams.team_res_filename plus a suffix, and the same entry serves as the resource path, so
	/// _team_id must be a valid index into that table.
	/// </summary>
	public static UniformData[] getTeamUniformDataList_Old(int _team_id)
	{
		// SANTANDER
		UniformData[] _names = new UniformData[3];
		
		// This call passes three colour codes before the main colour index, while the next two
		// pass two.
		_names[0] = new UniformData(Teams.UNIF_PREFFIX+Teams.team_res_filename[_team_id]+Teams.UNIF_01_SUFFIX, // resource name
									Teams.team_res_filename[_team_id], // resource path  
									UniformData.COLOR_CODE_ORANGE, UniformData.COLOR_CODE_BLACK, UniformData.COLOR_CODE_BLACK, UniformData.MAIN_COLOR_INDEX_ORANGE);
		// Kits 1 and 2 both use UNIF_02_SUFFIX with black as the main colour and orange as the
		// second code.
		_names[1] = new UniformData(Teams.UNIF_PREFFIX+Teams.team_res_filename[_team_id]+Teams.UNIF_02_SUFFIX, // resource name
									Teams.team_res_filename[_team_id], // resource path 
									UniformData.COLOR_CODE_BLACK, UniformData.COLOR_CODE_ORANGE, UniformData.MAIN_COLOR_INDEX_BLACK );
		_names[2] = new UniformData(Teams.UNIF_PREFFIX+Teams.team_res_filename[_team_id]+Teams.UNIF_02_SUFFIX, // resource name
									Teams.team_res_filename[_team_id], // resource path 
									UniformData.COLOR_CODE_BLACK, UniformData.COLOR_CODE_ORANGE, UniformData.MAIN_COLOR_INDEX_BLACK );

		return _names; 
	}

	// ----------------  PLAYERS -------------	---------
public static PlayerStats getPlayerStats(int _player_index)
	{
		int _team_level = DEFAULT_TEAM_LEVEL;
		
		return getPlayerStats( _player_index, _team_level); 
	}

	/// <summary>
	/// _plus_level may be negative. With -1 the team level becomes 1, and the goalkeeper in slot 0
	/// is computed at 1 + 2 = 3.
	/// </summary>
	public static PlayerStats getPlayerStats_AddLevel(int _player_index, int _plus_level)
	{
		int _team_level = DEFAULT_TEAM_LEVEL + _plus_level;
		
		return getPlayerStats( _player_index, _team_level); 
	}
	
	/// <summary>
	/// Fills one player. It first sets default looks, then Teams.calcPlayerStats writes into _stats
	/// using a name, a number, a profile and _team_level plus a per-slot offset of 1 to 3. An index
	/// outside 0-15 matches no branch, so the caller still gets a record with default looks, empty
	/// power arrays and no profile applied before calcPlayerStatsLevel runs.
	/// </summary>
	public static PlayerStats getPlayerStats(int _player_index, int _team_level)
	{	
		PlayerStats _stats = new PlayerStats();
		// Collectors for special powers. Each one is turned into a PowerData[] at the end, so
		// every power field is always assigned, and in slots that add nothing the array is empty.
		UnityScript.Lang.Array _special_passes_ground = new UnityScript.Lang.Array();
		UnityScript.Lang.Array _special_shoots_ground = new UnityScript.Lang.Array();
		UnityScript.Lang.Array _special_shoots_air = new UnityScript.Lang.Array();
		UnityScript.Lang.Array _special_tackles = new UnityScript.Lang.Array();
		UnityScript.Lang.Array _special_attack_speed = new UnityScript.Lang.Array();
		UnityScript.Lang.Array _special_defense_speed = new UnityScript.Lang.Array();
		UnityScript.Lang.Array _special_dribbling = new UnityScript.Lang.Array();
		UnityScript.Lang.Array _special_attack_boost = new UnityScript.Lang.Array();
		
		// Defaults are set before the branch, and a slot that wants different looks overwrites
		// them after its calcPlayerStats call, as slot 6 does.
		_stats.hair_model = Teams.HAIR_TYPE_DEFAULT;
		_stats.hair_texture = LanguageHandler.HairTextureIndexDefault; 
		_stats.skin = 1;
		_stats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
		
		if (_player_index == 0) // GOOALIE
		{
			// Offsets add on top of _team_level. With the default 2, this goalkeeper is computed
			// at level 4.
			Teams.calcPlayerStats("Gómez", 1, Teams.PROFILE_GK_FULL, _team_level+2, _stats);
		}
		else if (_player_index == 1) // DEFENDER
		{
			Teams.calcPlayerStats("Puerta", 3, Teams.PROFILE_DF_WING, _team_level+3, _stats);
		}
		else if (_player_index == 2) // DEFENDER
		{
			Teams.calcPlayerStats("Gaviria", 2, Teams.PROFILE_DF_CENTER, _team_level+3, _stats);
		}
		else if (_player_index == 3) // DEFENDER
		{
			Teams.calcPlayerStats("Lara", 4, Teams.PROFILE_DF_CENTER, _team_level+2, _stats);
		}
		else if (_player_index == 4) // DEFENDER
		{
			Teams.calcPlayerStats("Pérez", 5, Teams.PROFILE_DF_WING, _team_level+2, _stats);
		}		
		else if (_player_index == 5) // MIDFIELDER
		{
			Teams.calcPlayerStats("Garcia", 8, Teams.PROFILE_MF_DEFENDER, _team_level+2, _stats);
		}	
		else if (_player_index == 6) // MIDFIELDER
		{
			Teams.calcPlayerStats("Torres", 10, Teams.PROFILE_MF_PASSER, _team_level+2, _stats);
			
			// These overrides run after calcPlayerStats, so they are the values left in _stats for
			// this slot.
			_stats.skin = Teams.SKIN_TYPE_LIGHT; // Skin color
			_stats.hair_model = Teams.HAIR_TYPE_LADO; // Hair style
			_special_passes_ground.Add( PowerData.getPower(PowerData.SPECIAL_ID_DRIBBLING_L0 )); // Specials - Torres
		}
		else if (_player_index == 7) // MIDFIELDER
		{
			Teams.calcPlayerStats("Alarcón", 7, Teams.PROFILE_MF_PASSER, _team_level+3, _stats);
		}
		else if (_player_index == 8) // MIDFIELDER
		{
			Teams.calcPlayerStats("Escobar", 6, Teams.PROFILE_MF_DRIBBLER, _team_level+3, _stats);
		}
		else if (_player_index == 9) // STRICKER
		{
			Teams.calcPlayerStats("Benitez", 11, Teams.PROFILE_FW_DRIBBLER_SHOOTER, _team_level+2, _stats);
		}
		else if (_player_index == 10) // STRICKER
		{
			Teams.calcPlayerStats("Muñoz", 9, Teams.PROFILE_FW_DRIBBLER_SHOOTER, _team_level+3, _stats);
		}
		else if (_player_index == 11) // RESERVE
		{
			// Reserves 11-15 use offsets of +1 or +2, while the starters in slots 0-10 use +2 or
			// +3.
			Teams.calcPlayerStats("Nieto", 12, Teams.PROFILE_DF_CENTER, _team_level+1, _stats);
		}
		else if (_player_index == 12) // RESERVE
		{
			Teams.calcPlayerStats("Morales", 13, Teams.PROFILE_MF_PASSER, _team_level+2, _stats);
		}	
		else if (_player_index == 13) // RESERVE
		{
			Teams.calcPlayerStats("Garzón", 16, Teams.PROFILE_MF_PASSER, _team_level+1, _stats);
		}	
		else if (_player_index == 14) // RESERVE
		{
			Teams.calcPlayerStats("Castro", 15, Teams.PROFILE_FW_SHOOTER, _team_level+2, _stats);
		}	
		else if (_player_index == 15) // RESERVE
		{
			Teams.calcPlayerStats("Fonseca", 18, Teams.PROFILE_GK_DEFENDER, _team_level+1, _stats);
		}
		
		// ToBuiltin copies each collector into a typed array. Because of the as-cast, a result
		// that is not a PowerData[] becomes null instead of throwing.
		_stats.special_passes_ground = _special_passes_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
		_stats.special_shoots_ground = _special_shoots_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
		_stats.special_shoots_air = _special_shoots_air.ToBuiltin(typeof(PowerData)) as PowerData[];
		_stats.special_tackles = _special_tackles.ToBuiltin(typeof(PowerData)) as PowerData[];
		
		_stats.special_attack_speed = _special_attack_speed.ToBuiltin(typeof(PowerData)) as PowerData[];
		_stats.special_defense_speed = _special_defense_speed.ToBuiltin(typeof(PowerData)) as PowerData[];
		_stats.special_dribbling = _special_dribbling.ToBuiltin(typeof(PowerData)) as PowerData[];
		_stats.special_attack_boost = _special_attack_boost.ToBuiltin(typeof(PowerData)) as PowerData[];
		
		// Called last, once profile, looks and power arrays are all in _stats.
		Teams.calcPlayerStatsLevel(_stats);
		return _stats;
	}
}
