/*
 * Supplies one team's fixed data through static factory methods: logo, uniforms, AI strategy and
 * player stats, with the same call flow as the other team file. Player stats go from a base level
 * of 12 through per-player bonuses into Teams.calcPlayerStats. Special powers are then gathered
 * into growable lists, turned into PowerData arrays, and the stats finish with
 * Teams.calcPlayerStatsLevel. The strategy differs from the other team only in mf_style. Two of
 * the four uniforms are the shared defaults on STUBTeam_Stats.
 */
using UnityEngine;
using System;
using Array = UnityScript.Lang.Array;

/// <summary>
/// Every member declared here is static, so instances of this class hold none of this file's state.
/// </summary>
[Serializable]
public class Victoria_Stats : STUBTeam_Stats
{
	/// <summary>
	/// This base level is 12, and each player adds +1 to +3. It is a writable static, so changing
	/// it at runtime alters all later stat calculations made through the shortcut overloads.
	/// </summary>
	[NonSerialized]
	public static int DEFAULT_TEAM_LEVEL = 12;
	
	public static LogoData getTeamLogoData()
	{
		// The arguments are positional literals, so their order must match the LogoData
		// constructor.
		return new LogoData(1, new Color(0.25f, 0.03492647f, 0.06793781f, 1f), new Color(0.25f, 0.03492647f, 0.06793781f, 1f), new Color(0.25f, 0.03492647f, 0.06793781f, 1f), 8, new Color (0.8745098f, 0.03529412f, 0.07843138f, 1f), new Color (0.1803922f, 0.1607843f, 0.4745098f, 1f), UniformData.TRANSP_COLOR, 5, -1, new Color(0.972549f, 0.7843137f, 0.03921569f, 1f), new Color(1f, 0.8833374f, 0.4191176f, 1f), UniformData.TRANSP_COLOR, -1, -1, new Color(0.09803922f, 0.09019608f, 0.09803922f, 1f), new Color(0.01176471f, 0.6117647f, 0.3254902f, 1f), new Color(0.9882353f, 0.9882353f, 0.9882353f, 1f), UniformData.TRANSP_COLOR);
	}
	
	/// <summary>
	/// _team_id is ignored. The list has two custom goalkeeper kits followed by two shared
	/// defaults, and index positions 2 and 3 hold those same default objects for any caller.
	/// </summary>
	public static UniformData[] getTeamUniformDataList(int _team_id)
	{
		// The first kit passes one more trailing colour code than the second, a red code after its
		// blue one.
		return new UniformData[] {
			// GK - GK1
			new UniformData(	0, 
								new Color(0.03921569f, 0.2f, 0.5176471f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 10, 
								new Color(0.8897059f, 0, 0, 1f), new Color(0.8862745f, 0, 0, 1f), UniformData.TRANSP_COLOR, 1, 
								new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 1f), 0, 
								new Color(0.09472319f, 0.09472319f, 0.5367647f, 1f), new Color(0.9960784f, 0.9960784f, 0.9960784f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 
								0, new Color(0.8897059f, 0f, 0f, 1f), new Color(1f, 1f, 1f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, 
								new Color(0.8174713f, 0.9960784f, 0f, 1f), new Color(1f, 1f, 1f, 1f), new Color(0.6029412f, 0.3866688f, 0.06650086f, 1f), 
								new Color(0.1764706f, 0.1276816f, 0.05449827f, 1f), new Color(1f, 1f, 1f, 1f), UniformData.TRANSP_COLOR, new Color(1f, 1f, 1f, 1f), 
								-0.0425f, 0f, 
								UniformData.MAIN_COLOR_INDEX_BLUE, 
								UniformData.COLOR_CODE_BLUE, 
								UniformData.COLOR_CODE_RED							),
			// GK - GK2
			new UniformData(	0, 
								new Color(0.311359f, 1f, 0.2867647f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 10, 
								new Color(0.08699737f, 0.2794118f, 0.08012544f, 1f), new Color(0.08699737f, 0.2794118f, 0.08012544f, 1f), UniformData.TRANSP_COLOR, 1, 
								new Color(0.08699737f, 0.2794118f, 0.08012544f, 1f), new Color(0.08699737f, 0.2794118f, 0.08012544f, 1f), new Color(0.08699737f, 0.2794118f, 0.08012544f, 1f), 0, 
								new Color(0.311359f, 1f, 0.2867647f, 1f), new Color(0.08699737f, 0.2794118f, 0.08012544f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, 
								new Color(0.08699737f, 0.2794118f, 0.08012544f, 1f), new Color(0.311359f, 1f, 0.2867647f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, 
								new Color(0.8174713f, 0.9960784f, 0f, 1f), new Color(1f, 1f, 1f, 1f), new Color(0.6029412f, 0.3866688f, 0.06650086f, 1f), 
								new Color(0.1764706f, 0.1276816f, 0.05449827f, 1f), new Color(0.08699737f, 0.2794118f, 0.08012544f, 1f), UniformData.TRANSP_COLOR, new Color(0.08699737f, 0.2794118f, 0.08012544f, 1f), 
								-0.0425f, 0f, 
								UniformData.MAIN_COLOR_INDEX_LIGHT_GREEN, 
								UniformData.COLOR_CODE_LIGHT_GREEN							),
			STUBTeam_Stats.default_uniform3,
			STUBTeam_Stats.default_uniform4
		};
	}

	/// <summary>
	/// Returns a newly filled TeamStrategyData on each call.
	/// </summary>
	public static TeamStrategyData getTeamStrategyData()
	{
		TeamStrategyData _data = new TeamStrategyData();
		_data.formation = FormationData.FORMATION_GENERAL_4_4_2;
		_data.df_style = FormationData.FORMATION_DF_LINEA;
		// A rhombus midfield line is the one setting that differs from the other team's strategy.
		_data.mf_style = FormationData.FORMATION_MF_ROMBO;
		_data.fw_style = FormationData.FORMATION_FW_LINEA;
		// Aggression is set to 0.5 and teamwork to 0.8.
		_data.ai_aggression = 0.5f;
		_data.ai_teamwork = 0.8f;
		_data.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_FILTERING;
		_data.finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
		_data.finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER;
		// Both pre-finalization slots get the same constant.
		_data.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		_data.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		_data.team_difficulty = MatchControl.DIFFICULTY_NORMAL;
		return _data;
	}
	
	// LEGACY METHOD ------------------------
	public static UniformData[] getTeamUniformDataList_Old(int _team_id)
	{
		// _team_id must be a valid index into Teams.team_res_filename. The first entry passes one
		// more colour code than the other two.
		return new UniformData[] {
			new UniformData(Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_01_SUFFIX, Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_LIGHT_BLUE, UniformData.COLOR_CODE_RED, UniformData.COLOR_CODE_RED, UniformData.MAIN_COLOR_INDEX_BLUE),
			new UniformData(Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_02_SUFFIX, Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_RED, UniformData.COLOR_CODE_WHITE, UniformData.MAIN_COLOR_INDEX_RED),
			new UniformData(Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_02_SUFFIX, Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_RED, UniformData.COLOR_CODE_WHITE, UniformData.MAIN_COLOR_INDEX_RED)
		};
	}
	
	// ---------------------------------------
	//			PLAYERS CALL METHODS
	// ---------------------------------------
	// DEFAULT TEAM LEVEL IS 12
	public static PlayerStats getPlayerStats(int _player_index) 			{ return getPlayerStats(_player_index, DEFAULT_TEAM_LEVEL); }
	/// <summary>
	/// The level is 12 plus _plus_level, before the per-player bonus. For example, _plus_level -2
	/// gives 10, and player 2 is then computed at 10 + 3 = 13.
	/// </summary>
	public static PlayerStats getPlayerStats_AddLevel(int _player_index, int _plus_level) { return getPlayerStats(_player_index, DEFAULT_TEAM_LEVEL + _plus_level); }
	
	/// <summary>
	/// Sets appearance defaults, runs the branch matching _player_index (0 to 15) to call
	/// Teams.calcPlayerStats with _team_level plus 1 to 3, applies any overrides, then converts the
	/// power lists and recalculates the level.
	/// </summary>
	public static PlayerStats getPlayerStats(int _player_index, int _team_level) 
		{
			// Each call creates its own PlayerStats, so no state is shared between players.
			var _stats = new PlayerStats();
			// One list per special-power category; only players 1 and 10 add anything.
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
			// These are defaults for every player. Overrides for players 1 and 10 are written
			// after their calcPlayerStats call, so they win.
			_stats.hair_texture = LanguageHandler.HairTextureIndexDefault;
			_stats.skin = 1;
			_stats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
			// Individual Power Values
			if(_player_index == 0) Teams.calcPlayerStats("Ferreira", 1, Teams.PROFILE_GK_FULL, _team_level + 2, _stats);
			else if(_player_index == 1) 
				{
					// At the default level this player is computed at 12 + 2 = 14.
					Teams.calcPlayerStats("Godoy", 2, Teams.PROFILE_DF_WING, _team_level + 2, _stats);
					// Changes the skin to dark and adds one level-0 tackle power to the tackles
					// list.
					_stats.skin = Teams.SKIN_TYPE_DARK;
					_temp_tackles.Add(PowerData.getPower(PowerData.SPECIAL_ID_TACKLE_L0));
				}
			else if(_player_index == 2) Teams.calcPlayerStats("Morales", 4, Teams.PROFILE_DF_CENTER, _team_level + 3, _stats);
			else if(_player_index == 3) Teams.calcPlayerStats("Dominguez", 3, Teams.PROFILE_DF_CENTER, _team_level + 2, _stats);
			else if(_player_index == 4) Teams.calcPlayerStats("Moreno", 5, Teams.PROFILE_DF_WING, _team_level + 3, _stats);
			else if(_player_index == 5) Teams.calcPlayerStats("Carrizo", 6, Teams.PROFILE_MF_DEFENDER, _team_level + 2, _stats);
			else if(_player_index == 6) Teams.calcPlayerStats("Peralta", 8, Teams.PROFILE_MF_PASSER, _team_level + 3, _stats);
			else if(_player_index == 7) Teams.calcPlayerStats("Quiroga", 7, Teams.PROFILE_MF_PASSER, _team_level + 2, _stats);
			else if(_player_index == 8) Teams.calcPlayerStats("Ojeda", 10, Teams.PROFILE_MF_DRIBBLER, _team_level + 3, _stats);
			else if(_player_index == 9) Teams.calcPlayerStats("Ledesma", 9, Teams.PROFILE_FW_DRIBBLER_PASSER, _team_level + 3, _stats);
			else if(_player_index == 10) 
				{
					// Player 10 is computed at 14 at the default level.
					Teams.calcPlayerStats("Ponce", 11, Teams.PROFILE_FW_SHOOTER, _team_level + 2, _stats);
					// Replaces the hair model with the army style and the hair colour with red.
					_stats.hair_model = Teams.HAIR_TYPE_ARMY;
					_stats.hair_color_id = Teams.HAIR_COLOR_ID_RED;
					// One level-0 ground-shot power becomes this player's only special.
					_temp_shoots_ground.Add(PowerData.getPower(PowerData.SPECIAL_ID_SHOOT_L0));
				}
			else if(_player_index == 11) Teams.calcPlayerStats("Cardozo", 12, Teams.PROFILE_DF_CENTER, _team_level + 2, _stats);
			else if(_player_index == 12) Teams.calcPlayerStats("Villalba", 13, Teams.PROFILE_DF_WING, _team_level + 1, _stats);
			else if(_player_index == 13) Teams.calcPlayerStats("Ramos", 15, Teams.PROFILE_MF_PASSER, _team_level + 2, _stats);
			else if(_player_index == 14) Teams.calcPlayerStats("Coronel", 16, Teams.PROFILE_FW_DRIBBLER_SHOOTER, _team_level + 1, _stats);
			else if(_player_index == 15) Teams.calcPlayerStats("Vargas", 18, Teams.PROFILE_GK_STOPPER, _team_level + 1, _stats);
			// Update THE ARRAYS
			_stats.special_passes_ground = _temp_passes_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
			// ToBuiltin produces a typed PowerData[] for each category, and empty lists become
			// zero-length arrays.
			_stats.special_shoots_ground = _temp_shoots_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
			_stats.special_shoots_air = _temp_shoots_air.ToBuiltin(typeof(PowerData)) as PowerData[];
			_stats.special_tackles = _temp_tackles.ToBuiltin(typeof(PowerData)) as PowerData[];
			_stats.special_attack_speed = _temp_attack_speed.ToBuiltin(typeof(PowerData)) as PowerData[];
			_stats.special_defense_speed = _temp_defense_speed.ToBuiltin(typeof(PowerData)) as PowerData[];
			_stats.special_dribbling = _temp_dribbling.ToBuiltin(typeof(PowerData)) as PowerData[];
			_stats.special_attack_boost = _temp_attack_boost.ToBuiltin(typeof(PowerData)) as PowerData[];

			// Must run after all the special arrays are set. For an index outside 0 to 15 no
			// branch ran, so it only sees the defaults and empty arrays.
			Teams.calcPlayerStatsLevel(_stats);
			return _stats;
		}
}
