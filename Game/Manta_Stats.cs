/*
 * Supplies the fixed data for one team: a logo, a list of kits, an AI strategy and the stats for
 * each roster slot, all built as new objects by static methods on every call. Player stats follow
 * one path. The two short overloads turn DEFAULT_TEAM_LEVEL, plus an optional bonus, into a team
 * level. The three-argument overload then picks a slot by index and hands a name, a role profile
 * and a level offset to Teams.calcPlayerStats. It attaches any special powers and finishes with
 * Teams.calcPlayerStatsLevel. DEFAULT_TEAM_LEVEL is the only shared state, read at call time by
 * each overload that takes no explicit level.
 */
using UnityEngine;
using Boo.Lang;
using System;

[Serializable]
public class Manta_Stats : STUBTeam_Stats
{
    [NonSerialized]
    public static int DEFAULT_TEAM_LEVEL = 2;
    
    public static LogoData getTeamLogoData()
    {
	    // Returns a new LogoData built from literal values on each call. UniformData.TRANSP_COLOR
	    // fills several of its colour slots.
	    return new LogoData(1, new Color (0.1707537F, 0.116782F, 0.2941176F, 1F), new Color (0.1707537F, 0.116782F, 0.2941176F, 1F), new Color (0.1707537F, 0.116782F, 0.2941176F, 1F), 3, new Color (0.625F, 0F, 0F, 1F), UniformData.TRANSP_COLOR, new Color (0.2F, 0.7960784F, 0.9960784F, 1F), 1, 4, new Color (0.1490196F, 0.1137255F, 0.3098039F, 1F), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, -1, 3, new Color (0.1089965F, 0.1764706F, 0.1764706F, 1F), new Color (0.003921569F, 0.5254902F, 0.5490196F, 1F), new Color (0.2039216F, 0.7803922F, 0.9882353F, 1F), UniformData.TRANSP_COLOR);
    }
    
    public static UniformData[] getTeamUniformDataList(int _team_id)
    {    
        // Returns four entries. The first two are built inline, and their last two arguments tag
        // them as light blue and red respectively. default_uniform3 and default_uniform4 follow
        // them.
        return new UniformData[] {
                new UniformData(0, new Color (0F, 0.5764706F, 0.8509804F, 1F), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 1, new Color (1F, 1F, 1F, 1F), UniformData.TRANSP_COLOR, new Color (0.08326126F, 0.4103973F, 0.5661765F, 1F), 1, new Color (0.9333333F, 0.09803922F, 0.1372549F, 1F), new Color (0.9333333F, 0.09803922F, 0.1372549F, 1F), new Color (0.9333333F, 0.09803922F, 0.1372549F, 1F), 1, new Color (1F, 1F, 1F, 1F), new Color (0.9333333F, 0.09803922F, 0.1372549F, 1F), new Color (0.9333333F, 0.09803922F, 0.1372549F, 1F), UniformData.TRANSP_COLOR, 0, new Color (1F, 1F, 1F, 1F), new Color (0.9333333F, 0.09803922F, 0.1372549F, 1F), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color (1F, 0.1176471F, 0.3184585F, 1F), new Color (1F, 1F, 1F, 1F), new Color (0.2720588F, 0.01400304F, 0.06205479F, 1F), new Color (0.5367647F, 0.078936F, 0.1073529F, 1F), new Color (1F, 1F, 1F, 1F), UniformData.TRANSP_COLOR, new Color (1F, 1F, 1F, 1F), -0.0425F, 0F, UniformData.MAIN_COLOR_INDEX_LIGHT_BLUE, UniformData.COLOR_CODE_LIGHT_BLUE),
                new UniformData(0, new Color (0.5F, 0.02941176F, 0.05150514F, 1F), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 1, new Color (1F, 1F, 1F, 1F), UniformData.TRANSP_COLOR, new Color (0.3382353F, 0.04725347F, 0.06091461F, 1F), 1, new Color (1F, 1F, 1F, 1F), new Color (1F, 1F, 1F, 1F), new Color (1F, 1F, 1F, 1F), 1, new Color (0.5F, 0.02941176F, 0.05150514F, 1F), new Color (1F, 1F, 1F, 1F), new Color (1F, 1F, 1F, 1F), UniformData.TRANSP_COLOR, 0, new Color (0.5F, 0.02941176F, 0.05150514F, 1F), new Color (1F, 1F, 1F, 1F), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color (1F, 0.1176471F, 0.3184585F, 1F), new Color (1F, 1F, 1F, 1F), new Color (0.2720588F, 0.01400304F, 0.06205479F, 1F), new Color (0.5367647F, 0.078936F, 0.1073529F, 1F), new Color (1F, 1F, 1F, 1F), UniformData.TRANSP_COLOR, new Color (1F, 1F, 1F, 1F), -0.0425F, 0F, UniformData.MAIN_COLOR_INDEX_RED, UniformData.COLOR_CODE_RED),
                default_uniform3,
                default_uniform4
                };
    }
    
    public static TeamStrategyData getTeamStrategyData()
    {
        // Starts from a fresh TeamStrategyData and sets only the fields below. Any other field
        // keeps the value the TeamStrategyData constructor gives it.
        TeamStrategyData new_strategy_data = new TeamStrategyData();
        
        // Three-five-two layout. The Pichincha team sets four-four-two here, and every other field
        // set below matches between the two teams.
        new_strategy_data.formation = FormationData.FORMATION_GENERAL_3_5_2;
        
        new_strategy_data.df_style = FormationData.FORMATION_DF_LINEA;
        new_strategy_data.mf_style = FormationData.FORMATION_MF_LINEA;
        new_strategy_data.fw_style = FormationData.FORMATION_FW_LINEA;
        
        new_strategy_data.ai_aggression = 0.5F;
        new_strategy_data.ai_teamwork = 0.8F;
        
        // The three finalization slots are filled 01 to 03 in this order. Both pre-finalization
        // slots below hold the same move-to-first-midfield-line value.
        new_strategy_data.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_FILTERING;
        new_strategy_data.finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
        new_strategy_data.finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER;
        
        new_strategy_data.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
        new_strategy_data.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
        
        // Difficulty is fixed at normal and does not follow DEFAULT_TEAM_LEVEL or any level bonus.
        new_strategy_data.team_difficulty = MatchControl.DIFFICULTY_NORMAL;
        
        return new_strategy_data;
    }
    
    public static UniformData[] getTeamUniformDataList_Old(int _team_id)
    {    
        // Builds the kit list from resource names. Each entry's first argument is
        // Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + a suffix, so _team_id must be a
        // valid index into team_res_filename. The third entry repeats the UNIF_02_SUFFIX resource
        // and the colours of the second, giving three entries where getTeamUniformDataList gives
        // four.
        return new UniformData[] {
                new UniformData(Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_01_SUFFIX, Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_LIGHT_BLUE, UniformData.COLOR_CODE_RED, UniformData.MAIN_COLOR_INDEX_LIGHT_BLUE),  
                new UniformData(Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_02_SUFFIX, Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_RED, UniformData.COLOR_CODE_WHITE, UniformData.MAIN_COLOR_INDEX_RED),    
                new UniformData(Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_02_SUFFIX, Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_RED, UniformData.COLOR_CODE_WHITE, UniformData.MAIN_COLOR_INDEX_RED)
                };
    }
    
    public static PlayerStats getPlayerStats(int _player_index)
    {
        // While DEFAULT_TEAM_LEVEL keeps its initial value, this is the same as
        // getPlayerStats(_player_index, 2).
        return getPlayerStats(_player_index, DEFAULT_TEAM_LEVEL);
    }
    
    public static PlayerStats getPlayerStats_AddLevel(int _player_index, int _plus_level)
    {
        // Adds _plus_level to the team base before the per-slot offset. For example, _plus_level 1
        // gives a team level of 3, so slot 6 is built at 3 + 3 = 6. A negative value lowers the
        // level the same way.
        return getPlayerStats(_player_index, DEFAULT_TEAM_LEVEL + _plus_level);
    }
    
    public static PlayerStats getPlayerStats(int _player_index, int _team_level)
    {       
        // The eight UnityScript arrays collect special powers by category while the slot branch
        // runs. They are converted to typed PowerData arrays only after the branch has finished.
        PlayerStats _plStats = new PlayerStats();
        UnityScript.Lang.Array ground_pass_array = new UnityScript.Lang.Array();
        UnityScript.Lang.Array ground_shoot_array = new UnityScript.Lang.Array();
        UnityScript.Lang.Array air_shoot_array = new UnityScript.Lang.Array();
        UnityScript.Lang.Array tackle_array = new UnityScript.Lang.Array();
        UnityScript.Lang.Array attack_array = new UnityScript.Lang.Array();
        UnityScript.Lang.Array defense_array = new UnityScript.Lang.Array();
        UnityScript.Lang.Array dribble_array = new UnityScript.Lang.Array();
        UnityScript.Lang.Array main_attr_boost_array = new UnityScript.Lang.Array();
        
        // These appearance defaults are set before the branch, so every call, even one with an
        // index that matches no slot, starts from them. Branches that change skin or hair do so
        // after calcPlayerStats, on top of these values.
        _plStats.hair_model = Teams.HAIR_TYPE_DEFAULT;
        _plStats.hair_texture = LanguageHandler.HairTextureIndexDefault;
        _plStats.skin = 1;
        _plStats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
              
        //0
        if (_player_index == 0)
        {
            // Each branch passes Teams.calcPlayerStats a name, a second integer, a role profile
            // and _team_level plus a fixed offset of 1 to 3, and that call fills _plStats. An
            // index outside 0 to 15 matches no branch. In that case _plStats keeps only the
            // defaults above, and all eight power arrays stay empty.
            Teams.calcPlayerStats("Manjarres", 1, Teams.PROFILE_GK_FULL, (_team_level + 2), _plStats);
        }
        //1 - DF
        else if (_player_index == 1)
        {
            Teams.calcPlayerStats("Fernandez", 3, Teams.PROFILE_DF_WING, (_team_level + 3), _plStats);
        }
        //2 - DF
        else if (_player_index == 2)
        {
            Teams.calcPlayerStats("Ricardo", 2, Teams.PROFILE_DF_CENTER, (_team_level + 3), _plStats);
        }
        //3 - DF
        else if (_player_index == 3)
        {
            Teams.calcPlayerStats("Suarez", 4, Teams.PROFILE_DF_WING, (_team_level + 2), _plStats);
        }
        //4
        else if (_player_index == 4)
        {
            Teams.calcPlayerStats("Cervera", 5, Teams.PROFILE_MF_DEFENDER, (_team_level + 2), _plStats);
        }
        //5 - Capitan
        else if (_player_index == 5)
        {
            // The captain slot is the only branch in this team that changes appearance or receives
            // a special power. It gets a level-0 tackle added to tackle_array, which later becomes
            // special_tackles.
            Teams.calcPlayerStats("Perea", 8, Teams.PROFILE_MF_DRIBBLER, (_team_level + 2), _plStats);
            _plStats.skin = Teams.SKIN_TYPE_LIGHT;
            _plStats.hair_color_id = Teams.HAIR_COLOR_ID_ORANGE;
            tackle_array.Add(PowerData.getPower(PowerData.SPECIAL_ID_TACKLE_L0));
        }
        //6
        else if (_player_index == 6)
        {
            Teams.calcPlayerStats("Montaño", 10, Teams.PROFILE_MF_PASSER, (_team_level + 3), _plStats);
        }
        //7
        else if (_player_index == 7)
        {
            Teams.calcPlayerStats("Tomas", 7, Teams.PROFILE_MF_DEFENDER, (_team_level + 3), _plStats);
        }
        //8
        else if (_player_index == 8)
        {
            Teams.calcPlayerStats("Serpa", 6, Teams.PROFILE_MF_PASSER, (_team_level + 2), _plStats);
        }
        //9
        else if (_player_index == 9)
        {
            Teams.calcPlayerStats("Lara", 9, Teams.PROFILE_FW_DRIBBLER_PASSER, (_team_level + 3), _plStats);
        }
        //10
        else if (_player_index == 10)
        {
            Teams.calcPlayerStats("Aguirre", 11, Teams.PROFILE_FW_SHOOTER, (_team_level + 2), _plStats);
        }
        //11
        else if (_player_index == 11)
        {
            Teams.calcPlayerStats("Cordero", 12, Teams.PROFILE_DF_CENTER, (_team_level + 2), _plStats);
        }
        //12
        else if (_player_index == 12)
        {
            // Slots 12, 13 and 15 use the smallest offset, so at the default level they are built
            // at 2 + 1 = 3.
            Teams.calcPlayerStats("Alvarez", 13, Teams.PROFILE_MF_SHOOTER, (_team_level + 1), _plStats);
        }
        //13
        else if (_player_index == 13)
        {
            Teams.calcPlayerStats("Tapia", 16, Teams.PROFILE_FW_SHOOTER, (_team_level + 1), _plStats);
        }
        //14
        else if (_player_index == 14)
        {
            Teams.calcPlayerStats("Torrea", 15, Teams.PROFILE_FW_SHOOTER, (_team_level + 2), _plStats);
        }
        //15
        else if (_player_index == 15)
        {
            Teams.calcPlayerStats("Pacheco", 18, Teams.PROFILE_GK_STOPPER, (_team_level + 1), _plStats);
        }
                      
        //fix passes
        _plStats.special_passes_ground = ground_pass_array.ToBuiltin(typeof(PowerData)) as PowerData[];

        //fix shoot ground
        _plStats.special_shoots_ground = ground_shoot_array.ToBuiltin(typeof(PowerData)) as PowerData[];

        //fix shoot air
        _plStats.special_shoots_air = air_shoot_array.ToBuiltin(typeof(PowerData)) as PowerData[];

        //fix tackles
        _plStats.special_tackles = tackle_array.ToBuiltin(typeof(PowerData)) as PowerData[];
       
        //attack speed
        _plStats.special_attack_speed = attack_array.ToBuiltin(typeof(PowerData)) as PowerData[];

        //defend speed
        _plStats.special_defense_speed = defense_array.ToBuiltin(typeof(PowerData)) as PowerData[];

        //fix dribbling
        _plStats.special_dribbling = dribble_array.ToBuiltin(typeof(PowerData)) as PowerData[];
        
        //main attributes boost
        _plStats.special_attack_boost = main_attr_boost_array.ToBuiltin(typeof(PowerData)) as PowerData[];
                
        // Runs last, after calcPlayerStats and after all eight power arrays are attached, so it
        // works on the fully filled stats object.
        Teams.calcPlayerStatsLevel(_plStats);
        
        return _plStats;
    }
}
