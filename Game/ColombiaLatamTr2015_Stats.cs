/*
 * Supplies fixed data for one team through static methods: logo and warpaint colors, four
 * uniforms, an AI strategy setup, and player stats for roster slots 0 to 15. Each call builds new
 * objects, and the only shared state is the static DEFAULT_TEAM_LEVEL. Player requests pass
 * through the two short entry points into the two-argument getPlayerStats. That overload sets
 * default looks and lets Teams.calcPlayerStats fill the result for the chosen slot. It then
 * collects the slot's special powers per category, turns them into PowerData arrays, and ends with
 * Teams.calcPlayerStatsLevel.
 */
using UnityEngine;

[System.Serializable]
public class ColombiaLatamTr2015_Stats: STUBTeam_Stats
{
	/// <summary>
	/// Base level for this team's players, used directly by getPlayerStats(int) and offset by
	/// getPlayerStats_AddLevel. Slot offsets of +1 to +3 come on top, so slot 0 plays at 21 + 2 =
	/// 23. It is a mutable public static, so a changed value applies to every later call.
	/// </summary>
	[System.NonSerialized]
	public static int DEFAULT_TEAM_LEVEL = 21;

	/// <summary>
	/// Builds a new LogoData from constants on each call. All three logo colors are the same, and
	/// the warpaint uses pattern 1 with three explicit colors. Both warpaint template ids and both
	/// shorts template ids are -1, and the stripes color is transparent.
	/// </summary>
	public static LogoData getTeamLogoData()
	{
		// Values are positional; the unlabeled TRANSP_COLOR entries and the explicit black Color
		// fill slots of their own, so inserting or dropping one shifts every later argument.
		return new LogoData(

			8, // logo_type
			new Color( 0.1372549f, 0.1882353f, 0.2941177f ), // logo_color_1
			new Color( 0.1372549f, 0.1882353f, 0.2941177f ), // logo_color_2
			new Color( 0.1372549f, 0.1882353f, 0.2941177f ), // logo_color_3
			1, // warpaint_pattern_id
			new Color( 0.9843137f, 0.8156863f, 0.08627451f ), // warpaint_color_1
			new Color( 0,      0.2196078f,      0.572549f ), // warpaint_color_2
			new Color( 0.8039216f, 0.06666667f, 0.1490196f ), // warpaint_color_3
			-1, // warpaint_color_template_id
			-1, // warpaint_color_template_id_2
			UniformData.TRANSP_COLOR, // stripes_color_1
			UniformData.TRANSP_COLOR,
			new Color( 0,0,0 ),
			-1, // shorts_color_template_id
			-1, // shorts_color_template_id_2
			new Color( 0.5808823f, 0.03844074f, 0.03844074f ), // stockings_color_1
			new Color( 0.7294118f, 0.1490196f, 0.1490196f ), // stockings_color_2
			UniformData.TRANSP_COLOR,
			UniformData.TRANSP_COLOR
		);
	}
	
	/// <summary>
	/// Returns four uniforms in a fixed order. The first two use template 0, sleeve type 3 and
	/// collar type 0 with a transparent collar color; their main color is yellow for the first and
	/// red for the second. They are followed by the shared default_uniform3 and default_uniform4
	/// from STUBTeam_Stats.
	/// </summary>
	public static UniformData[] getTeamUniformDataList( int _team_id )
	{
		// Position in the array is the uniform's index. The two custom entries share logo, line
		// and shorts stripe colors. The second swaps roles: red body with red number color, and
		// blue shorts and warmup bottom where the first uses red. The last two arguments of each
		// entry, color index and color code, name the same color.
		UniformData[] result = 
		{
			new UniformData( 
			                 0, // template
				             new Color(0.972549f,0.8901961f,0.003921569f),	 // color_1
				             UniformData.TRANSP_COLOR,   // color_2
				             UniformData.TRANSP_COLOR,   // color_3
				             UniformData.TRANSP_COLOR,   // sleeve_color
				             3,			       		 // sleeve_type
				             new Color(0.0627f,0.023f,0.545f),   // stripes_color
				             new Color(0.6911765f,0.09147924f,0.09147924f), // line_color
				             UniformData.TRANSP_COLOR,   // collar_1_color
				             0,                          // collar_1_type 1=collar type
				             new Color(0.0627f,0.023f,0.545f),           // logo_color_1
				             new Color(0.0627f,0.023f,0.545f),           // logo_color_2
				             new Color(0.0627f,0.023f,0.545f),   // logo_color_3
				             0,                          // logo_layout=0
				             new Color(0.0627f,0.023f,0.545f),// number_color
				             new Color(0.6862745f,0.09019608f,0.09019608f),       // shorts_color
				             UniformData.TRANSP_COLOR,       // shorts_alt_color
				             UniformData.TRANSP_COLOR,       // shorts_line_color
				             0,                              // shorts_stripes_place=0
				             new Color(0.6911765f,0.09147924f,0.09147924f),       // shorts_stripes_color
				             UniformData.TRANSP_COLOR,       // socks_color
				             new Color(0.0627f,0.023f,0.545f),// socks_line_color
				             UniformData.TRANSP_COLOR,       // socks_alt_color
				             0,                              // socks_stripes_place=0
				             new Color(0,0.917f,1),          // tshirt_number_color_1
				             new Color(1,1,1),               // tshirt_number_color_2
				             new Color(0.176f,0.113f,0.505f),// tshirt_name_color_1
				             new Color(0.176f,0.113f,0.505f),// tshirt_name_color_2
				             new Color(0.0627f,0.023f,0.545f),// tshirt_bkg_color
				             UniformData.TRANSP_COLOR,       // player_tags_color
				             new Color(0.6911765f,0.09147924f,0.09147924f),       // warmup_bottom_color
				             -0.0425f,
				             0,
				             UniformData.MAIN_COLOR_INDEX_YELLOW,			// main_color
				             UniformData.COLOR_CODE_YELLOW					// main_color_code
				             ),

			new UniformData( 
			                 0, // template
				             new Color(0.6911765f,0.09147924f,0.09147924f),	 // color_1
				             UniformData.TRANSP_COLOR,   // color_2
				             UniformData.TRANSP_COLOR,   // color_3
				             UniformData.TRANSP_COLOR,   // sleeve_color
				             3,			       		 // sleeve_type
				             new Color(0.3382353f,0.1069421f,0.1069421f),   // stripes_color
				             new Color(0.6911765f,0.09147924f,0.09147924f), // line_color
				             UniformData.TRANSP_COLOR,   // collar_1_color
				             0,                          // collar_1_type 1=collar type
				             new Color(0.0627f,0.023f,0.545f),           // logo_color_1
				             new Color(0.0627f,0.023f,0.545f),           // logo_color_2
				             new Color(0.0627f,0.023f,0.545f),   // logo_color_3
				             0,                          // logo_layout=0
				             new Color(0.6911765f,0.09147924f,0.09147924f),// number_color
				             new Color(0.0627f,0.023f,0.545f),       // shorts_color
				             UniformData.TRANSP_COLOR,       // shorts_alt_color
				             UniformData.TRANSP_COLOR,       // shorts_line_color
				             0,                              // shorts_stripes_place=0
				             new Color(0.6911765f,0.09147924f,0.09147924f),       // shorts_stripes_color
				             UniformData.TRANSP_COLOR,       // socks_color
				             new Color(0.0627f,0.023f,0.545f),// socks_line_color
				             UniformData.TRANSP_COLOR,       // socks_alt_color
				             0,                              // socks_stripes_place=0
				             new Color(0,0.917f,1),          // tshirt_number_color_1
				             new Color(1,1,1),               // tshirt_number_color_2
				             new Color(0.176f,0.113f,0.505f),// tshirt_name_color_1
				             new Color(0.176f,0.113f,0.505f),// tshirt_name_color_2
				             new Color(0.0627f,0.023f,0.545f),// tshirt_bkg_color
				             UniformData.TRANSP_COLOR,       // player_tags_color
				             new Color(0.0627f,0.023f,0.545f),       // warmup_bottom_color
				             -0.0425f,
				             0,
				             UniformData.MAIN_COLOR_INDEX_RED,			// main_color
				             UniformData.COLOR_CODE_RED                // main_color_code
				             ),

			STUBTeam_Stats.default_uniform3,
            STUBTeam_Stats.default_uniform4
		};
		
		// A new array is built per call, so replacing its slots leaves later results unchanged.
		return result;
	}

	/// <summary>
	/// Fills a fresh TeamStrategyData with a 4-4-2 formation, line-shaped defense and attack, and
	/// the MF_LINEA_2 midfield style. Aggression is 0.5 and teamwork 0.8. There are three distinct
	/// finalization strategies, one pre-finalization strategy repeated in both slots, and normal
	/// difficulty.
	/// </summary>
	public static TeamStrategyData getTeamStrategyData()
	{
		TeamStrategyData result = new TeamStrategyData();

		result.formation = FormationData.FORMATION_GENERAL_4_4_2;
		result.df_style = FormationData.FORMATION_DF_LINEA;
		result.mf_style = FormationData.FORMATION_MF_LINEA_2;
		result.fw_style = FormationData.FORMATION_FW_LINEA;
		result.ai_aggression = 0.5f;
		result.ai_teamwork = 0.8f;
		result.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_FILTERING;
		result.finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
		result.finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER;
		result.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		result.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		result.team_difficulty = MatchControl.DIFFICULTY_NORMAL;

		return result;
	}

	/// <summary>
	/// Builds three uniforms from resource names formed by Teams.UNIF_PREFFIX, the team's
	/// Teams.team_res_filename entry and a suffix, so _team_id must index that table validly. The
	/// entries pair yellow with blue, then red with blue, and the third repeats the second's
	/// arguments.
	/// </summary>
	public static UniformData[] getTeamUniformDataList_Old( int _team_id )
	{
		UniformData[] result = 
		{		
			new UniformData( Teams.UNIF_PREFFIX + Teams.team_res_filename[ _team_id ] + Teams.UNIF_01_SUFFIX, Teams.team_res_filename[ _team_id ],
			                 UniformData.COLOR_CODE_YELLOW, // main_color_code
			                 UniformData.COLOR_CODE_BLUE,
			                 UniformData.MAIN_COLOR_INDEX_YELLOW ),

			new UniformData( Teams.UNIF_PREFFIX + Teams.team_res_filename[ _team_id ] + Teams.UNIF_02_SUFFIX, Teams.team_res_filename[ _team_id ],
			                 UniformData.COLOR_CODE_RED, // main_color_code
			                 UniformData.COLOR_CODE_BLUE,
			                 UniformData.MAIN_COLOR_INDEX_RED ),

			new UniformData( Teams.UNIF_PREFFIX + Teams.team_res_filename[ _team_id ] + Teams.UNIF_02_SUFFIX, Teams.team_res_filename[ _team_id ],
			                 UniformData.COLOR_CODE_RED, // main_color_code
			                 UniformData.COLOR_CODE_BLUE,
			                 UniformData.MAIN_COLOR_INDEX_RED )
		};
		
		return result;
	}
	
	/// <summary>
	/// Reads DEFAULT_TEAM_LEVEL at call time, so it reflects any change to that field.
	/// </summary>
	public static PlayerStats getPlayerStats( int _player_index )
	{
		return getPlayerStats( _player_index, DEFAULT_TEAM_LEVEL );
	}
	
	/// <summary>
	/// Adds _plus_level to the base before the slot offset. With _plus_level 3, slot 3 plays at 21
	/// + 3 + 3 = 27, and a negative value lowers the level.
	/// </summary>
	public static PlayerStats getPlayerStats_AddLevel( int _player_index, int _plus_level )
	{
		return getPlayerStats( _player_index, DEFAULT_TEAM_LEVEL + _plus_level );
	}
	
	/// <summary>
	/// Produces a new PlayerStats for one roster slot from a base level, to which each slot adds
	/// its own offset.
	/// </summary>
	public static PlayerStats getPlayerStats( int _player_index, int _team_level )
	{
		// The same object is filled in place by Teams.calcPlayerStats and
		// Teams.calcPlayerStatsLevel, and it is then returned.
		PlayerStats result = new PlayerStats();

		// Eight growable lists, one per power category. Each is created even if the slot adds
		// nothing, since every category field is assigned from its list after the branches.
		var special_passes_ground_aux 	= new UnityScript.Lang.Array();
		var special_shoots_ground_aux 	= new UnityScript.Lang.Array();
		var special_shoots_air_aux 		= new UnityScript.Lang.Array();
		var special_tackles_aux 		= new UnityScript.Lang.Array();
		var special_attack_speed_aux 	= new UnityScript.Lang.Array();
		var special_defense_speed_aux 	= new UnityScript.Lang.Array();
		var special_dribbling_aux		= new UnityScript.Lang.Array();
		var special_attack_boost_aux	= new UnityScript.Lang.Array();
		
		// Defaults are set first so each branch overrides only what differs. Slot 7 sets
		// hair_texture to 1 in place of LanguageHandler.HairTextureIndexDefault, and slots without
		// overrides keep skin 1 and black hair.
		result.hair_model = Teams.HAIR_TYPE_DEFAULT;
		result.hair_texture = LanguageHandler.HairTextureIndexDefault;
		result.skin = 1;
		result.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
		
		// Chain keyed on the slot index. Each branch gives a name, shirt number, profile and level
		// with offset; slot 3 at the default level gets 21 + 3 = 24. Indices outside 0 to 15 match
		// no branch, so calcPlayerStats is skipped and only defaults and empty powers reach
		// calcPlayerStatsLevel.
		if( _player_index == 0 )
		{
			Teams.calcPlayerStats( "Durán", 1, Teams.PROFILE_GK_FULL, _team_level+2, result );
		}
		else if( _player_index == 1 )
		{
			Teams.calcPlayerStats( "Rodriguez", 2, Teams.PROFILE_DF_WING, _team_level+2, result );
		}
		else if( _player_index == 2 )
		{
			// Slot 2 gets a tackle power and skin 2, written after calcPlayerStats so the defaults
			// above are replaced.
			Teams.calcPlayerStats( "Zarate", 3, Teams.PROFILE_DF_CENTER, _team_level+2, result );
			special_tackles_aux.Add( PowerData.getPower( PowerData.SPECIAL_ID_TACKLE_L0 ) );
			result.skin = 2;
		}
		else if( _player_index == 3 )
		{
			Teams.calcPlayerStats( "Alvarado", 4, Teams.PROFILE_DF_CENTER, _team_level+3, result );
		}
		else if( _player_index == 4 )
		{
			Teams.calcPlayerStats( "Martinez", 5, Teams.PROFILE_DF_WING, _team_level+3, result );
		}
		else if( _player_index == 5 )
		{
			Teams.calcPlayerStats( "González", 7, Teams.PROFILE_MF_PASSER, _team_level+2, result );
		}
		else if( _player_index == 6 )
		{
			Teams.calcPlayerStats( "López", 8, Teams.PROFILE_MF_DEFENDER, _team_level+3, result );
		}
		else if( _player_index == 7 )
		{
			// Slot 7 adds to two lists, PASS_L0 among ground passes and SHOOT_L0_AI_WEAK among
			// ground shots. It also overrides hair model and hair texture.
			Teams.calcPlayerStats( "Jaime", 10, Teams.PROFILE_MF_SHOOTER, _team_level+3, result );
			special_passes_ground_aux.Add( PowerData.getPower( PowerData.SPECIAL_ID_PASS_L0 ) );
			special_shoots_ground_aux.Add( PowerData.getPower( PowerData.SPECIAL_ID_SHOOT_L0_AI_WEAK ) );
			result.hair_model = Teams.HAIR_TYPE_COPETE;
			result.hair_texture = 1;
		}
		else if( _player_index == 8 )
		{
			// Slot 8 gains a ground pass power and changes both hair model and hair color.
			Teams.calcPlayerStats( "Aguirre", 6, Teams.PROFILE_MF_PASSER, _team_level+2, result );
			special_passes_ground_aux.Add( PowerData.getPower( PowerData.SPECIAL_ID_PASS_L0 ) );
			result.hair_model = Teams.HAIR_TYPE_MOHAWK;
			result.hair_color_id = Teams.HAIR_COLOR_ID_BROWN;
		}
		else if( _player_index == 9 )
		{
			// Slot 9 takes the plain SHOOT_L0 ground shot and the ponytail hair model.
			Teams.calcPlayerStats( "Garcés", 11, Teams.PROFILE_FW_SHOOTER, _team_level+3, result );
			special_shoots_ground_aux.Add( PowerData.getPower( PowerData.SPECIAL_ID_SHOOT_L0 ) );
			result.hair_model = Teams.HAIR_TYPE_PONYTAIL;
		}
		else if( _player_index == 10 )
		{
			Teams.calcPlayerStats( "Ferro", 9, Teams.PROFILE_FW_DRIBBLER_SHOOTER, _team_level+2, result );
		}
		else if( _player_index == 11 )
		{
			// Slots 11 to 15 use offsets of +1 or +2, below the +3 given to slots 3, 4, 6, 7 and
			// 9.
			Teams.calcPlayerStats( "Mendoza", 13, Teams.PROFILE_DF_CENTER, _team_level+1, result );
		}
		else if( _player_index == 12 )
		{
			Teams.calcPlayerStats( "Londoño", 15, Teams.PROFILE_MF_PASSER, _team_level+2, result );
		}
		else if( _player_index == 13 )
		{
			Teams.calcPlayerStats( "Castañeda", 18, Teams.PROFILE_FW_DRIBBLER_SHOOTER, _team_level+1, result );
		}
		else if( _player_index == 14 )
		{
			Teams.calcPlayerStats( "Montoya", 19, Teams.PROFILE_FW_SHOOTER, _team_level+2, result );
		}
		else if( _player_index == 15 )
		{
			Teams.calcPlayerStats( "Prieto", 21, Teams.PROFILE_GK_STOPPER, _team_level+1, result );
		}
		
		// Lists turn into typed PowerData arrays only after the branch chain, so powers must be
		// added before here; empty lists are assigned too.
		result.special_passes_ground 	= special_passes_ground_aux.ToBuiltin( typeof( PowerData ) ) as PowerData[];
		result.special_shoots_ground 	= special_shoots_ground_aux.ToBuiltin( typeof( PowerData ) ) as PowerData[];
		result.special_shoots_air 		= special_shoots_air_aux.ToBuiltin( typeof( PowerData ) ) as PowerData[];
		result.special_tackles 			= special_tackles_aux.ToBuiltin( typeof( PowerData ) ) as PowerData[];
		result.special_attack_speed 	= special_attack_speed_aux.ToBuiltin( typeof( PowerData ) ) as PowerData[];
		result.special_defense_speed 	= special_defense_speed_aux.ToBuiltin( typeof( PowerData ) ) as PowerData[];
		result.special_dribbling 		= special_dribbling_aux.ToBuiltin( typeof( PowerData ) ) as PowerData[];
		result.special_attack_boost 	= special_attack_boost_aux.ToBuiltin( typeof( PowerData ) ) as PowerData[];
		
		// Runs last, after the name, stats, looks and all eight power arrays are on the result, so
		// any new field assignment belongs above this call.
		Teams.calcPlayerStatsLevel( result );
		
		return result;
	}
}
