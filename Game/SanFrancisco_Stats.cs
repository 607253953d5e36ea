/*
 * Supplies the fixed data for one team: its logo, its match uniforms, its AI strategy and the
 * stats of a 16-player roster. Every member is static and builds a new object on each call, so
 * there is no shared mutable state apart from DEFAULT_TEAM_LEVEL. Player stats flow through one
 * path. The two convenience overloads compute a team level and forward it to getPlayerStats(int,
 * int). That method seeds default looks, picks the player's branch and hands the result to
 * Teams.calcPlayerStats and Teams.calcPlayerStatsLevel, in that order.
 */
using UnityEngine;
using System.Collections.Generic;
using GamepadInput;
using UnityEngine.SceneManagement;

[System.Serializable]
public class SanFrancisco_Stats : STUBTeam_Stats {

	/// <summary>
	/// Base level that each roster slot's offset is added to. It is a mutable static, so assigning
	/// it at runtime changes the result of every later getPlayerStats or getPlayerStats_AddLevel
	/// call that does not pass an explicit level.
	/// </summary>
	[System.NonSerialized]
    public static int DEFAULT_TEAM_LEVEL = 4;
	
	/// <summary>
	/// Builds a new LogoData on every call, so callers may change the result without touching other
	/// callers. Every Color is given as RGBA floats in Unity's 0–1 range with full alpha.
	/// UniformData.TRANSP_COLOR fills the colour slots this logo does not use.
	/// </summary>
	public static LogoData getTeamLogoData()
	{
		return new LogoData(2,new Color(0.03000092f,0.01070502f,0.1323529f,1),new Color(0.03000092f,0.01070502f,0.1323529f,1),new Color(0.03000092f,0.01070502f,0.1323529f,1),5,
		                    new Color(0.003921569f,0.003921569f,0.4627451f,1),new Color(0.6764706f,0.0596886f,0.0596886f,1),UniformData.TRANSP_COLOR,
		                    6,-1,new Color(0,0,0,1),new Color(1,1,1,1),new Color(0.0931012f,0.7029828f,0.9044118f,1),
		                    -1,4,new Color(0.1323529f,0.1137484f,0.03600779f,1),new Color(0.9254902f,0.7333333f,0,1),new Color(0.9264706f,0.9080049f,0.8379109f,1),UniformData.TRANSP_COLOR);
	}
    /// <summary>
    /// Returns a new four-element array. Slots 0 and 1 are this team's own uniforms, each ending
    /// with the main-colour index and colour code that match its dominant colour (blue, then red).
    /// Slots 2 and 3 are the defaults shared through STUBTeam_Stats.
    /// </summary>
    public static UniformData[] getTeamUniformDataList(int _team_id)
    {
        return new UniformData[]{
					new UniformData(// a azul go rojo
                                    0,new Color(0.254902f,0.3333333f,0.6784314f,1),UniformData.TRANSP_COLOR,UniformData.TRANSP_COLOR,UniformData.TRANSP_COLOR,
									9,new Color(0.6470588f,0.1254902f,0.1294118f,1),new Color(0.6470588f,0.1254902f,0.1294118f,1),new Color(1,1,1,1),
									1,new Color(1f,1f,1f,1f),new Color(0.6470588f,0.1254902f,0.1294118f,1),new Color(0.6470588f,0.1254902f,0.1294118f,1),
									0,new Color(0.254902f,0.3333333f,0.6784314f,1),new Color(0.6470588f,0.1254902f,0.1294118f,1),UniformData.TRANSP_COLOR,UniformData.TRANSP_COLOR,
									0,new Color(0.254902f,0.3333333f,0.6784314f,1),new Color(1,1,1,1),UniformData.TRANSP_COLOR,UniformData.TRANSP_COLOR,
									0,new Color(0f,0.9172413f,1f,1),new Color(1,1,1,1),
									new Color(0.08448867f,0.04736161f,0.5367647f,1),new Color(0.04400951f,0.04558225f,0.2720588f,1),new Color(1,1,1,1),UniformData.TRANSP_COLOR,
									new Color(1f,1f,1f,1),-0.0425f,-0.005f,UniformData.MAIN_COLOR_INDEX_BLUE,UniformData.COLOR_CODE_BLUE)
					,
					new UniformData(// a rojo go azul
                                    0,new Color(0.5220588f,0.06909603f,0.09721095f,1),UniformData.TRANSP_COLOR,UniformData.TRANSP_COLOR,UniformData.TRANSP_COLOR,
									9,new Color(0.254902f,0.3333333f,0.6784314f,1),new Color(0.254902f,0.3333333f,0.6784314f,1),new Color(1,1,1,1),
									1,new Color(1f,1f,1f,1f),new Color(0.6470588f,0.1254902f,0.1294118f,1),new Color(0.6470588f,0.1254902f,0.1294118f,1),
									0,new Color(0.5220588f,0.06909603f,0.09721095f,1),new Color(0.254902f,0.3333333f,0.6784314f,1),UniformData.TRANSP_COLOR,UniformData.TRANSP_COLOR,
									0,new Color(0.5220588f,0.06909603f,0.09721095f,1),new Color(0.254902f,0.3333333f,0.6784314f,1),UniformData.TRANSP_COLOR,UniformData.TRANSP_COLOR,
									0,new Color(0f,0.9172413f,1f,1),new Color(1,1,1,1),
									new Color(0.08448867f,0.04736161f,0.5367647f,1),new Color(0.04400951f,0.04558225f,0.2720588f,1),new Color(1,1,1,1),UniformData.TRANSP_COLOR,
									new Color(1f,1f,1f,1),-0.0425f,-0.005f,UniformData.MAIN_COLOR_INDEX_RED,UniformData.COLOR_CODE_RED)
					,
					STUBTeam_Stats.default_uniform3,
					STUBTeam_Stats.default_uniform4
		};
    }

    /// <summary>
    /// Creates a fresh strategy object on each call: a 4-4-2 with a line defence, a diamond
    /// midfield and a line attack. Three finalization strategies and two pre-finalization slots are
    /// filled in, and both pre-finalization slots hold the same value.
    /// </summary>
    public static TeamStrategyData getTeamStrategyData()
    {
        TeamStrategyData _team_strategy_data = new TeamStrategyData();
        _team_strategy_data.formation = FormationData.FORMATION_GENERAL_4_4_2;
        _team_strategy_data.df_style = FormationData.FORMATION_DF_LINEA;
        _team_strategy_data.mf_style = FormationData.FORMATION_MF_ROMBO;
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
	/// The new modifier hides the same-named static member of STUBTeam_Stats, so a call made
	/// through the base type still reaches the base version. Each resource name is
	/// Teams.UNIF_PREFFIX + the team's filename + a suffix, so _team_id must be a valid index into
	/// Teams.team_res_filename. The last two entries are built from the same arguments.
	/// </summary>
	public static new UniformData[] getTeamUniformDataList_Old (int _team_id)
	{
		return new UniformData[]{
			new UniformData(Teams.UNIF_PREFFIX+Teams.team_res_filename[_team_id]+Teams.UNIF_01_SUFFIX,Teams.team_res_filename[_team_id],
				            UniformData.COLOR_CODE_RED,UniformData.COLOR_CODE_BLUE,UniformData.MAIN_COLOR_INDEX_RED),
			new UniformData(Teams.UNIF_PREFFIX+Teams.team_res_filename[_team_id]+Teams.UNIF_02_SUFFIX,Teams.team_res_filename[_team_id],
				            UniformData.COLOR_CODE_WHITE,UniformData.COLOR_CODE_RED,UniformData.MAIN_COLOR_INDEX_WHITE),
			new UniformData(Teams.UNIF_PREFFIX+Teams.team_res_filename[_team_id]+Teams.UNIF_02_SUFFIX,Teams.team_res_filename[_team_id],
				            UniformData.COLOR_CODE_WHITE,UniformData.COLOR_CODE_RED,UniformData.MAIN_COLOR_INDEX_WHITE),
		};
	}

    /// <summary>
    /// Shortcut that uses the team's default level. With DEFAULT_TEAM_LEVEL at 4, player 0 is
    /// calculated at level 4 + 2 = 6.
    /// </summary>
    public static PlayerStats getPlayerStats(int _player_index)
    {
        return SanFrancisco_Stats.getPlayerStats(_player_index, SanFrancisco_Stats.DEFAULT_TEAM_LEVEL);
    }

    /// <summary>
    /// Raises the whole roster by _plus_level on top of the default. For example, (9, 2) gives 4 +
    /// 2 = 6 as the team level, and player 9's +3 offset then makes it 9. A negative value lowers
    /// the level the same way.
    /// </summary>
    public static PlayerStats getPlayerStats_AddLevel(int _player_index, int _plus_level)
    {
        return SanFrancisco_Stats.getPlayerStats(_player_index, SanFrancisco_Stats.DEFAULT_TEAM_LEVEL + _plus_level);
    }

    /// <summary>
    /// Builds one player's stats for slot _player_index (0–15) at the given team level. Each slot
    /// adds its own +1 to +3 offset before calling Teams.calcPlayerStats. An index outside 0–15
    /// matches no branch, so the player keeps only the default looks and empty special-move arrays,
    /// yet still goes through calcPlayerStatsLevel.
    /// </summary>
    public static PlayerStats getPlayerStats(int _player_index, int _team_level)
    {
       
        PlayerStats _player_stats = new PlayerStats();
		// One temporary list per special-move category. A branch adds powers to these lists, and
		// they become arrays only after the branch chain has run.
		List<PowerData> special_passes_ground_temp = new List<PowerData>();
		List<PowerData> special_shoots_ground_temp = new List<PowerData>();
		List<PowerData> special_shoots_air_temp = new List<PowerData>();
		List<PowerData> special_tackles_temp = new List<PowerData>();
		List<PowerData> special_attack_speed_temp = new List<PowerData>();
		List<PowerData> special_defense_speed_temp = new List<PowerData>();
		List<PowerData> special_dribbling_temp = new List<PowerData>();
		List<PowerData> special_attack_boost_temp = new List<PowerData>();
        // Appearance defaults are set before the branch chain so that a branch can override single
        // fields, as slot 7 does, while every other slot keeps these values.
        _player_stats.hair_model = Teams.HAIR_TYPE_DEFAULT;
        _player_stats.hair_texture = LanguageHandler.HairTextureIndexDefault;
        _player_stats.skin = 1;
        _player_stats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
		
        // Slots are checked in order and the first match wins. Each branch makes exactly one
        // calcPlayerStats call, passing a name, a number, a position profile and the offset team
        // level.
        if (_player_index == 0)
        {
			// Worked example: at the default level 4, the goalkeeper in slot 0 is calculated at
			// level 6 with the full goalkeeper profile.
			Teams.calcPlayerStats("Galarza", 1, Teams.PROFILE_GK_FULL, _team_level + 2, _player_stats);
		}
        else if (_player_index == 1)
        {
			Teams.calcPlayerStats("Quishpe", 3, Teams.PROFILE_DF_WING, _team_level + 3, _player_stats);
		}
        else if (_player_index == 2)
        {
			Teams.calcPlayerStats("Saltos", 4, Teams.PROFILE_DF_CENTER, _team_level + 2, _player_stats);
		}
        else if (_player_index == 3)
        {
			Teams.calcPlayerStats("Obando", 2, Teams.PROFILE_DF_CENTER, _team_level + 3, _player_stats);
		}
        else if (_player_index == 4)
        {
			Teams.calcPlayerStats("Torres", 5, Teams.PROFILE_DF_WING, _team_level + 2, _player_stats);
		}
        else if (_player_index == 5)
        {
			Teams.calcPlayerStats("Moreira", 6, Teams.PROFILE_MF_DEFENDER, _team_level + 2, _player_stats);
		}
        else if (_player_index == 6)
        {
			Teams.calcPlayerStats("Torreon", 8, Teams.PROFILE_MF_PASSER, _team_level + 2, _player_stats);
		}
        else if (_player_index == 7)
        {
			Teams.calcPlayerStats("Guardado", 7, Teams.PROFILE_MF_PASSER, _team_level + 3, _player_stats);
			// These overrides come after calcPlayerStats, so they win over anything that call may
			// have set for skin or hair model.
			_player_stats.skin = Teams.SKIN_TYPE_LIGHT;
			_player_stats.hair_model = Teams.HAIR_TYPE_ARMY;
			// This slot is the only one on this team that gets a special power: one ground pass.
			special_passes_ground_temp.Add(PowerData.getPower(PowerData.SPECIAL_ID_PASS_L0));
		}
        else if (_player_index == 8)
        {
			Teams.calcPlayerStats("Romero", 10, Teams.PROFILE_MF_DRIBBLER, _team_level + 3, _player_stats);
		}
        else if (_player_index == 9)
        {
			Teams.calcPlayerStats("Argudo", 9, Teams.PROFILE_FW_SHOOTER, _team_level + 3, _player_stats);
		}
        else if (_player_index == 10)
        {
			Teams.calcPlayerStats("Imbaburras", 11, Teams.PROFILE_FW_DRIBBLER_SHOOTER, _team_level + 2, _player_stats);
		}
        else if (_player_index == 11)
        {
			Teams.calcPlayerStats("Azuero", 12, Teams.PROFILE_DF_CENTER, _team_level + 2, _player_stats);
		}
        else if (_player_index == 12)
        {
			Teams.calcPlayerStats("Padilla", 13, Teams.PROFILE_MF_SHOOTER, _team_level + 1, _player_stats);
		}
        else if (_player_index == 13)
        {
			Teams.calcPlayerStats("Andrade", 16, Teams.PROFILE_FW_SHOOTER, _team_level + 1, _player_stats);
		}
        else if (_player_index == 14)
        {
			Teams.calcPlayerStats("Perez", 15, Teams.PROFILE_FW_SHOOTER, _team_level + 2, _player_stats);
		}
        else if (_player_index == 15)
        {
			Teams.calcPlayerStats("Valencia", 18, Teams.PROFILE_GK_STOPPER, _team_level + 1, _player_stats);
		}
		// Each list becomes an array even when it is empty, so every special-move array on the
		// returned player is non-null.
		_player_stats.special_passes_ground = special_passes_ground_temp.ToArray();
		_player_stats.special_shoots_ground = special_shoots_ground_temp.ToArray();
		_player_stats.special_shoots_air = special_shoots_air_temp.ToArray();
		_player_stats.special_tackles = special_tackles_temp.ToArray();
		_player_stats.special_attack_speed = special_attack_speed_temp.ToArray();
		_player_stats.special_defense_speed = special_defense_speed_temp.ToArray();
		_player_stats.special_dribbling = special_dribbling_temp.ToArray();
		_player_stats.special_attack_boost = special_attack_boost_temp.ToArray();
		// The level calculation runs last, after the profile stats and all special-move arrays
		// have been assigned.
		Teams.calcPlayerStatsLevel(_player_stats);
        return _player_stats;
    }
}
