/*
 * Supplies fixed data for one team as static factory methods: a logo description, a kit list, an
 * AI strategy preset and per-player stats. Player stats come from getPlayerStats(index, level),
 * and the two shorter overloads reach it by starting from DEFAULT_TEAM_LEVEL. For each player the
 * builder sets appearance defaults, lets Teams.calcPlayerStats fill the shared PlayerStats record
 * for that index, and collects any special powers. It then converts the power lists to typed
 * arrays and finally passes the record to Teams.calcPlayerStatsLevel.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class BoliviaLatamTr2015_Stats: STUBTeam_Stats {

    
    /// <summary>
    /// Base level that the one-argument and AddLevel overloads start from. Each player branch adds
    /// a bonus of 1 to 3 on top, so with 17 the indexes 0–10 get 19 or 20 and indexes 11–15 get 18
    /// or 19. Changing this value at runtime shifts every player built afterwards.
    /// </summary>
    [System.NonSerialized]
    public static int DEFAULT_TEAM_LEVEL = 17;
    
    /// <summary>
    /// Builds a new LogoData on every call from positional arguments only, so the order must match
    /// the LogoData constructor. Most colours are written as 0–255 channel values divided by 255 to
    /// reach Unity's 0–1 range, always with alpha 1; for example 5f/255f, 80f/255f, 43f/255f gives
    /// about (0.020, 0.314, 0.169). A few colours are written directly as floats, and empty slots
    /// use UniformData.TRANSP_COLOR.
    /// </summary>
    public static LogoData getTeamLogoData () {
        return new LogoData(
            8,
            new Color( 5f/255f, 80f/255f, 43f/255f, 1 ),
            new Color( 5f/255f, 80f/255f, 43f/255f, 1 ),
            new Color( 5f/255f, 80f/255f, 43f/255f, 1 ),
            0,
            new Color( 212f/255f, 43f/255f, 30f/255f, 1 ),
            new Color( 0f/255f, 121f/255f, 52f/255f, 1 ),
            new Color( 254f/255f, 223f/255f, 0f/255f, 1 ),
            -1,
            -1,
            new Color( 9f/255f, 31f/255f, 63f/255f, 1 ),
            UniformData.TRANSP_COLOR,
            UniformData.TRANSP_COLOR,
            6,
            -1,
            new Color( 0.04903506f, 0.004217132f, 0.2867647f, 1 ),
            new Color( 206f/255f, 160f/255f, 22f/255f, 1 ),
            new Color( 0.5808823f, 0.4520463f, 0.06833909f, 1),
            UniformData.TRANSP_COLOR
        );
    }
    
    /// <summary>
    /// Returns four kits in order: two built here with the long positional UniformData constructor,
    /// then the base class's default_uniform3 and default_uniform4. The last two arguments tag the
    /// first kit MAIN_COLOR_INDEX_GREEN with COLOR_CODE_GREEN, and the second kit
    /// MAIN_COLOR_INDEX_YELLOW with COLOR_CODE_YELLOW. As in the logo, 0f/255f, 152f/255f, 51f/255f
    /// becomes about (0, 0.596, 0.2).
    /// </summary>
    public static UniformData[] getTeamUniformDataList ( int _team_id ) {
        return new UniformData[] {
            new UniformData(
                0,
                new Color( 0f/255f, 152f/255f, 51f/255f, 1 ),
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                new Color( 51f/255f, 203f/255f, 102f/255f, 1 ),
                -1,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,                
                1,
                new Color( 254f/255f, 254f/255f, 0f/255f, 1 ),
                new Color( 253f/255f, 253f/255f, 0f/255f, 1 ),
                new Color( 253f/255f, 253f/255f, 0f/255f, 1 ),
                0,
                new Color( 254f/255f, 254f/255f, 254f/255f, 1 ),
                new Color( 0f/255f, 151f/255f, 51f/255f, 1 ),
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                0,
                new Color( 0f/255f, 152f/255f, 51f/255f, 1 ),
                new Color( 254f/255f, 254f/255f, 0f/255f, 1 ),
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                0,
                new Color( 254f/255f, 254f/255f, 0f/255f, 1 ),
                new Color( 255f/255f, 255f/255f, 255f/255f, 1 ),
                new Color( 0.5955882f, 0.3872501f, 0.07882786f, 1 ),
                new Color( 63.75f/255f, 0.1974629f, 30f/255f, 1 ),
                new Color( 255f/255f, 255f/255f, 255f/255f, 1 ),
                new Color( 255f/255f, 255f/255f, 255f/255f, 1 ),
                new Color( 0f/255f, 152f/255f, 51f/255f, 1 ),
                -0.0425f,
                0,
                UniformData.MAIN_COLOR_INDEX_GREEN,
                UniformData.COLOR_CODE_GREEN
            ),
            new UniformData(
                0,
                new Color( 254f/255f, 254f/255f, 0f/255f, 1 ),
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                new Color( 0.6691177f, 0.6691177f, 0.1131596f, 1 ),
                -1,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                1,
                new Color( 0.07352941f, 0.2941176f, 0.1480327f, 1 ),
                new Color( 19f/255f, 75f/255f, 38f/255f, 1 ),
                new Color( 19f/255f, 75f/255f, 38f/255f, 1 ),
                0,
                new Color( 254f/255f, 254f/255f, 0f/255f, 1 ),
                new Color( 0.07352941f, 0.2941176f, 0.1480327f, 1 ),
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                0,
                new Color( 254f/255f, 254f/255f, 0f/255f, 1 ),
                new Color( 0.07352941f, 0.2941176f, 0.1480327f, 1 ),
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                0,
                new Color( 254f/255f, 254f/255f, 0f/255f, 1 ),
                new Color( 255f/255f, 255f/255f, 255f/255f, 1 ),
                new Color( 0.5955882f, 0.3872501f, 0.07882786f, 1 ),
                new Color( 63.75f/255f, 0.1974629f, 30f/255f, 1 ),
                new Color( 0.07352941f, 0.2941176f, 0.1480327f, 1 ),
                UniformData.TRANSP_COLOR,
                new Color( 0.07352941f, 0.2941176f, 0.1480327f, 1 ),
                -0.0425f,
                0,
                UniformData.MAIN_COLOR_INDEX_YELLOW,
                UniformData.COLOR_CODE_YELLOW
            ),
            STUBTeam_Stats.default_uniform3,
            STUBTeam_Stats.default_uniform4
        };
    }
    
    /// <summary>
    /// Creates a new TeamStrategyData on each call with a 4-4-2 layout and the plain line style in
    /// all three sectors. Any field not assigned here keeps whatever TeamStrategyData's constructor
    /// gives it.
    /// </summary>
    public static TeamStrategyData getTeamStrategyData () {
        var _data = new TeamStrategyData();
        
        _data.formation = FormationData.FORMATION_GENERAL_4_4_2;
        
        _data.df_style = FormationData.FORMATION_DF_LINEA;
        _data.mf_style = FormationData.FORMATION_MF_LINEA;
        _data.fw_style = FormationData.FORMATION_FW_LINEA;
        
        _data.ai_aggression = 0.5f;
        _data.ai_teamwork = 0.8f;
        
        // The three finalization slots each hold a different strategy, while both pre-finalization
        // slots below are given the same one.
        _data.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_FILTERING;
        _data.finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
        _data.finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER;
        
        _data.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
        _data.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
        
        _data.team_difficulty = MatchControl.DIFFICULTY_NORMAL;
        
        return _data;
    }
    
    
    
    
    
    /// <summary>
    /// Older kit list built from resource names, each made as Teams.UNIF_PREFFIX plus this team's
    /// Teams.team_res_filename entry plus a kit suffix. For that reason _team_id must be a valid
    /// index into team_res_filename. The second and third entries are built from identical
    /// arguments, both with UNIF_02_SUFFIX.
    /// </summary>
    public static UniformData[] getTeamUniformDataList_Old ( int _team_id ) {
        return new UniformData[] {
            new UniformData(
                Teams.UNIF_PREFFIX + Teams.team_res_filename[ _team_id ] + Teams.UNIF_01_SUFFIX,
                Teams.team_res_filename[ _team_id ],
                UniformData.COLOR_CODE_GREEN,
                UniformData.COLOR_CODE_YELLOW,
                UniformData.MAIN_COLOR_INDEX_GREEN
            ),
            new UniformData(
                Teams.UNIF_PREFFIX + Teams.team_res_filename[ _team_id ] + Teams.UNIF_02_SUFFIX,
                Teams.team_res_filename[ _team_id ],
                UniformData.COLOR_CODE_YELLOW,
                UniformData.COLOR_CODE_GREEN,
                UniformData.MAIN_COLOR_INDEX_YELLOW
            ),
            new UniformData(
                Teams.UNIF_PREFFIX + Teams.team_res_filename[ _team_id ] + Teams.UNIF_02_SUFFIX,
                Teams.team_res_filename[ _team_id ],
                UniformData.COLOR_CODE_YELLOW,
                UniformData.COLOR_CODE_GREEN,
                UniformData.MAIN_COLOR_INDEX_YELLOW
            )
        };
    }
    
	
	/// <summary>
	/// Builds a player at the team's default level, so getPlayerStats(9) equals getPlayerStats(9,
	/// 17) while DEFAULT_TEAM_LEVEL is 17.
	/// </summary>
	public static PlayerStats getPlayerStats(int _player_index) {
        return getPlayerStats( _player_index, DEFAULT_TEAM_LEVEL );
    }
    
    
    
    /// <summary>
    /// Shifts the default level by _plus_level, which may also be negative. For example, index 9
    /// with _plus_level 2 gives a team level of 19, and that player's branch then passes 21 to
    /// calcPlayerStats.
    /// </summary>
    public static PlayerStats getPlayerStats_AddLevel( int _player_index, int _plus_level ) {
        return getPlayerStats( _player_index, DEFAULT_TEAM_LEVEL + _plus_level );
    }
    
    
    /// <summary>
    /// Builds one player for indexes 0–15. Any other index matches no branch, so calcPlayerStats is
    /// skipped; the record keeps only the appearance defaults and empty power arrays when
    /// calcPlayerStatsLevel runs.
    /// </summary>
    public static PlayerStats getPlayerStats( int _player_index, int _team_level ) {
        
        var _stats = new PlayerStats();
        
        // Powers are first gathered in untyped UnityScript Arrays so that a branch can add any
        // number to any category. They are converted to PowerData[] only after the branch.
        var _special_passes_ground = new Array();
        var _special_shoots_ground = new Array();
        var _special_shoots_air = new Array();
        var _special_tackles = new Array();
        var _special_attack_speed = new Array();
        var _special_defense_speed = new Array();
        var _special_dribbling = new Array();
        var _special_attack_boost = new Array();
        
        
        // These appearance defaults are set before the branch, so a branch only has to overwrite
        // what differs, as indexes 3 and 9 do with hair_model.
        _stats.hair_model = Teams.HAIR_TYPE_DEFAULT;
        _stats.hair_texture = LanguageHandler.HairTextureIndexDefault;
        _stats.skin = 1;
        
        _stats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
        
        
        
        
        
        //========================================
        // POR (Valda)
        if ( _player_index == 0 ) {

            // Every branch follows this pattern: a name, an int, a Teams profile and the team
            // level plus a float bonus are passed to calcPlayerStats, which writes into _stats.
            // With the default level, 17 + 2.0f gives 19 for this index.
            Teams.calcPlayerStats( "Valda", 1,  Teams.PROFILE_GK_FULL,   _team_level + 2.0f,  _stats );

        }

        // LI (Camacho)
        else if ( _player_index == 1 ) {

            Teams.calcPlayerStats( "Camacho", 5,  Teams.PROFILE_DF_WING,   _team_level + 2.0f,  _stats );

        }

        // DFC (Saldaña)
        else if ( _player_index == 2 ) {

            Teams.calcPlayerStats( "Saldaña", 3,  Teams.PROFILE_DF_CENTER,   _team_level + 3.0f,  _stats );

        }

        // LD (Trigo)
        else if ( _player_index == 3 ) {

            Teams.calcPlayerStats( "Trigo", 4,  Teams.PROFILE_DF_CENTER,   _team_level + 2.0f,  _stats );
            // This hair override comes after calcPlayerStats within the branch, so it is the value
            // set on _stats when the branch ends.
            _stats.hair_model = Teams.HAIR_TYPE_PONYTAIL;

            // The only tackle special in this team: a level-0 power, which ends up in
            // special_tackles.
            _special_tackles.Add( PowerData.getPower( PowerData.SPECIAL_ID_TACKLE_L0 ) );

        }

        // DFD (Blacut)
        else if ( _player_index == 4 ) {

            Teams.calcPlayerStats( "Blacut", 2,  Teams.PROFILE_DF_WING,   _team_level + 3.0f,  _stats );

        }

        // MI (Trucco)
        else if ( _player_index == 5 ) {

            Teams.calcPlayerStats( "Trucco", 6,  Teams.PROFILE_MF_PASSER,   _team_level + 2.0f,  _stats );

        }

        // MC (Aragonés)
        else if ( _player_index == 6 ) {

            Teams.calcPlayerStats( "Aragonés", 7,  Teams.PROFILE_MF_PASSER,   _team_level + 3.0f,  _stats );

        }

        // MD (Soria)
        else if ( _player_index == 7 ) {

            Teams.calcPlayerStats( "Soria", 10,  Teams.PROFILE_MF_DRIBBLER,   _team_level + 3.0f,  _stats );

        }

        // DC (Quintero)
        else if ( _player_index == 8 ) {

            Teams.calcPlayerStats( "Quintero", 8,  Teams.PROFILE_MF_SHOOTER,   _team_level + 2.0f,  _stats );

        }

        // DXD (Aguilar)
        else if ( _player_index == 9 ) {

            Teams.calcPlayerStats( "Aguilar", 11,  Teams.PROFILE_FW_DRIBBLER_SHOOTER,   _team_level + 2.0f,  _stats );
            _stats.hair_model = Teams.HAIR_TYPE_LONG;

            // The only shooting special in this team; it goes to the ground-shot list and so into
            // special_shoots_ground.
            _special_shoots_ground.Add( PowerData.getPower( PowerData.SPECIAL_ID_SHOOT_L0 ) );

        }

        // DXI (Amador)
        else if ( _player_index == 10 ) {

            Teams.calcPlayerStats( "Amador", 9,  Teams.PROFILE_FW_SHOOTER,   _team_level + 3.0f,  _stats );

        }

        // DFC Auxiliar (Arce)
        else if ( _player_index == 11 ) {

            // Indexes 11–15 get the smaller bonuses of +1 or +2, while indexes 0–10 get +2 or +3.
            Teams.calcPlayerStats( "Arce", 12,  Teams.PROFILE_DF_CENTER,   _team_level + 1.0f,  _stats );

        }

        // MC Auxiliar (Barrientos)
        else if ( _player_index == 12 ) {

            Teams.calcPlayerStats( "Barrientos", 13,  Teams.PROFILE_MF_PASSER,   _team_level + 2.0f,  _stats );

        }

        // MD Auxiliar (Machado)
        else if ( _player_index == 13 ) {

            Teams.calcPlayerStats( "Machado", 15,  Teams.PROFILE_MF_SHOOTER,   _team_level + 2.0f,  _stats );

        }

        // DXD Auxiliar (Prado)
        else if ( _player_index == 14 ) {

            Teams.calcPlayerStats( "Prado", 17,  Teams.PROFILE_FW_DRIBBLER_PASSER,   _team_level + 1.0f,  _stats );

        }

        // POR Auxiliar (Pedraza)
        else if ( _player_index == 15 ) {

            Teams.calcPlayerStats( "Pedraza", 19,  Teams.PROFILE_GK_STOPPER,   _team_level + 1.0f,  _stats );

        }
        
        
        
        
        // Convert Arrays to Arrays of Items
        _stats.special_passes_ground = _special_passes_ground.ToBuiltin( typeof(PowerData) ) as PowerData[];
        // Each list becomes a typed PowerData[] through ToBuiltin. Lists that no branch added to
        // are still converted, so every special_* field is assigned on every call.
        _stats.special_shoots_ground = _special_shoots_ground.ToBuiltin( typeof(PowerData) ) as PowerData[];
        _stats.special_shoots_air = _special_shoots_air.ToBuiltin( typeof(PowerData) ) as PowerData[];
        _stats.special_tackles = _special_tackles.ToBuiltin( typeof(PowerData) ) as PowerData[];
        _stats.special_attack_speed = _special_attack_speed.ToBuiltin( typeof(PowerData) ) as PowerData[];
        _stats.special_defense_speed = _special_defense_speed.ToBuiltin( typeof(PowerData) ) as PowerData[];
        _stats.special_dribbling = _special_dribbling.ToBuiltin( typeof(PowerData) ) as PowerData[];
        _stats.special_attack_boost = _special_attack_boost.ToBuiltin( typeof(PowerData) ) as PowerData[];
            
        
            
        // Runs last, after all of the above has been written, on the same object that is then
        // returned.
        Teams.calcPlayerStatsLevel( _stats );
        

        
        return _stats;
    }




}
