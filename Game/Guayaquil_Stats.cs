/*
 * Supplies fixed team data through static methods: the logo colours, the kits, the AI strategy and
 * the stats for each squad member. Every call builds and returns new objects. Nothing is cached,
 * so callers can change what they get back. The stat overloads all lead to the two-argument
 * getPlayerStats. It sets appearance defaults, picks one branch by index, collects any special
 * powers, converts them to arrays, and only then hands the object to Teams.calcPlayerStatsLevel.
 */
using System;
using Array = UnityScript.Lang.Array;

[Serializable]
public class Guayaquil_Stats : STUBTeam_Stats
{
	[NonSerialized]
	public static int DEFAULT_TEAM_LEVEL = 7;

	public static LogoData getTeamLogoData()
	{
		// Returns one LogoData built from literal arguments. The parameter order is defined by
		// LogoData, so keep the argument positions unchanged when editing.
		LogoData result = new LogoData(0, new UnityEngine.Color(0.043477661f, 0.039738329f, 0.15441181f, 1f), new UnityEngine.Color(0.043477661f, 0.039738329f, 0.15441181f, 1f), new UnityEngine.Color(0.043477661f, 0.039738329f, 0.15441181f, 1f), 3, new UnityEngine.Color(0f, 0.4f, 0.7960784f, 1f), new UnityEngine.Color(0f, 0f, 0.5960785f, 1f), new UnityEngine.Color(1f, 1f, 1f, 1f), 1, 6, new UnityEngine.Color(0.09803922f, 0.09803922f, 0.2352941f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, -1, 0, new UnityEngine.Color(0.18272281f, 0.19117653f, 0.03795416f, 1f), new UnityEngine.Color(0.6834624f, 0.7205882f, 0.047685991f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR);
		return result;
	}

	public static UniformData[] getTeamUniformDataList(int _team_id)
	{
		// The array always has four entries. The first two are built inline here, and the last two
		// come from STUBTeam_Stats.default_uniform3 and default_uniform4. The _team_id argument is
		// not read in this method.
		UniformData[] result = new UniformData[]
		{
			new UniformData(0, new UnityEngine.Color(0.2039216f, 0.4235294f, 0.7843137f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 2, new UnityEngine.Color(0.3803525f, 0.6585991f, 0.7720588f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 2, new UnityEngine.Color(1f, 1f, 1f, 1f), new UnityEngine.Color(1f, 1f, 1f, 1f), new UnityEngine.Color(1f, 1f, 1f, 1f), 1, new UnityEngine.Color(0.2039216f, 0.4235294f, 0.7843137f, 1f), new UnityEngine.Color(1f, 1f, 1f, 1f), new UnityEngine.Color(0.3803525f, 0.6585991f, 0.7720588f, 1f), UniformData.TRANSP_COLOR, 0, new UnityEngine.Color(0.2039216f, 0.4235294f, 0.7843137f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, new UnityEngine.Color(1f, 1f, 1f, 1f), 0, new UnityEngine.Color(1f, 0.1176471f, 0.8661256f, 1f), new UnityEngine.Color(1f, 1f, 1f, 1f), new UnityEngine.Color(0.2720588f, 0.01400303f, 0.2329055f, 1f), new UnityEngine.Color(0.4144554f, 0.1032115f, 0.6102941f, 1f), new UnityEngine.Color(1f, 1f, 1f, 1f), UniformData.TRANSP_COLOR, new UnityEngine.Color(1f, 1f, 1f, 1f), -0.0425f, 0f, UniformData.MAIN_COLOR_INDEX_LIGHT_BLUE, UniformData.COLOR_CODE_LIGHT_BLUE),
			new UniformData(0, new UnityEngine.Color(0.1411347f, 0.6029412f, 0.079801044f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 2, new UnityEngine.Color(0.4655061f, 0.9044118f, 0.5411794f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 2, new UnityEngine.Color(1f, 1f, 1f, 1f), new UnityEngine.Color(1f, 1f, 1f, 1f), new UnityEngine.Color(1f, 1f, 1f, 1f), 1, new UnityEngine.Color(0.1411347f, 0.6029412f, 0.079801044f, 1f), new UnityEngine.Color(1f, 1f, 1f, 1f), new UnityEngine.Color(0.4655061f, 0.9044118f, 0.5411794f, 1f), UniformData.TRANSP_COLOR, 0, new UnityEngine.Color(0.1411347f, 0.6029412f, 0.079801044f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, new UnityEngine.Color(1f, 1f, 1f, 1f), 0, new UnityEngine.Color(1f, 0.1176471f, 0.8661256f, 1f), new UnityEngine.Color(1f, 1f, 1f, 1f), new UnityEngine.Color(0.2720588f, 0.01400303f, 0.2329055f, 1f), new UnityEngine.Color(0.4144554f, 0.1032115f, 0.6102941f, 1f), new UnityEngine.Color(1f, 1f, 1f, 1f), UniformData.TRANSP_COLOR, new UnityEngine.Color(1f, 1f, 1f, 1f), -0.0425f, 0f, UniformData.MAIN_COLOR_INDEX_GREEN, UniformData.COLOR_CODE_GREEN),
			STUBTeam_Stats.default_uniform3,
			STUBTeam_Stats.default_uniform4
		};
		return result;
	}

	public static TeamStrategyData getTeamStrategyData()
	{
		// Each call fills a fresh TeamStrategyData, so no instance is shared between callers.
		TeamStrategyData teamStrategyData = new TeamStrategyData();
		teamStrategyData.formation = FormationData.FORMATION_GENERAL_4_3_3;
		teamStrategyData.df_style = FormationData.FORMATION_DF_LINEA;
		teamStrategyData.mf_style = FormationData.FORMATION_MF_LINEA;
		teamStrategyData.fw_style = FormationData.FORMATION_FW_LINEA;
		teamStrategyData.ai_aggression = 0.5f;
		teamStrategyData.ai_teamwork = 0.8f;
		teamStrategyData.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_FILTERING;
		teamStrategyData.finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
		teamStrategyData.finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER;
		// Both pre-finalization slots get the same value.
		teamStrategyData.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		teamStrategyData.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		teamStrategyData.team_difficulty = MatchControl.DIFFICULTY_NORMAL;
		return teamStrategyData;
	}

	public static UniformData[] getTeamUniformDataList_Old(int _team_id)
	{
		// Builds three entries from a resource name made of Teams.UNIF_PREFFIX, the team's entry
		// in Teams.team_res_filename at _team_id, and a suffix. The second and third entries are
		// identical.
		UniformData[] result = new UniformData[]
		{
			new UniformData(Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_01_SUFFIX, Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_LIGHT_BLUE, UniformData.COLOR_CODE_WHITE, UniformData.MAIN_COLOR_INDEX_LIGHT_BLUE),
			new UniformData(Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_02_SUFFIX, Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_GREEN, UniformData.COLOR_CODE_WHITE, UniformData.MAIN_COLOR_INDEX_GREEN),
			new UniformData(Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_02_SUFFIX, Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_GREEN, UniformData.COLOR_CODE_WHITE, UniformData.MAIN_COLOR_INDEX_GREEN)
		};
		return result;
	}

	public static PlayerStats getPlayerStats(int _player_index)
	{
		// Uses DEFAULT_TEAM_LEVEL unchanged. With the default of 7, index 1 reaches
		// calcPlayerStats with level 7 + 3 = 10.
		return Guayaquil_Stats.getPlayerStats(_player_index, Guayaquil_Stats.DEFAULT_TEAM_LEVEL);
	}

	public static PlayerStats getPlayerStats_AddLevel(int _player_index, int _plus_level)
	{
		// The extra level is added before the per-player offset, and nothing clamps it, so a
		// negative value lowers the level. For example, index 0 with _plus_level 2 gives 7 + 2 =
		// 9, then the goalkeeper's +2 makes 11.
		return Guayaquil_Stats.getPlayerStats(_player_index, Guayaquil_Stats.DEFAULT_TEAM_LEVEL + _plus_level);
	}

	public static PlayerStats getPlayerStats(int _player_index, int _team_level)
	{
		// Builds one player. The team level is raised by a per-player offset of +1 to +3 and
		// passed to Teams.calcPlayerStats as a float.
		PlayerStats playerStats = new PlayerStats();
		// There is one growable UnityScript list per power category. In this team only index 5 and
		// index 6 add anything, so the other lists stay empty.
		Array special_passes_ground = new Array();
		Array special_shoots_ground = new Array();
		Array special_shoots_air = new Array();
		Array special_tackles = new Array();
		Array special_attack_speed = new Array();
		Array special_defense_speed = new Array();
		Array special_dribbling = new Array();
		Array special_attack_boost = new Array();
		// These defaults are set before the branch. That way every index, including one that
		// matches no branch, starts from the same look, and a branch only overrides what differs.
		playerStats.hair_model = Teams.HAIR_TYPE_DEFAULT;
		playerStats.hair_texture = LanguageHandler.HairTextureIndexDefault;
		playerStats.skin = 1;
		playerStats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
		// The chain covers indexes 0 to 15. Any other value matches nothing, so no calcPlayerStats
		// call is made. The object then keeps only the defaults above, still gets empty power
		// arrays, and still passes through calcPlayerStatsLevel.
		if (_player_index == 0)
		{
			Teams.calcPlayerStats("Castillo", 1, Teams.PROFILE_GK_FULL, (float)(_team_level + 2), playerStats);
		}
		else
		{
			if (_player_index == 1)
			{
				Teams.calcPlayerStats("Bravo", 3, Teams.PROFILE_DF_WING, (float)(_team_level + 3), playerStats);
			}
			else
			{
				if (_player_index == 2)
				{
					Teams.calcPlayerStats("Burneo", 2, Teams.PROFILE_DF_CENTER, (float)(_team_level + 2), playerStats);
				}
				else
				{
					if (_player_index == 3)
					{
						Teams.calcPlayerStats("Moscol", 4, Teams.PROFILE_DF_CENTER, (float)(_team_level + 3), playerStats);
					}
					else
					{
						if (_player_index == 4)
						{
							Teams.calcPlayerStats("Saltos", 5, Teams.PROFILE_DF_WING, (float)(_team_level + 2), playerStats);
						}
						else
						{
							if (_player_index == 5)
							{
								Teams.calcPlayerStats("Eperas", 10, Teams.PROFILE_MF_DRIBBLER, (float)(_team_level + 2), playerStats);
								// Hair overrides are written after calcPlayerStats, so they are
								// the values this method leaves in place.
								playerStats.hair_model = Teams.HAIR_TYPE_COPETE;
								playerStats.hair_color_id = Teams.HAIR_COLOR_ID_ORANGE;
								// This player's one special power goes into the ground-pass list.
								special_passes_ground.Add(PowerData.getPower(PowerData.SPECIAL_ID_PASS_L0));
							}
							else
							{
								if (_player_index == 6)
								{
									Teams.calcPlayerStats("Valdivia", 6, Teams.PROFILE_MF_PASSER, (float)(_team_level + 3), playerStats);
									// This player's special power goes into the dribbling list,
									// and the skin override follows the stats call like the other
									// overrides.
									special_dribbling.Add(PowerData.getPower(PowerData.SPECIAL_ID_DRIBBLING_L0));
									playerStats.skin = Teams.SKIN_TYPE_DARK;
								}
								else
								{
									if (_player_index == 7)
									{
										Teams.calcPlayerStats("Vargas", 8, Teams.PROFILE_MF_SHOOTER, (float)(_team_level + 3), playerStats);
									}
									else
									{
										if (_player_index == 8)
										{
											Teams.calcPlayerStats("Estrada", 7, Teams.PROFILE_FW_DRIBBLER_PASSER, (float)(_team_level + 2), playerStats);
										}
										else
										{
											if (_player_index == 9)
											{
												Teams.calcPlayerStats("Marcillo", 11, Teams.PROFILE_FW_DRIBBLER_SHOOTER, (float)(_team_level + 2), playerStats);
											}
											else
											{
												if (_player_index == 10)
												{
													Teams.calcPlayerStats("Vallejo", 9, Teams.PROFILE_FW_SHOOTER, (float)(_team_level + 3), playerStats);
												}
												else
												{
													if (_player_index == 11)
													{
														Teams.calcPlayerStats("Montaño", 12, Teams.PROFILE_DF_CENTER, (float)(_team_level + 1), playerStats);
													}
													else
													{
														if (_player_index == 12)
														{
															Teams.calcPlayerStats("Páez", 13, Teams.PROFILE_MF_SHOOTER, (float)(_team_level + 2), playerStats);
														}
														else
														{
															if (_player_index == 13)
															{
																Teams.calcPlayerStats("Romero", 16, Teams.PROFILE_FW_SHOOTER, (float)(_team_level + 1), playerStats);
															}
															else
															{
																if (_player_index == 14)
																{
																	Teams.calcPlayerStats("Cobo", 15, Teams.PROFILE_FW_SHOOTER, (float)(_team_level + 2), playerStats);
																	// This branch sets skin to the literal 2, while
																	// index 6 uses Teams.SKIN_TYPE_DARK. The two are
																	// written differently on purpose in the code as it
																	// stands, so keep each form when editing.
																	playerStats.skin = 2;
																}
																else
																{
																	if (_player_index == 15)
																	{
																		// This is the last branch. Indexes above 15 or below
																		// 0 fall through every test here.
																		Teams.calcPlayerStats("Borja", 18, Teams.PROFILE_GK_STOPPER, (float)(_team_level + 1), playerStats);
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
		// ToBuiltin turns each list into a typed PowerData[]. An empty list gives an array with no
		// elements, so every special field is assigned on every path.
		playerStats.special_passes_ground = (special_passes_ground.ToBuiltin(typeof(PowerData)) as PowerData[]);
		playerStats.special_shoots_ground = (special_shoots_ground.ToBuiltin(typeof(PowerData)) as PowerData[]);
		playerStats.special_shoots_air = (special_shoots_air.ToBuiltin(typeof(PowerData)) as PowerData[]);
		playerStats.special_tackles = (special_tackles.ToBuiltin(typeof(PowerData)) as PowerData[]);
		playerStats.special_attack_speed = (special_attack_speed.ToBuiltin(typeof(PowerData)) as PowerData[]);
		playerStats.special_defense_speed = (special_defense_speed.ToBuiltin(typeof(PowerData)) as PowerData[]);
		playerStats.special_dribbling = (special_dribbling.ToBuiltin(typeof(PowerData)) as PowerData[]);
		playerStats.special_attack_boost = (special_attack_boost.ToBuiltin(typeof(PowerData)) as PowerData[]);
		// This runs last, after the base stats and all eight power arrays are in place.
		Teams.calcPlayerStatsLevel(playerStats);
		return playerStats;
	}
}
