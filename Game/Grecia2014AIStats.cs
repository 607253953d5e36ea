/*
 * Builds the computer-controlled side for the Greece-named team: a fixed team strategy, a list of
 * three uniforms, and per-player stats chosen by roster index. Every member is static and each
 * call returns a new object, so callers may use them in any order. getPlayerStats first sets
 * appearance defaults. It then passes the slot's name, shirt number, profile and a per-player
 * value to Teams.calcPlayerStats and collects any special powers. Teams.calcPlayerStatsLevel runs
 * last, so that step sees every value set before it.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[System.Serializable]
public class Grecia2014AIStats {//Grecia 2014 AI Stats. 

		/// <summary>
		/// The class has only static methods; this constructor does nothing, and no instance is
		/// needed to call them.
		/// </summary>
		public Grecia2014AIStats() { //Constructor
		}
	
		/// <summary>
		/// A new TeamStrategyData is built on each call, so a caller can change the one it gets
		/// without affecting later calls. Two of the three finalization slots hold
		/// pass-and-penetration and the third holds side-center; both pre-finalization slots hold
		/// the same value.
		/// </summary>
		public static TeamStrategyData getTeamStrategyData() { //AI Team Strategy Data.
			TeamStrategyData _data = new TeamStrategyData();
			_data.formation = FormationData.FORMATION_GENERAL_4_5_1;
			_data.df_style = FormationData.FORMATION_DF_LINEA;
			_data.mf_style = FormationData.FORMATION_MF_LINEA;
			_data.fw_style = FormationData.FORMATION_FW_LINEA;
			_data.ai_aggression = 0.3f;
			_data.ai_teamwork = 0.5f;
			_data.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
			_data.finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
			_data.finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER;
			_data.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
			_data.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
			_data.team_difficulty = MatchControl.DIFFICULTY_TUTORIAL;
			return _data;
		}	
		
		/// <summary>
		/// Entry 0 is blue with white and entry 1 swaps those two colors. Entry 2 repeats entry 1
		/// field for field, so indexes 1 and 2 give the same look.
		/// </summary>
		public static UniformData[] getTeamUniformDataList_Old() {//AI Team Uniforms.
			UniformData[] _uniform = new UniformData[3];
			
			_uniform[0] = new UniformData(
					LanguageHandler.UniformeGrecia, 
					LanguageHandler.LogoGrecia, 
					UniformData.COLOR_CODE_BLUE, 
					UniformData.COLOR_CODE_WHITE, 
					UniformData.MAIN_COLOR_INDEX_BLUE);
			_uniform[1] = new UniformData(
					LanguageHandler.UniformeGrecia02, 
					LanguageHandler.LogoGrecia, 
					UniformData.COLOR_CODE_WHITE, 
					UniformData.COLOR_CODE_BLUE, 
					UniformData.MAIN_COLOR_INDEX_WHITE);
			_uniform[2] = new UniformData(
					LanguageHandler.UniformeGrecia02, 
					LanguageHandler.LogoGrecia, 
					UniformData.COLOR_CODE_WHITE, 
					UniformData.COLOR_CODE_BLUE, 
					UniformData.MAIN_COLOR_INDEX_WHITE);
			return _uniform;
		}
		
		/// <summary>
		/// _player_index is an object, so it is compared through Boo's
		/// RuntimeServices.EqualityOperator rather than ==, which on object would compare
		/// references. Slots 0 to 16 each map to one player. Any other value matches no branch, and
		/// the result then has only the appearance defaults and empty power arrays before
		/// calcPlayerStatsLevel runs.
		/// </summary>
		public static PlayerStats getPlayerStats(object _player_index) { //AI Player Stats. 
			PlayerStats _playerStats = new PlayerStats();	
			// These seven growable UnityScript Arrays collect powers by category. A branch adds
			// only to the categories its player has, and the rest stay empty.
			var _arrSpecialPassesGround = new Array();//local
			var _arrSpecialShootsGround = new Array();//local	
			var _arrSpecialShootsAir = new Array();//local
			var _arrTackles = new Array();//local
			var _arrAttackSpeed = new Array();//local
			var _arrDefenseSpeed = new Array();//local	
			var _arrDribbling = new Array();//local	
			
			// Appearance fields are set before the branches, so every slot, including an unmatched
			// index, starts from the same hair, skin and hair color.
			_playerStats.hair_model = Teams.HAIR_TYPE_DEFAULT;//HAIR_TYPE_DEFAULT.
			_playerStats.hair_texture = LanguageHandler.HairTextureIndexDefault;
			_playerStats.skin = 0;//NUMERO DE TEXTURA SERÁ DEPENDIENDO DEL TIPO DE PIEL.
			_playerStats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;//HAIR_COLOR_ID_BLACK.
			
			// Every branch passes, in this order, the name, the shirt number, a profile constant
			// and a per-player float, with _playerStats as the object to fill.
			if (RuntimeServices.EqualityOperator(_player_index, 0)) { 	//GK. GOLERO. PORTERO. 
				Teams.calcPlayerStats(
					"Karontis", 
					1,
					Teams.PROFILE_GK_DEFENDER, 
					0.60f,
					_playerStats);							
			}else if (RuntimeServices.EqualityOperator(_player_index, 1)) { //DF. DEFENSA
				Teams.calcPlayerStats(
					"Honebus", 
					20,
					Teams.PROFILE_DF_WING, 
					0.62f,
					_playerStats);							
			}else if (RuntimeServices.EqualityOperator(_player_index, 2)) { //DF.
				Teams.calcPlayerStats(
					"Manodis", 
					19,
					Teams.PROFILE_DF_CENTER, 
					0.75f,
					_playerStats);							
				// In this roster only slots 2, 7 and 10 receive powers, one each: defense speed
				// here, a ground pass for slot 7 and attack speed for slot 10.
				_arrDefenseSpeed.Add(PowerData.getDefensaVeloz());	
			}else if (RuntimeServices.EqualityOperator(_player_index, 3)) { //DF.
				Teams.calcPlayerStats(
					"Sucradis", 
					2,
					Teams.PROFILE_DF_CENTER, //PROFILE_DF_CENTER
					0.82f,
					_playerStats);						
			}else if (RuntimeServices.EqualityOperator(_player_index, 4)) { //DF.
				Teams.calcPlayerStats(
					"Tonodorus", 
					14,
					Teams.PROFILE_DF_WING, //PROFILE_DF_WING
					0.65f,
					_playerStats);							
			}else if (RuntimeServices.EqualityOperator(_player_index, 5)) { //MF. MEDIOCAMPO.
				Teams.calcPlayerStats(
					"Samofeles", 
					17,
					Teams.PROFILE_MF_DRIBBLER, //PROFILE_MF_DRIBBLER
					0.60f,
					_playerStats);	
			}else if (RuntimeServices.EqualityOperator(_player_index, 6)) { //MF.
				Teams.calcPlayerStats(
					"Katsunogenis", 
					21,
					Teams.PROFILE_MF_DEFENDER, //PROFILE_MF_DEFENDER
					0.62f,
					_playerStats);																		
			}else if (RuntimeServices.EqualityOperator(_player_index, 7)) { //MF.
				Teams.calcPlayerStats(
					"Tiodis", 
					10,
					Teams.PROFILE_MF_PASSER, //PROFILE_MF_PASSER
					0.62f,
					_playerStats);								
				_arrSpecialPassesGround.Add(PowerData.getPasePreciso());	
			}else if (RuntimeServices.EqualityOperator(_player_index, 8)) { //MF.
				Teams.calcPlayerStats(
					"Karidicles", 
					8,
					Teams.PROFILE_MF_DEFENDER, //PROFILE_MF_DEFENDER
					0.62f,
					_playerStats);	
				// This is assigned after calcPlayerStats, so 88 replaces any speed that call wrote
				// and is the value calcPlayerStatsLevel later reads.
				_playerStats.speed = 88;
			}else if (RuntimeServices.EqualityOperator(_player_index, 9)) { //MF.
				Teams.calcPlayerStats(
					"Salmidopulus", 
					12,
					Teams.PROFILE_MF_DRIBBLER, //PROFILE_MF_DRIBBLER
					0.65f,
					_playerStats);																				
			}else if (RuntimeServices.EqualityOperator(_player_index, 10)) { //FW. DELANTERO.
				Teams.calcPlayerStats(
					"Mitrumeglas", 
					9,
					Teams.PROFILE_FW_DRIBBLER_SHOOTER, //PROFILE_FW_DRIBBLER_SHOOTER
					0.88f,
					_playerStats);		
				_arrAttackSpeed.Add(PowerData.getAtacanteVeloz());					
			}else if (RuntimeServices.EqualityOperator(_player_index, 11)) { //DF.
				Teams.calcPlayerStats(
					"Cristopulus", 
					4,
					Teams.PROFILE_DF_CENTER,  //PROFILE_DF_CENTER
					0.60f,
					_playerStats);														
			}else if (RuntimeServices.EqualityOperator(_player_index, 12)) { //MF.
				Teams.calcPlayerStats(
					"Pasthogulus", 
					16,
					Teams.PROFILE_MF_SHOOTER, //PROFILE_MF_SHOOTER
					0.56f,
					_playerStats);												
			}else if (RuntimeServices.EqualityOperator(_player_index, 13)) { //MF.
				Teams.calcPlayerStats(
					"Konegas", 
					18,
					Teams.PROFILE_MF_DRIBBLER,
					0.62f,
					_playerStats);	
			}else if (RuntimeServices.EqualityOperator(_player_index, 14)) { //FW.
				Teams.calcPlayerStats(
					"Kalinapidis", 
					9,
					Teams.PROFILE_FW_SHOOTER, //PROFILE_FW_SHOOTER
					0.60f,
					_playerStats);	
			}else if (RuntimeServices.EqualityOperator(_player_index, 15)) { //FW.
				Teams.calcPlayerStats(
					"Lukanoges", 
					7,
					Teams.PROFILE_FW_SHOOTER, //PROFILE_FW_SHOOTER
					0.58f,
					_playerStats);													
			}else if (RuntimeServices.EqualityOperator(_player_index, 16)) { //GK.
				Teams.calcPlayerStats(
					"Gunis", 
					24,
					Teams.PROFILE_GK_STOPPER, //PROFILE_GK_STOPPER
					0.58f,
					_playerStats);											
			}

			//Special Powers.
			_playerStats.special_passes_ground = _arrSpecialPassesGround.ToBuiltin(typeof(PowerData)) as PowerData[];	
			// Each conversion turns a category Array into a PowerData[] through ToBuiltin, and an
			// Array with nothing added becomes a zero-length array. special_attack_boost is not
			// assigned here and keeps the empty array PlayerStats gives it.
			_playerStats.special_shoots_ground = _arrSpecialShootsGround.ToBuiltin(typeof(PowerData)) as PowerData[];	
			_playerStats.special_shoots_air = _arrSpecialShootsAir.ToBuiltin(typeof(PowerData)) as PowerData[];	
			_playerStats.special_tackles = _arrTackles.ToBuiltin(typeof(PowerData)) as PowerData[];			
			_playerStats.special_attack_speed = _arrAttackSpeed.ToBuiltin(typeof(PowerData)) as PowerData[];							
			_playerStats.special_defense_speed = _arrDefenseSpeed.ToBuiltin(typeof(PowerData)) as PowerData[];
			_playerStats.special_dribbling = _arrDribbling.ToBuiltin(typeof(PowerData)) as PowerData[];										

			// This call comes after every override and power list is in place, so whatever it
			// derives reflects the final values.
			Teams.calcPlayerStatsLevel(_playerStats);
									
			return _playerStats;	
		}
}
