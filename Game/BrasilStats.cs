/*
 * Holds the fixed data for one team: an AI strategy record, three uniforms and per-player stats
 * selected by roster index. Brasil2014AIStats inherits this class, so its static uniform and
 * player methods return exactly this data. getPlayerStats sets the hair defaults, runs at most one
 * index branch that calls Teams.calcPlayerStats and adds overrides and powers, then converts the
 * power lists and calls Teams.calcPlayerStatsLevel. Each call builds a new object and no state is
 * shared.
 */
using UnityEngine;

[System.Serializable]
public class BrasilStats {	
	
	/// <summary>
	/// Every call returns a new record. Brasil2014AIStats hides this method with its own version,
	/// so calls made through that class name get the easier strategy.
	/// </summary>
	public static TeamStrategyData getTeamStrategyData() {
		TeamStrategyData l_data = new TeamStrategyData();
		
		
		l_data.formation		= FormationData.FORMATION_GENERAL_4_3_3;
		l_data.df_style			= FormationData.FORMATION_DF_LINEA;
		l_data.mf_style			= FormationData.FORMATION_MF_A;
		l_data.fw_style			= FormationData.FORMATION_FW_LINEA;

		l_data.ai_aggression	= 0.8f;
        l_data.ai_teamwork      = 0.8f;
		
		// All three finalization slots hold side-center, so the team gets the same finalization
		// whichever slot is read.
		l_data.finalization_strategy01	= AITeamStrategy.FINALIZATION_SIDE_CENTER;	
		l_data.finalization_strategy02	= AITeamStrategy.FINALIZATION_SIDE_CENTER;
		l_data.finalization_strategy03	= AITeamStrategy.FINALIZATION_SIDE_CENTER;
		
		l_data.pre_finalization_strategy01	= AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		l_data.pre_finalization_strategy02	= AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		
		// Normal difficulty here, against easy in the Brasil2014AIStats version of the strategy.
		l_data.team_difficulty	= MatchControl.DIFFICULTY_NORMAL;
		
		return l_data;	
		
	}
	
	
	
	
	
	/// <summary>
	/// Yellow with green marked yellow, then green with yellow marked green; the main color index
	/// always matches the first code. The third entry duplicates the second, so indexes 1 and 2
	/// give the same kit.
	/// </summary>
	public static UniformData[] getTeamUniformDataList_Old() {
	
		UniformData[] l_list = 
			new UniformData[] {
				new UniformData(LanguageHandler.UniformeBrasil, LanguageHandler.LogoBrasil, UniformData.COLOR_CODE_YELLOW, UniformData.COLOR_CODE_GREEN, UniformData.MAIN_COLOR_INDEX_YELLOW),
				new UniformData(LanguageHandler.UniformeBrasil02, LanguageHandler.LogoBrasil, UniformData.COLOR_CODE_GREEN, UniformData.COLOR_CODE_YELLOW, UniformData.MAIN_COLOR_INDEX_GREEN),
				new UniformData(LanguageHandler.UniformeBrasil02, LanguageHandler.LogoBrasil, UniformData.COLOR_CODE_GREEN, UniformData.COLOR_CODE_YELLOW, UniformData.MAIN_COLOR_INDEX_GREEN)
			};

		return l_list;	
		
	}
	
	
	
	
	
	
	
	
	/// <summary>
	/// _player_index is compared through Boo's runtime equality against the ints 0 to 16. No match
	/// leaves only the hair defaults, empty power arrays and the level calculation.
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
		// Hair model, texture and color start at their defaults for every player; no branch in
		// this file changes them.
		l_data.hair_texture = LanguageHandler.HairTextureIndexDefault;		
		
		// Unlike ArgentinaStats, skin is never assigned here, so it keeps the value PlayerStats
		// starts with.
		l_data.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
		
		

		
		// Each branch calls Teams.calcPlayerStats with a name, a number, a profile and an overall
		// factor. Any assignment after it in the same branch replaces what that call wrote into
		// the same field.
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 0)) {
			// JOAO CARLO
			Teams.calcPlayerStats("Joao Carlo", 1, Teams.PROFILE_GK_FULL, 0.88f, l_data);	// calculated overall		
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 1)) {			
			// MARCIAL
			Teams.calcPlayerStats("Marcial", 3, Teams.PROFILE_DF_WING, 0.78f, l_data);	// calculated overall			
			// Pass is set to 73 after the profile call, so this value is the one kept.
			l_data.pass = 73;
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 2)) {
			// THIAGO SALINAS
			Teams.calcPlayerStats("T. Salinas", 2, Teams.PROFILE_DF_CENTER, 0.88f, l_data);	// calculated overall
			// Besides a jump of 90, this player gets three powers in three different lists: pass,
			// tackle and defense speed.
			l_data.jump = 90;
			l_spp_list.Add(PowerData.getPasePreciso());
			l_st_list.Add(PowerData.getBarridaArrolladora());
			l_sds_list.Add(PowerData.getDefensaVeloz());	
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 3)) {
			// DANIEL LUA
			Teams.calcPlayerStats("Daniel Lua", 4, Teams.PROFILE_DF_CENTER, 0.84f, l_data);	// calculated overall
			l_spp_list.Add(PowerData.getPasePreciso());
			l_st_list.Add(PowerData.getBarridaArrolladora());
			l_sds_list.Add(PowerData.getDefensaVeloz());
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 4)) {			
			// DAVID ALDO
			Teams.calcPlayerStats("David Aldo", 5, Teams.PROFILE_DF_WING, 0.76f, l_data);	// calculated overall
			l_data.jump = 90;
			l_spp_list.Add(PowerData.getPasePreciso());
			l_sds_list.Add(PowerData.getDefensaVeloz());

		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 5)) {
			// LEO GONZALO			
			Teams.calcPlayerStats("Leo Gonzalo", 7, Teams.PROFILE_MF_DEFENDER, 0.84f, l_data);	// calculated overall			
			l_data.jump = 80;

		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 6)) {			
			// PAULERO
			Teams.calcPlayerStats("Paulero", 8, Teams.PROFILE_MF_PASSER, 0.80f, l_data);	// calculated overall
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 7)) {
			// OMAR			
			Teams.calcPlayerStats("Omar", 6, Teams.PROFILE_MF_DRIBBLER, 0.92f, l_data);	// calculated overall
			// Omar's three powers go to three separate lists (ground shot, dribbling, attack
			// speed), so each lands in a different PlayerStats array.
			l_ssg_list.Add(PowerData.getRemateExplosivo());
			l_sds_dri.Add(PowerData.getDribleBici());
			l_sas_list.Add(PowerData.getAtacanteVeloz());
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 8)) {			
			// NEIRA
			Teams.calcPlayerStats("Neira", 10, Teams.PROFILE_FW_DRIBBLER_SHOOTER, 0.97f, l_data);	// calculated overall
			// Neira gets five powers, the most of any player here. This is also the only branch in
			// the file that fills l_ssa_list, so every other player ends with an empty
			// special_shoots_air.
			l_spp_list.Add(PowerData.getPasePreciso());
			l_sds_dri.Add(PowerData.getDribleBici());
			l_sas_list.Add(PowerData.getAtacanteVeloz());
			l_ssg_list.Add(PowerData.getRemateExplosivo());
			l_ssa_list.Add(PowerData.getChilena());					
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 9)) {
			// FREIRE
			Teams.calcPlayerStats("Freire", 11, Teams.PROFILE_FW_DRIBBLER_PASSER, 0.82f, l_data);	// calculated overall
			// Dribbling is fixed at 83 after the profile call, overriding what calcPlayerStats
			// wrote.
			l_data.dribbling = 83;
			l_ssg_list.Add(PowerData.getRemateEspecial());			
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 10)) {
			// HUME
			Teams.calcPlayerStats("Hume", 9, Teams.PROFILE_FW_DRIBBLER_SHOOTER, 0.92f, l_data);	// calculated overall
			l_data.jump = 90;
			l_ssg_list.Add(PowerData.getRemateExplosivo());			
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 11)) {
			// DANTOS
			Teams.calcPlayerStats("Dantos", 12, Teams.PROFILE_DF_CENTER, 0.83f, l_data);	// calculated overall
		}		
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 12)) {
			// MIGUEL
			Teams.calcPlayerStats("Miguel", 13, Teams.PROFILE_DF_WING, 0.8f, l_data);	// calculated overall
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 13)) {			
			// FERNANDEZ
			Teams.calcPlayerStats("Fernandez", 14, Teams.PROFILE_MF_SHOOTER, 0.81f, l_data);	// calculated overall
		}		
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 14)) {			
			// HERNANDO
			Teams.calcPlayerStats("Hernando", 15, Teams.PROFILE_MF_DRIBBLER, 0.83f, l_data);	// calculated overall
			l_data.jump = 90;
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 15)) {
			// JOSE
			Teams.calcPlayerStats("Jose", 16, Teams.PROFILE_FW_SHOOTER, 0.8f, l_data);	// calculated overall
			l_data.speed = 80;
		}				
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_player_index, 16)) {
			// ANDERSON
			Teams.calcPlayerStats("Anderson", 17, Teams.PROFILE_GK_DEFENDER, 0.8f, l_data);	// calculated overall
		}
		
		
		
		// An empty list still converts to a zero-length PowerData[], so every array field is
		// assigned for every index, matched or not.
		l_data.special_passes_ground = (PowerData[])l_spp_list.ToBuiltin(typeof(PowerData));
		
		l_data.special_shoots_ground = (PowerData[])l_ssg_list.ToBuiltin(typeof(PowerData));
		
		l_data.special_shoots_air = (PowerData[])l_ssa_list.ToBuiltin(typeof(PowerData));
		
		l_data.special_tackles = (PowerData[])l_st_list.ToBuiltin(typeof(PowerData));
		
		l_data.special_attack_speed = (PowerData[])l_sas_list.ToBuiltin(typeof(PowerData));
		
		l_data.special_defense_speed = (PowerData[])l_sds_list.ToBuiltin(typeof(PowerData));
		
		l_data.special_dribbling = (PowerData[])l_sds_dri.ToBuiltin(typeof(PowerData));
		
		
		
		// Runs after every override and power array is in place, so the l_data it receives is
		// complete.
		Teams.calcPlayerStatsLevel(l_data);	// calculate the final Level points of this player

		
		return l_data;
		
	}

	
	
	
	
	
}
