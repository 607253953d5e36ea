using UnityEngine;
using MiniJSON;
using System;
using Array = UnityScript.Lang.Array;

/// <summary>
/// Static data for one team: logo, kits, AI strategy and a roster of player indices 0 to 15. Every
/// member is static, so no instance is ever needed to read it.
/// </summary>
[Serializable] // required for MiniJSON
public class CapitalArgentina_Stats : STUBTeam_Stats
{
	// difficulty level
	[NonSerialized] // this line will not be serialized by "MiniJSON" (parser used on this project)
	public static int DEFAULT_TEAM_LEVEL = 17;
	
	
	//-------------------
	// INITIAL TEAM DATA
	//-------------------
	
	public static LogoData getTeamLogoData()
	{
		// Colours come in three forms: plain floats such as 0.25, decimal bytes over 255 (234/255
		// ≈ 0.918) and hex bytes over 255 (0x43/255 ≈ 0.263). Arguments are positional, so
		// inserting or reordering one shifts every value after it.
		return new LogoData(5,
			new Color(0.25f, 0.03492647f, 0.06793781f), // can be transparent (COLOR_TRANSPARENT)
			new Color(0.25f, 0.03492647f, 0.06793781f), // can be transparent (COLOR_TRANSPARENT)
			new Color(0.25f, 0.03492647f, 0.06793781f), // can be transparent (COLOR_TRANSPARENT)
			0,
			new Color(234/255.0f, 28/255.0f, 36/255.0f), new Color(59/255.0f, 50/255.0f, 166/255.0f),
			new Color(255/255.0f, 255/255.0f, 255/255.0f), // extra color: WHITE // can be transparent (COLOR_TRANSPARENT)
			0, // layout extra option
			0, // star option // extra color: background star color
			UniformData.TRANSP_COLOR, // extra color: star color // can be transparent (COLOR_TRANSPARENT)
			UniformData.TRANSP_COLOR, // extra color: BOARDER // can be transparent (COLOR_TRANSPARENT)
			new Color(17/255.0f, 38/255.0f, 85/255.0f), // extra color: SLASH // can be transparent (COLOR_TRANSPARENT)
			-1, // can be -1: Not set
			-1, // can be -1: Not set
			new Color( 0x00/255.0f, 0x43/255.0f, 0x00/255.0f ), // FIELD COLORS: Dark isn't transparent (COLOR_TRANSPARENT)
			new Color( 0x2D/255.0f, 0x87/255.0f, 0x2D/255.0f ), // FIELD COLORS: Light isn't transparent (COLOR_TRANSPARENT)
			UniformData.TRANSP_COLOR, // FIELD COLORS: Dark lines can be transparent (COLOR_TRANSPARENT)
			UniformData.TRANSP_COLOR); // FIELD COLORS: Light lines can be transparent (COLOR_TRANSPARENT)
	}
	
	/// <summary>
	/// Returns exactly four kits. Slots 0 and 1 are built here, and slots 2 and 3 take
	/// default_uniform3 and default_uniform4 as they stand.
	/// </summary>
	public static UniformData[] getTeamUniformDataList( int _team_id )
	{
		// Both kits below pass -1 as the shorts type, with transparent shorts dark, light and
		// border, and each ends with a single colour code. The blue shades 0xCB, 0xCA and 0xC9 are
		// 203, 202 and 201 over 255. Kit 1 gives one green channel as the literal 0.4305882, just
		// under 0x6E/255 ≈ 0.4314.
		UniformData[] _unif_data_list = new UniformData[ 4 ];
		
		
		//-------------------------------------------------------
		//-------------------------------------------------------
		
		// uniform 0
		_unif_data_list[ 0 ] = new UniformData(
			0, // layout
			new Color(0xFE/255.0f, 0x00/255.0f, 0x00/255.0f), // principal: dark (can be transparent: COLOR_TRANSPARENT)
			UniformData.TRANSP_COLOR, // principal: light (can be transparent: COLOR_TRANSPARENT)
			UniformData.TRANSP_COLOR, // principal: bkg (can be transparent: COLOR_TRANSPARENT)
			UniformData.TRANSP_COLOR, // principal: boarder (can be transparent: COLOR_TRANSPARENT)
			-1, // can be: SHORTS_TYPE_OPTION_DEFAULT (9)
			UniformData.TRANSP_COLOR, // shorts: dark
			UniformData.TRANSP_COLOR, // shorts: light
			UniformData.TRANSP_COLOR, // shorts: boarder
			1, // star type
			new Color(0x00/255.0f, 0x33/255.0f, 0xCB/255.0f), // can be transparent: COLOR_TRANSPARENT // shorts: star color
			new Color(0x00/255.0f, 0x33/255.0f, 0xCA/255.0f), // shorts: bkg
			new Color(0x00/255.0f, 0x33/255.0f, 0xC9/255.0f), // shorts: boarder
			0, // sleeves mode
			new Color(0xFE/255.0f, 0xFE/255.0f, 0xFE/255.0f), // sleeves: dark
			new Color(0x00/255.0f, 0x33/255.0f, 0xCB/255.0f), // sleeves: light (can be transparent: COLOR_TRANSPARENT)
			UniformData.TRANSP_COLOR, // sleeves: star color (can be transparent: COLOR_TRANSPARENT)
			UniformData.TRANSP_COLOR, // sleeves: boarder color (can be transparent: COLOR_TRANSPARENT)
			0, // socks_sleeves_mode_option
			new Color(0xFE/255.0f, 0x00/255.0f, 0x00/255.0f), // socks: dark
			new Color(0x00/255.0f, 0x33/255.0f, 0xCB/255.0f), // socks: light
			UniformData.TRANSP_COLOR, // socks: star color
			UniformData.TRANSP_COLOR, // socks: boarder
			0, // extras_mode_option
			new Color(0xFE/255.0f, 0xFE/255.0f, 0x66/255.0f), // extras: dark
			new Color(0xFF/255.0f, 0xFF/255.0f, 0xFF/255.0f), // extras: light
			new Color(0.6323529f, 0.6323529f, 0.1580882f), // extras: bkg
			new Color(0.3235294f, 0.3235294f, 0.06423011f), // extras: boarder
			new Color(0x00/255.0f, 0x33/255.0f, 0xCB/255.0f), // gk: dark
			UniformData.TRANSP_COLOR, // gk: light (can be transparent: COLOR_TRANSPARENT)
			new Color(0x00/255.0f, 0x33/255.0f, 0xCA/255.0f), // gk: boarder // can be transparent: COLOR_TRANSPARENT
			-0.0425f, // height_factor (-0.0425f is default)
			0, // DO NOT USE THIS: face data
			UniformData.MAIN_COLOR_INDEX_RED, // 0 or 1 DEFAULT_MAIN_COLOR_INDEX (e.g. this is used when can't find a similar uniform).
			UniformData.COLOR_CODE_RED );
		
		
		//-------------------------------------------------------
		//-------------------------------------------------------
		
		// uniform 1
		_unif_data_list[ 1 ] = new UniformData(
			0, // layout
			new Color(0x00/255.0f, 0x00/255.0f, 0x66/255.0f), // principal: dark (can be transparent: COLOR_TRANSPARENT)
			UniformData.TRANSP_COLOR, // principal: light (can be transparent: COLOR_TRANSPARENT)
			UniformData.TRANSP_COLOR, // principal: bkg (can be transparent: COLOR_TRANSPARENT)
			UniformData.TRANSP_COLOR, // principal: boarder (can be transparent: COLOR_TRANSPARENT)
			-1, // can be: SHORTS_TYPE_OPTION_DEFAULT (9)
			UniformData.TRANSP_COLOR, // shorts: dark
			UniformData.TRANSP_COLOR, // shorts: light
			UniformData.TRANSP_COLOR, // shorts: boarder
			1, // star type
			new Color(0x00/255.0f, 0.4305882f, 0xCB/255.0f), // can be transparent: COLOR_TRANSPARENT // shorts: star color
			new Color(0x00/255.0f, 0x6E/255.0f, 0xCA/255.0f), // shorts: bkg
			new Color(0x00/255.0f, 0x6E/255.0f, 0xC9/255.0f), // shorts: boarder
			0, // sleeves mode
			new Color(0x00/255.0f, 0x00/255.0f, 0x66/255.0f), // sleeves: dark
			new Color(0x00/255.0f, 0x6E/255.0f, 0xCA/255.0f), // sleeves: light (can be transparent: COLOR_TRANSPARENT)
			UniformData.TRANSP_COLOR, // sleeves: star color (can be transparent: COLOR_TRANSPARENT)
			UniformData.TRANSP_COLOR, // sleeves: boarder color (can be transparent: COLOR_TRANSPARENT)
			0, // socks_sleeves_mode_option
			new Color(0x00/255.0f, 0x00/255.0f, 0x66/255.0f), // socks: dark
			new Color(0x00/255.0f, 0x6E/255.0f, 0xC9/255.0f), // socks: light
			UniformData.TRANSP_COLOR, // socks: star color
			UniformData.TRANSP_COLOR, // socks: boarder
			0, // extras_mode_option
			new Color(0xFE/255.0f, 0xFE/255.0f, 0x66/255.0f), // extras: dark
			new Color(0xFF/255.0f, 0xFF/255.0f, 0xFF/255.0f), // extras: light
			new Color(0.6323529f, 0.6323529f, 0.1580882f), // extras: bkg
			new Color(0.3235294f, 0.3235294f, 0.06423011f), // extras: boarder
			new Color(0xFE/255.0f, 0xFE/255.0f, 0xFE/255.0f), // gk: dark
			UniformData.TRANSP_COLOR, // gk: light (can be transparent: COLOR_TRANSPARENT)
			new Color(0xFE/255.0f, 0xFE/255.0f, 0xFE/255.0f), // gk: boarder // can be transparent: COLOR_TRANSPARENT
			-0.0425f, // height_factor (-0.0425f is default)
			0, // DO NOT USE THIS: face data
			UniformData.MAIN_COLOR_INDEX_BLUE, // 0 or 1 DEFAULT_MAIN_COLOR_INDEX (e.g. this is used when can't find a similar uniform).
			UniformData.COLOR_CODE_BLUE );
		
		
		//-------------------------------------------------------
		//-------------------------------------------------------
		
		// uniform 2
		_unif_data_list[ 2 ] = default_uniform3;
		
		//-------------------------------------------------------
		//-------------------------------------------------------
		
		// uniform 3
		_unif_data_list[ 3 ] = default_uniform4;
		
		
		//-------------------------------------------------------
		//-------------------------------------------------------
		
		return _unif_data_list;
	}
	
	/// <summary>
	/// A new object is filled with constants on every call, so a caller editing the returned value
	/// does not change what the next call returns.
	/// </summary>
	public static TeamStrategyData getTeamStrategyData()
	{
		TeamStrategyData _t_data = new TeamStrategyData();
		_t_data.formation = FormationData.FORMATION_GENERAL_4_4_2;
		_t_data.df_style = FormationData.FORMATION_DF_LINEA;
		_t_data.mf_style = FormationData.FORMATION_MF_LINEA;
		_t_data.fw_style = FormationData.FORMATION_FW_LINEA;
		
		// AI
		_t_data.ai_aggression = 0.5f;
		_t_data.ai_teamwork = 0.8f;
		
		// Team AI Strategies default
		_t_data.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_FILTERING;
		_t_data.finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
		_t_data.finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER;
		
		_t_data.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		// Both pre-finalization slots hold the same strategy, so it makes no difference which of
		// the two is read.
		_t_data.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		
		// difficulty
		_t_data.team_difficulty = MatchControl.DIFFICULTY_NORMAL;
		
		return _t_data;
	}
	
	//
	// DEPRECATED
	//
	public static UniformData[] getTeamUniformDataList_Old( int _team_id )
	{
		// Each entry's resource name is built as UNIF_PREFFIX + team_res_filename[_team_id] +
		// suffix, so _team_id must be a valid index into Teams.team_res_filename.
		UniformData[] _unif_data_list = new UniformData[ 3 ];
		
		
		// uniform 0:
		_unif_data_list[ 0 ] = new UniformData( Teams.UNIF_PREFFIX + Teams.team_res_filename[ _team_id ] + Teams.UNIF_01_SUFFIX,
			Teams.team_res_filename[ _team_id ], UniformData.COLOR_CODE_RED, UniformData.COLOR_CODE_BLUE,
			UniformData.MAIN_COLOR_INDEX_RED );
		
		// uniform 1:
		_unif_data_list[ 1 ] = new UniformData( Teams.UNIF_PREFFIX + Teams.team_res_filename[ _team_id ] + Teams.UNIF_02_SUFFIX,
			Teams.team_res_filename[ _team_id ], UniformData.COLOR_CODE_BLUE, UniformData.COLOR_CODE_RED,
			UniformData.MAIN_COLOR_INDEX_BLUE );
		
		// uniform 2:
		_unif_data_list[ 2 ] = new UniformData( Teams.UNIF_PREFFIX + Teams.team_res_filename[ _team_id ] + Teams.UNIF_02_SUFFIX,
			Teams.team_res_filename[ _team_id ], UniformData.COLOR_CODE_BLUE, UniformData.COLOR_CODE_RED,
			UniformData.MAIN_COLOR_INDEX_BLUE );
		
		return _unif_data_list;
	}
	
	/// <summary>
	/// Reads DEFAULT_TEAM_LEVEL at call time. It is public, static and not readonly, so changing it
	/// shifts every later result.
	/// </summary>
	public static PlayerStats getPlayerStats( int _player_index )
	{
		return getPlayerStats( _player_index , DEFAULT_TEAM_LEVEL);
	}
	
	/// <summary>
	/// The offset is added to the default base. With _plus_level 2 the base becomes 17 + 2 = 19,
	/// and a +3 player is then calculated at level 22. A negative offset lowers the base the same
	/// way.
	/// </summary>
	public static PlayerStats getPlayerStats_AddLevel( int _player_index , int _plus_level )
	{
		return getPlayerStats( _player_index , DEFAULT_TEAM_LEVEL + _plus_level );
	}
	
	/// <summary>
	/// Builds player _player_index from base level _team_level. Indices 0 to 10 get +2 or +3, and
	/// 11 to 15 get +1 or +2. Any other index matches no branch, so the result keeps only the
	/// default look and empty special lists, and it still goes through calcPlayerStatsLevel.
	/// </summary>
	public static PlayerStats getPlayerStats( int _player_index , int _team_level )
	{
		PlayerStats _playns_stats = new PlayerStats();
		
		// There is one list per special slot. A list stays empty unless the player's branch adds a
		// power to it.
		Array _array_passes_ground = new Array();
		Array _array_shoots_ground = new Array();
		Array _array_shoots_air = new Array();
		Array _array_tackles = new Array();
		Array _array_attack_speed = new Array();
		Array _array_defense_speed = new Array();
		Array _array_dribbling = new Array();
		Array _array_attack_boost = new Array();
		
		// default hair
		_playns_stats.hair_model = Teams.HAIR_TYPE_DEFAULT;
		// The defaults are set before the branch so that the per-player lines below can override
		// them.
		_playns_stats.hair_texture = LanguageHandler.HairTextureIndexDefault;
		_playns_stats.skin = 1;
		_playns_stats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
		
		
		// Inside each branch the appearance overrides come after calcPlayerStats, so they stand
		// even if that call writes the same fields.
		if(_player_index == 0)
		{
			Teams.calcPlayerStats( "Sosa" , 1 , Teams.PROFILE_GK_FULL , _team_level + 2 , _playns_stats );
		}
		else if(_player_index == 1)
		{
			Teams.calcPlayerStats( "Luppi" , 2 , Teams.PROFILE_DF_WING , _team_level + 2 , _playns_stats );
		}
		else if(_player_index == 2)
		{
			Teams.calcPlayerStats( "Rodriguez" , 4 , Teams.PROFILE_DF_CENTER , _team_level + 2 , _playns_stats );
			// Only a few players receive a power, and each of them receives exactly one, in the
			// list matching its kind.
			_playns_stats.hair_model = Teams.HAIR_TYPE_HONGO;
			_playns_stats.hair_color_id = Teams.HAIR_COLOR_ID_BROWN;
			
			// tackle power
			_array_tackles.Add( PowerData.getPower( PowerData.SPECIAL_ID_TACKLE_L0 ) );
		}
		else if(_player_index == 3)
		{
			Teams.calcPlayerStats( "Peña" , 3 , Teams.PROFILE_DF_CENTER , _team_level + 3 , _playns_stats );
		}
		else if(_player_index == 4)
		{
			Teams.calcPlayerStats( "Dolmen" , 5 , Teams.PROFILE_DF_WING , _team_level + 3 , _playns_stats );
		}
		else if(_player_index == 5)
		{
			Teams.calcPlayerStats( "Greco" , 8 , Teams.PROFILE_MF_PASSER , _team_level + 3 , _playns_stats );
		}
		else if(_player_index == 6)
		{
			Teams.calcPlayerStats( "Gonzalez" , 6 , Teams.PROFILE_MF_DEFENDER , _team_level + 3 , _playns_stats );
			_playns_stats.hair_model = Teams.HAIR_TYPE_LADO;
			_playns_stats.hair_color_id = Teams.HAIR_COLOR_ID_YELLOW;
			
			// ATTACK BOOST cpu POWER
			_array_attack_boost.Add( PowerData.getPower( PowerData.SPECIAL_ID_ATTACK_BOOST_CPU_L0 ) );
		}
		else if(_player_index == 7)
		{
			Teams.calcPlayerStats( "Foster" , 10 , Teams.PROFILE_MF_PASSER , _team_level + 2 , _playns_stats );
		}
		else if(_player_index == 8)
		{
			Teams.calcPlayerStats( "Rinaldi" , 7 , Teams.PROFILE_MF_DRIBBLER , _team_level + 2 , _playns_stats );
		}
		else if(_player_index == 9)
		{
			Teams.calcPlayerStats( "Casan" , 9 , Teams.PROFILE_FW_DRIBBLER_PASSER , _team_level + 2 , _playns_stats );
		}
		else if(_player_index == 10)
		{
			Teams.calcPlayerStats( "Garcia" , 11 , Teams.PROFILE_FW_SHOOTER , _team_level + 3 , _playns_stats );
			
			// default hair
			_playns_stats.hair_color_id = Teams.HAIR_COLOR_ID_YELLOW;
			
			// shoot power
			_array_shoots_ground.Add( PowerData.getPower( PowerData.SPECIAL_ID_SHOOT_L0 ) );
		}
		else if(_player_index == 11)
		{
			Teams.calcPlayerStats( "Johansen" , 12 , Teams.PROFILE_DF_CENTER , _team_level + 1 , _playns_stats );
		}
		else if(_player_index == 12)
		{
			Teams.calcPlayerStats( "Alvear" , 13 , Teams.PROFILE_MF_PASSER , _team_level + 2 , _playns_stats );
		}
		else if(_player_index == 13)
		{
			Teams.calcPlayerStats( "Ortiz" , 16 , Teams.PROFILE_MF_DRIBBLER , _team_level + 2 , _playns_stats );
		}
		else if(_player_index == 14)
		{
			Teams.calcPlayerStats( "Alfonsin" , 15 , Teams.PROFILE_FW_DRIBBLER_SHOOTER , _team_level + 1 , _playns_stats );
		}
		else if(_player_index == 15)
		{
			Teams.calcPlayerStats( "Rua" , 18 , Teams.PROFILE_GK_DEFENDER , _team_level + 1 , _playns_stats );
		}
		
		// All eight special fields are assigned on every call, each converted from its list to a
		// PowerData array. A list nobody added to gives that slot no powers.
		_playns_stats.special_passes_ground = (_array_passes_ground.ToBuiltin( typeof(PowerData) ) as PowerData[]);
		_playns_stats.special_shoots_ground = (_array_shoots_ground.ToBuiltin( typeof(PowerData) ) as PowerData[]);
		_playns_stats.special_shoots_air = (_array_shoots_air.ToBuiltin( typeof(PowerData) ) as PowerData[]);
		
		_playns_stats.special_tackles = (_array_tackles.ToBuiltin( typeof(PowerData) ) as PowerData[]);
		
		_playns_stats.special_attack_speed = (_array_attack_speed.ToBuiltin( typeof(PowerData) ) as PowerData[]);
		_playns_stats.special_defense_speed = (_array_defense_speed.ToBuiltin( typeof(PowerData) ) as PowerData[]);
		
		_playns_stats.special_dribbling = (_array_dribbling.ToBuiltin( typeof(PowerData) ) as PowerData[]);
		
		_playns_stats.special_attack_boost = (_array_attack_boost.ToBuiltin( typeof(PowerData) ) as PowerData[]);
		
		// This runs last, once name, profile, level, look and every special array are on the
		// object. Moving it higher would run it before the special arrays are set.
		Teams.calcPlayerStatsLevel( _playns_stats );
		
		return _playns_stats;
	}
}
