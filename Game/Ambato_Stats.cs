/*
 * Supplies the fixed data for one computer-controlled team: a logo, an AI strategy, a four-entry
 * uniform list and a sixteen-slot player roster. Each getter is static and constructs its main
 * object fresh on every call. Player requests enter through three overloads that all end in
 * getPlayerStats(int, int). That method fills a PlayerStats through Teams.calcPlayerStats for the
 * chosen slot and then finishes it with Teams.calcPlayerStatsLevel. The public static fields are
 * the only shared state, and they are read at call time.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

[Serializable]
public class Ambato_Stats : STUBTeam_Stats
{
    /// <summary>
    /// Base level used by the overloads that take no explicit team level. As a public static it can
    /// be reassigned, and every later roster request would then shift. With the value 1, slot 0
    /// (bonus 2) is computed at level 1 + 2 = 3.
    /// </summary>
    [NonSerialized]
    public static int DEFAULT_TEAM_LEVEL = 1;

    /// <summary>
    /// The three-component Color constructor leaves alpha at 1. The logo and uniform builders below
    /// spell out their own colour literals rather than reading these fields.
    /// </summary>
    [NonSerialized]
    public static Color TEAM_LIGHT_BLUE = new Color(0f, 0.486f, 0.772f);

    [NonSerialized]
    public static Color TEAM_DARK_BLUE = new Color(0.0627f, 0.023f, 0.545f);

    [NonSerialized]
    public static Color TEAM_WHITE = Color.white;

    /// <summary>
    /// Returns a new LogoData on every call, built entirely from positional literals, with several
    /// colour slots set to UniformData.TRANSP_COLOR. Only the argument order ties each value to its
    /// meaning, so inserting or moving one value shifts every later slot.
    /// </summary>
    public static LogoData getTeamLogoData()
    {
        return new LogoData(3, new Color(0.009299317f, 0.1122647f, 0.3161765f, 1f), new Color(0.009299317f, 0.1122647f, 0.3161765f, 1f), new Color(0.009299317f, 0.1122647f, 0.3161765f, 1f), 0, new Color(0f, 0.7960784f, 0.9960784f, 1f), new Color(0f, 0.7960784f, 0.9960784f, 1f), new Color(1f, 1f, 1f, 1f), -1, 8, new Color(0.06666667f, 0.2078431f, 0.4039216f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, -1, 1, new Color(0.04903506f, 0.004217132f, 0.2867647f, 1f), new Color(0.2661116f, 0.6952692f, 0.7867647f, 1f), new Color(0.4316548f, 0.4558824f, 0.01676037f, 1f), UniformData.TRANSP_COLOR);
    }

    public static TeamStrategyData getTeamStrategyData()
    {
        // A new strategy object is built per call: a 4-4-2 formation with line styles in defence,
        // midfield and attack, aggression 0.5 and teamwork 0.8. Both pre-finalization slots hold
        // the same option. Difficulty is fixed at normal whatever team level is later used for
        // players.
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
    /// The body never reads _team_id, so every id gets the same four-entry list. Slots 0 and 1 are
    /// built here, and each ends with a main colour index and its matching colour code: light blue
    /// for slot 0, yellow for slot 1. Slots 2 and 3 take default_uniform3 and default_uniform4 as
    /// they stand.
    /// </summary>
    public static UniformData[] getTeamUniformDataList(int _team_id)
    {
        return new UniformData[4]
            {
                new UniformData(0, new Color(0f, 0.7960784f, 0.9960784f, 1f), new Color(0f, 0.666342f, 0.9960784f, 1f), UniformData.TRANSP_COLOR, new Color(0f, 0.7921569f, 0.9921569f, 1f), -1, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color(0f, 0f, 0.5960785f, 1f), new Color(0f, 0f, 0.5921569f, 1f), new Color(0f, 0f, 0.5921569f, 1f), 0, new Color(1f, 1f, 1f, 1f), new Color(0.0627451f, 0.02352941f, 0.5411765f, 1f), UniformData.TRANSP_COLOR,
                    UniformData.TRANSP_COLOR, 0, new Color(0.1764706f, 0.1137255f, 0.5019608f, 1f), new Color(0f, 0.7960784f, 0.9960784f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color(0f, 0.917f, 1f, 1f), new Color(1f, 1f, 1f, 1f), new Color(0.176f, 0.113f, 0.505f, 1f), UniformData.TRANSP_COLOR, new Color(0f, 0f, 0.5960785f, 1f), UniformData.TRANSP_COLOR, new Color(0f, 0f, 0.5921569f, 1f), -0.0425f, 0f, UniformData.MAIN_COLOR_INDEX_LIGHT_BLUE, UniformData.COLOR_CODE_LIGHT_BLUE),
                new UniformData(0, new Color(0.9705882f, 0.9438134f, 0f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, -1, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color(0f, 0f, 0.5960785f, 1f), new Color(0f, 0f, 0.5921569f, 1f), new Color(0f, 0f, 0.5921569f, 1f), 0, new Color(0.9705882f, 0.9438134f, 0f, 1f), new Color(0.0627451f, 0.02352941f, 0.5411765f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color(0.9705882f, 0.9438134f, 0f, 1f), new Color(0.1764706f, 0.1137255f, 0.5019608f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color(0f, 0.917f, 1f, 1f), new Color(1f, 1f, 1f, 1f), new Color(0.176f, 0.113f, 0.505f, 1f), UniformData.TRANSP_COLOR, new Color(0f, 0f, 0.5960785f, 1f), UniformData.TRANSP_COLOR, new Color(0f, 0f, 0.5921569f, 1f), -0.0425f, 0f, UniformData.MAIN_COLOR_INDEX_YELLOW, UniformData.COLOR_CODE_YELLOW),
                default_uniform3, default_uniform4
            };
    }

    /// <summary>
    /// Roster lookup at the team's base level; for example, slot 1 (bonus 3) comes out at 1 + 3 =
    /// 4.
    /// </summary>
    public static PlayerStats getPlayerStats(int _player_index)
    {
        return getPlayerStats(_player_index, DEFAULT_TEAM_LEVEL);
    }

    /// <summary>
    /// Offsets the base level before the shared builder adds each player's own bonus. With
    /// _plus_level 2, the team level is 1 + 2 = 3, and slot 1, which adds 3, is computed at level
    /// 6. A negative _plus_level lowers every level in the same way.
    /// </summary>
    public static PlayerStats getPlayerStats_AddLevel(int _player_index, int _plus_level)
    {
        return getPlayerStats(_player_index, DEFAULT_TEAM_LEVEL + _plus_level);
    }

    /// <summary>
    /// Builds one record for roster slot _player_index (0 through 15) at _team_level. Look defaults
    /// are set first. The matching branch then passes a name, a second integer, a profile and
    /// _team_level plus a per-player bonus of 1 to 3 to Teams.calcPlayerStats, which writes into
    /// result. Any other index matches no branch, so result keeps only the defaults set here before
    /// the arrays and the level pass are applied.
    /// </summary>
    public static PlayerStats getPlayerStats(int _player_index, int _team_level)
    {
        PlayerStats result = new PlayerStats();
        // There are eight growable lists, one per kind of special power. None of this team's
        // branches add to them, so each one becomes an empty PowerData array further down.
        Array special_passes_ground = new Array();
        Array special_shoots_ground = new Array();
        Array special_shoots_air = new Array();
        Array special_tackles = new Array();
        Array special_attack_speed = new Array();
        Array special_defense_speed = new Array();
        Array special_dribbling = new Array();
        Array special_attack_boost = new Array();
        // Appearance defaults are set before the branch so that players without overrides still
        // end up with a complete look.
        result.hair_model = Teams.HAIR_TYPE_DEFAULT;
        result.hair_texture = LanguageHandler.HairTextureIndexDefault;
        result.skin = 1;
        result.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
        // RuntimeServices.op_Addition concatenates the string and the int index at run time; this
        // line logs which slot is being built.
        Debug.Log(RuntimeServices.op_Addition("getPlayerStats (Ambato) p: ", _player_index));
        if (_player_index == 0)
        {
            Teams.calcPlayerStats("Carmona", 1, Teams.PROFILE_GK_FULL, _team_level + 2, result);
        }
        else if (_player_index == 1)
        {
            Teams.calcPlayerStats("Vergel", 3, Teams.PROFILE_DF_WING, _team_level + 3, result);
        }
        else if (_player_index == 2)
        {
            Teams.calcPlayerStats("Rodriguez", 2, Teams.PROFILE_DF_CENTER, _team_level + 2, result);
        }
        else if (_player_index == 3)
        {
            Teams.calcPlayerStats("Castro", 4, Teams.PROFILE_DF_CENTER, _team_level + 3, result);
        }
        else if (_player_index == 4)
        {
            Teams.calcPlayerStats("Martinez", 5, Teams.PROFILE_DF_WING, _team_level + 2, result);
        }
        else if (_player_index == 5)
        {
            Teams.calcPlayerStats("Garcia", 8, Teams.PROFILE_MF_DRIBBLER, _team_level + 2, result);
        }
        else if (_player_index == 6)
        {
            Teams.calcPlayerStats("Arrieta", 10, Teams.PROFILE_MF_DEFENDER, _team_level + 3, result);
            // At _team_level 1, slot 6 is computed at level 1 + 3 = 4. Its hair fields are
            // assigned after calcPlayerStats, so they replace the defaults and anything that call
            // may have stored.
            result.hair_model = Teams.HAIR_TYPE_HONGO;
            result.hair_color_id = Teams.HAIR_COLOR_ID_BROWN;
        }
        else if (_player_index == 7)
        {
            Teams.calcPlayerStats("Gomez", 7, Teams.PROFILE_MF_PASSER, _team_level + 3, result);
        }
        else if (_player_index == 8)
        {
            Teams.calcPlayerStats("Perez", 6, Teams.PROFILE_MF_DRIBBLER, _team_level + 2, result);
        }
        else if (_player_index == 9)
        {
            Teams.calcPlayerStats("Caceres", 11, Teams.PROFILE_FW_DRIBBLER_SHOOTER, _team_level + 3, result);
        }
        else if (_player_index == 10)
        {
            Teams.calcPlayerStats("Velez", 9, Teams.PROFILE_FW_SHOOTER, _team_level + 2, result);
        }
        else if (_player_index == 11)
        {
            Teams.calcPlayerStats("Pertuz", 12, Teams.PROFILE_DF_CENTER, _team_level + 2, result);
        }
        else if (_player_index == 12)
        {
            Teams.calcPlayerStats("Fernandez", 13, Teams.PROFILE_MF_SHOOTER, _team_level + 1, result);
        }
        else if (_player_index == 13)
        {
            Teams.calcPlayerStats("Reyes", 16, Teams.PROFILE_FW_SHOOTER, _team_level + 1, result);
        }
        else if (_player_index == 14)
        {
            Teams.calcPlayerStats("Ibañez", 15, Teams.PROFILE_FW_SHOOTER, _team_level + 2, result);
        }
        else if (_player_index == 15)
        {
            Teams.calcPlayerStats("Ortega", 18, Teams.PROFILE_GK_STOPPER, _team_level + 1, result);
        }
        // Each list is converted to a typed PowerData array. The fields receive arrays even when
        // nothing was added, so readers find empty arrays here rather than null.
        result.special_passes_ground = special_passes_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
        result.special_shoots_ground = special_shoots_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
        result.special_shoots_air = special_shoots_air.ToBuiltin(typeof(PowerData)) as PowerData[];
        result.special_tackles = special_tackles.ToBuiltin(typeof(PowerData)) as PowerData[];
        result.special_attack_speed = special_attack_speed.ToBuiltin(typeof(PowerData)) as PowerData[];
        result.special_defense_speed = special_defense_speed.ToBuiltin(typeof(PowerData)) as PowerData[];
        result.special_dribbling = special_dribbling.ToBuiltin(typeof(PowerData)) as PowerData[];
        result.special_attack_boost = special_attack_boost.ToBuiltin(typeof(PowerData)) as PowerData[];
        // Runs last so that it works on the finished record, with profile stats, looks and special
        // arrays already in place.
        Teams.calcPlayerStatsLevel(result);
        // The second log pairs the slot index with result.player_name as left by the calls above.
        Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("getPlayerStats (Ambato) p: ", _player_index), " : "), result.player_name));
        return result;
    }
}
