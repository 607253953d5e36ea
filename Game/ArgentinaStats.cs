/*
 * Holds the fixed data for one team: an AI strategy record, a list of three uniforms, and
 * per-player stats chosen by roster index. All three methods are static, share no state and build
 * a new object on every call. getPlayerStats first sets the hair and skin defaults. At most one
 * index branch then calls Teams.calcPlayerStats and applies a few hand-set overrides and special
 * powers. Finally the collected powers become typed arrays and Teams.calcPlayerStatsLevel runs.
 */
using UnityEngine;

[System.Serializable]
public class ArgentinaStats {	
	

	/// <summary>
	/// A fresh TeamStrategyData is built on every call, so a caller that edits the result does not
	/// change what the next call returns.
	/// </summary>
	public static TeamStrategyData getTeamStrategyData() {
		TeamStrategyData l_data = new TeamStrategyData();
		
		
		l_data.formation		= FormationData.FORMATION_GENERAL_4_3_3;
		l_data.df_style			= FormationData.FORMATION_DF_LINEA;
		l_data.mf_style			= FormationData.FORMATION_MF_LINEA;
		l_data.fw_style			= FormationData.FORMATION_FW_V;

		// Aggression and teamwork are both 0.8, the same pair BrasilStats uses and above the 0.5
		// pair in ChileStats.
		l_data.ai_aggression	= 0.8f; 	// High agression
        l_data.ai_teamwork      = 0.8f;
		
		// The three finalization slots each hold a different strategy here, while BrasilStats
		// fills all three with side-center.
		l_data.finalization_strategy01	= AITeamStrategy.FINALIZATION_PASS_FILTERING;	
		l_data.finalization_strategy02	= AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
		l_data.finalization_strategy03	= AITeamStrategy.FINALIZATION_SIDE_CENTER;
		
		// Both pre-finalization slots hold the same value, so whichever slot is read gives the
		// move to the first midfield line.
		l_data.pre_finalization_strategy01	= AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		l_data.pre_finalization_strategy02	= AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		
		l_data.team_difficulty	= MatchControl.DIFFICULTY_NORMAL;
		
		return l_data;	
		
	}
	
	
	
	
	
	/// <summary>
	/// Each entry pairs two color codes with a main color index that matches the first code: white
	/// with blue marked white, then blue with white marked blue. The third entry repeats the
	/// second, so index 2 gives the same kit as index 1.
	/// </summary>
	public static UniformData[] getTeamUniformDataList_Old() {
	
		UniformData[] l_list = 
			new UniformData[] {
				new UniformData(LanguageHandler.UniformeArgentina, LanguageHandler.LogoArgentina, UniformData.COLOR_CODE_WHITE, UniformData.COLOR_CODE_BLUE, UniformData.MAIN_COLOR_INDEX_WHITE),
				new UniformData(LanguageHandler.UniformeArgentina02, LanguageHandler.LogoArgentina, UniformData.COLOR_CODE_BLUE, UniformData.COLOR_CODE_WHITE, UniformData.MAIN_COLOR_INDEX_BLUE),
				new UniformData(LanguageHandler.UniformeArgentina02, LanguageHandler.LogoArgentina, UniformData.COLOR_CODE_BLUE, UniformData.COLOR_CODE_WHITE, UniformData.MAIN_COLOR_INDEX_BLUE)
			};

		return l_list;	
		
	}
	
	
	
	
	
	
	
	
	/// <summary>
	/// _player_index is an object, compared through Boo's runtime equality against the int literals
	/// 0 to 16. An index that matches none still returns a PlayerStats with only the hair and skin
	/// defaults, empty power arrays and the level calculation applied.
	/// </summary>
	public static PlayerStats getPlayerStats(System.Object _player_index) {
		
		PlayerStats	l_data = new PlayerStats();

		
		
		// special passes if no ball power prepared (float ground)
		// will use the last item available in the list if a special is
		// not prepared with the ball still on foot
		UnityScript.Lang.Array	l_spp_list = new UnityScript.Lang.Array();


		// special shoots on ground
		UnityScript.Lang.Array	l_ssg_list = new UnityScript.Lang.Array();

		// special shoots on air
		UnityScript.Lang.Array	l_ssa_list = new UnityScript.Lang.Array();

		// special tackles on ground
		UnityScript.Lang.Array	l_st_list = new UnityScript.Lang.Array();

		
		// special attack speed on ground
		UnityScript.Lang.Array	l_sas_list = new UnityScript.Lang.Array();
		
		// special defense speed on ground
		UnityScript.Lang.Array	l_sds_list = new UnityScript.Lang.Array();
		
		// special dribbling speed on ground
		UnityScript.Lang.Array	l_sds_dri = new UnityScript.Lang.Array();

                
        // player hair
		l_data.hair_model = Teams.HAIR_TYPE_DEFAULT;
		// Hair is set before the roster branches so every player starts from the default; a branch
		// can overwrite it afterwards, as Fabiano's ponytail does.
		l_data.hair_texture = LanguageHandler.HairTextureIndexDefault;		
        
		// Skin is 1 for every player of this team, since no branch assigns it again.
		l_data.skin = 1;
		l_data.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
		
		
		// Each branch passes a name, a number, a role profile and an overall factor to
		// Teams.calcPlayerStats, which writes into l_data. Lines after that call in the same
		// branch run later, so their values are the ones left in l_data.
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 0)) {
			// PINO 
			Teams.calcPlayerStats("Pino", 1, Teams.PROFILE_GK_FULL, 0.9f, l_data);	// calculated overall					
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 1)) {			
			// ARMANDO 
			Teams.calcPlayerStats("Armando", 3, Teams.PROFILE_DF_WING, 0.74f, l_data);	// calculated overall			
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 2)) {
			// ZAPATERO
			Teams.calcPlayerStats("Zapatero", 2, Teams.PROFILE_DF_CENTER, 0.78f, l_data);	// calculated overall
			// Tackle powers collect in l_st_list, which becomes special_tackles after the
			// branches.
			l_st_list.Add(PowerData.getBarridaArrolladora());			
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 3)) {
			// LLERES 
			Teams.calcPlayerStats("Lleres", 4, Teams.PROFILE_DF_CENTER, 0.78f, l_data);	// calculated overall
			// Assigned after calcPlayerStats, so 80 is the jump this player keeps whatever the
			// profile gave.
			l_data.jump = 80;
			l_st_list.Add(PowerData.getBarridaArrolladora());
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 4)) {			
			// ZULETA 
			Teams.calcPlayerStats("Zuleta", 5, Teams.PROFILE_DF_WING, 0.82f, l_data);	// calculated overall
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 5)) {
			// JAIME 
			Teams.calcPlayerStats("Jaime", 10, Teams.PROFILE_MF_DRIBBLER, 0.89f, l_data);	// calculated overall
			l_data.jump = 80;
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 6)) {			
			// AGUILERA 
			Teams.calcPlayerStats("Aguilera", 8, Teams.PROFILE_MF_PASSER, 0.77f, l_data);	// calculated overall
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 7)) {
			// SANTOS 
			Teams.calcPlayerStats("Santos", 6, Teams.PROFILE_MF_DEFENDER, 0.78f, l_data);	// calculated overall
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 8)) {
			// CUADRO 
			Teams.calcPlayerStats("Cuadro", 7, Teams.PROFILE_MF_DRIBBLER, 0.83f, l_data);	// calculated overall
			// The speed override of 88 is placed after the profile call so it is not overwritten
			// by it.
			l_data.speed = 88;
		}		
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 9)) {
			// TEODOSIO 
			Teams.calcPlayerStats("Teodosio", 11, Teams.PROFILE_FW_DRIBBLER_PASSER, 0.83f, l_data);	// calculated overall
			l_data.jump = 90;
			// Ground shot powers go to l_ssg_list; Teodosio gets getRemateEspecial here, and
			// Fabiano gets getRemateExplosivo below.
			l_ssg_list.Add(PowerData.getRemateEspecial());			
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 10)) {	
			// FABIANO 
			Teams.calcPlayerStats("Fabiano", 9, Teams.PROFILE_FW_SHOOTER, 0.92f, l_data);	// calculated overall
			l_data.jump = 90;
			// Replaces the default hair model set before the branches; the default hair texture
			// and color are kept.
			l_data.hair_model = Teams.HAIR_TYPE_PONYTAIL;
			l_ssg_list.Add(PowerData.getRemateExplosivo());
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 11)) {
			// PEREZ 
			Teams.calcPlayerStats("Perez", 12, Teams.PROFILE_DF_CENTER, 0.69f, l_data);	// calculated overall
		}		
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 12)) {
			// GUAJARO 
			Teams.calcPlayerStats("Guajaro", 13, Teams.PROFILE_MF_SHOOTER, 0.72f, l_data);	// calculated overall
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 13)) {			
			// LEAL 
			Teams.calcPlayerStats("Leal", 14, Teams.PROFILE_MF_DRIBBLER, 0.72f, l_data);	// calculated overall
		}		
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 14)) {			
			// JEISON 
			Teams.calcPlayerStats("Jeison", 15, Teams.PROFILE_FW_SHOOTER, 0.70f, l_data);	// calculated overall
			l_data.jump = 90;
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 15)) {
			// BASCCO 
			Teams.calcPlayerStats("Bascco", 16, Teams.PROFILE_FW_SHOOTER, 0.70f, l_data);	// calculated overall
			l_data.speed = 80;
		}				
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 16)) {
			// DRAGON 
			Teams.calcPlayerStats("Dragon", 18, Teams.PROFILE_GK_STOPPER, 0.8f, l_data);	// calculated overall
		}
		
		
		
		// Each list is converted to a PowerData[] even when nothing was added, so a player without
		// specials gets a zero-length array. Entries appear in the order the branch added them.
		l_data.special_passes_ground = (PowerData[])l_spp_list.ToBuiltin(typeof(PowerData));
		
		l_data.special_shoots_ground = (PowerData[])l_ssg_list.ToBuiltin(typeof(PowerData));
		
		l_data.special_shoots_air = (PowerData[])l_ssa_list.ToBuiltin(typeof(PowerData));
		
		l_data.special_tackles = (PowerData[])l_st_list.ToBuiltin(typeof(PowerData));
		
		l_data.special_attack_speed = (PowerData[])l_sas_list.ToBuiltin(typeof(PowerData));
		
		l_data.special_defense_speed = (PowerData[])l_sds_list.ToBuiltin(typeof(PowerData));
		
		l_data.special_dribbling = (PowerData[])l_sds_dri.ToBuiltin(typeof(PowerData));
		
		
		
		// Runs last, so the l_data it receives already holds the branch overrides and all seven
		// power arrays.
		Teams.calcPlayerStatsLevel(l_data);	// calculate the final Level points of this player

		
		return l_data;
		
	}

	
	
	
	
	
}
