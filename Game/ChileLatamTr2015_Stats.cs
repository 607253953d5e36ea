/*
 * Supplies fixed data for one team through static methods: a logo and warpaint description, a list
 * of four uniforms, an AI strategy setup, and player stats for sixteen roster slots numbered 0 to
 * 15. Each method builds and returns a new object, and the only shared state is the static
 * DEFAULT_TEAM_LEVEL. Player data flows from the two short entry points into the two-argument
 * getPlayerStats. That overload sets default looks and lets Teams.calcPlayerStats fill the result
 * for the chosen slot. It then gathers the slot's special powers into per-category lists, turns
 * them into PowerData arrays, and finally hands the finished result to Teams.calcPlayerStatsLevel.
 */
using UnityEngine;

[System.Serializable]
public class ChileLatamTr2015_Stats: STUBTeam_Stats
{
	/// <summary>
	/// Base level for this team's players. getPlayerStats(int) uses it unchanged, and
	/// getPlayerStats_AddLevel adds an offset to it. Each roster slot then adds its own +1 to +3,
	/// so slot 0 ends up at 23 + 2 = 25. Because it is a mutable public static, assigning a new
	/// value changes every later call.
	/// </summary>
	[System.NonSerialized]
	public static int DEFAULT_TEAM_LEVEL = 23;

	/// <summary>
	/// Builds a new LogoData from constant values on each call. The three logo colors are the same
	/// color, the warpaint uses pattern 6 with three explicit colors, and both warpaint template
	/// ids are -1.
	/// </summary>
	public static LogoData getTeamLogoData()
	{
		// Arguments are matched by position only. The unlabeled TRANSP_COLOR entries still occupy
		// slots, so adding, removing or reordering one shifts the meaning of every later value.
		return new LogoData(

			8, // logo_type
			new Color( 0.5686275f, 0.1647059f, 0.1647059f ), // logo_color_1
			new Color( 0.5686275f, 0.1647059f, 0.1647059f ), // logo_color_2
			new Color( 0.5686275f, 0.1647059f, 0.1647059f ), // logo_color_3
			6, // warpaint_pattern_id
			new Color( 0,     0.2235294f, 0.6470588f ), // warpaint_color_1
			new Color( 0.8313726f, 0.1686275f, 0.1176471f ), // warpaint_color_2
			new Color( 0.9960784f, 0.9960784f, 0.9960784f ), // warpaint_color_3
			-1, // warpaint_color_template_id
			-1, // warpaint_color_template_id_2
			new Color( 0.03529412f, 0.1215686f, 0.2470588f ), // stripes_color_1
			UniformData.TRANSP_COLOR,
			UniformData.TRANSP_COLOR,
			5, // shorts_color_template_id
			-1, // shorts_color_template_id_2
			new Color( 0.04903506f, 0.004217132f, 0.2867647f ), // stockings_color_1
			new Color( 0.8078431f, 0.627451f, 0.08627451f ), // stockings_color_2
			new Color( 0.5808823f, 0.4520463f, 0.06833909f ), // stockings_color_3
			UniformData.TRANSP_COLOR
		);
	}

	/// <summary>
	/// Returns four uniforms in a fixed order. The first two are defined here with template 1 and
	/// sleeve and collar type 1; their main color is red for the first and blue for the second.
	/// They are followed by the shared default_uniform3 and default_uniform4 from STUBTeam_Stats.
	/// </summary>
	public static UniformData[] getTeamUniformDataList( int _team_id )
	{
		// A uniform's position in this array is its index. In each entry the last two arguments,
		// main color index and color code, name the same color (red with red, blue with blue). The
		// two custom uniforms differ mainly in color_1, the stripe and third logo accent, the
		// collar color and the number color.
		UniformData[] result = 
		{
			new UniformData( 
			                 1, // template
				             new Color(0.9960784f,0,0),	 // color_1
				             UniformData.TRANSP_COLOR,   // color_2
				             UniformData.TRANSP_COLOR,   // color_3
				             UniformData.TRANSP_COLOR,   // sleeve_color
				             1,			       		 // sleeve_type
				             new Color(0,0.2f,0.5960785f),   // stripes_color
				             UniformData.TRANSP_COLOR,   // line_color
				             new Color(0.9921569f,0,0),      // collar_1_color
				             1,                          // collar_1_type 1=collar type
				             new Color(1,1,1),           // logo_color_1
				             new Color(1,1,1),           // logo_color_2
				             new Color(0,0.2f,0.5882353f),   // logo_color_3
				             0,                          // logo_layout=0
				             new Color(0.9960784f,0.9960784f,0.9960784f),// number_color
				             new Color(0,0.2f,0.5921569f),       // shorts_color
				             UniformData.TRANSP_COLOR,       // shorts_alt_color
				             UniformData.TRANSP_COLOR,       // shorts_line_color
				             0,                              // shorts_stripes_place=0
				             new Color(0,0.2f,0.5921569f),       // shorts_stripes_color
				             new Color(0.9803922f,0.9803922f,0.9803922f),// socks_color
				             UniformData.TRANSP_COLOR,       // socks_line_color
				             UniformData.TRANSP_COLOR,       // socks_alt_color
				             0,                              // socks_stripes_place=0
				             new Color(0.04705882f, 0.9882353f, 0.9882353f), // tshirt_number_color_1
				             new Color(1,1,1),               // tshirt_number_color_2
				             new Color(0.08329095f,0.06709559f,0.5367647f),// tshirt_name_color_1
				             new Color(0.1188148f,0.07315095f,0.3014706f),// tshirt_name_color_2
				             new Color(1,1,1),               // tshirt_bkg_color
				             UniformData.TRANSP_COLOR,       // player_tags_color
				             new Color(0,0.2f,0.5960785f),       // warmup_bottom_color
				             -0.0425f,
				             0,
				             UniformData.MAIN_COLOR_INDEX_RED,			// main_color
				             UniformData.COLOR_CODE_RED					// main_color_code
				             ),

			new UniformData( 
			                 1, // template
				             new Color(0,0,0.5960785f),	 // color_1
				             UniformData.TRANSP_COLOR,   // color_2
				             UniformData.TRANSP_COLOR,   // color_3
				             UniformData.TRANSP_COLOR,   // sleeve_color
				             1,			       		 // sleeve_type
				             new Color(0.4032223f,0.4592607f,0.8308824f),// stripes_color
				             UniformData.TRANSP_COLOR,   // line_color
				             new Color(0,0,0.5921569f),      // collar_1_color
				             1,                          // collar_1_type 1=collar type
				             new Color(1,1,1),           // logo_color_1
				             new Color(1,1,1),           // logo_color_2
				             new Color(0.4032223f,0.4592607f,0.8308824f),// logo_color_3
				             0,                          // logo_layout=0
				             new Color(0.4032223f,0.4592607f,0.8308824f),// number_color
				             new Color(0,0.2f,0.5921569f),       // shorts_color
				             UniformData.TRANSP_COLOR,       // shorts_alt_color
				             UniformData.TRANSP_COLOR,       // shorts_line_color
				             0,                              // shorts_stripes_place=0
				             new Color(0,0.2f,0.5921569f),       // shorts_stripes_color
				             new Color(0.9803922f,0.9803922f,0.9803922f),// socks_color
				             UniformData.TRANSP_COLOR,       // socks_line_color
				             UniformData.TRANSP_COLOR,       // socks_alt_color
				             0,                              // socks_stripes_place=0
				             new Color(0.04705882f, 0.9882353f, 0.9882353f), // tshirt_number_color_1
				             new Color(1,1,1),               // tshirt_number_color_2
				             new Color(0.08329095f,0.06709559f,0.5367647f),// tshirt_name_color_1
				             new Color(0.1188148f,0.07315095f,0.3014706f),// tshirt_name_color_2
				             new Color(1,1,1),               // tshirt_bkg_color
				             UniformData.TRANSP_COLOR,       // player_tags_color
				             new Color(0,0.2f,0.5960785f),       // warmup_bottom_color
				             -0.0425f,
				             0,
				             UniformData.MAIN_COLOR_INDEX_BLUE,			// main_color
				             UniformData.COLOR_CODE_BLUE                // main_color_code
				             ),

			STUBTeam_Stats.default_uniform3,
            STUBTeam_Stats.default_uniform4
		};
		
		// The array is created anew on each call, so replacing its slots does not affect later
		// calls.
		return result;
	}

	/// <summary>
	/// Fills a fresh TeamStrategyData with a 3-5-2 formation, line-shaped defense and attack and a
	/// V-shaped midfield. Aggression is 0.5 and teamwork 0.8. There are three distinct finalization
	/// strategies, the same pre-finalization strategy in both slots, and normal difficulty.
	/// </summary>
	public static TeamStrategyData getTeamStrategyData()
	{
		TeamStrategyData result = new TeamStrategyData();

		result.formation = FormationData.FORMATION_GENERAL_3_5_2;
		result.df_style = FormationData.FORMATION_DF_LINEA;
		result.mf_style = FormationData.FORMATION_MF_V;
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
	/// Builds three resource-based uniforms whose names join Teams.UNIF_PREFFIX, the team's entry
	/// in Teams.team_res_filename and a suffix, so _team_id must be a valid index into that table.
	/// Each entry carries a main color code, a second color code and a main color index. The first
	/// is red with blue, the second blue with light blue, and the third repeats the second's
	/// arguments.
	/// </summary>
	public static UniformData[] getTeamUniformDataList_Old( int _team_id )
	{
		UniformData[] result = 
		{		
			new UniformData( Teams.UNIF_PREFFIX + Teams.team_res_filename[ _team_id ] + Teams.UNIF_01_SUFFIX, Teams.team_res_filename[ _team_id ],
			                 UniformData.COLOR_CODE_RED, // main_color_code
			                 UniformData.COLOR_CODE_BLUE,
			                 UniformData.MAIN_COLOR_INDEX_RED ),

			new UniformData( Teams.UNIF_PREFFIX + Teams.team_res_filename[ _team_id ] + Teams.UNIF_02_SUFFIX, Teams.team_res_filename[ _team_id ],
			                 UniformData.COLOR_CODE_BLUE, // main_color_code
			                 UniformData.COLOR_CODE_LIGHT_BLUE,
			                 UniformData.MAIN_COLOR_INDEX_BLUE ),

			new UniformData( Teams.UNIF_PREFFIX + Teams.team_res_filename[ _team_id ] + Teams.UNIF_02_SUFFIX, Teams.team_res_filename[ _team_id ],
			                 UniformData.COLOR_CODE_BLUE, // main_color_code
			                 UniformData.COLOR_CODE_LIGHT_BLUE,
			                 UniformData.MAIN_COLOR_INDEX_BLUE )
		};
		
		return result;
	}

	/// <summary>
	/// Reads DEFAULT_TEAM_LEVEL at call time, so it follows any change made to that field.
	/// </summary>
	public static PlayerStats getPlayerStats( int _player_index )
	{
		return getPlayerStats( _player_index, DEFAULT_TEAM_LEVEL );
	}

	/// <summary>
	/// Shifts the team level before the slot offset applies. With _plus_level 3, slot 2 gets 23 + 3
	/// + 3 = 29, and a negative value lowers the level instead.
	/// </summary>
	public static PlayerStats getPlayerStats_AddLevel( int _player_index, int _plus_level )
	{
		return getPlayerStats( _player_index, DEFAULT_TEAM_LEVEL + _plus_level );
	}

	/// <summary>
	/// Produces a new PlayerStats for one roster slot. _team_level is the base level, and each slot
	/// adds its own offset to it before passing it on.
	/// </summary>
	public static PlayerStats getPlayerStats( int _player_index, int _team_level )
	{
		// This one object is handed to Teams.calcPlayerStats and later to
		// Teams.calcPlayerStatsLevel, and it is the value returned at the end.
		PlayerStats result = new PlayerStats();

		// One growable list per special power category. All eight are created even when a slot
		// adds nothing, because every category field is assigned from its own list after the
		// branch chain.
		var special_passes_ground_aux 	= new UnityScript.Lang.Array();
		var special_shoots_ground_aux 	= new UnityScript.Lang.Array();
		var special_shoots_air_aux 		= new UnityScript.Lang.Array();
		var special_tackles_aux 		= new UnityScript.Lang.Array();
		var special_attack_speed_aux 	= new UnityScript.Lang.Array();
		var special_defense_speed_aux 	= new UnityScript.Lang.Array();
		var special_dribbling_aux		= new UnityScript.Lang.Array();
		var special_attack_boost_aux	= new UnityScript.Lang.Array();

		// Default looks are written before the slot branches, so a branch only has to overwrite
		// what differs. Slot 3, for example, switches to HAIR_TYPE_COPETE and skin 0, while slots
		// without overrides keep skin 1 and black hair.
		result.hair_model = Teams.HAIR_TYPE_DEFAULT;
		result.hair_texture = LanguageHandler.HairTextureIndexDefault;
		result.skin = 1;
		result.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;

		// Chain keyed on the slot index. Each branch passes a name, shirt number, profile and
		// offset level; slot 2 at the default level gets 23 + 3 = 26. An index outside 0 to 15
		// matches no branch, so calcPlayerStats is not called. The result then keeps only the
		// defaults and empty power lists before calcPlayerStatsLevel runs.
		if( _player_index == 0 )
		{
			Teams.calcPlayerStats( "Sepúlveda", 1, Teams.PROFILE_GK_FULL, _team_level+2, result );
		}
		else if( _player_index == 1 )
		{
			Teams.calcPlayerStats( "Torres", 2, Teams.PROFILE_DF_WING, _team_level+2, result );
		}
		else if( _player_index == 2 )
		{
			Teams.calcPlayerStats( "Rodriguez", 4, Teams.PROFILE_DF_CENTER, _team_level+3, result );
		}
		else if( _player_index == 3 )
		{
			// Besides its stats, slot 3 gets one tackle power plus its own hair model and skin.
			// These looks are written after calcPlayerStats, replacing the defaults set above.
			Teams.calcPlayerStats( "Morales", 3, Teams.PROFILE_DF_WING, _team_level+2, result );
			special_tackles_aux.Add( PowerData.getPower( PowerData.SPECIAL_ID_TACKLE_L0 ) );
			result.hair_model = Teams.HAIR_TYPE_COPETE;
			result.skin = 0;
		}
		else if( _player_index == 4 )
		{
			Teams.calcPlayerStats( "Araya", 5, Teams.PROFILE_MF_DEFENDER, _team_level+2, result );
		}
		else if( _player_index == 5 )
		{
			Teams.calcPlayerStats( "Godoy", 6, Teams.PROFILE_MF_DEFENDER, _team_level+2, result );
		}
		else if( _player_index == 6 )
		{
			// Slot 6 changes only its hair color and gains one ground pass power.
			Teams.calcPlayerStats( "Valenzuela", 7, Teams.PROFILE_MF_PASSER, _team_level+3, result );
			result.hair_color_id = Teams.HAIR_COLOR_ID_BROWN;
			special_passes_ground_aux.Add( PowerData.getPower( PowerData.SPECIAL_ID_PASS_L0 ) );
		}
		else if( _player_index == 7 )
		{
			// Slot 7 adds to two different lists: SHOOT_L0_AI_WEAK among ground shots and
			// ATTACK_BOOST_CPU_L0 among attack boosts. Each list becomes its own array below.
			Teams.calcPlayerStats( "Vera", 10, Teams.PROFILE_MF_PASSER, _team_level+3, result );
			special_shoots_ground_aux.Add( PowerData.getPower( PowerData.SPECIAL_ID_SHOOT_L0_AI_WEAK ) );
			special_attack_boost_aux.Add( PowerData.getPower( PowerData.SPECIAL_ID_ATTACK_BOOST_CPU_L0 ) );
			result.hair_model = Teams.HAIR_TYPE_MOHAWK;
			result.hair_color_id = Teams.HAIR_COLOR_ID_YELLOW;
		}
		else if( _player_index == 8 )
		{
			// Slot 8 gains a dribbling power and overrides both hair model and skin, using skin 3.
			Teams.calcPlayerStats( "Velez", 8, Teams.PROFILE_MF_DRIBBLER, _team_level+2, result );
			special_dribbling_aux.Add( PowerData.getPower( PowerData.SPECIAL_ID_DRIBBLING_L0 ) );
			result.hair_model = Teams.HAIR_TYPE_LADO;
			result.skin = 3;
		}
		else if( _player_index == 9 )
		{
			// Slot 9 takes the plain SHOOT_L0 ground shot rather than the SHOOT_L0_AI_WEAK used by
			// slot 7.
			Teams.calcPlayerStats( "Sales", 9, Teams.PROFILE_FW_DRIBBLER_SHOOTER, _team_level+3, result );
			special_shoots_ground_aux.Add( PowerData.getPower( PowerData.SPECIAL_ID_SHOOT_L0 ) );
			result.hair_model = Teams.HAIR_TYPE_ARMY;
			result.hair_color_id = Teams.HAIR_COLOR_ID_BROWN;
		}
		else if( _player_index == 10 )
		{
			Teams.calcPlayerStats( "Lagos", 11, Teams.PROFILE_FW_SHOOTER, _team_level+2, result );
		}
		else if( _player_index == 11 )
		{
			// Slots 11 to 15 use offsets of +1 or +2, below the +3 given to slots 2, 6, 7 and 9.
			Teams.calcPlayerStats( "Saez", 12, Teams.PROFILE_DF_CENTER, _team_level+1, result );
		}
		else if( _player_index == 12 )
		{
			Teams.calcPlayerStats( "Navarrete", 14, Teams.PROFILE_MF_DEFENDER, _team_level+2, result );
		}
		else if( _player_index == 13 )
		{
			Teams.calcPlayerStats( "Bustamante", 15, Teams.PROFILE_MF_PASSER, _team_level+1, result );
		}
		else if( _player_index == 14 )
		{
			Teams.calcPlayerStats( "Paredes", 15, Teams.PROFILE_FW_DRIBBLER_PASSER, _team_level+2, result );
		}
		else if( _player_index == 15 )
		{
			Teams.calcPlayerStats( "San Martín", 17, Teams.PROFILE_GK_STOPPER, _team_level+1, result );
		}

		// Lists become typed PowerData arrays only after the branch chain, so a power must be
		// added before this point to reach the result. Lists that stayed empty are still assigned.
		result.special_passes_ground 	= special_passes_ground_aux.ToBuiltin( typeof( PowerData ) ) as PowerData[];
		result.special_shoots_ground 	= special_shoots_ground_aux.ToBuiltin( typeof( PowerData ) ) as PowerData[];
		result.special_shoots_air 		= special_shoots_air_aux.ToBuiltin( typeof( PowerData ) ) as PowerData[];
		result.special_tackles 			= special_tackles_aux.ToBuiltin( typeof( PowerData ) ) as PowerData[];
		result.special_attack_speed 	= special_attack_speed_aux.ToBuiltin( typeof( PowerData ) ) as PowerData[];
		result.special_defense_speed 	= special_defense_speed_aux.ToBuiltin( typeof( PowerData ) ) as PowerData[];
		result.special_dribbling 		= special_dribbling_aux.ToBuiltin( typeof( PowerData ) ) as PowerData[];
		result.special_attack_boost 	= special_attack_boost_aux.ToBuiltin( typeof( PowerData ) ) as PowerData[];
		
		// Runs last and receives the result only after the name, stats, looks and all eight power
		// arrays are set, so new assignments belong above this call.
		Teams.calcPlayerStatsLevel( result );
		
		return result;
	}
}
