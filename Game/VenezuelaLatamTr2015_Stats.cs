/// <summary>
/// Supplies one team's fixed data: logo colours, uniform lists, AI strategy and per-player stats,
/// all through static methods that keep no state between calls. Player stats come from a team
/// level, 17 by default or raised by a caller-given amount, plus a per-player offset, passed to
/// Teams.calcPlayerStats with a name, a number and a profile. A few players then get appearance
/// overrides or a special power, and Teams.calcPlayerStatsLevel runs last on every result. Each
/// call builds a new PlayerStats, TeamStrategyData and new arrays, while the third and fourth
/// uniform entries reuse default_uniform3 and default_uniform4 as they stand.
/// </summary>
[System.Serializable]
public class VenezuelaLatamTr2015_Stats : STUBTeam_Stats {
    [System.NonSerialized]
    public static int DEFAULT_TEAM_LEVEL = 17;

    public static LogoData getTeamLogoData() {
        // Arguments are positional, so any edit has to follow the LogoData constructor's parameter
        // order; a new LogoData is built on every call.
        return new LogoData(8, new UnityEngine.Color(0.1372549f, 0.1882353f, 0.2941177f ,1f), new UnityEngine.Color(0.1372549f, 0.1882353f, 0.2941177f ,1f), new UnityEngine.Color(0.1372549f, 0.1882353f, 0.2941177f ,1f), 0, new UnityEngine.Color(0.9960784f, 0.7960784f, 0f, 1f), new UnityEngine.Color(0.8078431f, 0.07843138f, 0.1686275f, 1f), new UnityEngine.Color(0f, 0.1411765f, 0.4901961f, 1f), -1, -1, new UnityEngine.Color(0.03529412f, 0.1215686f, 0.2470588f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, -1, new UnityEngine.Color(0.04903506f, 0.004217132f, 0.2867647f, 1f), new UnityEngine.Color(0.8078431f, 0.627451f, 0.08627451f, 1f), new UnityEngine.Color(0.5808823f, 0.4520463f, 0.06833909f, 1f), UniformData.TRANSP_COLOR)
;
    }

    public static UniformData[] getTeamUniformDataList(int _team_id) {
        // _team_id is unused here, unlike in the _Old variant. The two built uniforms end with
        // MAIN_COLOR_INDEX_YELLOW with COLOR_CODE_YELLOW and MAIN_COLOR_INDEX_RED with
        // COLOR_CODE_RED; the last two entries are the shared default_uniform3 and
        // default_uniform4, making four in all.
        UniformData[] result = new UniformData[]{new UniformData(2, new UnityEngine.Color(0.9960784f, 0.9960784f, 0f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 1, new UnityEngine.Color(0.09575042f, 0.1379264f, 0.5661765f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 1, new UnityEngine.Color(0.6431373f, 0.1215686f, 0.1215686f, 1f), new UnityEngine.Color(0.6392157f, 0.1215686f, 0.1215686f, 1f), UniformData.TRANSP_COLOR, 0, new UnityEngine.Color(0.9960784f, 0.9960784f, 0.9960784f, 1f), new UnityEngine.Color(0.6431373f, 0.1215686f, 0.1215686f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new UnityEngine.Color(0.9960784f, 0.9960784f, 0.9960784f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, new UnityEngine.Color(0.6352941f, 0.1215686f, 0.1215686f, 1f), 0, new UnityEngine.Color(0f, 0.9960784f, 0.9960784f, 1f), new UnityEngine.Color(1f, 1f, 1f, 1f), new UnityEngine.Color(0.1216479f, 0.5053172f, 0.6617647f, 1f), new UnityEngine.Color(0.07255622f, 0.3387563f, 0.4485294f, 1f), new UnityEngine.Color(0.6392157f, 0.1215686f, 0.1215686f, 1f), UniformData.TRANSP_COLOR, new UnityEngine.Color(0.6431373f, 0.1215686f, 0.1215686f, 1f), -0.0425f, 0f, UniformData.MAIN_COLOR_INDEX_YELLOW, UniformData.COLOR_CODE_YELLOW), new UniformData(2, new UnityEngine.Color(0.6392157f, 0.1215686f, 0.1215686f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 1, new UnityEngine.Color(0.09575042f, 0.1379264f, 0.5661765f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 1, new UnityEngine.Color(0.09411765f, 0.1372549f, 0.5607843f, 1f), new UnityEngine.Color(0.09411765f, 0.1372549f, 0.5607843f, 1f), UniformData.TRANSP_COLOR, 0, new UnityEngine.Color(0.6392157f, 0.1215686f, 0.1215686f, 1f), new UnityEngine.Color(0f, 0f, 0.5921569f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new UnityEngine.Color(0.6392157f, 0.1215686f, 0.1215686f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, new UnityEngine.Color(0f, 0f, 0.5960785f, 1f), 0, new UnityEngine.Color(0f, 0.9960784f, 0.9960784f, 1f), new UnityEngine.Color(1f, 1f, 1f, 1f), new UnityEngine.Color(0.1216479f, 0.5053172f, 0.6617647f, 1f), new UnityEngine.Color(0.07255622f, 0.3387563f, 0.4485294f, 1f), new UnityEngine.Color(0.6392157f, 0.1215686f, 0.1215686f, 1f), UniformData.TRANSP_COLOR, new UnityEngine.Color(0.6431373f, 0.1215686f, 0.1215686f, 1f), -0.0425f, 0f, UniformData.MAIN_COLOR_INDEX_RED, UniformData.COLOR_CODE_RED), default_uniform3, default_uniform4};

        return result;
    }

    public static TeamStrategyData getTeamStrategyData() {
        // Any field not set below keeps the value TeamStrategyData's constructor gives it.
        TeamStrategyData tsdResult = new TeamStrategyData();
        tsdResult.formation = FormationData.FORMATION_GENERAL_4_5_1;
        tsdResult.df_style = FormationData.FORMATION_DF_LINEA;
        tsdResult.mf_style = FormationData.FORMATION_MF_V;
        tsdResult.fw_style = FormationData.FORMATION_FW_LINEA;

        tsdResult.ai_aggression = 0.5f;
        tsdResult.ai_teamwork = 0.8f;
        // Three finalization strategies are set, while both pre-finalization slots hold the same
        // strategy.
        tsdResult.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_FILTERING;
        tsdResult.finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
        tsdResult.finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER;
        tsdResult.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
        tsdResult.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
        tsdResult.team_difficulty = MatchControl.DIFFICULTY_NORMAL;

        return tsdResult;
    }

    public static UniformData[] getTeamUniformDataList_Old(int _team_id) {
        // Builds three uniforms from resource names formed as UNIF_PREFFIX +
        // team_res_filename[_team_id] + suffix, so _team_id must be a valid index into
        // Teams.team_res_filename; the second and third entries are identical and both use
        // UNIF_02_SUFFIX.
        UniformData[] result = new UniformData[]{new UniformData(Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_01_SUFFIX, Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_YELLOW, UniformData.COLOR_CODE_RED, UniformData.MAIN_COLOR_INDEX_YELLOW), new UniformData(Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_02_SUFFIX, Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_RED, UniformData.COLOR_CODE_BLUE, UniformData.MAIN_COLOR_INDEX_RED), new UniformData(Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + Teams.UNIF_02_SUFFIX, Teams.team_res_filename[_team_id], UniformData.COLOR_CODE_RED, UniformData.COLOR_CODE_BLUE, UniformData.MAIN_COLOR_INDEX_RED)};

        return result;
    }

    public static PlayerStats getPlayerStats(int _player_index) {
        // Uses the base level of 17.
        return getPlayerStats(_player_index, DEFAULT_TEAM_LEVEL); 
    }

    public static PlayerStats getPlayerStats_AddLevel(int _player_index, int _plus_level) {
        // Example: _plus_level 3 gives a team level of 20, so player 0, who adds 2, is calculated
        // at level 22.
        return getPlayerStats(_player_index, DEFAULT_TEAM_LEVEL + _plus_level); 
    }

    public static PlayerStats getPlayerStats(int _player_index, int _team_level) {
        // The appearance fields below are set before calcPlayerStats, and per-player overrides are
        // set after it, so the overrides take precedence over whatever that call assigns.
        PlayerStats pResult = new PlayerStats();

        // Collects special powers per category; only players 7 and 9 add one, so every other list
        // stays empty.
        UnityScript.Lang.Array passes_s_ground = new UnityScript.Lang.Array();
        UnityScript.Lang.Array shoots_s_ground = new UnityScript.Lang.Array();
        UnityScript.Lang.Array shoots_s_air = new UnityScript.Lang.Array();
        UnityScript.Lang.Array tackles_s = new UnityScript.Lang.Array();
        UnityScript.Lang.Array specials_s_attack_speed = new UnityScript.Lang.Array();
        UnityScript.Lang.Array specials_s_defense_speed = new UnityScript.Lang.Array();
        UnityScript.Lang.Array specials_s_dribbling = new UnityScript.Lang.Array();
        UnityScript.Lang.Array specials_s_attack_boost = new UnityScript.Lang.Array();
        pResult.hair_model = Teams.HAIR_TYPE_DEFAULT;
        pResult.hair_texture = LanguageHandler.HairTextureIndexDefault;
        pResult.skin = 1;
        pResult.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;

        
        // Each branch passes a name, a number, a profile and the team level plus 1 to 3; with the
        // default level, player 2 is calculated at 20. An index outside 0 to 15 matches no branch,
        // so calcPlayerStats is skipped and only the defaults above reach calcPlayerStatsLevel.
        if (_player_index == 0) Teams.calcPlayerStats("Padrón", 1, Teams.PROFILE_GK_FULL, _team_level + 2, pResult);
        else if (_player_index == 1) Teams.calcPlayerStats("Mendoza", 2, Teams.PROFILE_DF_WING, _team_level + 2, pResult);
        else if (_player_index == 2) Teams.calcPlayerStats("Páez", 4, Teams.PROFILE_DF_CENTER, _team_level + 3, pResult);
        else if (_player_index == 3) Teams.calcPlayerStats("Narvaez", 3, Teams.PROFILE_DF_CENTER, _team_level + 2, pResult);
        else if (_player_index == 4) Teams.calcPlayerStats("Vargas", 5, Teams.PROFILE_DF_WING, _team_level + 3, pResult);
        else if (_player_index == 5) Teams.calcPlayerStats("Carreño", 6, Teams.PROFILE_MF_DEFENDER, _team_level + 3, pResult);
        else if (_player_index == 6) Teams.calcPlayerStats("Tovar", 7, Teams.PROFILE_MF_PASSER, _team_level + 2, pResult);
        else if (_player_index == 7) {
            Teams.calcPlayerStats("Villegas", 8, Teams.PROFILE_MF_PASSER, _team_level + 2, pResult);
            // Appearance overrides for this player only, applied after calcPlayerStats.
            pResult.skin = 0;
            pResult.hair_color_id = Teams.HAIR_COLOR_ID_BROWN;
            passes_s_ground.Add(PowerData.getPower(PowerData.SPECIAL_ID_PASS_L0));
        } else if (_player_index == 8) Teams.calcPlayerStats("Blanco", 10, Teams.PROFILE_MF_PASSER, _team_level + 3, pResult);
        else if (_player_index == 9) {
            Teams.calcPlayerStats("Varela", 11, Teams.PROFILE_MF_DRIBBLER, _team_level + 3, pResult);
            // The only player given HAIR_TYPE_COPETE instead of the default hair model.
            pResult.hair_model = Teams.HAIR_TYPE_COPETE;
            shoots_s_ground.Add(PowerData.getPower(PowerData.SPECIAL_ID_SHOOT_L0));
        } else if (_player_index == 10) Teams.calcPlayerStats("Guzmán", 9, Teams.PROFILE_FW_SHOOTER, _team_level + 2, pResult);
        else if (_player_index == 11) Teams.calcPlayerStats("Rojas", 13, Teams.PROFILE_DF_CENTER, _team_level + 1, pResult);
        else if (_player_index == 12) Teams.calcPlayerStats("Palacio", 14, Teams.PROFILE_MF_PASSER, _team_level + 1, pResult);
        else if (_player_index == 13) Teams.calcPlayerStats("Crespo", 15, Teams.PROFILE_MF_SHOOTER, _team_level + 2, pResult);
        else if (_player_index == 14) Teams.calcPlayerStats("Bustillos", 17, Teams.PROFILE_FW_DRIBBLER_PASSER, _team_level + 2, pResult);
        else if (_player_index == 15) Teams.calcPlayerStats("Márquez", 21, Teams.PROFILE_GK_STOPPER, _team_level + 1, pResult);
        
        
        // ToBuiltin turns each list into a typed PowerData array; an empty list gives a
        // zero-length array.
        pResult.special_passes_ground = passes_s_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
        pResult.special_shoots_ground = shoots_s_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
        pResult.special_shoots_air = shoots_s_air.ToBuiltin(typeof(PowerData)) as PowerData[];
        pResult.special_tackles = tackles_s.ToBuiltin(typeof(PowerData)) as PowerData[];
        pResult.special_attack_speed = specials_s_attack_speed.ToBuiltin(typeof(PowerData)) as PowerData[];
        pResult.special_defense_speed = specials_s_defense_speed.ToBuiltin(typeof(PowerData)) as PowerData[];
        pResult.special_dribbling = specials_s_dribbling.ToBuiltin(typeof(PowerData)) as PowerData[];
        pResult.special_attack_boost = specials_s_attack_boost.ToBuiltin(typeof(PowerData)) as PowerData[];
        // Runs last, after the special-power arrays are set, for every index, including ones that
        // matched no branch.
        Teams.calcPlayerStatsLevel(pResult);
          
        return pResult;
    }
}
