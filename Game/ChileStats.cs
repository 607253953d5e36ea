/*
 * Holds the fixed data for one team: an AI strategy, three uniforms and per-player stats for
 * roster indexes 0 to 15. getPlayerStats sets hair defaults, runs the single branch matching the
 * index, and converts the collected power lists to arrays. It finishes with
 * Teams.calcPlayerStatsLevel. Specials here come from PowerData.getPower with SPECIAL_ID constants
 * instead of the named getters used by the other team files. Each call returns new objects and
 * nothing is shared between calls.
 */
using UnityEngine;

[System.Serializable]
public class ChileStats {	
	
	/// <summary>
	/// A new record is built on every call, so callers can modify it freely.
	/// </summary>
	public static TeamStrategyData getTeamStrategyData() {
		TeamStrategyData l_data = new TeamStrategyData();
		
		
		l_data.formation		= FormationData.FORMATION_GENERAL_4_3_3;
		l_data.df_style			= FormationData.FORMATION_DF_LINEA;
		l_data.mf_style			= FormationData.FORMATION_MF_A;
		l_data.fw_style			= FormationData.FORMATION_FW_LINEA;

		l_data.ai_aggression	= 0.5f; 	// Medium agression
        l_data.ai_teamwork      = 0.5f;     // Medium teamwork
		
		l_data.finalization_strategy01	= AITeamStrategy.FINALIZATION_SIDE_CENTER;	
		// Shooting from outside appears only in this team's strategy among these files; it sits in
		// the second slot, between side-center and pass filtering.
		l_data.finalization_strategy02	= AITeamStrategy.FINALIZATION_SHOOT_FROM_OUTSIDE;
		l_data.finalization_strategy03	= AITeamStrategy.FINALIZATION_PASS_FILTERING;
		
		l_data.pre_finalization_strategy01	= AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		l_data.pre_finalization_strategy02	= AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		
		// Easy difficulty, paired with the 0.5 aggression and teamwork above.
		l_data.team_difficulty	= MatchControl.DIFFICULTY_EASY;
		
		return l_data;	
		
	}
	
	
	
	
	
	/// <summary>
	/// Red with white marked red, then blue with white marked blue; the main color index follows
	/// the first code in each entry. The third entry repeats the second, so indexes 1 and 2 produce
	/// the same kit.
	/// </summary>
	public static UniformData[] getTeamUniformDataList_Old() {
	
		UniformData[] l_list = 
			new UniformData[] {
				new UniformData(LanguageHandler.UniformeChile, LanguageHandler.LogoChile, UniformData.COLOR_CODE_RED, UniformData.COLOR_CODE_WHITE, UniformData.MAIN_COLOR_INDEX_RED),
				new UniformData(LanguageHandler.UniformeChile02, LanguageHandler.LogoChile, UniformData.COLOR_CODE_BLUE, UniformData.COLOR_CODE_WHITE, UniformData.MAIN_COLOR_INDEX_BLUE),
				new UniformData(LanguageHandler.UniformeChile02, LanguageHandler.LogoChile, UniformData.COLOR_CODE_BLUE, UniformData.COLOR_CODE_WHITE, UniformData.MAIN_COLOR_INDEX_BLUE)
			};

		return l_list;	
		
	}
	
	
	
	
	
	
	
	
	/// <summary>
	/// Indexes 0 to 15 are handled, one fewer than the other team files. Any other value leaves
	/// l_data with only the hair defaults, empty power arrays and the level calculation.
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
		// Hair defaults are set before the branches and no branch in this file overrides them;
		// skin is never assigned here.
		l_data.hair_texture = LanguageHandler.HairTextureIndexDefault;		
		
		l_data.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
		
		

		
		// Each branch hands a name, a number, a profile and an overall factor to
		// Teams.calcPlayerStats. Later lines in the branch overwrite what it wrote to the same
		// fields.
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 0)) {
			// BRAULIO
			Teams.calcPlayerStats("Braulio", 1, Teams.PROFILE_GK_FULL, 0.8f, l_data);	// calculated overall		
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 1)) {			
			// MENERA
			Teams.calcPlayerStats("Menera", 3, Teams.PROFILE_DF_WING, 0.81f, l_data);	// calculated overall			
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 2)) {
			// JAMAS
			Teams.calcPlayerStats("Jamas", 2, Teams.PROFILE_DF_CENTER, 0.69f, l_data);	// calculated overall
			// The tackle power is fetched by id through PowerData.getPower rather than a named
			// getter; three defenders and midfielders get this same id.
			l_st_list.Add(PowerData.getPower(PowerData.SPECIAL_ID_TACKLE_L0));
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 3)) {
			// GONZAGA 
			Teams.calcPlayerStats("Gonzaga", 4, Teams.PROFILE_DF_CENTER, 0.75f, l_data);	// calculated overall
			l_st_list.Add(PowerData.getPower(PowerData.SPECIAL_ID_TACKLE_L0));
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 4)) {			
			// ISLERO
			Teams.calcPlayerStats("Islero", 5, Teams.PROFILE_DF_WING, 0.85f, l_data);	// calculated overall
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 5)) {
			// MENDEZ
			Teams.calcPlayerStats("Mendez", 10, Teams.PROFILE_MF_DEFENDER, 0.82f, l_data);	// calculated overall			
			l_st_list.Add(PowerData.getPower(PowerData.SPECIAL_ID_TACKLE_L0));
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 6)) {			
			// DIES
			Teams.calcPlayerStats("Dies", 7, Teams.PROFILE_MF_PASSER, 0.76f, l_data);	// calculated overall
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 7)) {
			// VITALES
			Teams.calcPlayerStats("Vitales", 8, Teams.PROFILE_MF_PASSER, 0.88f, l_data);	// calculated overall
			// Vitales is the only player here with two powers: one ground shot and one tackle,
			// each in its own list.
			l_ssg_list.Add(PowerData.getPower(PowerData.SPECIAL_ID_SHOOT_L0));
			l_st_list.Add(PowerData.getPower(PowerData.SPECIAL_ID_TACKLE_L0));					
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 8)) {			
			// SUAREZ
			Teams.calcPlayerStats("Suarez", 9, Teams.PROFILE_FW_DRIBBLER_PASSER, 0.88f, l_data);	// calculated overall
			// Speed 93 is written after the profile call, so it replaces the profile's value for
			// Suarez.
			l_data.speed = 93;						
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 9)) {	
			// PARADA 
			Teams.calcPlayerStats("Parada", 17, Teams.PROFILE_FW_DRIBBLER_SHOOTER, 0.73f, l_data);	// calculated overall			
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 10)) {			
			// VERGEL 
			Teams.calcPlayerStats("Vergel", 11, Teams.PROFILE_FW_DRIBBLER_PASSER, 0.83f, l_data);	// calculated overall						
		}
		// A second if chain starts here for indexes 11 to 15. A given index matches at most one of
		// the literals 0 to 15, so still at most one calcPlayerStats call runs.
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 11)) {
			// GOENAGA
			Teams.calcPlayerStats("Goenaga", 12, Teams.PROFILE_DF_CENTER, 0.62f, l_data);	// calculated overall
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 12)) {			
			// VALENCIA
			Teams.calcPlayerStats("Valencia", 15, Teams.PROFILE_MF_DRIBBLER, 0.74f, l_data);	// calculated overall
		}		
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 13)) {			
			// PINEDA
			Teams.calcPlayerStats("Pineda", 17, Teams.PROFILE_FW_SHOOTER, 0.75f, l_data);	// calculated overall
		}				
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 14)) {			
			// CARMELO
			Teams.calcPlayerStats("Carmelo", 16, Teams.PROFILE_MF_PASSER, 0.7f, l_data);	// calculated overall
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 15)) {
			// GRACIA
			Teams.calcPlayerStats("Gracia", 18, Teams.PROFILE_GK_DEFENDER, 0.7f, l_data);	// calculated overall
		}
		
		
		
		// Lists that received nothing become zero-length arrays, so every power field is set for
		// every index.
		l_data.special_passes_ground = (PowerData[])l_spp_list.ToBuiltin(typeof(PowerData));
		
		l_data.special_shoots_ground = (PowerData[])l_ssg_list.ToBuiltin(typeof(PowerData));
		
		l_data.special_shoots_air = (PowerData[])l_ssa_list.ToBuiltin(typeof(PowerData));
		
		l_data.special_tackles = (PowerData[])l_st_list.ToBuiltin(typeof(PowerData));
		
		l_data.special_attack_speed = (PowerData[])l_sas_list.ToBuiltin(typeof(PowerData));
		
		l_data.special_defense_speed = (PowerData[])l_sds_list.ToBuiltin(typeof(PowerData));
		
		l_data.special_dribbling = (PowerData[])l_sds_dri.ToBuiltin(typeof(PowerData));
		
		
		
		// Runs after all overrides and power arrays are assigned, so the l_data it gets is the
		// finished player.
		Teams.calcPlayerStatsLevel(l_data);	// calculate the final Level points of this player

		
		return l_data;
		
	}

	
	
	
	
	
}
