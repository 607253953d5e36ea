/*
 * Defines a second team with the same static layout: a logo, four kits, a strategy preset and a
 * sixteen-player squad built through Teams.calcPlayerStats and Teams.calcPlayerStatsLevel. It
 * differs in its data: a much lower default level, a 4-4-2 formation, skin 1 and black hair for
 * the squad, and only one player with a special power. Callers reach every member through the
 * class, and the shorter getPlayerStats overloads all end in the three-argument version.
 */
using Boo.Lang;
using System;
using UnityEngine;

using Array = UnityScript.Lang.Array;

[Serializable]
public class Santiago_Stats : STUBTeam_Stats
{
	public Santiago_Stats()
	{
	}

	/// <summary>
	/// Base team level, far below the other team's 23. Because it is a mutable public static,
	/// changing it shifts every later default-level lookup for this team.
	/// </summary>
	[NonSerialized]
	public static int DEFAULT_TEAM_LEVEL = 4;

	/// <summary>
	/// Creates a new LogoData on each call from positional integers and colors; some slots take
	/// colors and others UniformData.TRANSP_COLOR.
	/// </summary>
	public static LogoData getTeamLogoData()
	{
		return new LogoData(4, new Color(0.03000092f, 0.01070502f, 0.1323529f, 1f), new Color(0.03000092f, 0.01070502f, 0.1323529f, 1f), new Color(0.03000092f, 0.01070502f, 0.1323529f, 1f), 2, new Color(0.003921569f, 0.003921569f, 0.4627451f, 1f), new Color(0.003921569f, 0.003921569f, 0.4627451f, 1f), new Color(0.7205882f, 0.1006704f, 0.1391481f, 1f), 4, -1, new Color(0.125f, 0.1057649f, 0.01838236f, 1f), new Color(1f, 1f, 1f, 1f), new Color(0.6764706f, 0.6764706f, 0.6764706f, 1f), -1, 3, new Color(0.1254902f, 0.1058824f, 0.01960784f, 1f), new Color(0.7681363f, 0.8088235f, 0.0713668f, 1f), new Color(0.6176471f, 0.4960074f, 0.03179065f, 1f), UniformData.TRANSP_COLOR);
	}

	/// <summary>
	/// _team_id is not read. The list always holds two local kits, first yellow and then red by
	/// their main color index, followed by the shared default kits from STUBTeam_Stats, which are
	/// the same static objects on every call.
	/// </summary>
	public static UniformData[] getTeamUniformDataList(int _team_id)
	{
		return new UniformData[]
		{
		new UniformData(2,
			new Color(0.9043071f, 0.9558824f, 0.02108566f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, new Color(0.5716321f, 0.6029412f, 0.03546713f, 1f),
			10, new Color(0.2733862f, 0.2867647f, 0.04427985f, 1f), new Color(0.2733862f, 0.2867647f, 0.04427985f, 1f), new Color(0.6911765f, 0.09147924f, 0.09147924f, 1f),
			0, new Color(0.2733862f, 0.2867647f, 0.04427985f, 1f), new Color(0.6911765f, 0.09147924f, 0.09147924f, 1f), new Color(0.6911765f, 0.09147924f, 0.09147924f, 1f),
			0, new Color(0.2733862f, 0.2867647f, 0.04427985f, 1f), new Color(0.9043071f, 0.9558824f, 0.02108566f, 1f), new Color(0.6911765f, 0.09147924f, 0.09147924f, 1f), UniformData.TRANSP_COLOR,
			0, new Color(0.9043071f, 0.9558824f, 0.02108566f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, new Color(0.6911765f, 0.09147924f, 0.09147924f, 1f),
			0, new Color(0f, 1f, 0.2551723f, 1f), new Color(0.04628028f, 0.6029202f, 0.7867647f, 1f), new Color(0.06801096f, 0.4191176f, 0.05547145f, 1f), new Color(0.1232158f, 0.3161765f, 0.1485004f, 1f),
			new Color(0.2733862f, 0.2867647f, 0.04427985f, 1f), UniformData.TRANSP_COLOR, new Color(0.9043071f, 0.9558824f, 0.02108566f, 1f), -0.0425f, -0.005f,
			UniformData.MAIN_COLOR_INDEX_YELLOW, UniformData.COLOR_CODE_YELLOW),
		new UniformData(2,
			new Color(0.6911765f, 0.09147924f, 0.09147924f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, new Color(0.5441177f, 0.1000216f, 0.1000216f, 1f),
			10, new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 1f), new Color(0.6911765f, 0.09147924f, 0.09147924f, 1f),
			0, new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 1f),
			0, new Color(0.5441177f, 0.1000216f, 0.1000216f, 1f), new Color(1f, 1f, 1f, 1f), new Color(0.2132353f, 0.05330883f, 0.05330883f, 1f), UniformData.TRANSP_COLOR,
			0, new Color(0.6911765f, 0.09147924f, 0.09147924f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, new Color(1f, 1f, 1f, 1f),
			0, new Color(0f, 1f, 0.2551723f, 1f), new Color(0.04628028f, 0.6029202f, 0.7867647f, 1f), new Color(0.06801096f, 0.4191176f, 0.05547145f, 1f), new Color(0.1232158f, 0.3161765f, 0.1485004f, 1f),
			new Color(1f, 1f, 1f, 1f), UniformData.TRANSP_COLOR, new Color(1f, 1f, 1f, 1f), -0.0425f, -0.005f,
			UniformData.MAIN_COLOR_INDEX_RED, UniformData.COLOR_CODE_RED),
		STUBTeam_Stats.default_uniform3,
		STUBTeam_Stats.default_uniform4
		};
	}

	/// <summary>
	/// Matches the other team's preset except for the 4-4-2 formation, and like it returns a fresh
	/// object each call, so a caller can change it freely.
	/// </summary>
	public static TeamStrategyData getTeamStrategyData()
	{
		TeamStrategyData tsd_await = new TeamStrategyData();
		tsd_await.formation = FormationData.FORMATION_GENERAL_4_4_2;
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
	/// Resource names come from Teams.team_res_filename[_team_id], so the id must be in range. This
	/// gives one yellow kit followed by two green kits built from the same arguments.
	/// </summary>
	public static UniformData[] getTeamUniformDataList_Old(int _team_id)
	{
		return new UniformData[]
		{
			new UniformData((Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_01_SUFFIX), Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_YELLOW, UniformData.COLOR_CODE_LIGHT_GREEN, UniformData.MAIN_COLOR_INDEX_YELLOW),
			new UniformData((Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_02_SUFFIX), Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_GREEN, UniformData.COLOR_CODE_LIGHT_GREEN, UniformData.MAIN_COLOR_INDEX_GREEN),
			new UniformData((Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_02_SUFFIX), Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_GREEN, UniformData.COLOR_CODE_LIGHT_GREEN, UniformData.MAIN_COLOR_INDEX_GREEN)
		};
	}

	public static PlayerStats getPlayerStats(int _player_index)
	{
		// With DEFAULT_TEAM_LEVEL at 4, player 1 is built at level 4 + 3 = 7.
		return getPlayerStats(_player_index, DEFAULT_TEAM_LEVEL);

	}

	public static PlayerStats getPlayerStats_AddLevel(int _player_index, int _plus_level)
	{
		// Example: _player_index 14 with _plus_level 5 starts from 4 + 5 = 9, and that player's +2
		// offset makes 11.
		return getPlayerStats(_player_index, (DEFAULT_TEAM_LEVEL + _plus_level));

	}

	/// <summary>
	/// Builds the stats for squad index 0 to 15; an index outside that range skips calcPlayerStats
	/// and returns only the defaults, passed through calcPlayerStatsLevel.
	/// </summary>
	public static PlayerStats getPlayerStats(int _player_index, int _team_level)
	{
		PlayerStats lPlayerStats = new PlayerStats();

		// Only the dribbling list is ever filled in this squad, so the other seven categories
		// always become empty arrays.
		Array lPowerListPassGround = new Array();
		Array lPowerListShootGround = new Array();
		Array lPowerListShootAir = new Array();
		Array lPowerListTackle = new Array();
		Array lPowerListAttackSpeed = new Array();
		Array lPowerListDefenseSpeed = new Array();
		Array lPowerListDribbling = new Array();
		Array lPowerListAttackBoost = new Array();

		// Squad-wide appearance: skin 1 and black hair, which set this team apart from the other
		// one. Branches can overwrite these after their calcPlayerStats call.
		lPlayerStats.hair_model = Teams.HAIR_TYPE_DEFAULT;
		lPlayerStats.hair_texture = LanguageHandler.HairTextureIndexDefault;
		lPlayerStats.skin = 1;
		lPlayerStats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;

		// Each branch passes a name, a number, a profile and the team level plus 1 to 3.
		if (_player_index == 0)
			Teams.calcPlayerStats("Chica", 1, Teams.PROFILE_GK_FULL, (_team_level + 2), lPlayerStats);
		else if (_player_index == 1)
			Teams.calcPlayerStats("Gracia", 5, Teams.PROFILE_DF_WING, (_team_level + 3), lPlayerStats);
		else if (_player_index == 2)
			Teams.calcPlayerStats("Lopez", 2, Teams.PROFILE_DF_CENTER, (_team_level + 2), lPlayerStats);
		else if (_player_index == 3)
			Teams.calcPlayerStats("Caicedo", 4, Teams.PROFILE_DF_CENTER, (_team_level + 3), lPlayerStats);
		else if (_player_index == 4)
			Teams.calcPlayerStats("Serrano", 3, Teams.PROFILE_DF_WING, (_team_level + 2), lPlayerStats);
		else if (_player_index == 5)
		{
			Teams.calcPlayerStats("Vilema", 7, Teams.PROFILE_MF_DRIBBLER, (_team_level + 3), lPlayerStats);
			// Index 5 is the only player with a changed look and the only one with a special
			// power, a level-0 dribble.
			lPlayerStats.hair_model = Teams.HAIR_TYPE_BALD;
			lPowerListDribbling.Add(PowerData.getPower(PowerData.SPECIAL_ID_DRIBBLING_L0));
		}
		else if (_player_index == 6)
			Teams.calcPlayerStats("Cayambis", 6, Teams.PROFILE_MF_DEFENDER, (_team_level + 2), lPlayerStats);
		else if (_player_index == 7)
			Teams.calcPlayerStats("Gallardo", 10, Teams.PROFILE_MF_PASSER, (_team_level + 3), lPlayerStats);
		else if (_player_index == 8)
			Teams.calcPlayerStats("Mendoza", 8, Teams.PROFILE_MF_DRIBBLER, (_team_level + 2), lPlayerStats);
		else if (_player_index == 9)
			Teams.calcPlayerStats("Villareal", 9, Teams.PROFILE_FW_DRIBBLER_SHOOTER, (_team_level + 3), lPlayerStats);
		else if (_player_index == 10)
			Teams.calcPlayerStats("Marquez", 11, Teams.PROFILE_FW_SHOOTER, (_team_level + 2), lPlayerStats);
		else if (_player_index == 11)
			Teams.calcPlayerStats("Carrascal", 12, Teams.PROFILE_DF_CENTER, (_team_level + 2), lPlayerStats);
		else if (_player_index == 12)
			Teams.calcPlayerStats("Ponce", 13, Teams.PROFILE_MF_SHOOTER, (_team_level + 1), lPlayerStats);
		else if (_player_index == 13)
			Teams.calcPlayerStats("Roldan", 14, Teams.PROFILE_FW_SHOOTER, (_team_level + 1), lPlayerStats);
		else if (_player_index == 14)
			Teams.calcPlayerStats("Bautista", 18, Teams.PROFILE_FW_SHOOTER, (_team_level + 2), lPlayerStats);
		else if (_player_index == 15)
			Teams.calcPlayerStats("Salgado", 21, Teams.PROFILE_GK_STOPPER, (_team_level + 1), lPlayerStats);

		// Each list is converted even when empty, so every special_* field holds a PowerData
		// array, of zero length when no power was added.
		lPlayerStats.special_passes_ground = lPowerListPassGround.ToBuiltin(typeof(PowerData)) as PowerData[];
		lPlayerStats.special_shoots_ground = lPowerListShootGround.ToBuiltin(typeof(PowerData)) as PowerData[];
		lPlayerStats.special_shoots_air = lPowerListShootAir.ToBuiltin(typeof(PowerData)) as PowerData[];
		lPlayerStats.special_tackles = lPowerListTackle.ToBuiltin(typeof(PowerData)) as PowerData[];
		lPlayerStats.special_attack_speed = lPowerListAttackSpeed.ToBuiltin(typeof(PowerData)) as PowerData[];
		lPlayerStats.special_defense_speed = lPowerListDefenseSpeed.ToBuiltin(typeof(PowerData)) as PowerData[];
		lPlayerStats.special_dribbling = lPowerListDribbling.ToBuiltin(typeof(PowerData)) as PowerData[];
		lPlayerStats.special_attack_boost = lPowerListAttackBoost.ToBuiltin(typeof(PowerData)) as PowerData[];

		// Applied last, once the profile values and power arrays are set.
		Teams.calcPlayerStatsLevel(lPlayerStats);

		return lPlayerStats;
	}

}
