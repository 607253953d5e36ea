/*
 * Static tables that describe one club for the match engine: the crest (LogoData), the kits
 * (UniformData), the AI strategy (TeamStrategyData) and a squad of 16 players (PlayerStats). Each
 * getter builds and returns a fresh object on every call. Player strength comes from an integer
 * team level, DEFAULT_TEAM_LEVEL, plus a small per-player offset. Teams.calcPlayerStats fills in
 * the base profile and Teams.calcPlayerStatsLevel finishes the record once the special-move lists
 * are attached.
 */
using UnityEngine;
using System;
using Array = UnityScript.Lang.Array;

//------------------------------------------------------------------------------------------------
//Datos de configuracion de las estadisticas de el club atletico Independiente  de avellaneda.
//------------------------------------------------------------------------------------------------

[System.Serializable]
public class Avellaneda_Stats : STUBTeam_Stats
{
	/// <summary>
	/// Base level for the whole squad. Each player adds +1 to +3 to it, so with the value 14 a +3
	/// player ends up at level 17. Changing it shifts every player at once.
	/// </summary>
	[NonSerialized]
	public static int DEFAULT_TEAM_LEVEL=14;
	
	/// <summary>
	/// Builds a new LogoData on each call from fixed style indices and colours. The -1 and
	/// UniformData.TRANSP_COLOR arguments fill the slots this crest does not use.
	/// </summary>
	public static LogoData getTeamLogoData()
	{
		return new LogoData(
			0,
			UniformData.TRANSP_COLOR,UniformData.TRANSP_COLOR,UniformData.TRANSP_COLOR,
			5,
			new Color(0.9960784f,0.9960784f,0.9960784f,1),
			new Color(0,0.6627451f,0.9058824f,1),
			UniformData.TRANSP_COLOR,
			0,
			-1,
			new Color(0,0.6627451f,0.9058824f,1),
			new Color(0.9960784f,0.9960784f,0.9960784f,1),
			UniformData.TRANSP_COLOR,
			-1,
			0,
			new Color(0,0.2627451f,0,1),
			new Color(0.1764706f,0.5294118f,0.1764706f,1),
			UniformData.TRANSP_COLOR,
			UniformData.TRANSP_COLOR
		);
	}

	/// <summary>
	/// _team_id is not read. The same four kits are returned for any id. The first two kits are
	/// built here and differ in their colour values and in their main colour index and code (blue
	/// for the first, green for the second). The last two entries are default_uniform3 and
	/// default_uniform4, so those slots come from values defined outside this method rather than
	/// from this club's colours.
	/// </summary>
	public static UniformData[] getTeamUniformDataList(int _team_id)
	{
		// Kit order matters to callers that index into the list, so keep index 0 as the first kit
		// and 1 as the second when editing.
		var unifs = new UniformData[] {
			new UniformData(
				4, //shorts
				new Color(0.2235294f,0.4823529f,0.654902f,1),
				new Color(0.1529412f,0.6352941f,0.8156863f,1),
				new Color(0.1560338f,0.3276708f,0.5735294f,1),
				new Color(0.1560338f,0.3276708f,0.5735294f,1),
				-1, //socks
				UniformData.TRANSP_COLOR, //socks primary
				UniformData.TRANSP_COLOR, //socks secondary
				UniformData.TRANSP_COLOR, //socks tertiary
				1, //type
				new Color(0.9960784f,0.9960784f,0.9960784f,1), //neck
				new Color(1,1,1,1), //neck top
				new Color(0.9960784f,0.9960784f,0.9960784f,1), //neck bottom
				0, //sleeves
				new Color(0.1560338f,0.3276708f,0.5735294f,1),
				new Color(1,1,1,1), //sleeves top
				UniformData.TRANSP_COLOR, //sleeves bottom
				UniformData.TRANSP_COLOR,
				0, //stripe
				new Color(0.1529412f,0.6352941f,0.8156863f,1),
				new Color(0.1560338f,0.3276708f,0.5735294f,1),
				UniformData.TRANSP_COLOR, //stripe torso
				UniformData.TRANSP_COLOR, //stripe sides
				0, //logo
				new Color(0.9960784f,0.5960785f,0,1), //logo
				new Color(1,1,1,1), //number
				new Color(0.6176471f,0.4199024f,0.1271626f,1), //number outline
				new Color(0.3602941f,0.2596237f,0.1086181f,1), //name
				new Color(1,1,1,1), //name outline
				UniformData.TRANSP_COLOR, //tertiary
				new Color(1,1,1,1), //stripes color scale
				-0.0425f, //kit rotation
				0f, //player level (default)
				UniformData.MAIN_COLOR_INDEX_BLUE,
				UniformData.COLOR_CODE_BLUE	
			),
			new UniformData(
				4, //shorts
				new Color(0.1529412f,0.8156863f,0.1733606f,1),
				new Color(0.1154844f,0.6544118f,0.132089f,1),
				new Color(0.0934256f,0.4705882f,0.1050461f,1),
				new Color(0.0934256f,0.4705882f,0.1050461f,1),
				-1, //socks
				UniformData.TRANSP_COLOR, //socks primary
				UniformData.TRANSP_COLOR, //socks secondary
				UniformData.TRANSP_COLOR, //socks tertiary
				1, //type
				new Color(0.9960784f,0.9960784f,0.9960784f,1), //neck
				new Color(1,1,1,1), //neck top
				new Color(0.9960784f,0.9960784f,0.9960784f,1), //neck bottom
				0, //sleeves
				new Color(0.0934256f,0.4705882f,0.1050461f,1),
				new Color(1,1,1,1), //sleeves top
				UniformData.TRANSP_COLOR, //sleeves bottom
				UniformData.TRANSP_COLOR,
				0, //stripe
				new Color(0.1529412f,0.8156863f,0.1733606f,1),
				new Color(0.0934256f,0.4705882f,0.1050461f,1),
				UniformData.TRANSP_COLOR, //stripe torso
				UniformData.TRANSP_COLOR, //stripe sides
				0, //logo
				new Color(0.9960784f,0.5960785f,0,1), //logo
				new Color(1,1,1,1), //number
				new Color(0.6176471f,0.4199024f,0.1271626f,1), //number outline
				new Color(0.3602941f,0.2596237f,0.1086181f,1), //name
				new Color(1,1,1,1), //name outline
				UniformData.TRANSP_COLOR, //tertiary
				new Color(1,1,1,1), //stripes color scale
				-0.0425f, //kit rotation
				0f, //player level (default)
				UniformData.MAIN_COLOR_INDEX_GREEN,
				UniformData.COLOR_CODE_GREEN	
			),
			default_uniform3,
			default_uniform4
		};

		return unifs;
	}

	/// <summary>
	/// Returns a new 4-5-1 setup with all three lines set to the line style. Aggression is 0.5 and
	/// teamwork 0.8, on what looks like a 0–1 scale. It lists three finalization strategies and two
	/// pre-finalization strategies, both of the latter the same value, and uses normal difficulty.
	/// </summary>
	public static TeamStrategyData getTeamStrategyData()
	{
		TeamStrategyData t = new TeamStrategyData();

		t.formation = FormationData.FORMATION_GENERAL_4_5_1;
		t.df_style = FormationData.FORMATION_DF_LINEA;
		t.mf_style = FormationData.FORMATION_MF_LINEA;
		t.fw_style = FormationData.FORMATION_FW_LINEA;
		t.ai_aggression = .50f;
		t.ai_teamwork = .80f;
		t.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_FILTERING;
		t.finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
		t.finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER;
		t.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		t.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		t.team_difficulty = MatchControl.DIFFICULTY_NORMAL;

		return t;
	}

	/// <summary>
	/// Builds three kits from resource names rather than colour values. Each name is UNIF_PREFFIX +
	/// the team's resource file name + UNIF_01_SUFFIX. _team_id is used as an index into
	/// Teams.team_res_filename, so it must be a valid index for that array.
	/// </summary>
	public static UniformData[] getTeamUniformDataList_Old(int _team_id)
	{
		UniformData[] s=new UniformData[3];
		// The first kit passes three colour codes plus a main colour index. It uses a different
		// UniformData constructor from the next two, which pass only two colour codes.
		s[0] = new UniformData(
			Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_01_SUFFIX,
			Teams.team_res_filename[_team_id],
			UniformData.COLOR_CODE_LIGHT_BLUE,
			UniformData.COLOR_CODE_WHITE,
			UniformData.COLOR_CODE_BLUE,
			UniformData.MAIN_COLOR_INDEX_LIGHT_BLUE
		);
		s[1] = new UniformData(
			Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_01_SUFFIX,
			Teams.team_res_filename[_team_id],
			UniformData.COLOR_CODE_BLUE,
			UniformData.COLOR_CODE_LIGHT_BLUE,
			UniformData.MAIN_COLOR_INDEX_BLUE
		);
		// The third entry has the same arguments as the second.
		s[2] = new UniformData(
			Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_01_SUFFIX,
			Teams.team_res_filename[_team_id],
			UniformData.COLOR_CODE_BLUE,
			UniformData.COLOR_CODE_LIGHT_BLUE,
			UniformData.MAIN_COLOR_INDEX_BLUE
		);
		return s;
	}

	//Datos de configuracion de cada jugador
	public static PlayerStats getPlayerStats(int _player_index)
	{
	  // Uses the team's default level. Index 0, for example, gets level 14 + 2 = 16.
	  return getPlayerStats(_player_index, Avellaneda_Stats.DEFAULT_TEAM_LEVEL);
	}
	
	public static PlayerStats getPlayerStats_AddLevel(int _player_index, int _plus_level)
	{
	  // Raises the whole squad by _plus_level. A value of 3 turns the base into 17, so a +3 player
	  // reaches 20. A negative value lowers it.
	  return getPlayerStats(_player_index, Avellaneda_Stats.DEFAULT_TEAM_LEVEL + _plus_level);
	}
	
	/// <summary>
	/// _player_index selects one of 16 players (0–15). An index outside that range skips
	/// Teams.calcPlayerStats. It still gets the default look, empty special-move arrays and the
	/// final calcPlayerStatsLevel call. Shirt numbers do not follow the index: index 8 wears 11 and
	/// index 9 wears 10.
	/// </summary>
	public static PlayerStats getPlayerStats(int _player_index, int _team_level)
	{
		PlayerStats stats=new PlayerStats();

		// One list per kind of special move. Most players leave every list empty, and each list
		// becomes an empty PowerData[] at the end rather than null.
		var special_passes_ground=new Array();
		var special_shoots_ground=new Array();
		var special_shoots_air=new Array();
		var special_tackles=new Array();
		var special_attack_speed=new Array();
		var special_defense_speed=new Array();
		var special_dribbling=new Array();
		var special_attack_boost=new Array();

		// Default appearance for every player. The branches below override parts of it, and only
		// after their calcPlayerStats call.
		stats.hair_model=Teams.HAIR_TYPE_DEFAULT;
		stats.hair_texture=LanguageHandler.HairTextureIndexDefault;
		stats.skin=1;
		stats.hair_color_id=Teams.HAIR_COLOR_ID_BLACK;

		if(_player_index==0)
		{
			Teams.calcPlayerStats(
				"Carlotto", 		// nombre
				1, 					// numero
				Teams.PROFILE_GK_FULL, // tipo
				_team_level+2, 			// valor de nivel
				stats
			);
		}
		else if(_player_index==1)
		{
			Teams.calcPlayerStats(
				"Almeida", 		// nombre
				2, 					// numero
				Teams.PROFILE_DF_WING, // tipo
				_team_level+3, 			// valor de nivel
				stats
			);
		}
		else if(_player_index==2)
		{
			Teams.calcPlayerStats(
				"Luppi", 		// nombre
				3, 					// numero
				Teams.PROFILE_DF_CENTER, // tipo
				_team_level+2, 			// valor de nivel
				stats
			);
		}
		else if(_player_index==3)
		{
			Teams.calcPlayerStats(
				"Peña", 		// nombre
				4, 					// numero
				Teams.PROFILE_DF_CENTER, // tipo
				_team_level+3, 			// valor de nivel
				stats
			);
		}
		else if(_player_index==4)
		{
			Teams.calcPlayerStats(
				"Aldana", 		// nombre
				5, 					// numero
				Teams.PROFILE_DF_WING, // tipo
				_team_level+2, 			// valor de nivel
				stats
			);
		}
		else if(_player_index==5)
		{
			Teams.calcPlayerStats(
				"Echarri", 		// nombre
				6, 					// numero
				Teams.PROFILE_MF_PASSER, // tipo
				_team_level+2,			// valor de nivel
				stats
			);
		}
		else if(_player_index==6)
		{
			Teams.calcPlayerStats(
				"Pinti", 		// nombre
				7, 					// numero
				Teams.PROFILE_MF_DEFENDER, // tipo
				_team_level+3, 		// valor de nivel
				stats
			);
			// Set after calcPlayerStats so this player's look replaces the defaults chosen above.
			stats.hair_model=Teams.HAIR_TYPE_BALD;
			stats.skin=Teams.SKIN_TYPE_DEFAULT;				
			// Gives this player one ground-pass special, taken from PowerData by id.
			special_passes_ground.Add(PowerData.getPower(PowerData.SPECIAL_ID_PASS_L0));
		}
		else if(_player_index==7)
		{
			Teams.calcPlayerStats(
				"Gonzalez", 		// nombre
				8, 					// numero
				Teams.PROFILE_MF_PASSER, // tipo
				_team_level+3, 			// valor de nivel
				stats
			);
		}
		else if(_player_index==8)
		{
			Teams.calcPlayerStats(
				"Solari", 		// nombre
				11, 				// numero
				Teams.PROFILE_MF_DRIBBLER, // tipo
				_team_level+2, 			// valor de nivel
				stats
			);
		}
		else if(_player_index==9)
		{
			Teams.calcPlayerStats(
				"Jozami", 		// nombre
				10, 				// numero
				Teams.PROFILE_MF_DRIBBLER, // tipo
				_team_level+2,			// valor de nivel
				stats
			);
		}
		else if(_player_index==10)
		{
			Teams.calcPlayerStats(
				"Brieva", 		// nombre
				9, 					// numero
				Teams.PROFILE_FW_DRIBBLER_SHOOTER, // tipo
				_team_level+3,			// valor de nivel
				stats
			);
			// Changes hair model and colour for this player only. The skin keeps the default set
			// above.
			stats.hair_model=Teams.HAIR_TYPE_PONYTAIL;
			stats.hair_color_id=Teams.HAIR_COLOR_ID_BROWN;
			special_shoots_ground.Add(PowerData.getPower(PowerData.SPECIAL_ID_SHOOT_L0));
		}
		else if(_player_index==11)
		{
			Teams.calcPlayerStats(
				"Barbieri", 		// nombre
				12, 					// numero
				Teams.PROFILE_DF_CENTER, // tipo
				_team_level+1,			// valor de nivel
				stats
			);
		}
		else if(_player_index==12)
		{
			Teams.calcPlayerStats(
				"Cantillo", 		// nombre
				13, 					// numero
				Teams.PROFILE_MF_DRIBBLER, // tipo
				_team_level+2,			// valor de nivel
				stats
			);
		}
		else if(_player_index==13)
		{
			Teams.calcPlayerStats(
				"Johansen", 		// nombre
				16, 					// numero
				Teams.PROFILE_MF_PASSER, // tipo
				_team_level+1,			// valor de nivel
				stats
			);
		}
		else if(_player_index==14)
		{
			Teams.calcPlayerStats(
				"Rago", 		// nombre
				15, 					// numero
				Teams.PROFILE_FW_SHOOTER, // tipo
				_team_level+2,			// valor de nivel
				stats
			);
		}
		else if(_player_index==15)
		{
			Teams.calcPlayerStats(
				"Puigross", 		// nombre
				18, 					// numero
				Teams.PROFILE_GK_STOPPER, // tipo
				_team_level+1,			// valor de nivel
				stats
			);
		}
		
		// Turns each UnityScript Array into a typed PowerData[] for the PlayerStats fields. The as
		// cast yields null if the conversion returns some other type.
		stats.special_passes_ground=special_passes_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
		stats.special_shoots_ground=special_shoots_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
		stats.special_shoots_air=special_shoots_air.ToBuiltin(typeof(PowerData)) as PowerData[];
		stats.special_tackles=special_tackles.ToBuiltin(typeof(PowerData)) as PowerData[];
		stats.special_attack_speed=special_attack_speed.ToBuiltin(typeof(PowerData)) as PowerData[];
		stats.special_defense_speed=special_defense_speed.ToBuiltin(typeof(PowerData)) as PowerData[];
		stats.special_dribbling=special_dribbling.ToBuiltin(typeof(PowerData)) as PowerData[];
		stats.special_attack_boost=special_attack_boost.ToBuiltin(typeof(PowerData)) as PowerData[];
		// Runs last, after the profile, the look and all eight special-move arrays have been set
		// on stats.
		Teams.calcPlayerStatsLevel(stats);

		return stats;
	}


}
