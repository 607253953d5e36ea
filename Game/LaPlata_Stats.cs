/*
 * Supplies one team's fixed data through static factory methods: a logo description, a uniform
 * list, an AI strategy and per-player stats chosen by roster index. Each method builds its result
 * from literal values when it is called. Player stats are built in three steps. First come the
 * appearance defaults, then one Teams.calcPlayerStats call picked by index with a level offset.
 * Last, the collected special powers become typed arrays before a closing
 * Teams.calcPlayerStatsLevel pass.
 */
using UnityEngine;

[System.Serializable]
public class LaPlata_Stats : STUBTeam_Stats
{
  /// <summary>
  /// Base level used by the one-argument and _AddLevel overloads of getPlayerStats, before each
  /// roster entry adds its own offset. It is a public static that is not readonly, so changing it
  /// at runtime shifts the level for every later call that relies on it.
  /// </summary>
  public static int DEFAULT_TEAM_LEVEL = 12;
    
	/// <summary>
	/// Builds a new LogoData on each call from positional integers and RGBA colours in the 0 to 1
	/// range. UniformData.TRANSP_COLOR is passed in three of the colour slots. The constructor is
	/// positional, so swapping two arguments silently changes which part of the logo gets which
	/// value.
	/// </summary>
	public static LogoData getTeamLogoData()
	{
		return new LogoData ( 1, new Color(0.09803922f, 0.09019608f, 0.09803922f, 1f), new Color(0.09803922f, 0.09019608f, 0.09803922f, 1f), new Color(0.09803922f, 0.09019608f, 0.09803922f, 1f), 2, new Color(0.03529412f, 0.2666667f, 0.4156863f, 1f), UniformData.TRANSP_COLOR, new Color(0.9960784f, 0.9960784f, 0.9960784f, 1f), 9, -1, new Color(0.03529412f, 0.2666667f, 0.4156863f, 1f), new Color(0.7647059f, 0.7568628f, 0.4156863f, 1f), UniformData.TRANSP_COLOR, -1, 4, new Color(0.09803922f, 0.09019608f, 0.09803922f, 1f), new Color(0.01176471f, 0.6117647f, 0.3254902f, 1f), new Color(0.9882353f, 0.9882353f, 0.9882353f, 1f), UniformData.TRANSP_COLOR);
	}

 
  /// <summary>
  /// Returns four uniforms. The first two are built here from positional integer, Color and float
  /// arguments. The last two are taken from the STUBTeam_Stats base class as default_uniform3 and
  /// default_uniform4.
  /// </summary>
  public static UniformData[] getTeamUniformDataList( int _team_id ) {    
    // Each entry ends with a MAIN_COLOR_INDEX and COLOR_CODE pair that match each other: white for
    // slot 0 and red for slot 1.
    return new UniformData[] { 
      new UniformData ( 3, new Color(1f, 1f, 1f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR,
                                                 3, new Color(0.09472319f, 0.09472319f, 0.5367647f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR,
                                                 1, new Color(0.09472319f, 0.09472319f, 0.5367647f, 1f), new Color(0.09472319f, 0.09472319f, 0.5367647f, 1f), new Color(0.09472319f, 0.09472319f, 0.5367647f, 1f),
                                                 0, new Color(0.09472319f, 0.09472319f, 0.5367647f, 1f), new Color(0.9960784f, 0.9960784f, 0.9960784f, 1f), UniformData.TRANSP_COLOR,
                                                 UniformData.TRANSP_COLOR, 0, new Color(1f, 1f, 1f, 1f), new Color(0.09472319f, 0.09472319f, 0.5367647f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR,
                                                 0, new Color(0.9960784f, 0.5960785f, 0f, 1f), new Color(1f, 1f, 1f, 1f), new Color(0.6029412f, 0.3866688f, 0.06650086f, 1f), new Color(0.1764706f, 0.1276816f, 0.05449827f, 1f), new Color(0.09472319f, 0.09472319f, 0.5367647f, 1f), UniformData.TRANSP_COLOR, 
                                                 new Color(1f, 1f, 1f, 1f), -0.0425f, 0.0f, UniformData.MAIN_COLOR_INDEX_WHITE,
                                                 UniformData.COLOR_CODE_WHITE ),
      new UniformData ( 3, new Color(0.8897059f, 0.150465f, 0.150465f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR,
                                                 3, new Color(0.4632353f, 0.119215f, 0.119215f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR,
                                                 1, new Color(0.1176471f, 0.03633218f, 0.03633218f, 1f), new Color(0.1176471f, 0.03529412f, 0.03529412f, 1f), new Color(0.1176471f, 0.03529412f, 0.03529412f, 1f),
                                                 0, new Color(0.4632353f, 0.119215f, 0.119215f, 1f), new Color(0.1176471f, 0.03633218f, 0.03633218f, 1f), UniformData.TRANSP_COLOR,
                                                 UniformData.TRANSP_COLOR, 0, new Color(0.8897059f, 0.150465f, 0.150465f, 1f), new Color(0.1176471f, 0.03633218f, 0.03633218f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR,
                                                 0, new Color(0.9960784f, 0.5960785f, 0f, 1f), new Color(1f, 1f, 1f, 1f), new Color(0.6029412f, 0.3866688f, 0.06650086f, 1f), new Color(0.1764706f, 0.1276816f, 0.05449827f, 1f), new Color(0.1176471f, 0.03633218f, 0.03633218f, 1f), UniformData.TRANSP_COLOR, 
                                                 new Color(1f, 1f, 1f, 1f), -0.0425f, 0.0f, UniformData.MAIN_COLOR_INDEX_RED,
                                                 UniformData.COLOR_CODE_RED ),
      STUBTeam_Stats.default_uniform3,
      STUBTeam_Stats.default_uniform4
    };
  }


  /// <summary>
  /// Creates a fresh TeamStrategyData on each call, so the caller may edit the result without
  /// altering what the next call returns.
  /// </summary>
  public static TeamStrategyData getTeamStrategyData()
  {
    TeamStrategyData _data = new TeamStrategyData();

    // Formation and the three line styles are set together as FormationData constants; this team
    // uses 4-5-1 with a V-shaped midfield.
    _data.formation = FormationData.FORMATION_GENERAL_4_5_1;
    _data.df_style = FormationData.FORMATION_DF_LINEA;
    _data.mf_style = FormationData.FORMATION_MF_V;
    _data.fw_style = FormationData.FORMATION_FW_LINEA;

    // Aggression 0.5 and teamwork 0.8 are stored as given; nothing here clamps them.
    _data.ai_aggression = 0.5f;
    _data.ai_teamwork = 0.8f;

    // Three finalization slots, each set to a different AITeamStrategy constant.
    _data.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_FILTERING;
    _data.finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
    _data.finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER;

    // Both pre-finalization slots hold the same constant.
    _data.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
    _data.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;

    // Difficulty is fixed at normal here, whatever level is later passed to getPlayerStats.
    _data.team_difficulty = MatchControl.DIFFICULTY_NORMAL;

    return _data;
  }


  /// <summary>
  /// Builds three uniforms from resource names instead of colours. Each name is Teams.UNIF_PREFFIX,
  /// then the team's Teams.team_res_filename entry, then a suffix. _team_id must be a valid index
  /// into Teams.team_res_filename, or the lookup throws before the array is returned.
  /// </summary>
  public static UniformData[] getTeamUniformDataList_Old( int _team_id ) {
    UniformData[] _uniforms_array = new UniformData[3];
  
    // Slot 0 uses the _01 suffix with white over blue colour codes and white as its main colour
    // index.
    _uniforms_array[0] = new UniformData ( Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_01_SUFFIX, Teams.team_res_filename[_team_id],
      UniformData.COLOR_CODE_WHITE, UniformData.COLOR_CODE_BLUE, UniformData.MAIN_COLOR_INDEX_WHITE );

    _uniforms_array[1] = new UniformData ( Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_02_SUFFIX, Teams.team_res_filename[_team_id], 
      UniformData.COLOR_CODE_BLUE, UniformData.COLOR_CODE_LIGHT_BLUE, UniformData.MAIN_COLOR_INDEX_BLUE);

    // Slot 2 is built from the same arguments as slot 1: the _02 suffix, with blue over light
    // blue.
    _uniforms_array[2] = new UniformData ( Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_02_SUFFIX, Teams.team_res_filename[_team_id], 
      UniformData.COLOR_CODE_BLUE, UniformData.COLOR_CODE_LIGHT_BLUE, UniformData.MAIN_COLOR_INDEX_BLUE);

    return _uniforms_array;
  }


	/*** players stats ***/

	public static PlayerStats getPlayerStats( int _player_index ) {
		// With the default of 12, getPlayerStats(0) gives the index 0 entry (PROFILE_GK_FULL) a
		// level of 12 + 2 = 14.
		return LaPlata_Stats.getPlayerStats( _player_index, LaPlata_Stats.DEFAULT_TEAM_LEVEL );
	}

	/// <summary>
	/// _plus_level is added before the per-player offset. For getPlayerStats_AddLevel(4, 3), the
	/// team level is 12 + 3 = 15 and index 4 adds 3 more, so calcPlayerStats receives 18. A
	/// negative _plus_level lowers the level the same way, and nothing here bounds the result.
	/// </summary>
	public static PlayerStats getPlayerStats_AddLevel( int _player_index, int _plus_level ) {
		return LaPlata_Stats.getPlayerStats( _player_index, LaPlata_Stats.DEFAULT_TEAM_LEVEL + _plus_level );
	}

	/// <summary>
	/// Fills one PlayerStats for _player_index at _team_level. Indices 0 to 15 each select one
	/// entry. Any other index makes no calcPlayerStats call, so the result keeps only the
	/// appearance defaults and empty power arrays before the final level pass.
	/// </summary>
	public static PlayerStats getPlayerStats( int _player_index, int _team_level ) {
		PlayerStats _playerstats = new PlayerStats();
		// One collector per special-power category. A branch adds PowerData only to the categories
		// its player has. All eight collectors are converted after the branch, so every power
		// field gets set.
		UnityScript.Lang.Array _special_passes_ground_Array = new UnityScript.Lang.Array();
		UnityScript.Lang.Array _special_shoots_ground_Array = new UnityScript.Lang.Array();
		UnityScript.Lang.Array _special_shoots_air_Array = new UnityScript.Lang.Array();
		UnityScript.Lang.Array _special_tackles_Array = new UnityScript.Lang.Array();
		UnityScript.Lang.Array _special_attack_speed_Array = new UnityScript.Lang.Array();
		UnityScript.Lang.Array _special_defense_speed_Array = new UnityScript.Lang.Array();
		UnityScript.Lang.Array _special_dribbling_Array = new UnityScript.Lang.Array();
		UnityScript.Lang.Array _special_attack_boost_Array = new UnityScript.Lang.Array();

		// These appearance defaults are written before the branch, so a branch only overrides what
		// differs.
		_playerstats.hair_model = Teams.HAIR_TYPE_DEFAULT;
		_playerstats.hair_texture = LanguageHandler.HairTextureIndexDefault;
		_playerstats.skin = 1; // tono de piel curtida 

		_playerstats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
	

    // Each branch passes a name, an integer, a Teams profile constant and _team_level plus an
    // offset. Indices 0 to 10 add 2 or 3, and indices 11 to 15 add 1 or 2.
    if ( _player_index == 0 ) {
      Teams.calcPlayerStats( "Reyes", 1, Teams.PROFILE_GK_FULL, _team_level + 2, _playerstats );
    }
    else if ( _player_index == 1 ) {
      Teams.calcPlayerStats( "Marchosotti", 2, Teams.PROFILE_DF_WING, _team_level + 2, _playerstats );
    }
    else if ( _player_index == 2 ) {
      Teams.calcPlayerStats( "Ortiz", 4, Teams.PROFILE_DF_CENTER, _team_level + 3, _playerstats );
    }
    else if ( _player_index == 3 ) {
      Teams.calcPlayerStats( "Medrano", 3, Teams.PROFILE_DF_CENTER, _team_level + 2, _playerstats );
    }
    else if ( _player_index == 4 ) {
      Teams.calcPlayerStats( "Lorenzo", 5, Teams.PROFILE_DF_WING, _team_level + 3, _playerstats );
    }
    else if ( _player_index == 5 ) {
      Teams.calcPlayerStats( "Ortega", 6, Teams.PROFILE_MF_PASSER, _team_level + 2, _playerstats );
    }
    else if ( _player_index == 6 ) {
      Teams.calcPlayerStats( "Lilino", 7, Teams.PROFILE_MF_DEFENDER, _team_level + 3, _playerstats );
    }
    else if ( _player_index == 7 ) {
      Teams.calcPlayerStats( "Boneti", 8, Teams.PROFILE_MF_PASSER, _team_level + 2, _playerstats );
    }
    else if ( _player_index == 8 ) {
      Teams.calcPlayerStats( "Zurita", 10, Teams.PROFILE_MF_DRIBBLER, _team_level + 3, _playerstats );
  
      // These overrides come after calcPlayerStats, so they are the final values even if that call
      // writes skin or hair fields.
      _playerstats.skin = Teams.SKIN_TYPE_DEFAULT;
      _playerstats.hair_model = Teams.HAIR_TYPE_AFRO;

      // The PowerData returned for SPECIAL_ID_PASS_L0 is this entry's only power; the other seven
      // collectors stay empty.
      _special_passes_ground_Array.Add( PowerData.getPower( PowerData.SPECIAL_ID_PASS_L0 ) );
    }
    else if ( _player_index == 9 ) {
      Teams.calcPlayerStats( "Bustos", 11, Teams.PROFILE_MF_DRIBBLER, _team_level + 3, _playerstats );
      _playerstats.hair_model = Teams.HAIR_TYPE_PONYTAIL;

      // This entry gets a single ground-shot power and otherwise keeps the shared hair colour and
      // skin defaults.
      _special_shoots_ground_Array.Add( PowerData.getPower( PowerData.SPECIAL_ID_SHOOT_L0 ) );
    }
    else if ( _player_index == 10 ) {
      Teams.calcPlayerStats( "Bolocco", 9, Teams.PROFILE_FW_DRIBBLER_SHOOTER, _team_level + 2, _playerstats );
    }
    else if ( _player_index == 11 ) {
      Teams.calcPlayerStats( "Fernandez", 12, Teams.PROFILE_DF_CENTER, _team_level + 1, _playerstats );
    }
    else if ( _player_index == 12 ) {
      Teams.calcPlayerStats( "Conesa", 13, Teams.PROFILE_MF_DEFENDER, _team_level + 2, _playerstats );
    }
    else if ( _player_index == 13 ) {
      Teams.calcPlayerStats( "Abad", 16, Teams.PROFILE_MF_DRIBBLER, _team_level + 1, _playerstats );
    }
    else if ( _player_index == 14 ) {
      Teams.calcPlayerStats( "Setien", 15, Teams.PROFILE_FW_SHOOTER, _team_level + 2, _playerstats );
    }
    else if ( _player_index == 15 ) {
      Teams.calcPlayerStats( "Maggiolo", 18, Teams.PROFILE_GK_STOPPER, _team_level + 1, _playerstats ); 
    }

		// ToBuiltin turns each collector into a typed PowerData[], and an empty collector yields a
		// zero-length array.
		_playerstats.special_passes_ground = _special_passes_ground_Array.ToBuiltin (typeof(PowerData)) as PowerData[];
		_playerstats.special_shoots_ground = _special_shoots_ground_Array.ToBuiltin (typeof(PowerData)) as PowerData[];
		_playerstats.special_shoots_air = _special_shoots_air_Array.ToBuiltin (typeof(PowerData)) as PowerData[];
		_playerstats.special_tackles = _special_tackles_Array.ToBuiltin (typeof(PowerData)) as PowerData[];
		_playerstats.special_attack_speed = _special_attack_speed_Array.ToBuiltin (typeof(PowerData)) as PowerData[];
		_playerstats.special_defense_speed = _special_defense_speed_Array.ToBuiltin (typeof(PowerData)) as PowerData[];
		_playerstats.special_dribbling = _special_dribbling_Array.ToBuiltin (typeof(PowerData)) as PowerData[];
		_playerstats.special_attack_boost = _special_attack_boost_Array.ToBuiltin (typeof(PowerData)) as PowerData[];

		// Runs last, after every field, including the power arrays, is set, so it works from the
		// chosen entry's finished stats.
		Teams.calcPlayerStatsLevel( _playerstats );

		return _playerstats;
	}


}
