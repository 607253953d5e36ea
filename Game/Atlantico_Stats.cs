/*
 * Builds one team's fixed data from literal values: its logo, its AI strategy, its list of
 * uniforms and the stats of each of its sixteen squad members, selected by index. Every member is
 * static and every call returns a newly built object, so a caller can change a result without
 * affecting later calls. Player stats pass through two helpers in Teams: calcPlayerStats fills a
 * PlayerStats for one squad slot, and calcPlayerStatsLevel runs last, after the slot's overrides
 * and its special-power arrays are in place.
 */
using System;
using UnityEngine;

[Serializable]
public class Atlantico_Stats : STUBTeam_Stats
{
	
	/// <summary>
	/// Base level for the whole squad. Every slot adds its own offset to this value, so changing it
	/// shifts all sixteen players at once.
	/// </summary>
	public static int DEFAULT_TEAM_LEVEL = 1;
	/// <summary>
	/// Team colours as RGB in Unity's 0 to 1 range. The three-argument Color constructor sets alpha
	/// to 1, so these are opaque and can be used in the uniforms as they are or rebuilt with an
	/// explicit alpha of 1.
	/// </summary>
	public static Color TEAM_RED = new Color(0.890000f,0.000000f,0.000000f);
	public static Color TEAM_YELLOW = new Color(0.972000f,0.945000f,0.000000f);

    /// <summary>
    /// Holds no state, because every member of this class is static.
    /// </summary>
    public Atlantico_Stats()
    {
    }

    /// <summary>
    /// Positional arguments for the logo: colour slots are either literal RGBA values or
    /// UniformData.TRANSP_COLOR, with integer selectors between them. The order must match the
    /// LogoData constructor's parameters.
    /// </summary>
    public static LogoData getTeamLogoData()
    {
        return new LogoData(0, new Color(0.6911765f, 0.64701411f, 0.050821814f, 1f), new Color(0.6911765f, 0.64701411f, 0.050821814f, 1f), new Color(0.6911765f, 0.64701411f, 0.050821814f, 1f), 0, new Color(0.3960784f, 0.04313726f, 0.09803922f, 1f), new Color(0.08183385f, 0.02141004f, 0.3235294f, 1f), UniformData.TRANSP_COLOR, 5, -1, new Color(0.9117647f, 0.8581314f, 0.1340831f, 1f), new Color(1f, 1f, 1f, 1f), UniformData.TRANSP_COLOR, -1, -1, new Color(1f, 1f, 1f, 1f), new Color(0f, 0f, 1f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR);
        
    }

    /// <summary>
    /// A new TeamStrategyData on each call: a 4-5-1 shape with line-style defence and attack, a
    /// V-shaped midfield, and three finalization plus two pre-finalization choices for the AI.
    /// </summary>
    public static TeamStrategyData getTeamStrategyData()
    {
        TeamStrategyData teamstrategydata1 = new TeamStrategyData();
		teamstrategydata1.formation = FormationData.FORMATION_GENERAL_4_5_1;
		teamstrategydata1.df_style = FormationData.FORMATION_DF_LINEA;
		teamstrategydata1.mf_style = FormationData.FORMATION_MF_V;
		teamstrategydata1.fw_style = FormationData.FORMATION_FW_LINEA;
		// Aggression and teamwork are fractions, so 0.5 is half and 0.8 is four fifths of whatever
		// scale the AI applies.
		teamstrategydata1.ai_aggression = 0.5f;
		teamstrategydata1.ai_teamwork = 0.8f;
		teamstrategydata1.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_FILTERING;
		teamstrategydata1.finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
		teamstrategydata1.finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER;
		teamstrategydata1.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		teamstrategydata1.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		teamstrategydata1.team_difficulty = MatchControl.DIFFICULTY_NORMAL;
		return teamstrategydata1;
    }

    /// <summary>
    /// Returns four uniforms. Slots 0 and 1 are built here and slots 2 and 3 are the shared
    /// defaults from STUBTeam_Stats. The id argument is not read.
    /// </summary>
    public static UniformData[] getTeamUniformDataList(int _team_id)
    {
        // The first uniform is mainly red with yellow trim, and the second swaps the two. Each
        // ends with its main-colour index and colour code, so the two entries stay matched by
        // colour.
        UniformData[] uniformdataArr = new UniformData[4] {
            new UniformData(0, new Color(TEAM_RED.r, TEAM_RED.g, TEAM_RED.b, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, -1, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color(TEAM_YELLOW.r, TEAM_YELLOW.g, TEAM_YELLOW.b, 1f), new Color(TEAM_YELLOW.r, TEAM_YELLOW.g, TEAM_YELLOW.b, 1f), new Color(TEAM_YELLOW.r, TEAM_YELLOW.g, TEAM_YELLOW.b, 1f), 0, new Color(TEAM_RED.r, TEAM_RED.g, TEAM_RED.b, 1f), new Color(TEAM_YELLOW.r, TEAM_YELLOW.g, TEAM_YELLOW.b, 1f), new Color(0.6323529f, 0.10694198f, 0.10694198f, 1f), UniformData.TRANSP_COLOR, 0, new Color(TEAM_RED.r, TEAM_RED.g, TEAM_RED.b, 1f), new Color(TEAM_YELLOW.r, TEAM_YELLOW.g, TEAM_YELLOW.b, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color(0.3455882f, 1f, 0.4313388f, 1f), new Color(0.107050204f, 0.3308824f, 0.13671471f, 1f), new Color(0.113f, 0.1481447f, 0.505f, 1f), new Color(0.2173443f, 0.4411765f, 0.4226525f, 1f), new Color(0.9705882f, 0.9438134f, 0f, 1f), UniformData.TRANSP_COLOR, new Color(0.972f, 0.945f, 0f, 1f), -0.0425f, 0f, UniformData.MAIN_COLOR_INDEX_RED, UniformData.COLOR_CODE_RED),
			new UniformData(0, TEAM_YELLOW, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, -1, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, TEAM_RED, TEAM_RED, TEAM_RED, 0, TEAM_YELLOW, TEAM_RED, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, TEAM_YELLOW, TEAM_RED, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color(0.3455882f, 1f, 0.4313388f, 1f), new Color(0.107050204f, 0.3308824f, 0.13671471f, 1f), new Color(0.113f, 0.1481447f, 0.505f, 1f), new Color(0.2173443f, 0.4411765f, 0.4226525f, 1f), new Color(TEAM_RED.r, TEAM_RED.g, TEAM_RED.b, 1f), UniformData.TRANSP_COLOR, new Color(TEAM_RED.r, TEAM_RED.g, TEAM_RED.b, 1f), -0.0425f, 0f, UniformData.MAIN_COLOR_INDEX_YELLOW, UniformData.COLOR_CODE_YELLOW),
			STUBTeam_Stats.default_uniform3,
			STUBTeam_Stats.default_uniform4
		};
		return uniformdataArr;
    }
	
    /// <summary>
    /// Uses the team's own level. For slot 0 this gives 1 + 2 = 3 for calcPlayerStats.
    /// </summary>
    public static PlayerStats getPlayerStats(int _player_index) {
		return getPlayerStats( _player_index, DEFAULT_TEAM_LEVEL );
	}
	
    /// <summary>
    /// Raises the squad by a given number of levels. For example, slot 6 with _plus_level 2 gives a
    /// team level of 1 + 2 = 3, and that slot's +3 offset passes 6 to calcPlayerStats.
    /// </summary>
    public static PlayerStats getPlayerStats_AddLevel(int _player_index, int _plus_level) {
		return getPlayerStats( _player_index, DEFAULT_TEAM_LEVEL + _plus_level );
	}
	
    /// <summary>
    /// Builds one player for slots 0 to 15. Any other index skips the calcPlayerStats call, so only
    /// the defaults below, empty power arrays and the final level pass apply.
    /// </summary>
    public static PlayerStats getPlayerStats(int _player_index, int _team_level)
    {
		
        PlayerStats 	playerstats1 = new PlayerStats();
        // One growable list for each kind of special power. This team adds nothing to any of them,
        // so every special array on the result ends up with no entries.
        UnityScript.Lang.Array 	_pass1 = new UnityScript.Lang.Array();
        UnityScript.Lang.Array 	_shoot = new UnityScript.Lang.Array();
        UnityScript.Lang.Array 	_shootair = new UnityScript.Lang.Array();
        UnityScript.Lang.Array 	_tackle = new UnityScript.Lang.Array();
        UnityScript.Lang.Array 	_attack = new UnityScript.Lang.Array();
        UnityScript.Lang.Array 	_defense = new UnityScript.Lang.Array();
        UnityScript.Lang.Array 	_drbl = new UnityScript.Lang.Array();
        UnityScript.Lang.Array 	_boost = new UnityScript.Lang.Array();
		
		// Defaults are set before the branch chain so that a slot only needs to state what
		// differs, as slot 6 does with its hair.
		playerstats1.hair_model = Teams.HAIR_TYPE_DEFAULT;
		playerstats1.hair_texture = LanguageHandler.HairTextureIndexDefault;
		playerstats1.skin = 1;
		playerstats1.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
		
		// Each slot passes a name, a shirt number, a role profile and a level that is the team
		// level plus an offset of 1 to 3.
		if(_player_index==0) {
			Teams.calcPlayerStats("Paredes", 1, Teams.PROFILE_GK_FULL, _team_level+2, playerstats1); 
		} else if(_player_index==1) {
			Teams.calcPlayerStats("Andrade", 3, Teams.PROFILE_DF_WING, _team_level+3, playerstats1); 
		} else if(_player_index==2) {
			Teams.calcPlayerStats("Villegas", 2, Teams.PROFILE_DF_CENTER, _team_level+2, playerstats1); 
		} else if(_player_index==3) {
			Teams.calcPlayerStats("Salazar", 4, Teams.PROFILE_DF_CENTER, _team_level+3, playerstats1); 
		} else if(_player_index==4) {
			Teams.calcPlayerStats("López", 5, Teams.PROFILE_DF_WING, _team_level+2, playerstats1); 
			
		} else if(_player_index==5) {
			Teams.calcPlayerStats("Ortega", 8, Teams.PROFILE_MF_PASSER, _team_level+2, playerstats1); 
		} else if(_player_index==6) {
			Teams.calcPlayerStats("Alfonso", 10, Teams.PROFILE_MF_DEFENDER, _team_level+3, playerstats1); 
			// These follow the calcPlayerStats call, so they take precedence over anything that
			// call writes to the same fields.
			playerstats1.hair_model = Teams.HAIR_TYPE_LONG;
			playerstats1.hair_color_id = Teams.HAIR_COLOR_ID_YELLOW;
		} else if(_player_index==7) {
			Teams.calcPlayerStats("Galvis", 7, Teams.PROFILE_MF_PASSER, _team_level+3, playerstats1); 
		} else if(_player_index==8) {
			Teams.calcPlayerStats("Gómez", 6, Teams.PROFILE_MF_PASSER, _team_level+2, playerstats1); 
							
		} else if(_player_index==9) {
			Teams.calcPlayerStats("Caceres", 11, Teams.PROFILE_MF_DRIBBLER, _team_level+3, playerstats1);
		} else if(_player_index==10) {
			Teams.calcPlayerStats("Restrepo", 9, Teams.PROFILE_FW_DRIBBLER_SHOOTER, _team_level+2, playerstats1);
		} else if(_player_index==11) {
			Teams.calcPlayerStats("Guevara", 12, Teams.PROFILE_DF_CENTER, _team_level+1, playerstats1);
		} else if(_player_index==12) {
			Teams.calcPlayerStats("Fernandez", 13, Teams.PROFILE_MF_DRIBBLER, _team_level+2, playerstats1);
		} else if(_player_index==13) {
			Teams.calcPlayerStats("Varela", 16, Teams.PROFILE_MF_PASSER, _team_level+1, playerstats1);
		} else if(_player_index==14) {
			Teams.calcPlayerStats("Moreno", 15, Teams.PROFILE_FW_SHOOTER, _team_level+2, playerstats1);										
		} else if(_player_index==15) {
			Teams.calcPlayerStats("Motoa", 18, Teams.PROFILE_GK_STOPPER, _team_level+1, playerstats1);
		}
		
		// Turns each list into a typed PowerData array, so the player always receives arrays and
		// not raw lists.
		playerstats1.special_passes_ground = _pass1.ToBuiltin( typeof(PowerData) ) as PowerData[];
		playerstats1.special_shoots_ground = _shoot.ToBuiltin( typeof(PowerData) ) as PowerData[];
		playerstats1.special_shoots_air = _shootair.ToBuiltin( typeof(PowerData) ) as PowerData[];
		playerstats1.special_tackles = _tackle.ToBuiltin( typeof(PowerData) ) as PowerData[];
		playerstats1.special_attack_speed = _attack.ToBuiltin( typeof(PowerData) ) as PowerData[];
		playerstats1.special_defense_speed = _defense.ToBuiltin( typeof(PowerData) ) as PowerData[];
		playerstats1.special_dribbling = _drbl.ToBuiltin( typeof(PowerData) ) as PowerData[];
		playerstats1.special_attack_boost = _boost.ToBuiltin( typeof(PowerData) ) as PowerData[];
		
		// Runs once every field is set, including the special-power arrays, so it sees the final
		// state of the player.
		Teams.calcPlayerStatsLevel(playerstats1);
		

        return playerstats1;
    }
   
}
