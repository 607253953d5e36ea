/*
 * Supplies the fixed data for one team: its logo, its kit list, its AI strategy settings and the
 * stats of its sixteen squad players. Every member is static, so callers use the class itself and
 * never need an instance. The two shorter getPlayerStats overloads only choose the team level and
 * then call the three-argument version. That version fills a fresh PlayerStats through
 * Teams.calcPlayerStats, attaches any special powers, and finishes with
 * Teams.calcPlayerStatsLevel, so its result depends on helpers in Teams and PowerData.
 */
using Boo.Lang;
using System;
using UnityEngine;

using Array = UnityScript.Lang.Array;

/// <summary>
/// Holds no instance state; it is Serializable and has a public parameterless constructor, but all
/// of its data comes from static methods.
/// </summary>
[Serializable]
public class ArgentinaLatamTr2015_Stats : STUBTeam_Stats
{
	public ArgentinaLatamTr2015_Stats()
	{
	}

	/// <summary>
	/// Base level for the one- and two-argument player lookups. It is a public static that is not
	/// readonly, so assigning it changes the level of every later lookup for this team, and each
	/// player then adds its own offset on top.
	/// </summary>
	[NonSerialized]
	public static int DEFAULT_TEAM_LEVEL = 23;

	/// <summary>
	/// Builds a new LogoData on every call, so a caller can change the result without affecting
	/// later calls. The arguments are positional integers and colors in the order the LogoData
	/// constructor expects, with UniformData.TRANSP_COLOR passed in some of the color slots.
	/// </summary>
	public static LogoData getTeamLogoData()
	{
		return new LogoData(8, new Color(0.1372549f, 0.1882353f, 0.2941177f, 1f), new Color(0.1372549f, 0.1882353f, 0.2941177f, 1f), new Color(0.1372549f, 0.1882353f, 0.2941177f, 1f), 0, new Color(0.454902f, 0.6588235f, 0.8470588f, 1f), new Color(0.454902f, 0.6588235f, 0.8509804f, 1f), new Color(1f, 1f, 1f, 1f), -1, -1, new Color(0.03529412f, 0.1215686f, 0.2470588f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 7, -1, new Color(0.04903506f, 0.004217132f, 0.2867647f, 1f), new Color(0.8078431f, 0.627451f, 0.08627451f, 1f), new Color(0.5808823f, 0.4520463f, 0.06833909f, 1f), UniformData.TRANSP_COLOR);
	}

	/// <summary>
	/// Returns four kits in a fixed order: the two defined here, then the two shared default kits
	/// from STUBTeam_Stats. _team_id is never read, so every value gives the same list. The first
	/// two entries are new objects on each call, but the shared defaults are the same static
	/// references every time.
	/// </summary>
	public static UniformData[] getTeamUniformDataList(int _team_id)
	{
		return new UniformData[]
		{
			new UniformData(0, new Color(0.6196079f, 0.7529412f, 0.9333333f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, new Color(0.4314446f, 0.6043305f, 0.8382353f, 1f), 3, new Color(1f, 1f, 1f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR,
				0, new Color(0.1226211f, 0.1287373f, 0.3970588f, 1f), new Color(0.1226211f, 0.1287373f, 0.3970588f, 1f), new Color(0.1226211f, 0.1287373f, 0.3970588f, 1f),
				0, new Color(0.1226211f, 0.1287373f, 0.3970588f, 1f), new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 1f), UniformData.TRANSP_COLOR,
				0, new Color(0.6196079f, 0.7529412f, 0.9333333f, 1f), new Color(0.1226211f, 0.1287373f, 0.3970588f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR,
				0, new Color(0.9960784f, 0.5960785f, 0f, 1f), new Color(1f, 1f, 1f, 1f), new Color(0.5955882f, 0.3872501f, 0.07882786f, 1f), new Color(0.25f, 0.1974629f, 0.1176471f, 1f),
				new Color(0.1226211f, 0.1287373f, 0.3970588f, 1f), new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 1f), -0.0425f, 0f, UniformData.MAIN_COLOR_INDEX_LIGHT_BLUE, UniformData.COLOR_CODE_LIGHT_BLUE, UniformData.COLOR_CODE_WHITE),
			new UniformData(0, new Color(0.1249519f, 0.3970588f, 0.1226211f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, new Color(0.1186004f, 0.3308824f, 0.116782f, 1f), 3, new Color(0.4062852f, 0.625f, 0.4044118f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR,
				0, new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 1f),
				0, new Color(0.1249519f, 0.3970588f, 0.1226211f, 1f), new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 1f), UniformData.TRANSP_COLOR,
				0, new Color(0.1249519f, 0.3970588f, 0.1226211f, 1f), new Color(1f, 1f, 1f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR,
				0, new Color(0.9960784f, 0.5960785f, 0f, 1f), new Color(1f, 1f, 1f, 1f), new Color(0.5955882f, 0.3872501f, 0.07882786f, 1f), new Color(0.25f, 0.1974629f, 0.1176471f, 1f),
				new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 1f), -0.0425f, 0f, UniformData.MAIN_COLOR_INDEX_GREEN, UniformData.COLOR_CODE_GREEN),
			STUBTeam_Stats.default_uniform3,
			STUBTeam_Stats.default_uniform4
		};
	}

	/// <summary>
	/// Returns a new object on each call, so a caller can adjust it for one match without changing
	/// the team's defaults. Both pre-finalization slots hold the same move.
	/// </summary>
	public static TeamStrategyData getTeamStrategyData()
	{
		TeamStrategyData tsd_await = new TeamStrategyData();
		tsd_await.formation = FormationData.FORMATION_GENERAL_4_3_3;
		tsd_await.df_style = FormationData.FORMATION_DF_LINEA;
		tsd_await.mf_style = FormationData.FORMATION_MF_LINEA;
		tsd_await.fw_style = FormationData.FORMATION_FW_LINEA;
		tsd_await.ai_aggression = 0.5f;
		tsd_await.ai_teamwork = 0.8f;
		tsd_await.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_FILTERING;
		tsd_await.finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
		tsd_await.finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER;
		tsd_await.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		tsd_await.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		tsd_await.team_difficulty = MatchControl.DIFFICULTY_NORMAL;
		return tsd_await;
	}

	/// <summary>
	/// Builds three kits whose resource names join Teams.UNIF_PREFFIX, this team's entry in
	/// Teams.team_res_filename and a suffix, so _team_id must be a valid index into that table. The
	/// second and third entries are built from identical arguments.
	/// </summary>
	public static UniformData[] getTeamUniformDataList_Old(int _team_id)
	{
		return new UniformData[]
		{
			new UniformData((Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_01_SUFFIX), Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_WHITE, UniformData.COLOR_CODE_LIGHT_BLUE, UniformData.COLOR_CODE_BLUE, UniformData.MAIN_COLOR_INDEX_LIGHT_BLUE),
			new UniformData((Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_02_SUFFIX), Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_BLUE, UniformData.COLOR_CODE_WHITE, UniformData.MAIN_COLOR_INDEX_BLUE),
			new UniformData((Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_02_SUFFIX), Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_BLUE, UniformData.COLOR_CODE_WHITE, UniformData.MAIN_COLOR_INDEX_BLUE)
		};
	}

	public static PlayerStats getPlayerStats(int _player_index)
	{
		// Uses the default level; with DEFAULT_TEAM_LEVEL at 23, player 2 is built at 23 + 3 = 26.
		return getPlayerStats(_player_index, DEFAULT_TEAM_LEVEL);
	}

	public static PlayerStats getPlayerStats_AddLevel(int _player_index, int _plus_level)
	{
		// Shifts the default level before the per-player offset is added. A _plus_level of 2 gives
		// 25, and player 0 then gets 25 + 2 = 27; a negative value lowers the level.
		return getPlayerStats(_player_index, (DEFAULT_TEAM_LEVEL + _plus_level));
	}

	/// <summary>
	/// Turns a squad index into a complete PlayerStats. Indices 0 to 15 each match one branch. Any
	/// other index matches none, so calcPlayerStats is never called and the result keeps only the
	/// appearance defaults and empty power arrays when calcPlayerStatsLevel runs.
	/// </summary>
	public static PlayerStats getPlayerStats(int _player_index, int _team_level)
	{
		PlayerStats lPlayerStats = new PlayerStats();

		Array lPowerListPassGround = new Array();
		Array lPowerListShootGround = new Array();
		Array lPowerListShootAir = new Array();
		Array lPowerListTackle = new Array();
		Array lPowerListAttackSpeed = new Array();
		Array lPowerListDefenseSpeed = new Array();
		Array lPowerListDribbling = new Array();
		Array lPowerListAttackBoost = new Array();

		// Appearance defaults for the whole squad, skin 0 and brown hair. A branch that needs a
		// different look overwrites them after its calcPlayerStats call.
		lPlayerStats.hair_model = Teams.HAIR_TYPE_DEFAULT;
		lPlayerStats.hair_texture = LanguageHandler.HairTextureIndexDefault;
		lPlayerStats.skin = 0;
		lPlayerStats.hair_color_id = Teams.HAIR_COLOR_ID_BROWN;

		// Each branch passes a name, a number, a role profile and the team level plus an offset of
		// 1 to 3 into Teams.calcPlayerStats, which writes into lPlayerStats.
		if (_player_index == 0)
			Teams.calcPlayerStats("Frondizi", 1, Teams.PROFILE_GK_FULL, (_team_level + 2), lPlayerStats);
		else if (_player_index == 1)
			Teams.calcPlayerStats("Cardozo", 3, Teams.PROFILE_DF_WING, (_team_level + 2), lPlayerStats);
		else if (_player_index == 2)
			Teams.calcPlayerStats("Maldonado", 4, Teams.PROFILE_DF_CENTER, (_team_level + 3), lPlayerStats);
		else if (_player_index == 3)
		{
			Teams.calcPlayerStats("Reales", 2, Teams.PROFILE_DF_CENTER, (_team_level + 2), lPlayerStats);
			lPlayerStats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
			lPowerListTackle.Add(PowerData.getPower(PowerData.SPECIAL_ID_TACKLE_L0));
		}
		else if (_player_index == 4)
			Teams.calcPlayerStats("Mansilla", 5, Teams.PROFILE_DF_WING, (_team_level + 3), lPlayerStats);
		else if (_player_index == 5)
			Teams.calcPlayerStats("Gonzalez", 6, Teams.PROFILE_MF_PASSER, (_team_level + 2), lPlayerStats);
		else if (_player_index == 6)
		{
			Teams.calcPlayerStats("Parodi", 10, Teams.PROFILE_MF_DEFENDER, (_team_level + 3), lPlayerStats);
			lPowerListAttackBoost.Add(PowerData.getPower(PowerData.SPECIAL_ID_ATTACK_BOOST_CPU_L0));
			lPlayerStats.hair_color_id = Teams.HAIR_COLOR_ID_YELLOW;
		}
		else if (_player_index == 7)
		{
			Teams.calcPlayerStats("Maza", 7, Teams.PROFILE_MF_PASSER, (_team_level + 3), lPlayerStats);
			// Index 7 changes both hair model and color and gets two powers: a ground pass and the
			// AI_WEAK variant of the ground shot.
			lPlayerStats.hair_model = Teams.HAIR_TYPE_HONGO;
			lPlayerStats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
			lPowerListPassGround.Add(PowerData.getPower(PowerData.SPECIAL_ID_PASS_L0));
			lPowerListShootGround.Add(PowerData.getPower(PowerData.SPECIAL_ID_SHOOT_L0_AI_WEAK));
		}
		else if (_player_index == 8)
			Teams.calcPlayerStats("Farias", 8, Teams.PROFILE_FW_DRIBBLER_PASSER, (_team_level + 2), lPlayerStats);
		else if (_player_index == 9)
		{
			Teams.calcPlayerStats("De Martinez", 9, Teams.PROFILE_FW_SHOOTER, (_team_level + 3), lPlayerStats);
			lPowerListShootGround.Add(PowerData.getPower(PowerData.SPECIAL_ID_SHOOT_L0));
			lPlayerStats.hair_model = Teams.HAIR_TYPE_MOHAWK;
		}
		else if (_player_index == 10)
		{
			Teams.calcPlayerStats("Pinti", 11, Teams.PROFILE_FW_DRIBBLER_SHOOTER, (_team_level + 2), lPlayerStats);
			lPowerListDribbling.Add(PowerData.getPower(PowerData.SPECIAL_ID_DRIBBLING_L0));
			lPlayerStats.hair_model = Teams.HAIR_TYPE_MOHAWK;
			lPlayerStats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
		}
		else if (_player_index == 11)
			Teams.calcPlayerStats("Barrios", 12, Teams.PROFILE_DF_CENTER, (_team_level + 1), lPlayerStats);
		else if (_player_index == 12)
			Teams.calcPlayerStats("Escobar", 13, Teams.PROFILE_MF_PASSER, (_team_level + 1), lPlayerStats);
		else if (_player_index == 13)
			Teams.calcPlayerStats("Soria", 16, Teams.PROFILE_FW_SHOOTER, (_team_level + 2), lPlayerStats);
		else if (_player_index == 14)
			Teams.calcPlayerStats("Oliveia", 15, Teams.PROFILE_FW_SHOOTER, (_team_level + 2), lPlayerStats);
		else if (_player_index == 15)
			Teams.calcPlayerStats("Andrada", 18, Teams.PROFILE_GK_DEFENDER, (_team_level + 1), lPlayerStats);

		// Every category is converted even when empty, so each special_* field ends up as a
		// PowerData array, with zero length for players who have no power in that category.
		lPlayerStats.special_passes_ground = lPowerListPassGround.ToBuiltin(typeof(PowerData)) as PowerData[];
		lPlayerStats.special_shoots_ground = lPowerListShootGround.ToBuiltin(typeof(PowerData)) as PowerData[];
		lPlayerStats.special_shoots_air = lPowerListShootAir.ToBuiltin(typeof(PowerData)) as PowerData[];
		lPlayerStats.special_tackles = lPowerListTackle.ToBuiltin(typeof(PowerData)) as PowerData[];
		lPlayerStats.special_attack_speed = lPowerListAttackSpeed.ToBuiltin(typeof(PowerData)) as PowerData[];
		lPlayerStats.special_defense_speed = lPowerListDefenseSpeed.ToBuiltin(typeof(PowerData)) as PowerData[];
		lPlayerStats.special_dribbling = lPowerListDribbling.ToBuiltin(typeof(PowerData)) as PowerData[];
		lPlayerStats.special_attack_boost = lPowerListAttackBoost.ToBuiltin(typeof(PowerData)) as PowerData[];

		// Runs last, after the profile values and all eight power arrays are in place.
		Teams.calcPlayerStatsLevel(lPlayerStats);

		return lPlayerStats;
	}
}
