/*
 * Supplies fixed data for one team through static factories: a logo description, a kit list, an AI
 * strategy preset and per-player stats. getPlayerStats(index, level) does the player work, and the
 * two shorter overloads feed it DEFAULT_TEAM_LEVEL, with or without an offset. Per player it sets
 * appearance defaults and calls Teams.calcPlayerStats on a shared PlayerStats. It then applies
 * per-index appearance overrides and special powers, turns the power lists into typed arrays and
 * calls Teams.calcPlayerStatsLevel last.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class BrasilLatamTr2015_Stats: STUBTeam_Stats {

    
    /// <summary>
    /// Base level for the short overloads. Per-player bonuses of 1 to 3 are added on top, so with
    /// 23 the indexes 0–10 get 25 or 26 and indexes 11–15 get 24 or 25.
    /// </summary>
    [System.NonSerialized]
    public static int DEFAULT_TEAM_LEVEL = 23;
    
    
    /// <summary>
    /// Builds a new LogoData on each call from positional arguments, so their order must follow the
    /// LogoData constructor. Colours are mostly 0–255 channels divided by 255 with alpha 1; for
    /// example 35f/255f, 48f/255f, 75f/255f gives about (0.137, 0.188, 0.294). Unused colour slots
    /// are UniformData.TRANSP_COLOR.
    /// </summary>
    public static LogoData getTeamLogoData () {
        return new LogoData(
            8,
            new Color( 35f/255f, 48f/255f, 75f/255f, 1 ),
            new Color( 35f/255f, 48f/255f, 75f/255f, 1 ),
            new Color( 35f/255f, 48f/255f, 75f/255f, 1 ),
            0,
            new Color( 0f/255f, 145f/255f, 63f/255f, 1 ),
            UniformData.TRANSP_COLOR,
            UniformData.TRANSP_COLOR,
            -1,
            -1,
            new Color( 9f/255f, 31f/255f, 63f/255f, 1 ),
            UniformData.TRANSP_COLOR,
            UniformData.TRANSP_COLOR,
            8,
            -1,
            new Color( 0.04903506f, 0.004217132f, 0.2867647f, 1 ),
            new Color( 206f/255f, 160f/255f, 22f/255f, 1 ),
            new Color( 0.5808823f, 0.4520463f, 0.06833909f, 1),
            UniformData.TRANSP_COLOR
        );
    }
    
    /// <summary>
    /// Returns four kits: two built here with the long positional UniformData constructor, followed
    /// by the base class's default_uniform3 and default_uniform4. The first kit is tagged
    /// MAIN_COLOR_INDEX_YELLOW / COLOR_CODE_YELLOW in its last two arguments and the second kit
    /// MAIN_COLOR_INDEX_GREEN / COLOR_CODE_GREEN.
    /// </summary>
    public static UniformData[] getTeamUniformDataList ( int _team_id ) {
        return new UniformData[] {
            new UniformData(
                1,
                new Color( 254f/255f, 213f/255f, 0f/255f, 1 ),
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                new Color( 0.6470588f, 0.55762f, 0.09515572f, 1 ),
                10,
                new Color( 0f/255f, 75f/255f, 19f/255f, 1 ),
                new Color( 0f/255f, 75f/255f, 19f/255f, 1 ),
                new Color( 0f/255f, 51f/255f, 151f/255f, 1 ),
                1,
                UniformData.TRANSP_COLOR,
                new Color( 19f/255f, 75f/255f, 38f/255f, 1 ),
                new Color( 19f/255f, 75f/255f, 38f/255f, 1 ),
                0,
                new Color( 0f/255f, 51f/255f, 152f/255f, 1 ),
                new Color( 251f/255f, 251f/255f, 251f/255f, 1 ),
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                0,
                new Color( 255f/255f, 255f/255f, 255f/255f, 1 ),
                new Color( 0f/255f, 75f/255f, 19f/255f, 1 ),
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                0,
                new Color( 254f/255f, 51f/255f, 102f/255f, 1 ),
                new Color( 255f/255f, 255f/255f, 255f/255f, 1 ),
                new Color( 0.6176471f, 0.09083046f, 0.2238386f, 1 ),
                new Color( 0.2426471f, 0.09634516f, 0.1334665f, 1 ),
                new Color( 0.07352941f, 0.2941176f, 0.1480327f, 1 ),
                UniformData.TRANSP_COLOR,
                new Color( 255f/255f, 255f/255f, 255f/255f, 1 ),
                -0.0425f,
                0,
                UniformData.MAIN_COLOR_INDEX_YELLOW,
                UniformData.COLOR_CODE_YELLOW
            ),
            new UniformData(
                1,
                new Color( 0f/255f, 75f/255f, 19f/255f, 1 ),
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                new Color( 0.03481834f, 0.2058824f, 0.07815456f, 1 ),
                10,
                new Color( 15f/255f, 101f/255f, 37f/255f, 1 ),
                new Color( 15f/255f, 101f/255f, 37f/255f, 1 ),
                new Color( 15f/255f, 101f/255f, 37f/255f, 1 ),
                0,
                UniformData.TRANSP_COLOR,
                new Color( 24f/255f, 140f/255f, 53f/255f, 1 ),
                new Color( 24f/255f, 139f/255f, 53f/255f, 1 ),
                0,
                new Color( 0f/255f, 75f/255f, 19f/255f, 1 ),
                new Color( 24f/255f, 140f/255f, 53f/255f, 1 ),
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                0,
                new Color( 0f/255f, 75f/255f, 19f/255f, 1 ),
                new Color( 0.0932634f, 0.5514706f, 0.2093426f, 1 ),
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                0,
                new Color( 254f/255f, 51f/255f, 102f/255f, 1 ),
                new Color( 255f/255f, 255f/255f, 255f/255f, 1 ),
                new Color( 0.6176471f, 0.09083046f, 0.2238386f, 1 ),
                new Color( 0.2426471f, 0.09634516f, 0.1334665f, 1 ),
                new Color( 255f/255f, 255f/255f, 255f/255f, 1 ),
                UniformData.TRANSP_COLOR,
                new Color( 255f/255f, 255f/255f, 255f/255f, 1 ),
                -0.0425f,
                0,
                UniformData.MAIN_COLOR_INDEX_GREEN,
                UniformData.COLOR_CODE_GREEN
            ),
            STUBTeam_Stats.default_uniform3,
            STUBTeam_Stats.default_uniform4
        };
    }
    
    /// <summary>
    /// Creates a new TeamStrategyData on each call with a 4-4-2 layout. Midfield uses
    /// FORMATION_MF_LINEA_2, while defence and attack use the plain line style. Fields not set here
    /// keep the constructor's values.
    /// </summary>
    public static TeamStrategyData getTeamStrategyData () {
        var _data = new TeamStrategyData();
        
        _data.formation = FormationData.FORMATION_GENERAL_4_4_2;
        
        _data.df_style = FormationData.FORMATION_DF_LINEA;
        _data.mf_style = FormationData.FORMATION_MF_LINEA_2;
        _data.fw_style = FormationData.FORMATION_FW_LINEA;
        
        _data.ai_aggression = 0.5f;
        _data.ai_teamwork = 0.8f;
        
        // Three different finalization strategies fill the three slots, while both
        // pre-finalization slots below share the same value.
        _data.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_FILTERING;
        _data.finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
        _data.finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER;
        
        _data.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
        _data.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
        
        _data.team_difficulty = MatchControl.DIFFICULTY_NORMAL;
        
        return _data;
    }
    
    
    
    
    
    /// <summary>
    /// Older kit list whose names are Teams.UNIF_PREFFIX plus this team's team_res_filename entry
    /// plus a suffix, so _team_id must index team_res_filename. The first entry passes one more
    /// colour code than the others (COLOR_CODE_LIGHT_GREEN between two others), so it is built
    /// through a different UniformData overload. The second and third entries have identical
    /// arguments.
    /// </summary>
    public static UniformData[] getTeamUniformDataList_Old ( int _team_id ) {
        return new UniformData[] {
            new UniformData(
                Teams.UNIF_PREFFIX + Teams.team_res_filename[ _team_id ] + Teams.UNIF_01_SUFFIX,
                Teams.team_res_filename[ _team_id ],
                UniformData.COLOR_CODE_YELLOW,
                UniformData.COLOR_CODE_LIGHT_GREEN,
                UniformData.COLOR_CODE_GREEN,
                UniformData.MAIN_COLOR_INDEX_YELLOW
            ),
            new UniformData(
                Teams.UNIF_PREFFIX + Teams.team_res_filename[ _team_id ] + Teams.UNIF_02_SUFFIX,
                Teams.team_res_filename[ _team_id ],
                UniformData.COLOR_CODE_GREEN,
                UniformData.COLOR_CODE_LIGHT_GREEN,
                UniformData.MAIN_COLOR_INDEX_GREEN
            ),
            new UniformData(
                Teams.UNIF_PREFFIX + Teams.team_res_filename[ _team_id ] + Teams.UNIF_02_SUFFIX,
                Teams.team_res_filename[ _team_id ],
                UniformData.COLOR_CODE_GREEN,
                UniformData.COLOR_CODE_LIGHT_GREEN,
                UniformData.MAIN_COLOR_INDEX_GREEN
            )
        };
    }

	
	/// <summary>
	/// Builds a player at the default level; while DEFAULT_TEAM_LEVEL is 23, getPlayerStats(7)
	/// equals getPlayerStats(7, 23).
	/// </summary>
	public static PlayerStats getPlayerStats(int _player_index) {
        return getPlayerStats( _player_index, DEFAULT_TEAM_LEVEL );
    }
    
    
    
    /// <summary>
    /// Adds _plus_level, which may be negative, to the default. For example, index 7 with
    /// _plus_level 1 gives a team level of 24, and that branch passes 27 to calcPlayerStats.
    /// </summary>
    public static PlayerStats getPlayerStats_AddLevel( int _player_index, int _plus_level ) {
        return getPlayerStats( _player_index, DEFAULT_TEAM_LEVEL + _plus_level );
    }
    
    
    /// <summary>
    /// Builds one player for indexes 0–15. An index outside that range runs no branch, so
    /// calcPlayerStats never fills the record, yet the arrays are still converted and
    /// calcPlayerStatsLevel still runs on the defaults.
    /// </summary>
    public static PlayerStats getPlayerStats( int _player_index, int _team_level ) {
        
        var _stats = new PlayerStats();
        
        // Untyped UnityScript Arrays let a branch add any number of powers per category. They are
        // converted to PowerData[] once, after the branch.
        var _special_passes_ground = new Array();
        var _special_shoots_ground = new Array();
        var _special_shoots_air = new Array();
        var _special_tackles = new Array();
        var _special_attack_speed = new Array();
        var _special_defense_speed = new Array();
        var _special_dribbling = new Array();
        var _special_attack_boost = new Array();
        
        
        
        // Defaults set before the branch, so that only players who differ need overrides; here
        // indexes 2, 6, 7, 8 and 9 change hair, skin or hair colour.
        _stats.hair_model = Teams.HAIR_TYPE_DEFAULT;
        _stats.hair_texture = LanguageHandler.HairTextureIndexDefault;
        _stats.skin = 1;
        
        _stats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
        
        
        
        
        
        
        
        
        //========================================
        // POR (Caldeira)
        if ( _player_index == 0 ) {

            // Each branch passes a name, an int, a Teams profile and the team level plus a float
            // bonus to calcPlayerStats, which writes into the shared _stats. At the default level
            // this is 23 + 2.0f = 25.
            Teams.calcPlayerStats( "Caldeira", 1,  Teams.PROFILE_GK_FULL, _team_level + 2.0f,  _stats );

        }

        // LI (Furtado)
        else if ( _player_index == 1 ) {

            Teams.calcPlayerStats( "Furtado", 5,  Teams.PROFILE_DF_WING, _team_level + 2.0f,  _stats );

        }

        // DFC (Luciano)
        else if ( _player_index == 2 ) {

            Teams.calcPlayerStats( "Luciano", 2,  Teams.PROFILE_DF_CENTER, _team_level + 3.0f,  _stats );
            // Besides calling calcPlayerStats, this branch also adds a level-0 tackle power and
            // changes the hair model.
            _special_tackles.Add( PowerData.getPower( PowerData.SPECIAL_ID_TACKLE_L0 ) );
            _stats.hair_model = Teams.HAIR_TYPE_AFRO;

        }

        // LD (Oliveira)
        else if ( _player_index == 3 ) {

            Teams.calcPlayerStats( "Oliveira", 4,  Teams.PROFILE_DF_CENTER, _team_level + 2.0f,  _stats );

        }

        // DFD (Farías)
        else if ( _player_index == 4 ) {

            Teams.calcPlayerStats( "Farías", 3,  Teams.PROFILE_DF_WING, _team_level + 3.0f,  _stats );

        }

        // MI (De Souza)
        else if ( _player_index == 5 ) {

            Teams.calcPlayerStats( "De Souza", 6,  Teams.PROFILE_MF_DEFENDER, _team_level + 2.0f,  _stats );

        }

        // MC (Andrade)
        else if ( _player_index == 6 ) {

            Teams.calcPlayerStats( "Andrade", 7,  Teams.PROFILE_MF_PASSER, _team_level + 2.0f,  _stats );
            // A level-0 pass power for this player, together with a skin override of 2 in place of
            // the default 1.
            _special_passes_ground.Add( PowerData.getPower( PowerData.SPECIAL_ID_PASS_L0 ) );
            _stats.skin = 2;

        }

        // MD (Cunha)
        else if ( _player_index == 7 ) {

            Teams.calcPlayerStats( "Cunha", 10,  Teams.PROFILE_MF_PASSER, _team_level + 3.0f,  _stats );
            // This index gets the team's only attack-boost special, the CPU variant at level 0,
            // plus both hair and skin overrides.
            _special_attack_boost.Add( PowerData.getPower( PowerData.SPECIAL_ID_ATTACK_BOOST_CPU_L0 ) );
            _stats.hair_model = Teams.HAIR_TYPE_COPETE;
            _stats.skin = 3;

        }

        // DXI (Nasser)
        else if ( _player_index == 8 ) {

            Teams.calcPlayerStats( "Nasser", 8,  Teams.PROFILE_MF_DRIBBLER, _team_level + 3.0f,  _stats );
            // The only branch that adds powers to two categories: a dribbling power and the weaker
            // AI variant of the level-0 ground shot. It also overrides both hair model and hair
            // colour.
            _special_dribbling.Add( PowerData.getPower( PowerData.SPECIAL_ID_DRIBBLING_L0 ) );
            _special_shoots_ground.Add( PowerData.getPower( PowerData.SPECIAL_ID_SHOOT_L0_AI_WEAK ) );
            _stats.hair_model = Teams.HAIR_TYPE_COPETE;
            _stats.hair_color_id = Teams.HAIR_COLOR_ID_BROWN;

        }

        // DXD (Jordan)
        else if ( _player_index == 9 ) {

            Teams.calcPlayerStats( "Jordan", 11,  Teams.PROFILE_FW_DRIBBLER_SHOOTER, _team_level + 3.0f,  _stats );
            // Unlike index 8, this player gets the regular level-0 ground shot, so two different
            // shot powers exist in this team.
            _special_shoots_ground.Add( PowerData.getPower( PowerData.SPECIAL_ID_SHOOT_L0 ) );
            _stats.skin = 2;

        }

        // DC (Conrado)
        else if ( _player_index == 10 ) {

            Teams.calcPlayerStats( "Conrado", 9,  Teams.PROFILE_FW_SHOOTER, _team_level + 2.0f,  _stats );

        }

        // DFC Auxiliar (López)
        else if ( _player_index == 11 ) {

            // Indexes 11–15 get +1 or +2, below the +2 or +3 given to indexes 0–10.
            Teams.calcPlayerStats( "López", 12,  Teams.PROFILE_DF_CENTER, _team_level + 1.0f,  _stats );

        }

        // MC Auxiliar (Pedraza)
        else if ( _player_index == 12 ) {

            Teams.calcPlayerStats( "Pedraza", 13,  Teams.PROFILE_MF_PASSER, _team_level + 2.0f,  _stats );

        }

        // MD Auxiliar (Assuncao)
        else if ( _player_index == 13 ) {

            Teams.calcPlayerStats( "Assuncao", 16,  Teams.PROFILE_MF_PASSER, _team_level + 1.0f,  _stats );

        }

        // DC Auxiliar (Gomes)
        else if ( _player_index == 14 ) {

            Teams.calcPlayerStats( "Gomes", 15,  Teams.PROFILE_FW_SHOOTER, _team_level + 2.0f,  _stats );

        }

        // POR Auxiliar (Ferreira)
        else if ( _player_index == 15 ) {

            // Last branch; index 15 is the highest index that produces a filled record.
            Teams.calcPlayerStats( "Ferreira", 18,  Teams.PROFILE_GK_STOPPER, _team_level + 1.0f,  _stats );

        }
        
        
        
        
        // Convert Arrays to Arrays of Items
        _stats.special_passes_ground = _special_passes_ground.ToBuiltin( typeof(PowerData) ) as PowerData[];
        // Each list is turned into a typed PowerData[] via ToBuiltin. Lists that no branch added
        // to are still converted, so every special_* field is assigned on every call.
        _stats.special_shoots_ground = _special_shoots_ground.ToBuiltin( typeof(PowerData) ) as PowerData[];
        _stats.special_shoots_air = _special_shoots_air.ToBuiltin( typeof(PowerData) ) as PowerData[];
        _stats.special_tackles = _special_tackles.ToBuiltin( typeof(PowerData) ) as PowerData[];
        _stats.special_attack_speed = _special_attack_speed.ToBuiltin( typeof(PowerData) ) as PowerData[];
        _stats.special_defense_speed = _special_defense_speed.ToBuiltin( typeof(PowerData) ) as PowerData[];
        _stats.special_dribbling = _special_dribbling.ToBuiltin( typeof(PowerData) ) as PowerData[];
        _stats.special_attack_boost = _special_attack_boost.ToBuiltin( typeof(PowerData) ) as PowerData[];
            
        
            
        // Called last, once every field above has been written, on the same object that is
        // returned.
        Teams.calcPlayerStatsLevel( _stats );
        

        
        return _stats;
    }
    
}
