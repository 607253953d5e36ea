/*
 * Supplies one team's fixed data through static factory methods: a club logo, a four-slot uniform
 * list, an AI strategy, a three-entry uniform list built from resource names, and a sixteen-player
 * roster. Each getter returns a newly built object or array, filled from literals and from
 * constants held in Teams, UniformData, FormationData, AITeamStrategy, PowerData and MatchControl.
 * The only state the class itself declares is DEFAULT_TEAM_LEVEL. Both roster entry points funnel
 * into the two-argument getPlayerStats. That method picks a player by index and passes a level
 * derived from the team level to Teams.calcPlayerStats. It then attaches the special-power arrays,
 * which stay empty for every player here, and hands the object to Teams.calcPlayerStatsLevel.
 */
using UnityEngine;
using UnityScript.Lang;
 
/// <summary>
/// Every member shown is static, so callers use the class name rather than an instance. The base
/// class STUBTeam_Stats supplies the default_uniform3 and default_uniform4 values that fill the
/// last two uniform slots.
/// </summary>
[System.Serializable]
public class Quevedo_Stats : STUBTeam_Stats {
    
    //Default player level
    [System.NonSerialized] public static int DEFAULT_TEAM_LEVEL = 1;
   
    //----------------------------------------------------------
    // ClubLogo
    
    public static LogoData getTeamLogoData(){
        // Arguments are positional, so their order must match the LogoData constructor exactly;
        // the trailing comments are the only labels. Colors are UnityEngine.Color values with red,
        // green, blue and alpha from 0 to 1, and an integer 1 written for alpha converts to float
        // implicitly. The three leading colors are identical. UniformData.TRANSP_COLOR fills the
        // secondary, pattern_primary, pattern_tertiary and border slots.
        return new LogoData(
            5,     //Logo type
            new Color(0.03000092f,  0.01070502f, 0.1323529f, 1f),   // primary_color      
            new Color(0.03000092f,  0.01070502f, 0.1323529f, 1f),   // secondary_color    
            new Color(0.03000092f,  0.01070502f, 0.1323529f, 1f),   // tertiary_color     
            5,       // lineType       
            new Color(0.003921569f, 0.003921569f, 0.4627451f, 1), // lineColor      
            new Color(0.6196079f,   0.0f,         0.0f,       1), // primary        
            UniformData.TRANSP_COLOR,                             // secondary      
            -1,     // pattern_type     
            3,     // pattern_split    
            UniformData.TRANSP_COLOR,                             // pattern_primary  
            new Color(0.9960784f,   0.9960784f,   0.0f,       1), // pattern_secondary
            UniformData.TRANSP_COLOR,                             // pattern_tertiary 
            -1,     // tri_type         
            2,     // tri_split        
            new Color(0.04541523f,  0.04541523f,  0.1544118f, 1),     // tri_primary      
            new Color(0.0f,         0.3019608f,   0.5921569f, 1),     // tri_secondary    
            new Color(0.6392157f,   0.0f,       0.0f,       1),     // tri_tertiary     
            UniformData.TRANSP_COLOR                                  // border           
        );
    }
     
    //----------------------------------------------------------
    // Uniforms ( list: both local and visitor - UNIF_1 Local, UNIF_2 Visitor )
    
    public static UniformData[] getTeamUniformDataList(int _team_id){        
        // Returns a new four-element array on each call. Slots 0 and 1 are built here, while slots
        // 2 and 3 are the base class's default_uniform3 and default_uniform4, so this team
        // customizes only the first two. Each constructor call is positional, and adding or
        // dropping an argument shifts every later value into the wrong slot, including the
        // unlabeled TRANSP_COLOR before vertical_band_number. In uniform 1 the color (0.0779411,
        // 0, 0.3897059) repeats as main_border, socks_secondary, socks_primary2 and both keeper
        // sock colors, and main_primary repeats as socks_primary and socks_tertiary2. Uniform 2
        // swaps the keeper socks to white.
        return new UniformData[] {
            // Uniform 1
            new UniformData(    
                0,          //type of base texture to be used
                new Color(0.8602941f,   0.03162844f,   0.08306284f, 1),                                   // main_primary
                UniformData.TRANSP_COLOR,                                 // main_secondary
                UniformData.TRANSP_COLOR,                                 // main_tertiary
                new Color(0.0779411f,   0.0f,          0.3897059f,  1),   // main_border
                -1,         // second_type
                UniformData.TRANSP_COLOR,                                 // second_primary             
                UniformData.TRANSP_COLOR,                                 // second_secondary
                UniformData.TRANSP_COLOR,                                 // second_tertiary        
                1,          // second_vertical_split
                new Color( 0.5220588f,  0.06909603f, 0.09721095f, 1),     // short_primary
                new Color( 0.5220588f,  0.06909603f, 0.09721095f, 1),     // short_secondary
                new Color( 0.5220588f,  0.06909603f, 0.09721095f, 1),     // short_tertiary
                0,         // short_type
                new Color( 0.8602941f,  0.03162844f, 0.08306284f, 1 ),    // socks_primary
                new Color( 0.0779411f,  0.0f,        0.3897059f,  1 ),    // socks_secondary
                UniformData.TRANSP_COLOR,                                 // socks_tertiary
                UniformData.TRANSP_COLOR,                                 // socks_border
                0,         // socks_split    
                new Color( 0.0779411f,  0.0f,        0.3897059f,  1 ),    // socks_primary2
                UniformData.TRANSP_COLOR,                                 // socks_secondary2
                new Color(0.8602941f,   0.03162844f, 0.08306284f, 1),     // socks_tertiary2
                UniformData.TRANSP_COLOR,
                0,          // vertical_band_number
                new Color( 1.0f,        0.6f,        0.0f,        1 ),    // keeper_primary
                new Color( 1.0f,        1.0f,        1.0f,        1 ),    // keeper_secondary
                new Color( 0.4705882f,  0.4577974f,  0.006920421f,1 ),    // keeper_short_primary
                new Color( 0.3308824f,  0.3217545f,  0.0f,        1 ),    // keeper_short_secondary
                new Color( 0.0779411f,  0.0f,        0.3897059f,  1 ),    // keeper_socks_primary
                UniformData.TRANSP_COLOR,                                 // keeper_socks_secondary
                new Color( 0.0779411f,  0.0f,        0.3897059f,  1 ),    // keeper_socks_border
                -0.0425f,                                                 // text_color_tweak_x
                -0.005f,                                                  // text_color_tweak_y
                UniformData.MAIN_COLOR_INDEX_RED,                         //Color index for calculating text color
                UniformData.COLOR_CODE_RED                                //player_shadow_code
            ),
            
            // Uniform 2                                                                                                                                 
            new UniformData(        
                0,          //type of base texture to be used
                new Color(0.06470576f,  0.0f,        0.8529412f,  1),              // main_primary
                UniformData.TRANSP_COLOR,                          // main_secondary
                UniformData.TRANSP_COLOR,                          // main_tertiary
                new Color(0.0779411f,   0.0f,        0.3897059f,  1),              // main_border
                -1,         // second_type
                UniformData.TRANSP_COLOR,                          // second_primary             
                UniformData.TRANSP_COLOR,                          // second_secondary
                UniformData.TRANSP_COLOR,                          // second_tertiary        
                1,          // second_vertical_split
                new Color(  1.0f,       1.0f,        1.0f,        1 ),         // short_primary
                new Color(  1.0f,       1.0f,        1.0f,        1 ),         // short_secondary
                new Color(  1.0f,       1.0f,        1.0f,        1 ),         // short_tertiary
                0,         // short_type
                new Color(0.06470576f,  0.0f,        0.8529412f,  1 ),         // socks_primary
                new Color(0.0779411f,   0.0f,        0.3897059f,  1 ),         // socks_secondary
                UniformData.TRANSP_COLOR,                          // socks_tertiary
                UniformData.TRANSP_COLOR,                          // socks_border
                0,         // socks_split    
                new Color(0.0779411f,   0.0f,        0.3897059f,  1 ),         // socks_primary2
                UniformData.TRANSP_COLOR,                          // socks_secondary2
                new Color(0.06470576f,  0.0f,        0.8529412f,  1 ),         // socks_tertiary2
                UniformData.TRANSP_COLOR,
                0,          // vertical_band_number
                new Color(  1.0f,       0.6f,        0.0f,        1 ),         // keeper_primary
                new Color(  1.0f,       1.0f,        1.0f,        1 ),         // keeper_secondary
                new Color(0.4705882f,   0.4577974f,  0.006920421f,1 ),         // keeper_short_primary
                new Color(0.3308824f,   0.3217545f,  0.0f,        1 ),         // keeper_short_secondary
                new Color(  1.0f,       1.0f,        1.0f,        1 ),         // keeper_socks_primary
                UniformData.TRANSP_COLOR,                          // keeper_socks_secondary
                new Color(  1.0f,       1.0f,        1.0f,        1 ),         // keeper_socks_border
                -0.0425f,                                          // text_color_tweak_x
                -0.005f,                                           // text_color_tweak_y
                UniformData.MAIN_COLOR_INDEX_BLUE,                 //Color index for calculating text color
                UniformData.COLOR_CODE_BLUE                        //player_shadow_code
            ),
            
            //Uniform 3
            STUBTeam_Stats.default_uniform3,
            
            //Uniform 4
            STUBTeam_Stats.default_uniform4

        };   
        
    }
    
    //----------------------------------------------------------
    // Team Strategy
    
    public static TeamStrategyData getTeamStrategyData(){        
        // A new TeamStrategyData is built on every call, so a caller can change the returned
        // object without affecting later calls. Fields not assigned below keep whatever the
        // TeamStrategyData constructor gives them.
        TeamStrategyData tsd = new TeamStrategyData();
          
        //Default
         tsd.formation             = FormationData.FORMATION_GENERAL_4_5_1;
         // The defence, midfield and forward lines all take the LINEA style constant, paired with
         // FORMATION_GENERAL_4_5_1 set just above.
         tsd.df_style              = FormationData.FORMATION_DF_LINEA;
         tsd.mf_style              = FormationData.FORMATION_MF_LINEA;
         tsd.fw_style              = FormationData.FORMATION_FW_LINEA;
            
        //AI Tactics 
        tsd.ai_aggression         = 0.5f;
        // Both AI values are plain float literals, 0.5 and 0.8, and nothing in this method clamps
        // them.
        tsd.ai_teamwork           = 0.8f;
        
        //1 : >7 player 
        tsd.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_FILTERING;
        
        //2 : >4 players in front&1 player at the center
        tsd.finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
        
        //3 : <7 player & 1 player at the center - side b/f penal mark
        tsd.finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER; 
        
        //4 : >7 players on opp area - pass to 1st MF line
        tsd.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
                                
        //5 : > 7players on opp area
        tsd.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;      

        //Overall Strategy Difficulty
        tsd.team_difficulty = MatchControl.DIFFICULTY_NORMAL;
            
        // Both pre-finalization slots hold the same PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE value.
        // team_difficulty is fixed at DIFFICULTY_NORMAL whatever DEFAULT_TEAM_LEVEL is.
        return tsd;
        
    }
    
    //----------------------------------------------------------
    // Uniforms
    
    public static UniformData[] getTeamUniformDataList_Old(int _team_id){        
        // Builds three uniforms from resource names instead of colors. Each name is
        // Teams.UNIF_PREFFIX, then Teams.team_res_filename[_team_id], then a suffix, joined in
        // that order. _team_id is read six times with no range check, so it must be a valid index
        // into team_res_filename. The second and third entries pass identical arguments, both
        // using UNIF_02_SUFFIX. Every entry uses COLOR_CODE_GREEN as its second color code, after
        // RED for the first entry and WHITE for the other two.
        return new UniformData[] {                          
            new UniformData(  Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_01_SUFFIX, 
                              Teams.team_res_filename[_team_id], 
                              UniformData.COLOR_CODE_RED, 
                              UniformData.COLOR_CODE_GREEN, 
                              UniformData.MAIN_COLOR_INDEX_RED  ),
            new UniformData(  Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_02_SUFFIX, 
                              Teams.team_res_filename[_team_id], 
                              UniformData.COLOR_CODE_WHITE, 
                              UniformData.COLOR_CODE_GREEN, 
                              UniformData.MAIN_COLOR_INDEX_WHITE),
            new UniformData(  Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_02_SUFFIX, 
                              Teams.team_res_filename[_team_id], 
                              UniformData.COLOR_CODE_WHITE, 
                              UniformData.COLOR_CODE_GREEN, 
                              UniformData.MAIN_COLOR_INDEX_WHITE)
        };   
    }
    
    //----------------------------------------------------------
    // Roster
    
    public static PlayerStats getPlayerStats(
        int _player_index   
    ){         
        // Uses DEFAULT_TEAM_LEVEL, which is 1 for this team. The field is public, static and not
        // readonly, so any assignment to it changes the levels every later call here produces.
        // Example: index 0 becomes getPlayerStats(0, 1), and that branch passes level 1 + 2 = 3.
        return getPlayerStats( _player_index, DEFAULT_TEAM_LEVEL);
    }    
    
    /// <summary>
    /// Offsets the team level instead of replacing it. _plus_level is a plain int with no bounds
    /// check, so a negative value lowers the whole roster.
    /// </summary>
    public static PlayerStats getPlayerStats_AddLevel(
        int _player_index, int _plus_level
    ){ 
        // Example: _player_index 2 with _plus_level 4 gives team level 1 + 4 = 5, and that branch
        // then passes 5 + 3 = 8 to calcPlayerStats.
        return getPlayerStats( _player_index, DEFAULT_TEAM_LEVEL + _plus_level);
    }     

    
    /// <summary>
    /// Core roster builder: _player_index selects one of sixteen hard-coded players, 0 to 15. Each
    /// branch adds its own fixed offset to _team_level before calling Teams.calcPlayerStats.
    /// </summary>
    public static PlayerStats getPlayerStats(
        int _player_index,  
        int _team_level     
    ){
        
        // A fresh PlayerStats is created for each call and passed through every step below, so no
        // player's data is built on top of another's.
        PlayerStats _ps = new PlayerStats();

        // -- Special Attributes --
        
        //Ground Passes
        var s_passes_ground = new Array();

        //Ground Shoots
        var s_shoots_ground = new Array();
      
        //Air Shoots
        var s_shoots_air = new Array();
    
        //Tackles
        var s_tackles = new Array();
    
        //Attack Speed
        var s_retreatings = new Array();
    
        //Defense Speed
        var s_tacklings = new Array();
    
        //Dribbling
        var s_dribbling = new Array();
        
        //Boost
        var s_boost = new Array();

        // -- Player Attributes --
         
        _ps.hair_model = Teams.HAIR_TYPE_DEFAULT;
        // These appearance defaults are set before the roster branch, so every player starts with
        // HAIR_TYPE_DEFAULT, the default hair texture, skin 1 and black hair. Branches that need a
        // different look overwrite fields after their calcPlayerStats call.
        _ps.hair_texture = LanguageHandler.HairTextureIndexDefault;
        _ps.skin = 1;
        _ps.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
        
        // The chain compares the index one value at a time, so at most one branch runs. An index
        // outside 0 to 15 matches none: calcPlayerStats is never called, yet the method still
        // converts the lists, calls calcPlayerStatsLevel and returns an object carrying only the
        // defaults above.
        if(_player_index==0){
                         // Starting goalkeeper with PROFILE_GK_FULL. At the default team level of
                         // 1 it is built at level 3.
                         Teams.calcPlayerStats(  "Jimenez",              //_name
                                                     1,                             //_num
                                                     Teams.PROFILE_GK_FULL,       //_profile 
                                                     _team_level+2,                 //_level
                                                     _ps                            //_player_stats 
                                                   );
        }else if(_player_index==1){
                                  // Starting defenders occupy indexes 1 to 4, with wing profiles
                                  // at 1 and 4 and center profiles at 2 and 3.
                                  Teams.calcPlayerStats("Vera",      //_name
                                                     3,                             //_num
                                                     Teams.PROFILE_DF_WING,       //_profile 
                                                     _team_level+2,                 //_level
                                                     _ps                            //_player_stats 
                                                   ); 
        }else if(_player_index==2){
             // The center defenders get a +3 offset against +2 for the wings, so at team level 1
             // this player is built at 4.
             Teams.calcPlayerStats(  "Romero",           //_name
                                     2,                             //_num
                                     Teams.PROFILE_DF_CENTER,     //_profile 
                                     _team_level+3,                 //_level
                                     _ps                            //_player_stats 
                                   );
                                   
        }else if(_player_index==3){
             // Shirt numbers are passed independently of the index: index 3 wears 4 and index 4
             // wears 5, so the number cannot be derived from _player_index.
             Teams.calcPlayerStats(  "Castillo",        //_name
                                     4,                             //_num
                                     Teams.PROFILE_DF_CENTER,       //_profile 
                                     _team_level+3,                 //_level
                                     _ps                            //_player_stats 
                                   );
        }else if(_player_index==4){
             // Same profile and +2 offset as index 1. The two wing defenders differ only in the
             // name and shirt number passed.
             Teams.calcPlayerStats(  "Mendoza",           //_name
                                     5,                             //_num
                                     Teams.PROFILE_DF_WING,       //_profile 
                                     _team_level+2,                 //_level
                                     _ps                            //_player_stats 
                                   );
        }else if(_player_index==5){
             // Indexes 5 to 9 carry midfield profiles, five of them, matching the five-player
             // middle line of FORMATION_GENERAL_4_5_1 in getTeamStrategyData. Index 5 is a
             // defensive midfielder at +3.
             Teams.calcPlayerStats(  "Torres",           //_name
                                     6,                             //_num
                                     Teams.PROFILE_MF_DEFENDER,       //_profile 
                                     _team_level+3,                 //_level
                                     _ps                            //_player_stats 
                                   );
        }else if(_player_index==6){
             // Index 6 wears shirt 10 while index 10 wears shirt 9, another case where number and
             // index differ.
             Teams.calcPlayerStats(  "Gonzalez",          //_name
                                     10,                             //_num
                                     Teams.PROFILE_MF_PASSER,       //_profile 
                                     _team_level+2,                 //_level
                                     _ps                            //_player_stats 
                                   );
        }else if(_player_index==7){
             // Same PROFILE_MF_PASSER as index 6 but one offset higher, so at the default level it
             // is built at 4 rather than 3.
             Teams.calcPlayerStats(  "Gomez",              //_name
                                     8,                             //_num
                                     Teams.PROFILE_MF_PASSER,       //_profile 
                                     _team_level+3,                 //_level
                                     _ps                            //_player_stats 
                                   );
             
        }else if(_player_index==8){
             // The second PROFILE_MF_DEFENDER of the midfield, at +2 and wearing 7.
             Teams.calcPlayerStats(  "Huaman",                  //_name
                                     7,                             //_num
                                     Teams.PROFILE_MF_DEFENDER,       //_profile 
                                     _team_level+2,                 //_level
                                     _ps                            //_player_stats 
                                   );
                         
        }else if(_player_index==9){
             // The dribbler at index 9 is the only starter whose look differs from the defaults;
             // the two lines below set its skin and hair after the stats call.
             Teams.calcPlayerStats(  "Leon",                 //_name
                                     11,                             //_num
                                     Teams.PROFILE_MF_DRIBBLER,       //_profile 
                                     _team_level+3,                 //_level
                                     _ps                            //_player_stats 
                                   );
            // Placed after calcPlayerStats, so these values replace skin 1 and HAIR_TYPE_DEFAULT
            // for this player only.
            _ps.skin = Teams.SKIN_TYPE_DARK;
            _ps.hair_model = Teams.HAIR_TYPE_AFRO;
        }else if(_player_index==10){
             // Index 10 is the single forward and closes the starting eleven, indexes 0 to 10.
             Teams.calcPlayerStats(  "Flores",                    //_name
                                     9,                             //_num
                                     Teams.PROFILE_FW_SHOOTER,       //_profile 
                                     _team_level+2,                 //_level
                                     _ps                            //_player_stats 
                                    );
            
        }else if(_player_index==11){
             // Indexes 11 to 15 use offsets of +1 or +2, below the +2 or +3 used by the starters.
             // This entry repeats the name and profile of index 2 but has shirt 12 and offset +1,
             // so the data holds them as two separate players.
             Teams.calcPlayerStats(  "Romero",           //_name
                                     12,                             //_num
                                     Teams.PROFILE_DF_CENTER,     //_profile 
                                     _team_level+1,                 //_level
                                     _ps                            //_player_stats 
                                   );
                                   
         }else if(_player_index==12){
             // Midfielder at +1, built at level 2 when the team level is the default 1.
             Teams.calcPlayerStats(  "Espinosa",        //_name
                                     13,                             //_num
                                     Teams.PROFILE_MF_PASSER,       //_profile 
                                     _team_level+1,                 //_level
                                     _ps                            //_player_stats 
                                   );
            
        }else if(_player_index==13){
             // The only PROFILE_FW_DRIBBLER_SHOOTER in this roster, at +2.
             Teams.calcPlayerStats(  "Jaramillo",                  //_name
                                     14,                             //_num
                                     Teams.PROFILE_FW_DRIBBLER_SHOOTER,       //_profile 
                                     _team_level+2,                 //_level
                                     _ps                            //_player_stats 
                                   );
               
        }else if(_player_index==14){
             // Forward at +2; the branch then sets skin to the literal 2, not a named Teams
             // constant like the one used at index 9.
             Teams.calcPlayerStats(  "Morales",             //_name
                                     15,                             //_num
                                     Teams.PROFILE_FW_SHOOTER,       //_profile 
                                     _team_level+2,                 //_level
                                     _ps                            //_player_stats 
                                   );
            _ps.skin = 2;
            
        }else if(_player_index==15){
             // Second goalkeeper, using PROFILE_GK_STOPPER instead of the starter's
             // PROFILE_GK_FULL, with shirt 20 and offset +1.
             Teams.calcPlayerStats(  "Castro",                   //_name
                                     20,                             //_num
                                     Teams.PROFILE_GK_STOPPER,       //_profile 
                                     _team_level+1,                 //_level
                                     _ps                            //_player_stats 
                                   );
            
        }        
        
        // Each UnityScript Array is turned into a typed PowerData[] by ToBuiltin and then cast
        // with as. No branch in this roster adds to any of the eight lists, so every player gets
        // zero-length arrays for all the special fields.
        _ps.special_passes_ground =     s_passes_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
        _ps.special_shoots_ground =     s_shoots_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
        _ps.special_shoots_air =        s_shoots_air.ToBuiltin(typeof(PowerData)) as PowerData[];
        _ps.special_tackles =           s_tackles.ToBuiltin(typeof(PowerData)) as PowerData[];
        // The list names do not match the field names: s_retreatings feeds special_attack_speed
        // and s_tacklings feeds special_defense_speed. A power added to a list lands on the field
        // that list is assigned to here.
        _ps.special_attack_speed =      s_retreatings.ToBuiltin(typeof(PowerData)) as PowerData[];
        _ps.special_defense_speed =     s_tacklings.ToBuiltin(typeof(PowerData)) as PowerData[];
        _ps.special_dribbling =         s_dribbling.ToBuiltin(typeof(PowerData)) as PowerData[];
        _ps.special_attack_boost =      s_boost.ToBuiltin(typeof(PowerData)) as PowerData[];
        
        // Runs only after every field above, special arrays included, has been assigned, so it
        // receives the fully assembled player.
        Teams.calcPlayerStatsLevel(_ps);  
        
        // Returns the same instance that calcPlayerStats and calcPlayerStatsLevel were given.
        return _ps;
        
    }//End of playerStats
  
}
