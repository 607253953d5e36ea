/*
 * Builds one team's fixed data from literal values: its logo, its AI strategy, its uniforms and
 * the stats of each of its sixteen squad members, selected by index. Every method is static and
 * every call builds new objects. Player creation goes through Teams.calcPlayerStats for the slot's
 * base values. Some slots then override their appearance and add special powers to typed lists,
 * which become arrays before Teams.calcPlayerStatsLevel runs as the final step. A second,
 * resource-based way of building uniforms uses filename-based constructors and depends on the team
 * id.
 */
using System;
using UnityEngine;

[Serializable]
public class Barranquilla_Stats : STUBTeam_Stats
{
	
	/// <summary>
	/// Base level for the squad. Slot offsets of 1 to 3 are added to it, so at the default the
	/// players range from level 5 to 7.
	/// </summary>
	public static int DEFAULT_TEAM_LEVEL = 4;

    /// <summary>
    /// Holds no state, because every member of this class is static.
    /// </summary>
    public Barranquilla_Stats()
    {
    }

    /// <summary>
    /// The LogoData constructor takes its arguments by position: colour slots are literal RGBA
    /// values or UniformData.TRANSP_COLOR, with integer selectors in between. Reordering them
    /// changes which slot each value fills.
    /// </summary>
    public static LogoData getTeamLogoData()
    {
        return new LogoData(7, new Color(0.05241017f, 0.04692907f, 0.2058824f, 1f), new Color(0.05241017f, 0.04692907f, 0.2058824f, 1f), new Color(0.05241017f, 0.04692907f, 0.2058824f, 1f), 0, new Color(0.6102941f, 0.05833692f, 0.144197f, 1f), new Color(1f, 1f, 1f, 1f), UniformData.TRANSP_COLOR, 3, -1, new Color(0.03179067f, 0.3602941f, 0.3045658f, 1f), new Color(0.1366782f, 0.5808823f, 0.5073589f, 1f), UniformData.TRANSP_COLOR, -1, 0, new Color(0.04779412f, 0.04779412f, 0.3823529f, 1f), new Color(0.1386786f, 0.1386786f, 0.9926471f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR);
        
    }

    /// <summary>
    /// Returns a new strategy with a 4-3-3 shape and line styles for all three units. The AI
    /// weights, the finalization order and the difficulty are the same values the other team class
    /// uses.
    /// </summary>
    public static TeamStrategyData getTeamStrategyData()
    {
        TeamStrategyData teamstrategydata1 = new TeamStrategyData();
		teamstrategydata1.formation = FormationData.FORMATION_GENERAL_4_3_3;
		teamstrategydata1.df_style = FormationData.FORMATION_DF_LINEA;
		teamstrategydata1.mf_style = FormationData.FORMATION_MF_LINEA;
		teamstrategydata1.fw_style = FormationData.FORMATION_FW_LINEA;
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
        // The first uniform is white with red trim and passes two colour codes, white and red,
        // after its main-colour index. The second is green and passes only one code. The
        // UniformData overload chosen depends on how many codes are passed.
        UniformData[] uniformdataArr = new UniformData[4] {
            new UniformData(3, new Color(1f, 1f, 1f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 10, new Color(0.8470588f, 0f, 0.1294118f, 1f), new Color(0.8431373f, 0f, 0.1294118f, 1f), UniformData.TRANSP_COLOR, 1, UniformData.TRANSP_COLOR, new Color(0.8431373f, 0f, 0.1294118f, 1f), UniformData.TRANSP_COLOR, 0, new Color(0.09472319f, 0.09472319f, 0.5367647f, 1f), new Color(0.9960784f, 0.9960784f, 0.9960784f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color(1f, 1f, 1f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, new Color(0.8431373f, 0f, 0.1294118f, 1f), 0, new Color(0f, 0.9548612f, 0.9960784f, 1f), new Color(1f, 1f, 1f, 1f), new Color(0.1581423f, 0.2811724f, 0.2867647f, 1f), new Color(0.1764706f, 0.1276816f, 0.05449827f, 1f), new Color(0.09472319f, 0.09472319f, 0.5367647f, 1f), UniformData.TRANSP_COLOR, new Color(1f, 1f, 1f, 1f), -0.0425f, 0f, UniformData.MAIN_COLOR_INDEX_WHITE, UniformData.COLOR_CODE_WHITE, UniformData.COLOR_CODE_RED),
			new UniformData(3, new Color(0.311359f, 1f, 0.2867647f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 10, new Color(0.08699737f, 0.2794118f, 0.08012544f, 1f), new Color(0.08699737f, 0.2794118f, 0.08012544f, 1f), UniformData.TRANSP_COLOR, 1, UniformData.TRANSP_COLOR, new Color(0.08699737f, 0.2794118f, 0.08012544f, 1f), UniformData.TRANSP_COLOR, 0, new Color(0.08699737f, 0.2794118f, 0.08012544f, 1f), new Color(0.9960784f, 0.9960784f, 0.9960784f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, 0, new Color(0.311359f, 1f, 0.2867647f, 1f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR, new Color(0.08699737f, 0.2794118f, 0.08012544f, 1f), 0, new Color(0f, 0.9548612f, 0.9960784f, 1f), new Color(1f, 1f, 1f, 1f), new Color(0.1581423f, 0.2811724f, 0.2867647f, 1f), new Color(0.1764706f, 0.1276816f, 0.05449827f, 1f), new Color(0.08699737f, 0.2794118f, 0.08012544f, 1f), UniformData.TRANSP_COLOR, new Color(1f, 1f, 1f, 1f), -0.0425f, 0f, UniformData.MAIN_COLOR_INDEX_LIGHT_GREEN, UniformData.COLOR_CODE_LIGHT_GREEN),
			STUBTeam_Stats.default_uniform3,
			STUBTeam_Stats.default_uniform4
		};
		return uniformdataArr;
    }
	
    /// <summary>
    /// Builds uniforms from resource names instead of colours. Each name is UNIF_PREFFIX +
    /// Teams.team_res_filename[_team_id] + a suffix, so _team_id must be a valid index into
    /// team_res_filename.
    /// </summary>
    public static UniformData[] getTeamUniformDataList_Old(int _team_id) {
		
        // Holds three entries. The first uses the 01 suffix with three colour codes. The second
        // and third are identical, both using the 02 suffix with two codes and a blue main index.
        UniformData[] uniformdataArr = new UniformData[] {
            new UniformData(
                	Teams.UNIF_PREFFIX + Teams.team_res_filename[ _team_id ] + Teams.UNIF_01_SUFFIX,
                	Teams.team_res_filename[ _team_id ],
					UniformData.COLOR_CODE_WHITE,
					UniformData.COLOR_CODE_RED,
					UniformData.COLOR_CODE_BLUE,
					UniformData.MAIN_COLOR_INDEX_RED
				),
			new UniformData(
                	Teams.UNIF_PREFFIX + Teams.team_res_filename[ _team_id ] + Teams.UNIF_02_SUFFIX,
                	Teams.team_res_filename[ _team_id ],
					UniformData.COLOR_CODE_BLUE,
					UniformData.COLOR_CODE_WHITE,
					UniformData.MAIN_COLOR_INDEX_BLUE
				),
			new UniformData(
                	Teams.UNIF_PREFFIX + Teams.team_res_filename[ _team_id ] + Teams.UNIF_02_SUFFIX,
                	Teams.team_res_filename[ _team_id ],
					UniformData.COLOR_CODE_BLUE,
					UniformData.COLOR_CODE_WHITE,
					UniformData.MAIN_COLOR_INDEX_BLUE
				)
				
		};
		
		return uniformdataArr;
        
    }
	
    /// <summary>
    /// Uses the team's own level. For slot 10 this gives 4 + 3 = 7.
    /// </summary>
    public static PlayerStats getPlayerStats(int _player_index) {
		return getPlayerStats( _player_index, DEFAULT_TEAM_LEVEL );
	}

	/// <summary>
	/// Adds extra levels before the slot offset. Slot 5 with _plus_level 1 gives a team level of 4
	/// + 1 = 5, then 5 + 3 = 8 goes to calcPlayerStats.
	/// </summary>
	public static PlayerStats getPlayerStats_AddLevel(int _player_index, int _plus_level) {
		return getPlayerStats( _player_index, DEFAULT_TEAM_LEVEL + _plus_level );
	}
	
    /// <summary>
    /// Builds one player for slots 0 to 15. Any other index matches no branch, so the result keeps
    /// the defaults, empty power arrays and the final level pass.
    /// </summary>
    public static PlayerStats getPlayerStats(int _player_index, int _team_level)
    {
		
        PlayerStats 	playerstats1 = new PlayerStats();
        // Temporary lists, one for each kind of special power. Only the pass list (slot 6) and the
        // dribbling list (slot 7) ever receive an entry here.
        UnityScript.Lang.Array 	_pass1 = new UnityScript.Lang.Array();
        UnityScript.Lang.Array 	_shoot = new UnityScript.Lang.Array();
        UnityScript.Lang.Array 	_shootair = new UnityScript.Lang.Array();
        UnityScript.Lang.Array 	_tackle = new UnityScript.Lang.Array();
        UnityScript.Lang.Array 	_attack = new UnityScript.Lang.Array();
        UnityScript.Lang.Array 	_defense = new UnityScript.Lang.Array();
        UnityScript.Lang.Array 	_drbl = new UnityScript.Lang.Array();
        UnityScript.Lang.Array 	_boost = new UnityScript.Lang.Array();
		
		
		// Shared appearance defaults, set before the branch chain so each slot only overrides what
		// differs.
		playerstats1.hair_model = Teams.HAIR_TYPE_DEFAULT;
		playerstats1.hair_texture = LanguageHandler.HairTextureIndexDefault;
		playerstats1.skin = 1;
		playerstats1.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
		
		// Each branch gives a name, a shirt number, a role profile and the team level plus an
		// offset of 1 to 3.
		if(_player_index==0) {
			Teams.calcPlayerStats("Rojas", 1, Teams.PROFILE_GK_FULL, _team_level+2, playerstats1);
		} else if(_player_index==1) {
			Teams.calcPlayerStats("Ospina", 3, Teams.PROFILE_DF_WING, _team_level+3, playerstats1);
		} else if(_player_index==2) {
			Teams.calcPlayerStats("López", 2, Teams.PROFILE_DF_CENTER, _team_level+2, playerstats1);
		} else if(_player_index==3) {
			Teams.calcPlayerStats("Cuello", 4, Teams.PROFILE_DF_CENTER, _team_level+2, playerstats1);
		} else if(_player_index==4) {
			Teams.calcPlayerStats("Castro", 5, Teams.PROFILE_DF_WING, _team_level+3, playerstats1);
			
		} else if(_player_index==5) {
			Teams.calcPlayerStats("Garcia", 6, Teams.PROFILE_MF_PASSER, _team_level+3, playerstats1);
		} else if(_player_index==6) {
			Teams.calcPlayerStats("Jiménez", 10, Teams.PROFILE_MF_DEFENDER, _team_level+3, playerstats1);
			// These overrides come after calcPlayerStats, so they win over anything that call
			// writes to skin or hair.
			playerstats1.skin = Teams.SKIN_TYPE_DARK;
			playerstats1.hair_model = Teams.HAIR_TYPE_MOHAWK;
			
			// Gives this slot one entry in its ground-pass powers, looked up by id through
			// PowerData.getPower.
			_pass1.Add( PowerData.getPower( PowerData.SPECIAL_ID_PASS_L0 ) );
		} else if(_player_index==7) {
			Teams.calcPlayerStats("Herrera", 7, Teams.PROFILE_MF_PASSER, _team_level+2, playerstats1);
			// Army hair and brown colour replace the black default set above for this slot only.
			playerstats1.hair_model = Teams.HAIR_TYPE_ARMY;
			playerstats1.hair_color_id = Teams.HAIR_COLOR_ID_BROWN;
			
			// Gives this slot one dribbling power. Every other list stays empty for this player.
			_drbl.Add( PowerData.getPower( PowerData.SPECIAL_ID_DRIBBLING_L0 ) );
		} else if(_player_index==8) {
			Teams.calcPlayerStats("Correa", 8, Teams.PROFILE_FW_DRIBBLER_PASSER, _team_level+2, playerstats1);
			
		} else if(_player_index==9) {
			Teams.calcPlayerStats("Puerta", 11, Teams.PROFILE_FW_SHOOTER, _team_level+2, playerstats1);
		} else if(_player_index==10) {
			Teams.calcPlayerStats("Márquez", 9, Teams.PROFILE_FW_DRIBBLER_SHOOTER, _team_level+3, playerstats1);
		} else if(_player_index==11) {
			Teams.calcPlayerStats("García", 12, Teams.PROFILE_DF_CENTER, _team_level+1, playerstats1);
		} else if(_player_index==12) {
			Teams.calcPlayerStats("Hurtado", 13, Teams.PROFILE_MF_PASSER, _team_level+1, playerstats1);
		} else if(_player_index==13) {
			Teams.calcPlayerStats("Vega", 16, Teams.PROFILE_FW_SHOOTER, _team_level+2, playerstats1);
		} else if(_player_index==14) {
			Teams.calcPlayerStats("Santos", 15, Teams.PROFILE_FW_SHOOTER, _team_level+2, playerstats1);
		} else if(_player_index==15) {
			Teams.calcPlayerStats("Fernandez", 18, Teams.PROFILE_GK_DEFENDER, _team_level+1, playerstats1);
		}
		
		// Converts every list, even an empty one, into a typed PowerData array so each special
		// field is set.
		playerstats1.special_passes_ground = _pass1.ToBuiltin( typeof(PowerData) ) as PowerData[];
		playerstats1.special_shoots_ground = _shoot.ToBuiltin( typeof(PowerData) ) as PowerData[];
		playerstats1.special_shoots_air = _shootair.ToBuiltin( typeof(PowerData) ) as PowerData[];
		playerstats1.special_tackles = _tackle.ToBuiltin( typeof(PowerData) ) as PowerData[];
		playerstats1.special_attack_speed = _attack.ToBuiltin( typeof(PowerData) ) as PowerData[];
		playerstats1.special_defense_speed = _defense.ToBuiltin( typeof(PowerData) ) as PowerData[];
		playerstats1.special_dribbling = _drbl.ToBuiltin( typeof(PowerData) ) as PowerData[];
		playerstats1.special_attack_boost = _boost.ToBuiltin( typeof(PowerData) ) as PowerData[];
		
		// Runs after the powers and overrides are in place, so the level pass works on the
		// player's final data.
		Teams.calcPlayerStatsLevel(playerstats1);
		

        return playerstats1;
    }
   
}
