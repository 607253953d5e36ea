/*
 * Builds the computer-controlled side for the Holland-named team in the same shape as the other
 * team classes: a static strategy, three uniforms, and per-player stats chosen by roster index 0
 * to 16. getPlayerStats sets hair defaults, fills the slot through Teams.calcPlayerStats, and then
 * overwrites single attributes on five slots. It also gathers special powers for many slots,
 * converts the power lists to arrays and calls Teams.calcPlayerStatsLevel last.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[System.Serializable]
public class Holanda2014AIStats {//Holanda 2014 AI Stats. 

		/// <summary>
		/// The class has only static methods; this constructor does nothing.
		/// </summary>
		public Holanda2014AIStats() { //Constructor
		}
	
		/// <summary>
		/// Sets a 4-4-2 with a diamond midfield, aggression 0.9 and teamwork 0.8, the highest of
		/// the three team classes shown. The three finalization slots each hold a different
		/// strategy. Difficulty is normal here, while the other two teams use tutorial.
		/// </summary>
		public static TeamStrategyData getTeamStrategyData() { //AI Team Strategy Data.
			TeamStrategyData _data = new TeamStrategyData();
			_data.formation = FormationData.FORMATION_GENERAL_4_4_2;
			_data.df_style = FormationData.FORMATION_DF_LINEA;
			_data.mf_style = FormationData.FORMATION_MF_ROMBO;
			_data.fw_style = FormationData.FORMATION_FW_LINEA;
			_data.ai_aggression = 0.9f;
			_data.ai_teamwork = 0.8f;
			_data.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
			_data.finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_FILTERING;
			_data.finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER;
			_data.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
			_data.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
			_data.team_difficulty = MatchControl.DIFFICULTY_NORMAL;
			return _data;
		}	
		
		/// <summary>
		/// Entry 0 is white with orange, and entries 1 and 2 are both orange with white, so index 0
		/// is the only white-first uniform.
		/// </summary>
		public static UniformData[] getTeamUniformDataList_Old() {//AI Team Uniforms.
			UniformData[] _uniform = new UniformData[3];
			
			_uniform[0] = new UniformData(
					LanguageHandler.UniformeHolanda02, 
					LanguageHandler.LogoHolanda, 
					UniformData.COLOR_CODE_WHITE, 
					UniformData.COLOR_CODE_ORANGE, 
					UniformData.MAIN_COLOR_INDEX_WHITE);
			_uniform[1] = new UniformData(
					LanguageHandler.UniformeHolanda, 
					LanguageHandler.LogoHolanda, 
					UniformData.COLOR_CODE_ORANGE, 
					UniformData.COLOR_CODE_WHITE, 
					UniformData.MAIN_COLOR_INDEX_ORANGE);
			_uniform[2] = new UniformData(
					LanguageHandler.UniformeHolanda, 
					LanguageHandler.LogoHolanda, 
					UniformData.COLOR_CODE_ORANGE, 
					UniformData.COLOR_CODE_WHITE, 
					UniformData.MAIN_COLOR_INDEX_ORANGE);
			return _uniform;
		}
		
		/// <summary>
		/// _player_index is an object and is compared by value through
		/// RuntimeServices.EqualityOperator. An index outside 0 to 16 matches no branch and yields
		/// a player with only hair defaults and empty power arrays.
		/// </summary>
		public static PlayerStats getPlayerStats(object _player_index) { //AI Player Stats. 
			PlayerStats _playerStats = new PlayerStats();	
			// One slot may add to several of these lists. For example, slot 10 adds to dribbling,
			// attack speed, ground shots and air shots, which leaves four lists of length 1 for
			// that player.
			var _arrSpecialPassesGround = new Array();//local
			var _arrSpecialShootsGround = new Array();//local	
			var _arrSpecialShootsAir = new Array();//local
			var _arrTackles = new Array();//local
			var _arrAttackSpeed = new Array();//local
			var _arrDefenseSpeed = new Array();//local	
			var _arrDribbling = new Array();//local	
			
			_playerStats.hair_model = Teams.HAIR_TYPE_DEFAULT;//HAIR_TYPE_DEFAULT.
			_playerStats.hair_texture = LanguageHandler.HairTextureIndexDefault;
			_playerStats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;//HAIR_COLOR_ID_BLACK.
			
			// Every branch calls calcPlayerStats with the name, shirt number, profile constant, a
			// per-player float and the object to fill, in that order.
			if (RuntimeServices.EqualityOperator(_player_index, 0)) { 	//GK. GOLERO. PORTERO. 
				Teams.calcPlayerStats(
					"Celingsson", 
					1,
					Teams.PROFILE_GK_FULL, 
					0.92f,
					_playerStats);							
			}else if (RuntimeServices.EqualityOperator(_player_index, 1)) { //DF. DEFENSA
				Teams.calcPlayerStats(
					"Blakend", 
					3,
					Teams.PROFILE_DF_WING, 
					0.85f,
					_playerStats);				
				// Each Add appends to its own category list, and no list is read until the
				// conversions after the branches, so the order of Adds within a branch does not
				// change the result.
				_arrDefenseSpeed.Add(PowerData.getDefensaVeloz());	
				_arrSpecialPassesGround.Add(PowerData.getPasePreciso());
			}else if (RuntimeServices.EqualityOperator(_player_index, 2)) { //DF.
				Teams.calcPlayerStats(
					"Imdeer", 
					2,
					Teams.PROFILE_DF_CENTER, 
					0.92f,
					_playerStats);		
				// This is set after calcPlayerStats, so 90 replaces any jump that call wrote.
				// Slots 4, 5 and 14 override jump in the same way, and slot 15 overrides speed.
				_playerStats.jump = 90;						
				// Slots 2, 3 and 5 all receive this tackle power, and no other slot adds to the
				// tackle list.
				_arrTackles.Add(PowerData.getBarridaArrolladora());					
				_arrDefenseSpeed.Add(PowerData.getDefensaVeloz());					
			}else if (RuntimeServices.EqualityOperator(_player_index, 3)) { //DF.
				Teams.calcPlayerStats(
					"Vllong", 
					4,
					Teams.PROFILE_DF_CENTER, 
					0.89f,
					_playerStats);							
				_arrTackles.Add(PowerData.getBarridaArrolladora());					
			}else if (RuntimeServices.EqualityOperator(_player_index, 4)) { //DF.
				Teams.calcPlayerStats(
					"Jemnet", 
					5,
					Teams.PROFILE_DF_WING, 
					0.82f,
					_playerStats);			
				_playerStats.jump = 90;					
				_arrDefenseSpeed.Add(PowerData.getDefensaVeloz());	
			}else if (RuntimeServices.EqualityOperator(_player_index, 5)) { //DF.
				Teams.calcPlayerStats(
					"Doverj", 
					7,
					Teams.PROFILE_DF_CENTER,  //PROFILE_DF_CENTER
					0.88f,
					_playerStats);	
				_playerStats.jump = 80;
				_arrSpecialPassesGround.Add(PowerData.getPasePreciso());
				_arrTackles.Add(PowerData.getBarridaArrolladora());					
			}else if (RuntimeServices.EqualityOperator(_player_index, 6)) { //MF. MEDIOCAMPO.
				Teams.calcPlayerStats(
					"Dajnag", 
					8,
					Teams.PROFILE_MF_PASSER, 
					0.93f,
					_playerStats);						
			}else if (RuntimeServices.EqualityOperator(_player_index, 7)) { //MF.
				Teams.calcPlayerStats(
					"De Gomez", 
					6,
					Teams.PROFILE_MF_SHOOTER, //PROFILE_MF_SHOOTER
					0.86f,
					_playerStats);								
				_arrDribbling.Add(PowerData.getDribleBici());																	
			}else if (RuntimeServices.EqualityOperator(_player_index, 8)) { //MF.
				Teams.calcPlayerStats(
					"Schnajteeng", 
					10,
					Teams.PROFILE_MF_PASSER, 
					0.91f,
					_playerStats);						
				_arrSpecialPassesGround.Add(PowerData.getPasePreciso());
				_arrDribbling.Add(PowerData.getDribleBici());	
				_arrSpecialShootsGround.Add(PowerData.getRemateEspecial());							
			}else if (RuntimeServices.EqualityOperator(_player_index, 9)) { //MF.
				// Slot 9 passes 0.98, the highest per-player value in this roster, and receives
				// three powers in different categories.
				Teams.calcPlayerStats(
					"Rughens", 
					11,
					Teams.PROFILE_FW_DRIBBLER_SHOOTER, //PROFILE_FW_DRIBBLER_SHOOTER
					0.98f,
					_playerStats);		
				_arrDribbling.Add(PowerData.getDribleBici());
				_arrAttackSpeed.Add(PowerData.getAtacanteVeloz());					
				_arrSpecialShootsGround.Add(PowerData.getRemateExplosivo());				
			}else if (RuntimeServices.EqualityOperator(_player_index, 10)) { //FW. DELANTERO.
				Teams.calcPlayerStats(
					"Von Peareen", 
					9,
					Teams.PROFILE_FW_SHOOTER,
					0.95f,
					_playerStats);		
				_arrDribbling.Add(PowerData.getDribleBici());
				_arrAttackSpeed.Add(PowerData.getAtacanteVeloz());	
				_arrSpecialShootsGround.Add(PowerData.getRemateEspecial());				
				// Only slot 10 adds an air-shot power, so every other slot ends with an empty
				// special_shoots_air.
				_arrSpecialShootsAir.Add(PowerData.getChilena());						
			}else if (RuntimeServices.EqualityOperator(_player_index, 11)) { 	//DF.
				Teams.calcPlayerStats(
					"Kuipper", 
					12,
					Teams.PROFILE_DF_CENTER,  //PROFILE_DF_CENTER
					0.73f,
					_playerStats);																				
			}else if (RuntimeServices.EqualityOperator(_player_index, 12)) { //MF.
				Teams.calcPlayerStats(
					"Wansdengum", 
					13,
					Teams.PROFILE_MF_PASSER, //PROFILE_MF_PASSER
					0.82f,
					_playerStats);																																		
			}else if (RuntimeServices.EqualityOperator(_player_index, 13)) { //MF.
				Teams.calcPlayerStats(
					"Frahus", 
					14,
					Teams.PROFILE_MF_SHOOTER,
					0.84f,
					_playerStats);																				
			}else if (RuntimeServices.EqualityOperator(_player_index, 14)) { //FW.
				Teams.calcPlayerStats(
					"Hamdiloor", 
					15,
					Teams.PROFILE_FW_DRIBBLER_SHOOTER,
					0.79f,
					_playerStats);		
				_playerStats.jump = 90;					
			}else if (RuntimeServices.EqualityOperator(_player_index, 15)) { //FW.
				Teams.calcPlayerStats(
					"Posler", 
					16,
					Teams.PROFILE_FW_SHOOTER, //PROFILE_FW_SHOOTER
					0.87f,
					_playerStats);
				// This is assigned after calcPlayerStats, so 80 is the speed that
				// calcPlayerStatsLevel later reads for this slot.
				_playerStats.speed = 80;							
			}else if (RuntimeServices.EqualityOperator(_player_index, 16)) { //GK.
				Teams.calcPlayerStats(
					"Vonk", 
					17,
					Teams.PROFILE_GK_FULL,
					0.87f,
					_playerStats);	
								
			}

			//Special Powers.
			_playerStats.special_passes_ground = _arrSpecialPassesGround.ToBuiltin(typeof(PowerData)) as PowerData[];	
			// ToBuiltin turns each category Array into a PowerData[], and a category with no Adds
			// becomes a zero-length array. special_attack_boost is left at PlayerStats' empty
			// default.
			_playerStats.special_shoots_ground = _arrSpecialShootsGround.ToBuiltin(typeof(PowerData)) as PowerData[];	
			_playerStats.special_shoots_air = _arrSpecialShootsAir.ToBuiltin(typeof(PowerData)) as PowerData[];	
			_playerStats.special_tackles = _arrTackles.ToBuiltin(typeof(PowerData)) as PowerData[];			
			_playerStats.special_attack_speed = _arrAttackSpeed.ToBuiltin(typeof(PowerData)) as PowerData[];							
			_playerStats.special_defense_speed = _arrDefenseSpeed.ToBuiltin(typeof(PowerData)) as PowerData[];
			_playerStats.special_dribbling = _arrDribbling.ToBuiltin(typeof(PowerData)) as PowerData[];										

			// This runs last, after every jump and speed override and every power list is set.
			Teams.calcPlayerStatsLevel(_playerStats);
									
			return _playerStats;	
		}
}
