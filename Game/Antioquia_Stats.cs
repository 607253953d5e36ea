/*
 * Supplies one team's fixed data through static factory methods: a logo description, goalkeeper
 * uniforms, an AI strategy setup and per-player stats. Player stats start with two shortcut
 * overloads that set a team level from DEFAULT_TEAM_LEVEL. They pass it to the full
 * getPlayerStats, which fills a new PlayerStats through Teams.calcPlayerStats and collects special
 * powers into growable UnityScript arrays. It then converts those arrays to typed PowerData arrays
 * and finishes with Teams.calcPlayerStatsLevel. Each factory call constructs new objects, so
 * repeated calls do not hand out the same instance.
 */
using UnityEngine;
using System;
using Array = UnityScript.Lang.Array;

/// <summary>
/// Every member declared here is static, so the class is used as a data source and instances of it
/// carry none of this file's state.
/// </summary>
[Serializable]
public class Antioquia_Stats : STUBTeam_Stats
{
	/// <summary>
	/// This is the base level that the shortcut overloads pass on, and each player then adds +1 to
	/// +3 on top of it. It is a writable static rather than a const, so changing it at runtime
	/// shifts every level computed by later calls.
	/// </summary>
	[NonSerialized]
	public static int DEFAULT_TEAM_LEVEL = 7;
	
	/// <summary>
	/// Builds a new LogoData from literal colours and integer parameters on each call. The
	/// arguments are positional, so their order must match the LogoData constructor exactly.
	/// </summary>
	public static LogoData getTeamLogoData()
	{
		return new LogoData(7, new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 1f), 0, new Color(0.9921569f, 0f, 0.007843138f, 1f), new Color(0.9921569f, 0f, 0.007843138f, 1f), new Color(0f, 0.09803922f, 0.8941177f, 1f), 0, 8, new Color(0.9117647f, 0.8581314f, 0.1340831f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, -1, 4, new Color(1f, 1f, 1f, 1f), new Color(0f, 0f, 1f, 1f), new Color(0.9117647f, 0.8581314f, 0.1340831f, 1f), UniformData.TRANSP_COLOR);
	}
	
	/// <summary>
	/// _team_id is not read, so every id gets the same two goalkeeper kits, in the labelled order
	/// red then yellow. Each entry ends with a MAIN_COLOR_INDEX and a COLOR_CODE for the same
	/// colour as its label.
	/// </summary>
	public static UniformData[] getTeamUniformDataList(int _team_id)
	{
		return new UniformData[] {
			// GK - RED
			new UniformData(5, new Color(0.8784314f, 0.01176471f, 0.02352941f, 1f), new Color(0.8823529f, 0.01176471f, 0.02352941f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 5, UniformData.TRANSP_COLOR, new Color(1f, 1f, 1f, 1f), UniformData.TRANSP_COLOR, 1, UniformData.TRANSP_COLOR, new Color(0.09411765f, 0.09411765f, 0.5333334f, 1f), new Color(0.09411765f, 0.09411765f, 0.5333334f, 1f), 0, new Color(0.09472319f, 0.09472319f, 0.5367647f, 1f), new Color(0.8823529f, 0.01176471f, 0.02352941f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color(0.8823529f, 0.01176471f, 0.02352941f, 1f), new Color(1f, 1f, 1f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color(0f, 0.9960784f, 0.8312104f, 1f), new Color(1f, 1f, 1f, 1f), new Color(0.6029412f, 0.3866688f, 0.06650086f, 1f), new Color(0.1764706f, 0.1276816f, 0.05449827f, 1f), new Color(0.09472319f, 0.09472319f, 0.5367647f, 1f), UniformData.TRANSP_COLOR, new Color(1f, 1f, 1f, 1f), -0.0425f, 0f, UniformData.MAIN_COLOR_INDEX_RED, UniformData.COLOR_CODE_RED),
			// GK - YELLOW
			new UniformData(5, new Color(0.8483773f, 1f, 0.1544118f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 5, UniformData.TRANSP_COLOR, new Color(0.5191482f, 0.5661765f, 0.07909819f, 1f), UniformData.TRANSP_COLOR, 1, UniformData.TRANSP_COLOR, new Color(0.269061f, 0.2941176f, 0.03460207f, 1f), new Color(0.269061f, 0.2941176f, 0.03460207f, 1f), 0, new Color(0.5191482f, 0.5661765f, 0.07909819f, 1f), new Color(0.8483773f, 1f, 0.1544118f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color(0.8483773f, 1f, 0.1544118f, 1f), new Color(0.5191482f, 0.5661765f, 0.07909819f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color(0f, 0.9960784f, 0.8312104f, 1f), new Color(1f, 1f, 1f, 1f), new Color(0.6029412f, 0.3866688f, 0.06650086f, 1f), new Color(0.1764706f, 0.1276816f, 0.05449827f, 1f), new Color(0.09472319f, 0.09472319f, 0.5367647f, 1f), UniformData.TRANSP_COLOR, new Color(1f, 1f, 1f, 1f), -0.0425f, 0f, UniformData.MAIN_COLOR_INDEX_YELLOW, UniformData.COLOR_CODE_YELLOW)
		};
	}

	/// <summary>
	/// Returns a newly filled TeamStrategyData, so callers can change it without affecting later
	/// calls.
	/// </summary>
	public static TeamStrategyData getTeamStrategyData()
	{
		TeamStrategyData _data = new TeamStrategyData();
		_data.formation = FormationData.FORMATION_GENERAL_4_4_2;
		_data.df_style = FormationData.FORMATION_DF_LINEA;
		_data.mf_style = FormationData.FORMATION_MF_LINEA_2;
		_data.fw_style = FormationData.FORMATION_FW_LINEA;
		// Both AI weights are floats: aggression is at the midpoint 0.5 and teamwork is higher at
		// 0.8.
		_data.ai_aggression = 0.5f;
		_data.ai_teamwork = 0.8f;
		// Three finalization slots are filled with three different strategies.
		_data.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_FILTERING;
		_data.finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
		_data.finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER;
		// Both pre-finalization slots hold the same constant.
		_data.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		_data.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		_data.team_difficulty = MatchControl.DIFFICULTY_NORMAL;
		return _data;
	}
	
	// LEGACY METHOD ------------------------
	public static UniformData[] getTeamUniformDataList_Old(int _team_id)
	{
		// Builds resource names as UNIF_PREFFIX + team_res_filename[_team_id] + a suffix, so
		// _team_id must be a valid index into Teams.team_res_filename or the lookup throws.
		return new UniformData[] {
			new UniformData(Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_01_SUFFIX, Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_RED, UniformData.COLOR_CODE_BLUE, UniformData.MAIN_COLOR_INDEX_RED),
			new UniformData(Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_02_SUFFIX, Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_WHITE, UniformData.COLOR_CODE_RED, UniformData.MAIN_COLOR_INDEX_WHITE),
			new UniformData(Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_02_SUFFIX, Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_WHITE, UniformData.COLOR_CODE_RED, UniformData.MAIN_COLOR_INDEX_WHITE)
		};
	}
	
	// ---------------------------------------
	//			PLAYERS CALL METHODS
	// ---------------------------------------
	// DEFAULT TEAM LEVEL IS 7
	public static PlayerStats getPlayerStats(int _player_index) 			{ return getPlayerStats(_player_index, DEFAULT_TEAM_LEVEL); }
	/// <summary>
	/// _plus_level is added before the per-player bonus and may be negative. For example,
	/// _plus_level 2 gives team level 9, and player 0 is then computed at 9 + 2 = 11.
	/// </summary>
	public static PlayerStats getPlayerStats_AddLevel(int _player_index, int _plus_level) { return getPlayerStats(_player_index, DEFAULT_TEAM_LEVEL + _plus_level); }
	
	/// <summary>
	/// Sets appearance defaults first, then runs the one branch matching _player_index (0 to 15),
	/// which passes a name, shirt number, profile and level (_team_level plus 1 to 3) into
	/// Teams.calcPlayerStats. It then copies the power lists into the stats and recalculates the
	/// level.
	/// </summary>
	public static PlayerStats getPlayerStats(int _player_index, int _team_level) 
		{
			// A new PlayerStats on every call, so each player's stats are independent.
			var _stats = new PlayerStats();
			// One growable list per special-power category; any list no branch adds to stays
			// empty.
			var _temp_passes_ground = new Array();
			var _temp_shoots_ground = new Array();
			var _temp_shoots_air = new Array();
			var _temp_tackles = new Array();
			var _temp_attack_speed = new Array();
			var _temp_defense_speed = new Array();
			var _temp_dribbling = new Array();
			var _temp_attack_boost = new Array();
			// Custom Values
			_stats.hair_model = Teams.HAIR_TYPE_DEFAULT;
			// These defaults are written before the branch runs. Players whose look differs
			// override them after their calcPlayerStats call, so those overrides must stay after
			// that call.
			_stats.hair_texture = LanguageHandler.HairTextureIndexDefault;
			_stats.skin = 1;
			_stats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
			// Individual Power Values
			if(_player_index == 0) Teams.calcPlayerStats("David", 1, Teams.PROFILE_GK_FULL, _team_level + 2, _stats);
			else if(_player_index == 1) Teams.calcPlayerStats("Vélez", 2, Teams.PROFILE_DF_WING, _team_level + 3, _stats);
			else if(_player_index == 2) Teams.calcPlayerStats("Hoyos", 5, Teams.PROFILE_DF_CENTER, _team_level + 2, _stats);
			else if(_player_index == 3) Teams.calcPlayerStats("Rodriguez", 4, Teams.PROFILE_DF_CENTER, _team_level + 3, _stats);
			else if(_player_index == 4) Teams.calcPlayerStats("Martinez", 3, Teams.PROFILE_DF_WING, _team_level + 2, _stats);
			else if(_player_index == 5) Teams.calcPlayerStats("Lizcano", 7, Teams.PROFILE_MF_PASSER, _team_level + 2, _stats);
			else if(_player_index == 6) 
				{
					// Player 6 is computed at _team_level + 3, which is 10 at the default level 7.
					// Afterwards it switches to the default skin and brown hair and gains one
					// level-0 power in the ground-pass list.
					Teams.calcPlayerStats("Martinez", 6, Teams.PROFILE_MF_DEFENDER, _team_level + 3, _stats);
					_stats.skin = Teams.SKIN_TYPE_DEFAULT;
					_stats.hair_color_id = Teams.HAIR_COLOR_ID_BROWN;
					_temp_passes_ground.Add(PowerData.getPower(PowerData.SPECIAL_ID_PASS_L0));
				}
			else if(_player_index == 7) 
				{
					// Player 7 also gets +3 and changes its hair colour to yellow after
					// calcPlayerStats runs.
					Teams.calcPlayerStats("Zuluaga", 10, Teams.PROFILE_MF_PASSER, _team_level + 3, _stats);
					_stats.hair_color_id = Teams.HAIR_COLOR_ID_YELLOW;
					_temp_passes_ground.Add(PowerData.getPower(PowerData.SPECIAL_ID_TACKLE_L0));
				}
			else if(_player_index == 8) Teams.calcPlayerStats("Soto", 8, Teams.PROFILE_MF_DRIBBLER, _team_level + 2, _stats);
			else if(_player_index == 9) Teams.calcPlayerStats("Sarmiento", 9, Teams.PROFILE_FW_SHOOTER, _team_level + 3, _stats);
			else if(_player_index == 10) Teams.calcPlayerStats("Ferro", 11, Teams.PROFILE_FW_DRIBBLER_SHOOTER, _team_level + 2, _stats);
			else if(_player_index == 11) Teams.calcPlayerStats("Ballestas", 12, Teams.PROFILE_DF_CENTER, _team_level + 1, _stats);
			else if(_player_index == 12) Teams.calcPlayerStats("Fernandez", 13, Teams.PROFILE_MF_PASSER, _team_level + 2, _stats);
			else if(_player_index == 13) Teams.calcPlayerStats("Montes", 16, Teams.PROFILE_FW_SHOOTER, _team_level + 1, _stats);
			else if(_player_index == 14) Teams.calcPlayerStats("Roldán", 15, Teams.PROFILE_FW_SHOOTER, _team_level + 2, _stats);
			else if(_player_index == 15) Teams.calcPlayerStats("Sierra", 18, Teams.PROFILE_GK_STOPPER, _team_level + 1, _stats);
			// Update THE ARRAYS
			_stats.special_passes_ground = _temp_passes_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
			// ToBuiltin turns each list into a typed PowerData[]. An empty list gives a
			// zero-length array, so players without powers still get arrays rather than lists.
			_stats.special_shoots_ground = _temp_shoots_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
			_stats.special_shoots_air = _temp_shoots_air.ToBuiltin(typeof(PowerData)) as PowerData[];
			_stats.special_tackles = _temp_tackles.ToBuiltin(typeof(PowerData)) as PowerData[];
			_stats.special_attack_speed = _temp_attack_speed.ToBuiltin(typeof(PowerData)) as PowerData[];
			_stats.special_defense_speed = _temp_defense_speed.ToBuiltin(typeof(PowerData)) as PowerData[];
			_stats.special_dribbling = _temp_dribbling.ToBuiltin(typeof(PowerData)) as PowerData[];
			_stats.special_attack_boost = _temp_attack_boost.ToBuiltin(typeof(PowerData)) as PowerData[];

			// Runs last, after every special array is set. For an index outside 0 to 15 no branch
			// ran, so this only sees the appearance defaults and empty arrays.
			Teams.calcPlayerStatsLevel(_stats);
			return _stats;
		}
}
