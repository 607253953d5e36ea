/*
 * Holds one team's fixed data as static factory methods, laid out like LaPlata_Stats: logo,
 * uniforms, AI strategy and roster stats by index. Results are built from literals on each call.
 * getPlayerStats is the centre: it starts from appearance defaults, applies one
 * Teams.calcPlayerStats call chosen by index with a level offset, and converts the collected
 * powers to arrays. A final Teams.calcPlayerStatsLevel pass comes last, so that call always sees
 * the completed stats.
 */
using UnityEngine;

[System.Serializable]
public class Lanus_Stats : STUBTeam_Stats
{
  /// <summary>
  /// Starting level for the overloads that do not take one. It is a mutable public static, so
  /// runtime changes affect every later default-level call.
  /// </summary>
  public static int DEFAULT_TEAM_LEVEL = 10;
    
	/// <summary>
	/// Returns a new LogoData built from positional integers and RGBA colours.
	/// UniformData.TRANSP_COLOR occupies four colour slots, and argument order decides which logo
	/// part each value reaches.
	/// </summary>
	public static LogoData getTeamLogoData()
	{
		return new LogoData ( 3, new Color(0.09803922f, 0.09019608f, 0.09803922f, 1f), new Color(0.09803922f, 0.09019608f, 0.09803922f, 1f), new Color(0.09803922f, 0.09019608f, 0.09803922f, 1f), 2, new Color(0.2666667f, 0f, 0.007843138f, 1f), UniformData.TRANSP_COLOR, new Color(0.9960784f, 0.9960784f, 0.9960784f, 1f), 0, 5, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, new Color(0.2431373f, 0.003921569f, 0f, 1f), -1, 3, new Color(0.09803922f, 0.09019608f, 0.09803922f, 1f), new Color(0.8088235f, 0.4089003f, 0.1665225f, 1f), new Color(0.2705882f, 0.5372549f, 0.4745098f, 1f), UniformData.TRANSP_COLOR);
	}

 
  /// <summary>
  /// Returns four uniforms: two built here, then the base class's default_uniform3 and
  /// default_uniform4 in the last two slots.
  /// </summary>
  public static UniformData[] getTeamUniformDataList( int _team_id ) {    
    // The closing constant pair tags slot 0 as red and slot 1 as light blue. The two entries share
    // their sock and trim colours and differ mainly in the body colours.
    return new UniformData[] { 
      new UniformData ( 3, new Color(0.9117647f, 0.05363321f, 0.05363321f, 1f), new Color(0.7279412f, 0.09099264f, 0.09099264f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR,
                                                 0, new Color(1f, 1f, 1f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR,
                                                 1, new Color(1f, 1f, 1f, 1f), new Color(0.9960784f, 0.9960784f, 0.9960784f, 1f), new Color(0.9764706f, 0.9764706f, 0.9764706f, 1f),
                                                 0, new Color(0.7254902f, 0.09019608f, 0.09019608f, 1f), new Color(0.9960784f, 0.9960784f, 0.9960784f, 1f), UniformData.TRANSP_COLOR,
                                                 UniformData.TRANSP_COLOR, 0, new Color(0.9117647f, 0.05363321f, 0.05363321f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, new Color(1f, 1f, 1f, 1f),
                                                 0, new Color(0.2956882f, 0.9852941f, 0.2390787f, 1f), new Color(1f, 1f, 1f, 1f), new Color(0.1437668f, 0.6838235f, 0.1005623f, 1f), new Color(0.1033914f, 0.3897059f, 0.08023357f, 1f), new Color(1f, 1f, 1f, 1f), UniformData.TRANSP_COLOR, 
                                                 new Color(1f, 1f, 1f, 1f), -0.0425f, 0.0f, UniformData.MAIN_COLOR_INDEX_RED,
                                                 UniformData.COLOR_CODE_RED ),
      new UniformData ( 3, new Color(0.05363321f, 0.6632024f, 0.9117647f, 1f), new Color(0.0749351f, 0.5387946f, 0.7279412f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR,
                                                 0, new Color(1f, 1f, 1f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR,
                                                 1, new Color(1f, 1f, 1f, 1f), new Color(0.9960784f, 0.9960784f, 0.9960784f, 1f), new Color(0.9764706f, 0.9764706f, 0.9764706f, 1f),
                                                 0, new Color(0.0749351f, 0.5387946f, 0.7279412f, 1f), new Color(0.9960784f, 0.9960784f, 0.9960784f, 1f), UniformData.TRANSP_COLOR,
                                                 UniformData.TRANSP_COLOR, 0, new Color(0.0749351f, 0.5387946f, 0.7279412f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, new Color(1f, 1f, 1f, 1f),
                                                 0, new Color(0.2956882f, 0.9852941f, 0.2390787f, 1f), new Color(1f, 1f, 1f, 1f), new Color(0.1437668f, 0.6838235f, 0.1005623f, 1f), new Color(0.1033914f, 0.3897059f, 0.08023357f, 1f), new Color(1f, 1f, 1f, 1f), UniformData.TRANSP_COLOR, 
                                                 new Color(1f, 1f, 1f, 1f), -0.0425f, 0.0f, UniformData.MAIN_COLOR_INDEX_LIGHT_BLUE,
                                                 UniformData.COLOR_CODE_LIGHT_BLUE ),
      STUBTeam_Stats.default_uniform3,
      STUBTeam_Stats.default_uniform4
    };
  }


  /// <summary>
  /// Builds a fresh TeamStrategyData per call with a 4-5-1 formation in which all three lines use
  /// the line style.
  /// </summary>
  public static TeamStrategyData getTeamStrategyData()
  {
    TeamStrategyData _data = new TeamStrategyData();

    _data.formation = FormationData.FORMATION_GENERAL_4_5_1;
    _data.df_style = FormationData.FORMATION_DF_LINEA;
    _data.mf_style = FormationData.FORMATION_MF_LINEA;
    _data.fw_style = FormationData.FORMATION_FW_LINEA;

    // Tuning floats are stored as given, without clamping.
    _data.ai_aggression = 0.5f;
    _data.ai_teamwork = 0.8f;

    // Three distinct finalization constants, with both pre-finalization slots below sharing one
    // value.
    _data.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_FILTERING;
    _data.finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
    _data.finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER;

    _data.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
    _data.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;

    // Team difficulty stays normal regardless of the level used for player stats.
    _data.team_difficulty = MatchControl.DIFFICULTY_NORMAL;

    return _data;
  }


  /// <summary>
  /// Composes three resource names from Teams.UNIF_PREFFIX, the team's Teams.team_res_filename
  /// entry and a suffix. An out-of-range _team_id throws on that lookup.
  /// </summary>
  public static UniformData[] getTeamUniformDataList_Old( int _team_id ) {

    UniformData[] _uniforms_array = new UniformData[3];

    // Slot 0 has orange over yellow colour codes with orange as its main colour index.
    _uniforms_array[0] = new UniformData ( Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_01_SUFFIX, Teams.team_res_filename[_team_id], 
      UniformData.COLOR_CODE_ORANGE, UniformData.COLOR_CODE_YELLOW, UniformData.MAIN_COLOR_INDEX_ORANGE );

    _uniforms_array[1] = new UniformData ( Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_02_SUFFIX, Teams.team_res_filename[_team_id], 
      UniformData.COLOR_CODE_WHITE, UniformData.COLOR_CODE_ORANGE, UniformData.MAIN_COLOR_INDEX_WHITE );

    // Slot 2 takes the same arguments as slot 1: the _02 suffix with white over orange.
    _uniforms_array[2] = new UniformData ( Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_02_SUFFIX, Teams.team_res_filename[_team_id], 
      UniformData.COLOR_CODE_WHITE, UniformData.COLOR_CODE_ORANGE, UniformData.MAIN_COLOR_INDEX_WHITE );

    return _uniforms_array;
  }


	/*** players stats ***/

	public static PlayerStats getPlayerStats( int _player_index ) {
		// With the default of 10, getPlayerStats(2) passes 10 + 3 = 13 for the PROFILE_DF_CENTER
		// entry at index 2.
		return Lanus_Stats.getPlayerStats( _player_index, Lanus_Stats.DEFAULT_TEAM_LEVEL );
	}

	/// <summary>
	/// For getPlayerStats_AddLevel(5, 2), the team level is 10 + 2 = 12, and index 5 adds 3, so
	/// calcPlayerStats receives 15.
	/// </summary>
	public static PlayerStats getPlayerStats_AddLevel( int _player_index, int _plus_level ) {
		return Lanus_Stats.getPlayerStats( _player_index, Lanus_Stats.DEFAULT_TEAM_LEVEL + _plus_level );
	}

	/// <summary>
	/// Builds one PlayerStats for _player_index at _team_level. Only indices 0 to 15 run
	/// calcPlayerStats. Other indices return the defaults with empty power arrays after the level
	/// pass.
	/// </summary>
	public static PlayerStats getPlayerStats( int _player_index, int _team_level ) {
		PlayerStats _playerstats = new PlayerStats();
		// Eight collectors, one per power category. Branches add to whichever ones apply, and all
		// are converted after the branch.
		UnityScript.Lang.Array _special_passes_ground_Array = new UnityScript.Lang.Array();
		UnityScript.Lang.Array _special_shoots_ground_Array = new UnityScript.Lang.Array();
		UnityScript.Lang.Array _special_shoots_air_Array = new UnityScript.Lang.Array();
		UnityScript.Lang.Array _special_tackles_Array = new UnityScript.Lang.Array();
		UnityScript.Lang.Array _special_attack_speed_Array = new UnityScript.Lang.Array();
		UnityScript.Lang.Array _special_defense_speed_Array = new UnityScript.Lang.Array();
		UnityScript.Lang.Array _special_dribbling_Array = new UnityScript.Lang.Array();
		UnityScript.Lang.Array _special_attack_boost_Array = new UnityScript.Lang.Array();

		// Shared appearance defaults are set first so branches only write the fields they change.
		_playerstats.hair_model = Teams.HAIR_TYPE_DEFAULT;
		_playerstats.hair_texture = LanguageHandler.HairTextureIndexDefault;
		_playerstats.skin = 1; // tono de piel curtida 

		_playerstats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
	

    // Each branch calls calcPlayerStats with a name, an integer, a profile constant and
    // _team_level plus an offset. Indices 0 to 10 add 2 or 3, and indices 11 to 15 add 1 or 2.
    if ( _player_index == 0 ) {
      Teams.calcPlayerStats( "Narvaez", 1, Teams.PROFILE_GK_FULL, _team_level + 2, _playerstats );
    }
    else if ( _player_index == 1 ) {
      Teams.calcPlayerStats( "Perez", 5, Teams.PROFILE_DF_WING, _team_level + 2, _playerstats );
  
      // Hair model and colour are written after calcPlayerStats, so they stay as the final values
      // for this entry.
      _playerstats.hair_model = Teams.HAIR_TYPE_COPETE;
      _playerstats.hair_color_id = Teams.HAIR_COLOR_ID_BROWN;

      // This entry's only special power is the tackle one; the other collectors stay empty.
      _special_tackles_Array.Add( PowerData.getPower( PowerData.SPECIAL_ID_TACKLE_L0 ) );
    }
    else if ( _player_index == 2 ) {
      Teams.calcPlayerStats( "Antolinez", 3, Teams.PROFILE_DF_CENTER, _team_level + 3, _playerstats );
    }
    else if ( _player_index == 3 ) {
      Teams.calcPlayerStats( "Sivori", 4, Teams.PROFILE_DF_CENTER, _team_level + 2, _playerstats );
    }
    else if ( _player_index == 4 ) {
      Teams.calcPlayerStats( "Vicenzo", 2, Teams.PROFILE_DF_WING, _team_level + 3, _playerstats );
    }
    else if ( _player_index == 5 ) {
      Teams.calcPlayerStats( "Locche", 11, Teams.PROFILE_MF_PASSER, _team_level + 3, _playerstats );
  
      // Skin and hair colour override the shared defaults after the stats call, and a single
      // ground-pass power is added.
      _playerstats.skin = Teams.SKIN_TYPE_DEFAULT;
      _playerstats.hair_color_id = Teams.HAIR_COLOR_ID_YELLOW;

      _special_passes_ground_Array.Add( PowerData.getPower( PowerData.SPECIAL_ID_PASS_L0 ) );
    }
    else if ( _player_index == 6 ) {
      Teams.calcPlayerStats( "Rognoni", 7, Teams.PROFILE_MF_DEFENDER, _team_level + 2, _playerstats );
    }
    else if ( _player_index == 7 ) {
      Teams.calcPlayerStats( "Vilas", 10, Teams.PROFILE_MF_PASSER, _team_level + 3, _playerstats );
    }
    else if ( _player_index == 8 ) {
      Teams.calcPlayerStats( "Onetto", 8, Teams.PROFILE_MF_DRIBBLER, _team_level + 2, _playerstats );
    }
    else if ( _player_index == 9 ) {
      Teams.calcPlayerStats( "Conte", 6, Teams.PROFILE_MF_DRIBBLER, _team_level + 2, _playerstats );
    }
    else if ( _player_index == 10 ) {
      Teams.calcPlayerStats( "Massota", 9, Teams.PROFILE_FW_DRIBBLER_SHOOTER, _team_level + 3, _playerstats );
    }
    else if ( _player_index == 11 ) {
      Teams.calcPlayerStats( "Fiorillo", 12, Teams.PROFILE_DF_CENTER, _team_level + 1, _playerstats );
    }
    else if ( _player_index == 12 ) {
      Teams.calcPlayerStats( "Espinola", 13, Teams.PROFILE_MF_DEFENDER, _team_level + 2, _playerstats );
    }
    else if ( _player_index == 13 ) {
      Teams.calcPlayerStats( "Scioli", 16, Teams.PROFILE_MF_DRIBBLER, _team_level + 1, _playerstats );
    }
    else if ( _player_index == 14 ) {
      Teams.calcPlayerStats( "Bonetti", 15, Teams.PROFILE_FW_SHOOTER, _team_level + 2, _playerstats );
    }
    else if ( _player_index == 15 ) {
      Teams.calcPlayerStats( "Echavarria", 18, Teams.PROFILE_GK_STOPPER, _team_level + 1, _playerstats ); 
    }

		// ToBuiltin produces a typed PowerData[] for each category, and a category with no
		// additions becomes a zero-length array.
		_playerstats.special_passes_ground = _special_passes_ground_Array.ToBuiltin (typeof(PowerData)) as PowerData[];
		_playerstats.special_shoots_ground = _special_shoots_ground_Array.ToBuiltin (typeof(PowerData)) as PowerData[];
		_playerstats.special_shoots_air = _special_shoots_air_Array.ToBuiltin (typeof(PowerData)) as PowerData[];
		_playerstats.special_tackles = _special_tackles_Array.ToBuiltin (typeof(PowerData)) as PowerData[];
		_playerstats.special_attack_speed = _special_attack_speed_Array.ToBuiltin (typeof(PowerData)) as PowerData[];
		_playerstats.special_defense_speed = _special_defense_speed_Array.ToBuiltin (typeof(PowerData)) as PowerData[];
		_playerstats.special_dribbling = _special_dribbling_Array.ToBuiltin (typeof(PowerData)) as PowerData[];
		_playerstats.special_attack_boost = _special_attack_boost_Array.ToBuiltin (typeof(PowerData)) as PowerData[];

		// The level pass runs only after every field and power array is in place, so it sees the
		// completed entry.
		Teams.calcPlayerStatsLevel( _playerstats );

		return _playerstats;
	}


}
