/*
 * Supplies fixed setup data for one team: logo colours, kit colours, AI strategy settings and
 * stats for player slots 0 to 15. Player data flows one way. The two short getPlayerStats
 * overloads only work out a team level from DEFAULT_TEAM_LEVEL and hand it to the three-argument
 * overload. That overload fills a fresh PlayerStats through Teams.calcPlayerStats, adds any
 * special powers, and ends with Teams.calcPlayerStatsLevel. Every getter builds new objects on
 * each call, and the only shared state is the public static default level.
 */
using System;
using System.Collections.Generic;
using System.Linq;

[Serializable]
public class EcuadorLatamTr2015_Stats : STUBTeam_Stats
{
	/// <summary>
	/// Base level that each player's own offset is added to when the caller passes no level. It is
	/// a public mutable static, so changing it changes what both short getPlayerStats overloads
	/// return on later calls.
	/// </summary>
	[NonSerialized]
	public static int DEFAULT_TEAM_LEVEL = 19;

	/// <summary>
	/// Builds a new LogoData on every call from literal values. Each colour is a Unity RGBA value
	/// in the 0 to 1 range with alpha 1. The meaning of each integer and colour slot is set by the
	/// LogoData constructor.
	/// </summary>
	public static LogoData getTeamLogoData()
	{
		return new LogoData(8, new UnityEngine.Color(0.1372549f, 0.1882353f, 0.2941177f, 1f), new UnityEngine.Color(0.1372549f, 0.1882353f, 0.2941177f, 1f), new UnityEngine.Color(0.1372549f, 0.1882353f, 0.2941177f, 1f), 0, new UnityEngine.Color(0.9843137f, 0.8156863f, 0.08627451f, 1f), new UnityEngine.Color(0.8509804f, 0f, 0.0627451f, 1f), new UnityEngine.Color(0f, 0.07843138f, 0.5490196f, 1f), -1, -1, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, new UnityEngine.Color(0f, 0f, 0f, 1f), 4, -1, new UnityEngine.Color(0.5808823f, 0.03844074f, 0.03844074f, 1f), new UnityEngine.Color(0.7294118f, 0.1490196f, 0.1490196f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR);
	}

	/// <summary>
	/// Returns four kits in slot order. Slots 0 and 1 are built here from literal colours, and each
	/// ends with a matching main colour index and colour code pair. Slots 2 and 3 are the static
	/// default_uniform3 and default_uniform4 from STUBTeam_Stats, not objects built here.
	/// </summary>
	public static UniformData[] getTeamUniformDataList(int _team_id)
	{
		return new UniformData[4]
		{
			new UniformData(0, new UnityEngine.Color(0.9960784f, 0.9960784f, 0f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 7, new UnityEngine.Color(0.0627f, 0.023f, 0.545f, 1f), new UnityEngine.Color(0.4926471f, 0.03260164f, 0.09922881f, 1f), UniformData.TRANSP_COLOR, 2, new UnityEngine.Color(0.0627f, 0.023f, 0.545f, 1f), new UnityEngine.Color(0.0627f, 0.023f, 0.545f, 1f), new UnityEngine.Color(0.0627f, 0.023f, 0.545f, 1f), 1, new UnityEngine.Color(0.0627f, 0.023f, 0.545f, 1f), new UnityEngine.Color(0.9960784f, 0.9960784f, 0f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new UnityEngine.Color(0.4926471f, 0.03260164f, 0.09922881f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, new UnityEngine.Color(0.9960784f, 0.9960784f, 0f, 1f), 0, new UnityEngine.Color(0f, 0.917f, 1f, 1f), new UnityEngine.Color(1f, 1f, 1f, 1f), new UnityEngine.Color(0.176f, 0.113f, 0.505f, 1f), new UnityEngine.Color(0.176f, 0.113f, 0.505f, 1f), new UnityEngine.Color(0.0627f, 0.023f, 0.545f, 1f), new UnityEngine.Color(1f, 1f, 1f, 1f), new UnityEngine.Color(1f, 1f, 1f, 1f), -0.0425f, 0f, UniformData.MAIN_COLOR_INDEX_YELLOW, UniformData.COLOR_CODE_YELLOW),
			new UniformData(2, new UnityEngine.Color(0.0627f, 0.023f, 0.545f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 7, new UnityEngine.Color(0.9960784f, 0.9960784f, 0f, 1f), new UnityEngine.Color(0.4926471f, 0.03260164f, 0.09922881f, 1f), UniformData.TRANSP_COLOR, 2, new UnityEngine.Color(1f, 1f, 1f, 1f), new UnityEngine.Color(0.9960784f, 0.9960784f, 0.9960784f, 1f), new UnityEngine.Color(0.9921569f, 0.9921569f, 0.9921569f, 1f), 1, new UnityEngine.Color(0.0627f, 0.023f, 0.545f, 1f), new UnityEngine.Color(0.9960784f, 0.9960784f, 0.9960784f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new UnityEngine.Color(0.0627f, 0.023f, 0.545f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, new UnityEngine.Color(1f, 1f, 1f, 1f), 0, new UnityEngine.Color(0f, 0.917f, 1f, 1f), new UnityEngine.Color(1f, 1f, 1f, 1f), new UnityEngine.Color(0.176f, 0.113f, 0.505f, 1f), new UnityEngine.Color(0.176f, 0.113f, 0.505f, 1f), new UnityEngine.Color(1f, 1f, 1f, 1f), new UnityEngine.Color(1f, 1f, 1f, 1f), new UnityEngine.Color(1f, 1f, 1f, 1f), -0.0425f, 0f, UniformData.MAIN_COLOR_INDEX_BLUE, UniformData.COLOR_CODE_BLUE),
			STUBTeam_Stats.default_uniform3,
			STUBTeam_Stats.default_uniform4
		};
	}

	/// <summary>
	/// Builds a new TeamStrategyData on each call, so one caller's edits never reach another
	/// caller. It uses a 4-4-2 formation with all three lines in the linea style, aggression 0.5
	/// and teamwork 0.8. The three finalization slots hold three different strategies, while both
	/// pre-finalization slots hold the same value.
	/// </summary>
	public static TeamStrategyData getTeamStrategyData()
	{
		TeamStrategyData teamStrategyData = new TeamStrategyData();
		teamStrategyData.formation = FormationData.FORMATION_GENERAL_4_4_2;
		teamStrategyData.df_style = FormationData.FORMATION_DF_LINEA;
		teamStrategyData.mf_style = FormationData.FORMATION_MF_LINEA;
		teamStrategyData.fw_style = FormationData.FORMATION_FW_LINEA;
		teamStrategyData.ai_aggression = 0.5f;
		teamStrategyData.ai_teamwork = 0.8f;
		teamStrategyData.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_FILTERING;
		teamStrategyData.finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
		teamStrategyData.finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER;
		teamStrategyData.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		teamStrategyData.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		teamStrategyData.team_difficulty = MatchControl.DIFFICULTY_NORMAL;
		return teamStrategyData;
	}

	/// <summary>
	/// Builds three kits that refer to resources by name. Each name is UNIF_PREFFIX, then this
	/// team's entry in Teams.team_res_filename, then a suffix, joined by Boo runtime addition.
	/// _team_id is used directly as an index into team_res_filename, so it must be within that
	/// collection's range.
	/// </summary>
	public static UniformData[] getTeamUniformDataList_Old(int _team_id)
	{
		return new UniformData[3]
		{
			new UniformData(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Teams.UNIF_PREFFIX, Teams.team_res_filename[_team_id]), Teams.UNIF_01_SUFFIX), Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_YELLOW, UniformData.COLOR_CODE_BLUE, UniformData.MAIN_COLOR_INDEX_YELLOW),
			new UniformData(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Teams.UNIF_PREFFIX, Teams.team_res_filename[_team_id]), Teams.UNIF_02_SUFFIX), Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_BLUE, UniformData.COLOR_CODE_WHITE, UniformData.MAIN_COLOR_INDEX_BLUE),
			new UniformData(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Teams.UNIF_PREFFIX, Teams.team_res_filename[_team_id]), Teams.UNIF_02_SUFFIX), Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_BLUE, UniformData.COLOR_CODE_WHITE, UniformData.MAIN_COLOR_INDEX_BLUE)
		};
	}

	/// <summary>
	/// Reads DEFAULT_TEAM_LEVEL at call time, so the result follows any earlier change to that
	/// static.
	/// </summary>
	public static PlayerStats getPlayerStats(int _player_index)
	{
		return getPlayerStats(_player_index, DEFAULT_TEAM_LEVEL);
	}

	/// <summary>
	/// _plus_level shifts the team level before each player's own offset. For example, a
	/// _plus_level of 2 gives 19 + 2 = 21, and slot 2 (offset +3) is then built at level 24. A
	/// negative value lowers the level in the same way.
	/// </summary>
	public static PlayerStats getPlayerStats_AddLevel(int _player_index, int _plus_level)
	{
		return getPlayerStats(_player_index, DEFAULT_TEAM_LEVEL + _plus_level);
	}

	/// <summary>
	/// Builds one player. Appearance defaults are set first. The branch for _player_index then
	/// passes a display string, a number, a profile constant and the team level plus that slot's
	/// offset of 1 to 3 to calcPlayerStats. Some slots also change their look or get one level-0
	/// special power. Last, every power list becomes an array and calcPlayerStatsLevel finishes the
	/// object.
	/// </summary>
	public static PlayerStats getPlayerStats(int _player_index, int _team_level)
	{
		PlayerStats playerStats = new PlayerStats();
		// One list per power category. All eight are turned into arrays below, so a category that
		// no branch fills ends up as an empty array, not null.
		List<PowerData> special_passes_ground = new List<PowerData>();
		List<PowerData> special_shoots_ground = new List<PowerData>();
		List<PowerData> special_shoots_air = new List<PowerData>();
		List<PowerData> special_tackles = new List<PowerData>();
		List<PowerData> special_attack_speed = new List<PowerData>();
		List<PowerData> special_defense_speed = new List<PowerData>();
		List<PowerData> special_dribbling = new List<PowerData>();
		List<PowerData> special_attack_boost = new List<PowerData>();
		// Shared looks for every slot. A branch that needs a different look overwrites these after
		// its calcPlayerStats call, so those overrides are the last writes to these fields in this
		// method.
		playerStats.hair_model = Teams.HAIR_TYPE_DEFAULT;
		playerStats.hair_texture = LanguageHandler.HairTextureIndexDefault;
		playerStats.skin = 1;
		playerStats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
		// Offsets spread the levels across slots. With the default level 19, slot 0 gets 21, slot
		// 2 gets 22 and slot 11 gets 20. An index outside 0 to 15 matches no branch:
		// calcPlayerStats is never called, and the result holds only the defaults above and empty
		// power arrays.
		if (_player_index == 0)
		{
			Teams.calcPlayerStats("Diab", 1, Teams.PROFILE_GK_FULL, _team_level + 2, playerStats);
		}
		else if (_player_index == 1)
		{
			Teams.calcPlayerStats("Sánchez", 2, Teams.PROFILE_DF_WING, _team_level + 2, playerStats);
		}
		else if (_player_index == 2)
		{
			Teams.calcPlayerStats("Burneo", 4, Teams.PROFILE_DF_CENTER, _team_level + 3, playerStats);
		}
		else if (_player_index == 3)
		{
			Teams.calcPlayerStats("Allende", 3, Teams.PROFILE_DF_CENTER, _team_level + 2, playerStats);
			// Besides its stats, this slot gets a different hair model and skin, plus a level-0
			// tackle power. The power is added to its list so the array step below picks it up.
			playerStats.hair_model = Teams.HAIR_TYPE_BALD;
			playerStats.skin = 2;
			special_tackles.Add(PowerData.getPower(PowerData.SPECIAL_ID_TACKLE_L0));
		}
		else if (_player_index == 4)
		{
			Teams.calcPlayerStats("Rodriguez", 5, Teams.PROFILE_DF_WING, _team_level + 3, playerStats);
		}
		else if (_player_index == 5)
		{
			Teams.calcPlayerStats("Jimenez", 6, Teams.PROFILE_MF_DRIBBLER, _team_level + 2, playerStats);
		}
		else if (_player_index == 6)
		{
			Teams.calcPlayerStats("Guamán", 10, Teams.PROFILE_MF_PASSER, _team_level + 2, playerStats);
		}
		else if (_player_index == 7)
		{
			Teams.calcPlayerStats("Eperas", 7, Teams.PROFILE_MF_DEFENDER, _team_level + 3, playerStats);
			// This slot changes hair colour and skin and gets a level-0 ground pass power.
			playerStats.hair_color_id = Teams.HAIR_COLOR_ID_BROWN;
			playerStats.skin = 0;
			special_passes_ground.Add(PowerData.getPower(PowerData.SPECIAL_ID_PASS_L0));
		}
		else if (_player_index == 8)
		{
			Teams.calcPlayerStats("Romero", 8, Teams.PROFILE_MF_PASSER, _team_level + 3, playerStats);
		}
		else if (_player_index == 9)
		{
			Teams.calcPlayerStats("Borrero", 9, Teams.PROFILE_FW_DRIBBLER_PASSER, _team_level + 3, playerStats);
		}
		else if (_player_index == 10)
		{
			Teams.calcPlayerStats("Calero", 11, Teams.PROFILE_FW_SHOOTER, _team_level + 2, playerStats);
			// This slot changes only its skin and gets a level-0 ground shot power.
			playerStats.skin = 2;
			special_shoots_ground.Add(PowerData.getPower(PowerData.SPECIAL_ID_SHOOT_L0));
		}
		else if (_player_index == 11)
		{
			Teams.calcPlayerStats("Flores", 13, Teams.PROFILE_DF_CENTER, _team_level + 1, playerStats);
		}
		else if (_player_index == 12)
		{
			Teams.calcPlayerStats("Espinosa", 14, Teams.PROFILE_MF_PASSER, _team_level + 2, playerStats);
		}
		else if (_player_index == 13)
		{
			Teams.calcPlayerStats("Castro", 16, Teams.PROFILE_MF_SHOOTER, _team_level + 1, playerStats);
		}
		else if (_player_index == 14)
		{
			Teams.calcPlayerStats("Mendoza", 18, Teams.PROFILE_FW_DRIBBLER_PASSER, _team_level + 2, playerStats);
		}
		else if (_player_index == 15)
		{
			Teams.calcPlayerStats("Castillo", 19, Teams.PROFILE_GK_DEFENDER, _team_level + 1, playerStats);
		}
		// Arrays are built after the branch so they capture whatever that branch added. Each call
		// yields arrays made from its own local lists.
		playerStats.special_passes_ground = special_passes_ground.ToArray();
		playerStats.special_shoots_ground = special_shoots_ground.ToArray();
		playerStats.special_shoots_air = special_shoots_air.ToArray();
		playerStats.special_tackles = special_tackles.ToArray();
		playerStats.special_attack_speed = special_attack_speed.ToArray();
		playerStats.special_defense_speed = special_defense_speed.ToArray();
		playerStats.special_dribbling = special_dribbling.ToArray();
		playerStats.special_attack_boost = special_attack_boost.ToArray();
		// Runs last, once the name, profile, looks and every power array are set on playerStats.
		Teams.calcPlayerStatsLevel(playerStats);
		return playerStats;
	}
}
