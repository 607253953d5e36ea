/*
 * Supplies the fixed data for a second computer-controlled team: a logo, an AI strategy, a current
 * four-entry uniform list, an older three-entry list built from resource names, and a sixteen-slot
 * roster. The getters are static and construct their main objects on each call. Player requests
 * pass through overloads that end in getPlayerStats(int, int). That method sets look defaults,
 * lets Teams.calcPlayerStats fill the chosen slot, applies per-player looks and special powers,
 * and finishes with Teams.calcPlayerStatsLevel. The base level is higher than in Ambato_Stats, so
 * the same roster bonuses give stronger players.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

[Serializable]
public class Valle_Stats : STUBTeam_Stats
{
    /// <summary>
    /// Base level for the overloads without an explicit level. With 7, slot 1 (bonus 3) is computed
    /// at 7 + 3 = 10 and slot 11 (bonus 1) at 8. As a public static, reassigning it changes every
    /// later request.
    /// </summary>
    [NonSerialized]
    public static int DEFAULT_TEAM_LEVEL = 7;

    /// <summary>
    /// A new LogoData is built per call from positional literals. Several colour slots repeat the
    /// same value or use UniformData.TRANSP_COLOR, and only the argument order gives each value its
    /// role.
    /// </summary>
    public static LogoData getTeamLogoData()
    {
        return new LogoData(7, new Color(0.006758214f, 0.1838235f, 0.08963984f, 1f), new Color(0.006758214f, 0.1838235f, 0.08963984f, 1f), new Color(0.006758214f, 0.1838235f, 0.08963984f, 1f), 7, new Color(0.2846562f, 0.8602941f, 0.5541037f, 1f), new Color(0.003921569f, 0.5568628f, 0.2627451f, 1f), UniformData.TRANSP_COLOR, -1, 1, new Color(1f, 1f, 1f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, -1, 1, new Color(0.008036027f, 0.04411763f, 0.003243944f, 1f), new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 1f), UniformData.TRANSP_COLOR);
    }

    /// <summary>
    /// _team_id is not read, so any id returns the same list. Slots 0 and 1 are built here and end
    /// with the main colour index and matching colour code: green for slot 0, light blue for slot
    /// 1. Slots 2 and 3 take default_uniform3 and default_uniform4 as they stand.
    /// </summary>
    public static UniformData[] getTeamUniformDataList(int _team_id)
    {
        return new UniformData[4]
            {
                new UniformData(0, new Color(0.06736591f, 0.6544118f, 0.2987975f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, new Color(0.007843138f, 0.4156863f, 0.1686275f, 1f), 4, new Color(1f, 1f, 1f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 1f), 0, new Color(1f, 1f, 1f, 1f), new Color(0.1176471f, 0.2745098f, 0.2039216f, 1f), new Color(0.1176471f, 0.2745098f, 0.2039216f, 1f),
                    UniformData.TRANSP_COLOR, 0, new Color(1f, 1f, 1f, 1f), new Color(0.1176471f, 0.2745098f, 0.2039216f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color(0.9034483f, 1f, 0f, 1f), new Color(1f, 1f, 1f, 1f), new Color(0.176f, 0.113f, 0.505f, 1f), new Color(0.176f, 0.113f, 0.505f, 1f), new Color(1f, 1f, 1f, 1f), UniformData.TRANSP_COLOR, new Color(0.1176471f, 0.2745098f, 0.2039216f, 1f), -0.0425f, 0f, UniformData.MAIN_COLOR_INDEX_GREEN, UniformData.COLOR_CODE_GREEN),
                new UniformData(0, new Color(0.3183391f, 0.9411765f, 0.8896313f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, new Color(0.1168901f, 0.6911765f, 0.6436493f, 1f), 4, new Color(1f, 1f, 1f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 1f), 0, new Color(0.1168901f, 0.6911765f, 0.6436493f, 1f), new Color(1f, 1f, 1f, 1f), new Color(0.1176471f, 0.2745098f, 0.2039216f, 1f),
                    UniformData.TRANSP_COLOR, 0, new Color(0.3183391f, 0.9411765f, 0.8896313f, 1f), new Color(0.1168901f, 0.6911765f, 0.6436493f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color(0.9034483f, 1f, 0f, 1f), new Color(1f, 1f, 1f, 1f), new Color(0.176f, 0.113f, 0.505f, 1f), new Color(0.176f, 0.113f, 0.505f, 1f), new Color(1f, 1f, 1f, 1f), UniformData.TRANSP_COLOR, new Color(1f, 1f, 1f, 1f), -0.0425f, 0f, UniformData.MAIN_COLOR_INDEX_LIGHT_BLUE, UniformData.COLOR_CODE_LIGHT_BLUE),
                default_uniform3, default_uniform4
            };
    }

    public static TeamStrategyData getTeamStrategyData()
    {
        // These are the same strategy values that Ambato_Stats returns: 4-4-2 with line styles,
        // aggression 0.5, teamwork 0.8 and normal difficulty. The two teams therefore differ in
        // levels, players and looks, not in AI settings.
        return new TeamStrategyData
        {
            formation = FormationData.FORMATION_GENERAL_4_4_2,
            df_style = FormationData.FORMATION_DF_LINEA,
            mf_style = FormationData.FORMATION_MF_LINEA,
            fw_style = FormationData.FORMATION_FW_LINEA,
            ai_aggression = 0.5f,
            ai_teamwork = 0.8f,
            finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_FILTERING,
            finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION,
            finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER,
            pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE,
            pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE,
            team_difficulty = MatchControl.DIFFICULTY_NORMAL
        };
    }

    /// <summary>
    /// Unlike the current list, this one depends on _team_id. It uses the id to index
    /// Teams.team_res_filename, so the id must be valid for that collection.
    /// </summary>
    public static UniformData[] getTeamUniformDataList_Old(int _team_id)
    {
        // Each entry's first argument is a resource name built by concatenation: for an id whose
        // filename entry is F, the result is UNIF_PREFFIX + F + suffix. The first entry uses
        // UNIF_01_SUFFIX and passes three colour codes. The second and third entries use
        // UNIF_02_SUFFIX and receive identical arguments, so the last slot duplicates the second.
        return new UniformData[3]
            {
                new UniformData(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Teams.UNIF_PREFFIX, Teams.team_res_filename[_team_id]), Teams.UNIF_01_SUFFIX), Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_LIGHT_GREEN, UniformData.COLOR_CODE_YELLOW, UniformData.COLOR_CODE_YELLOW, UniformData.MAIN_COLOR_INDEX_LIGHT_GREEN),
                new UniformData(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Teams.UNIF_PREFFIX, Teams.team_res_filename[_team_id]), Teams.UNIF_02_SUFFIX), Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_GREEN, UniformData.COLOR_CODE_LIGHT_GREEN, UniformData.MAIN_COLOR_INDEX_GREEN),
                new UniformData(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Teams.UNIF_PREFFIX, Teams.team_res_filename[_team_id]), Teams.UNIF_02_SUFFIX), Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_GREEN, UniformData.COLOR_CODE_LIGHT_GREEN, UniformData.MAIN_COLOR_INDEX_GREEN)
            };
    }

    /// <summary>
    /// Roster lookup at level 7 before each player's bonus.
    /// </summary>
    public static PlayerStats getPlayerStats(int _player_index)
    {
        return getPlayerStats(_player_index, DEFAULT_TEAM_LEVEL);
    }

    /// <summary>
    /// Adds _plus_level to 7 first. For example, _plus_level 3 with slot 6 (bonus 3) gives 7 + 3 +
    /// 3 = 13.
    /// </summary>
    public static PlayerStats getPlayerStats_AddLevel(int _player_index, int _plus_level)
    {
        return getPlayerStats(_player_index, DEFAULT_TEAM_LEVEL + _plus_level);
    }

    /// <summary>
    /// Builds the record for slot _player_index (0 through 15). Each branch calls
    /// Teams.calcPlayerStats with a name, a second integer, a profile and _team_level plus a bonus
    /// of 1 to 3. Indices outside 0..15 skip every branch, and the record keeps only the defaults
    /// and empty special arrays before the level pass.
    /// </summary>
    public static PlayerStats getPlayerStats(int _player_index, int _team_level)
    {
        PlayerStats result = new PlayerStats();
        // One list per special-power category. Only slots 6 and 7 add entries, one power each, so
        // every other player ends with eight empty arrays.
        Array special_passes_ground = new Array();
        Array special_shoots_ground = new Array();
        Array special_shoots_air = new Array();
        Array special_tackles = new Array();
        Array special_attack_speed = new Array();
        Array special_defense_speed = new Array();
        Array special_dribbling = new Array();
        Array special_attack_boost = new Array();
        // Defaults are set before calcPlayerStats, so slots without overrides still have hair,
        // texture, skin and hair colour.
        result.hair_model = Teams.HAIR_TYPE_DEFAULT;
        result.hair_texture = LanguageHandler.HairTextureIndexDefault;
        result.skin = 1;
        result.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
        if (_player_index == 0)
        {
            Teams.calcPlayerStats("Isaza", 1, Teams.PROFILE_GK_FULL, _team_level + 2, result);
        }
        else if (_player_index == 1)
        {
            Teams.calcPlayerStats("Carranza", 3, Teams.PROFILE_DF_WING, _team_level + 3, result);
        }
        else if (_player_index == 2)
        {
            Teams.calcPlayerStats("López", 2, Teams.PROFILE_DF_CENTER, _team_level + 2, result);
        }
        else if (_player_index == 3)
        {
            Teams.calcPlayerStats("Castro", 4, Teams.PROFILE_DF_CENTER, _team_level + 3, result);
        }
        else if (_player_index == 4)
        {
            Teams.calcPlayerStats("Sarmiento", 5, Teams.PROFILE_DF_WING, _team_level + 2, result);
        }
        else if (_player_index == 5)
        {
            Teams.calcPlayerStats("Jimenez", 8, Teams.PROFILE_MF_PASSER, _team_level + 2, result);
        }
        else if (_player_index == 6)
        {
            Teams.calcPlayerStats("Giraldo", 10, Teams.PROFILE_MF_PASSER, _team_level + 3, result);
            // Slot 6 overrides skin and hair model after calcPlayerStats, so these values win over
            // the defaults. Its hair colour stays at the default set above.
            result.skin = Teams.SKIN_TYPE_DEFAULT;
            result.hair_model = Teams.HAIR_TYPE_HONGO;
            // Slot 6 gains one ground-pass special, looked up by id through PowerData.getPower. It
            // only reaches result when the lists are converted below.
            special_passes_ground.Add(PowerData.getPower(PowerData.SPECIAL_ID_PASS_L0));
        }
        else if (_player_index == 7)
        {
            Teams.calcPlayerStats("Pacheco", 7, Teams.PROFILE_MF_DEFENDER, _team_level + 3, result);
            // Slot 7 overrides skin and hair colour but keeps the default hair model. It receives
            // one dribbling special, stored through the same conversion as slot 6's pass.
            result.skin = Teams.SKIN_TYPE_DARK;
            result.hair_color_id = Teams.HAIR_COLOR_ID_ORANGE;
            special_dribbling.Add(PowerData.getPower(PowerData.SPECIAL_ID_DRIBBLING_L0));
        }
        else if (_player_index == 8)
        {
            Teams.calcPlayerStats("Cardona", 6, Teams.PROFILE_MF_DRIBBLER, _team_level + 2, result);
        }
        else if (_player_index == 9)
        {
            Teams.calcPlayerStats("Sánchez", 11, Teams.PROFILE_FW_DRIBBLER_PASSER, _team_level + 2, result);
        }
        else if (_player_index == 10)
        {
            Teams.calcPlayerStats("Arango", 9, Teams.PROFILE_FW_SHOOTER, _team_level + 3, result);
        }
        else if (_player_index == 11)
        {
            Teams.calcPlayerStats("Bustos", 12, Teams.PROFILE_DF_CENTER, _team_level + 1, result);
        }
        else if (_player_index == 12)
        {
            Teams.calcPlayerStats("Cadena", 13, Teams.PROFILE_MF_PASSER, _team_level + 2, result);
        }
        else if (_player_index == 13)
        {
            Teams.calcPlayerStats("Reyes", 16, Teams.PROFILE_MF_DRIBBLER, _team_level + 1, result);
        }
        else if (_player_index == 14)
        {
            Teams.calcPlayerStats("Santana", 15, Teams.PROFILE_FW_DRIBBLER_SHOOTER, _team_level + 2, result);
        }
        else if (_player_index == 15)
        {
            Teams.calcPlayerStats("Ruiz", 18, Teams.PROFILE_GK_DEFENDER, _team_level + 1, result);
        }
        // The lists are converted only after the branch, so any special added in a branch is
        // included. Categories with nothing added still get an empty array, not null.
        result.special_passes_ground = special_passes_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
        result.special_shoots_ground = special_shoots_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
        result.special_shoots_air = special_shoots_air.ToBuiltin(typeof(PowerData)) as PowerData[];
        result.special_tackles = special_tackles.ToBuiltin(typeof(PowerData)) as PowerData[];
        result.special_attack_speed = special_attack_speed.ToBuiltin(typeof(PowerData)) as PowerData[];
        result.special_defense_speed = special_defense_speed.ToBuiltin(typeof(PowerData)) as PowerData[];
        result.special_dribbling = special_dribbling.ToBuiltin(typeof(PowerData)) as PowerData[];
        result.special_attack_boost = special_attack_boost.ToBuiltin(typeof(PowerData)) as PowerData[];
        // Called last so that the level pass sees the full record, including the special arrays
        // assigned just above.
        Teams.calcPlayerStatsLevel(result);
        return result;
    }
}
