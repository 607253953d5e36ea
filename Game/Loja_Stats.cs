/*
 * Serves this team's fixed data through static methods: the logo, the kits, the AI strategy and
 * per-player stats. It starts from a default team level of 2. Each getter returns newly built
 * objects. The stat overloads all call the two-argument getPlayerStats, which sets appearance
 * defaults, runs one index branch, collects special powers, converts them to arrays and finishes
 * with Teams.calcPlayerStatsLevel.
 */
using System;
using Array = UnityScript.Lang.Array;

[Serializable]
public class Loja_Stats : STUBTeam_Stats
{
	[NonSerialized]
	public static int DEFAULT_TEAM_LEVEL = 2;

	public static LogoData getTeamLogoData()
	{
		// Returns a LogoData from positional literals. LogoData decides what each argument
		// position means, so keep the order intact.
		LogoData result = new LogoData(6, new UnityEngine.Color(0f, 0f, 0f, 1f), new UnityEngine.Color(0f, 0f, 0f, 1f), new UnityEngine.Color(0f, 0f, 0f, 1f), 3, new UnityEngine.Color(0.69117653f, 0.09147924f, 0.09147924f, 1f), UniformData.TRANSP_COLOR, new UnityEngine.Color(1f, 1f, 1f, 1f), 1, 5, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, new UnityEngine.Color(0f, 0f, 0f, 1f), -1, 0, new UnityEngine.Color(0.044279851f, 0.28676474f, 0.15632461f, 1f), new UnityEngine.Color(0.090397941f, 0.6470588f, 0.35077161f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR);
		return result;
	}

	public static UniformData[] getTeamUniformDataList(int _team_id)
	{
		// The result always holds four kits. Two are built inline here, and two come from
		// STUBTeam_Stats. The first inline kit passes one more trailing colour code than the
		// second, so the two use different constructor argument lists. _team_id is not read here.
		UniformData[] result = new UniformData[]
		{
			new UniformData(8, new UnityEngine.Color(1f, 1f, 1f, 1f), new UnityEngine.Color(0.875f, 0f, 0f, 1f), new UnityEngine.Color(0.99607843f, 0.99607843f, 0.99607843f, 1f), new UnityEngine.Color(0.87058824f, 0f, 0f, 1f), -1, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 2, new UnityEngine.Color(0f, 0f, 0f, 1f), new UnityEngine.Color(0f, 0f, 0f, 1f), new UnityEngine.Color(0f, 0f, 0f, 1f), 2, new UnityEngine.Color(1f, 1f, 1f, 1f), new UnityEngine.Color(0.875f, 0f, 0f, 1f), new UnityEngine.Color(0f, 0f, 0f, 1f), new UnityEngine.Color(0f, 0f, 0f, 1f), 0, new UnityEngine.Color(1f, 1f, 1f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, new UnityEngine.Color(0.875f, 0f, 0f, 1f), 0, new UnityEngine.Color(0f, 0.9442191f, 1f, 1f), new UnityEngine.Color(1f, 1f, 1f, 1f), new UnityEngine.Color(0.05493607f, 0.014003044f, 0.27205882f, 1f), new UnityEngine.Color(0.39965388f, 0.27897921f, 0.8823529f, 1f), new UnityEngine.Color(0f, 0f, 0f, 1f), UniformData.TRANSP_COLOR, new UnityEngine.Color(0f, 0f, 0f, 1f), -0.0425f, 0f, UniformData.MAIN_COLOR_INDEX_RED, UniformData.COLOR_CODE_RED, UniformData.COLOR_CODE_WHITE),
			new UniformData(8, new UnityEngine.Color(0.0627f, 0.023f, 0.545f, 1f), new UnityEngine.Color(0.077941103f, 0f, 0.38970587f, 1f), new UnityEngine.Color(0.062745102f, 0.023529412f, 0.54117647f, 1f), new UnityEngine.Color(0.078431375f, 0f, 0.38823527f, 1f), -1, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new UnityEngine.Color(0f, 0f, 0f, 1f), new UnityEngine.Color(0f, 0f, 0f, 1f), new UnityEngine.Color(0f, 0f, 0f, 1f), 2, new UnityEngine.Color(0.0627f, 0.023f, 0.545f, 1f), new UnityEngine.Color(0.077941103f, 0f, 0.38970587f, 1f), new UnityEngine.Color(0f, 0f, 0f, 1f), UniformData.TRANSP_COLOR, 0, new UnityEngine.Color(0.0627f, 0.023f, 0.545f, 1f), new UnityEngine.Color(0.077941103f, 0f, 0.38970587f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new UnityEngine.Color(0f, 0.917f, 1f, 1f), new UnityEngine.Color(1f, 1f, 1f, 1f), new UnityEngine.Color(0.176f, 0.113f, 0.505f, 1f), new UnityEngine.Color(0.176f, 0.113f, 0.505f, 1f), new UnityEngine.Color(1f, 1f, 1f, 1f), new UnityEngine.Color(1f, 1f, 1f, 1f), new UnityEngine.Color(1f, 1f, 1f, 1f), -0.0425f, 0f, UniformData.MAIN_COLOR_INDEX_BLUE, UniformData.COLOR_CODE_BLUE),
			STUBTeam_Stats.default_uniform3,
			STUBTeam_Stats.default_uniform4
		};
		return result;
	}

	public static TeamStrategyData getTeamStrategyData()
	{
		// A new strategy object is filled on each call: a 4-4-2 shape with the MF_LINEA_2 midfield
		// style, and the same aggression and teamwork literals.
		TeamStrategyData teamStrategyData = new TeamStrategyData();
		teamStrategyData.formation = FormationData.FORMATION_GENERAL_4_4_2;
		teamStrategyData.df_style = FormationData.FORMATION_DF_LINEA;
		teamStrategyData.mf_style = FormationData.FORMATION_MF_LINEA_2;
		teamStrategyData.fw_style = FormationData.FORMATION_FW_LINEA;
		teamStrategyData.ai_aggression = 0.5f;
		teamStrategyData.ai_teamwork = 0.8f;
		teamStrategyData.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_FILTERING;
		teamStrategyData.finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
		teamStrategyData.finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER;
		// The same pre-finalization value is written to both slots.
		teamStrategyData.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		teamStrategyData.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		teamStrategyData.team_difficulty = MatchControl.DIFFICULTY_NORMAL;
		return teamStrategyData;
	}

	public static UniformData[] getTeamUniformDataList_Old(int _team_id)
	{
		// Three entries are named from Teams.UNIF_PREFFIX, Teams.team_res_filename[_team_id] and a
		// suffix. The second and third entries have the same arguments.
		UniformData[] result = new UniformData[]
		{
			new UniformData(Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_01_SUFFIX, Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_RED, UniformData.COLOR_CODE_RED, UniformData.MAIN_COLOR_INDEX_RED),
			new UniformData(Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_02_SUFFIX, Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_BLUE, UniformData.COLOR_CODE_RED, UniformData.MAIN_COLOR_INDEX_RED),
			new UniformData(Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_02_SUFFIX, Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_BLUE, UniformData.COLOR_CODE_RED, UniformData.MAIN_COLOR_INDEX_RED)
		};
		return result;
	}

	public static PlayerStats getPlayerStats(int _player_index)
	{
		// Uses the default level directly. For example, index 2 gets 2 + 3 = 5.
		return Loja_Stats.getPlayerStats(_player_index, Loja_Stats.DEFAULT_TEAM_LEVEL);
	}

	public static PlayerStats getPlayerStats_AddLevel(int _player_index, int _plus_level)
	{
		// _plus_level is added to the default before the per-player offset, and it is not bounded.
		// For example, index 12 with _plus_level -1 gives 2 - 1 = 1, then +1 makes 2.
		return Loja_Stats.getPlayerStats(_player_index, Loja_Stats.DEFAULT_TEAM_LEVEL + _plus_level);
	}

	public static PlayerStats getPlayerStats(int _player_index, int _team_level)
	{
		// Builds one squad member: defaults first, then the branch for _player_index, then power
		// conversion, then the level pass.
		PlayerStats playerStats = new PlayerStats();
		// There are eight empty power lists. In this team only index 6 fills one of them.
		Array special_passes_ground = new Array();
		Array special_shoots_ground = new Array();
		Array special_shoots_air = new Array();
		Array special_tackles = new Array();
		Array special_attack_speed = new Array();
		Array special_defense_speed = new Array();
		Array special_dribbling = new Array();
		Array special_attack_boost = new Array();
		// These shared defaults apply before any branch runs, so an unmatched index still returns
		// a player with this base look.
		playerStats.hair_model = Teams.HAIR_TYPE_DEFAULT;
		playerStats.hair_texture = LanguageHandler.HairTextureIndexDefault;
		playerStats.skin = 1;
		playerStats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
		// Indexes 0 to 15 each select one calcPlayerStats call with a level offset of +1 to +3.
		// Any other index makes no call but still goes through conversion and
		// calcPlayerStatsLevel.
		if (_player_index == 0)
		{
			Teams.calcPlayerStats("Cordero", 1, Teams.PROFILE_GK_FULL, (float)(_team_level + 2), playerStats);
		}
		else
		{
			if (_player_index == 1)
			{
				Teams.calcPlayerStats("Alvarez", 3, Teams.PROFILE_DF_WING, (float)(_team_level + 2), playerStats);
			}
			else
			{
				if (_player_index == 2)
				{
					Teams.calcPlayerStats("Cuevas", 2, Teams.PROFILE_DF_CENTER, (float)(_team_level + 3), playerStats);
				}
				else
				{
					if (_player_index == 3)
					{
						Teams.calcPlayerStats("Gonzaga", 4, Teams.PROFILE_DF_CENTER, (float)(_team_level + 3), playerStats);
					}
					else
					{
						if (_player_index == 4)
						{
							Teams.calcPlayerStats("Romo", 5, Teams.PROFILE_DF_WING, (float)(_team_level + 2), playerStats);
						}
						else
						{
							if (_player_index == 5)
							{
								Teams.calcPlayerStats("Mejia", 8, Teams.PROFILE_MF_PASSER, (float)(_team_level + 2), playerStats);
							}
							else
							{
								if (_player_index == 6)
								{
									Teams.calcPlayerStats("Vaca", 10, Teams.PROFILE_MF_DEFENDER, (float)(_team_level + 3), playerStats);
									// The skin override comes after the stats call, as it does in
									// every branch that changes appearance.
									playerStats.skin = Teams.SKIN_TYPE_DARK;
									// The power fetched for this player is added to the tackles
									// list, not to the ground-pass list.
									special_tackles.Add(PowerData.getPower(PowerData.SPECIAL_ID_PASS_L0));
								}
								else
								{
									if (_player_index == 7)
									{
										Teams.calcPlayerStats("Fierro", 7, Teams.PROFILE_MF_DRIBBLER, (float)(_team_level + 3), playerStats);
									}
									else
									{
										if (_player_index == 8)
										{
											Teams.calcPlayerStats("Miranda", 6, Teams.PROFILE_MF_PASSER, (float)(_team_level + 2), playerStats);
										}
										else
										{
											if (_player_index == 9)
											{
												Teams.calcPlayerStats("Piraquiche", 11, Teams.PROFILE_FW_DRIBBLER_PASSER, (float)(_team_level + 3), playerStats);
											}
											else
											{
												if (_player_index == 10)
												{
													Teams.calcPlayerStats("Sanchez", 9, Teams.PROFILE_FW_SHOOTER, (float)(_team_level + 2), playerStats);
												}
												else
												{
													if (_player_index == 11)
													{
														Teams.calcPlayerStats("Teheran", 12, Teams.PROFILE_DF_CENTER, (float)(_team_level + 2), playerStats);
													}
													else
													{
														if (_player_index == 12)
														{
															Teams.calcPlayerStats("Romero", 13, Teams.PROFILE_MF_DRIBBLER, (float)(_team_level + 1), playerStats);
														}
														else
														{
															if (_player_index == 13)
															{
																Teams.calcPlayerStats("Noboa", 16, Teams.PROFILE_FW_DRIBBLER_PASSER, (float)(_team_level + 1), playerStats);
															}
															else
															{
																if (_player_index == 14)
																{
																	Teams.calcPlayerStats("Loaiza", 15, Teams.PROFILE_FW_SHOOTER, (float)(_team_level + 2), playerStats);
																}
																else
																{
																	if (_player_index == 15)
																	{
																		// Last case. Indexes above 15 or below 0 skip every
																		// test here.
																		Teams.calcPlayerStats("Orlando", 18, Teams.PROFILE_GK_STOPPER, (float)(_team_level + 1), playerStats);
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// Each list becomes a PowerData[] through ToBuiltin. Empty lists become zero-length
		// arrays, so every special field is assigned on every path.
		playerStats.special_passes_ground = (special_passes_ground.ToBuiltin(typeof(PowerData)) as PowerData[]);
		playerStats.special_shoots_ground = (special_shoots_ground.ToBuiltin(typeof(PowerData)) as PowerData[]);
		playerStats.special_shoots_air = (special_shoots_air.ToBuiltin(typeof(PowerData)) as PowerData[]);
		playerStats.special_tackles = (special_tackles.ToBuiltin(typeof(PowerData)) as PowerData[]);
		playerStats.special_attack_speed = (special_attack_speed.ToBuiltin(typeof(PowerData)) as PowerData[]);
		playerStats.special_defense_speed = (special_defense_speed.ToBuiltin(typeof(PowerData)) as PowerData[]);
		playerStats.special_dribbling = (special_dribbling.ToBuiltin(typeof(PowerData)) as PowerData[]);
		playerStats.special_attack_boost = (special_attack_boost.ToBuiltin(typeof(PowerData)) as PowerData[]);
		// The final level pass sees the fully assembled object: base stats, appearance overrides
		// and all eight power arrays.
		Teams.calcPlayerStatsLevel(playerStats);
		return playerStats;
	}
}
