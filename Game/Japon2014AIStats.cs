/*
 * Builds the computer-controlled side for the Japan-named team: a static strategy, three uniforms,
 * and per-player stats chosen by roster index 0 to 16. getPlayerStats sets skin and hair defaults,
 * fills the slot through Teams.calcPlayerStats and adds special powers for three slots. It then
 * converts the power lists to arrays and calls Teams.calcPlayerStatsLevel last. No slot here
 * overrides a single attribute after the fill call.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[System.Serializable]
public class Japon2014AIStats {//Japon 2014 AI Stats. 

		/// <summary>
		/// The class has only static methods; this constructor does nothing.
		/// </summary>
		public Japon2014AIStats() { //Constructor
		}
	
		/// <summary>
		/// Sets a 4-4-2 with a flat midfield and the FW_I forward style. Aggression and teamwork
		/// are 0.5 and 0.6, and difficulty is tutorial.
		/// </summary>
		public static TeamStrategyData getTeamStrategyData() { //AI Team Strategy Data.
			TeamStrategyData _data = new TeamStrategyData();
			_data.formation = FormationData.FORMATION_GENERAL_4_4_2;
			_data.df_style = FormationData.FORMATION_DF_LINEA;
			_data.mf_style = FormationData.FORMATION_MF_LINEA;
			_data.fw_style = FormationData.FORMATION_FW_I;
			_data.ai_aggression = 0.5f;
			_data.ai_teamwork = 0.6f;
			_data.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
			_data.finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
			_data.finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER;
			_data.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
			_data.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
			_data.team_difficulty = MatchControl.DIFFICULTY_TUTORIAL;
			return _data;
		}	
		
		/// <summary>
		/// Entry 0 is white with blue, and entries 1 and 2 are both blue with white, so indexes 1
		/// and 2 give the same look.
		/// </summary>
		public static UniformData[] getTeamUniformDataList_Old() {//AI Team Uniforms.
			UniformData[] _uniform = new UniformData[3];
			
			_uniform[0] = new UniformData(
					LanguageHandler.UniformeJapon, 
					LanguageHandler.LogoJapon, 
					UniformData.COLOR_CODE_WHITE, 
					UniformData.COLOR_CODE_BLUE, 
					UniformData.MAIN_COLOR_INDEX_WHITE);
			_uniform[1] = new UniformData(
					LanguageHandler.UniformeJapon02, 
					LanguageHandler.LogoJapon, 
					UniformData.COLOR_CODE_BLUE, 
					UniformData.COLOR_CODE_WHITE, 
					UniformData.MAIN_COLOR_INDEX_BLUE);
			_uniform[2] = new UniformData(
					LanguageHandler.UniformeJapon02, 
					LanguageHandler.LogoJapon, 
					UniformData.COLOR_CODE_BLUE, 
					UniformData.COLOR_CODE_WHITE, 
					UniformData.MAIN_COLOR_INDEX_BLUE);			
			return _uniform;
		}
		
		/// <summary>
		/// _player_index is an object and is compared by value through
		/// RuntimeServices.EqualityOperator rather than by reference. An index outside 0 to 16
		/// matches no branch, and the player keeps only the defaults set below and empty power
		/// arrays.
		/// </summary>
		public static PlayerStats getPlayerStats(object _player_index) { //AI Player Stats. 
			PlayerStats _playerStats = new PlayerStats();	
			// The seven category lists start empty, and a branch adds only to the categories its
			// player has.
			var _arrSpecialPassesGround = new Array();//local
			var _arrSpecialShootsGround = new Array();//local	
			var _arrSpecialShootsAir = new Array();//local
			var _arrTackles = new Array();//local
			var _arrAttackSpeed = new Array();//local
			var _arrDefenseSpeed = new Array();//local	
			var _arrDribbling = new Array();//local	
			
			_playerStats.hair_model = Teams.HAIR_TYPE_DEFAULT;//HAIR_TYPE_DEFAULT.
			_playerStats.hair_texture = LanguageHandler.HairTextureIndexDefault;
			// Skin and hair are set before the branches, so every slot, matched or not, starts
			// from the same appearance values.
			_playerStats.skin = 0;//NUMERO DE TEXTURA SERÁ DEPENDIENDO DEL TIPO DE PIEL.
			_playerStats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;//HAIR_COLOR_ID_BLACK.
			
			// Every branch passes the name, shirt number, profile constant, a per-player float and
			// _playerStats, in that order, to calcPlayerStats.
			if (RuntimeServices.EqualityOperator(_player_index, 0)) { 	//GK. GOLERO. PORTERO. 
				Teams.calcPlayerStats(
					"Kawabayashi", 
					1,
					Teams.PROFILE_GK_DEFENDER, 
					0.75f,
					_playerStats);							
			}else if (RuntimeServices.EqualityOperator(_player_index, 1)) { //DF. DEFENSA
				Teams.calcPlayerStats(
					"Nagazuki", 
					5,
					Teams.PROFILE_DF_WING, 
					0.77f,
					_playerStats);							
			}else if (RuntimeServices.EqualityOperator(_player_index, 2)) { //DF.
				Teams.calcPlayerStats(
					"Yozawa", 
					2,
					Teams.PROFILE_DF_CENTER, 
					0.71f,
					_playerStats);	
				// Slot 2 gets defense speed. Slots 7 and 9 are the only other slots with powers,
				// three and two of them respectively.
				_arrDefenseSpeed.Add(PowerData.getDefensaVeloz());					
			}else if (RuntimeServices.EqualityOperator(_player_index, 3)) { //DF.
				Teams.calcPlayerStats(
					"Kotomo", 
					4,
					Teams.PROFILE_DF_CENTER, 
					0.55f,
					_playerStats);							
			}else if (RuntimeServices.EqualityOperator(_player_index, 4)) { //DF.
				Teams.calcPlayerStats(
					"Ukawa", 
					3,
					Teams.PROFILE_DF_WING, 
					0.74f,
					_playerStats);							
			}else if (RuntimeServices.EqualityOperator(_player_index, 5)) { //MF. MEDIOCAMPO.
				Teams.calcPlayerStats(
					"Hasako", 
					6,
					Teams.PROFILE_MF_DRIBBLER, 
					0.74f,
					_playerStats);						
			}else if (RuntimeServices.EqualityOperator(_player_index, 6)) { //MF.
				Teams.calcPlayerStats(
					"Enzu", 
					7,
					Teams.PROFILE_MF_DEFENDER, 
					0.58f,
					_playerStats);											
			}else if (RuntimeServices.EqualityOperator(_player_index, 7)) { //MF.
				Teams.calcPlayerStats(
					"Kayagua", 
					11,
					Teams.PROFILE_MF_PASSER, 
					0.90f,
					_playerStats);																	
				// Slot 7 passes 0.90, the highest per-player value in this roster, and gets
				// dribbling, attack-speed and ground-shot powers.
				_arrDribbling.Add(PowerData.getDribleBici());					
				_arrAttackSpeed.Add(PowerData.getAtacanteVeloz());		
				_arrSpecialShootsGround.Add(PowerData.getRemateEspecial());			
			}else if (RuntimeServices.EqualityOperator(_player_index, 8)) { //MF.
				Teams.calcPlayerStats(
					"Kishitaku", 
					8,
					Teams.PROFILE_MF_PASSER, //PROFILE_MF_PASSER
					0.76f,
					_playerStats);						
			}else if (RuntimeServices.EqualityOperator(_player_index, 9)) { //MF.
				Teams.calcPlayerStats(
					"Hobusaki", 
					10,
					Teams.PROFILE_MF_DRIBBLER, 
					0.86f,
					_playerStats);											
				// These two Adds give slot 9 one power each in dribbling and ground shots, with
				// its other five lists left empty.
				_arrDribbling.Add(PowerData.getDribleBici());	
				_arrSpecialShootsGround.Add(PowerData.getRemateEspecial());			
			}else if (RuntimeServices.EqualityOperator(_player_index, 10)) { //FW. DELANTERO.
				Teams.calcPlayerStats(
					"Okazomo", 
					9,
					Teams.PROFILE_FW_SHOOTER, 
					0.76f,
					_playerStats);				
			}else if (RuntimeServices.EqualityOperator(_player_index, 11)) { 	//DF.
				Teams.calcPlayerStats(
					"Ishizawa", 
					14,
					Teams.PROFILE_DF_CENTER, 
					0.60f,
					_playerStats);																				
			}else if (RuntimeServices.EqualityOperator(_player_index, 12)) { //MF.
				Teams.calcPlayerStats(
					"Hiroyoshi", 
					16,
					Teams.PROFILE_DF_WING, 
					0.56f,
					_playerStats);																																		
			}else if (RuntimeServices.EqualityOperator(_player_index, 13)) { //MF.
				Teams.calcPlayerStats(
					"Tsubasawa", 
					19,
					Teams.PROFILE_MF_PASSER, 
					0.62f,
					_playerStats);																				
			}else if (RuntimeServices.EqualityOperator(_player_index, 14)) { //FW.
				Teams.calcPlayerStats(
					"Hyugozima", 
					18,
					Teams.PROFILE_FW_SHOOTER, 
					0.60f,
					_playerStats);																			
			}else if (RuntimeServices.EqualityOperator(_player_index, 15)) { //FW.
				Teams.calcPlayerStats(
					"Shinigawa", 
					15,
					Teams.PROFILE_FW_DRIBBLER_SHOOTER, 
					0.58f,
					_playerStats);											
			}else if (RuntimeServices.EqualityOperator(_player_index, 16)) { //GK.
				Teams.calcPlayerStats(
					"Wakashitomo", 
					23,
					Teams.PROFILE_GK_STOPPER, 
					0.58f,
					_playerStats);											
			}

			//Special Powers.
			_playerStats.special_passes_ground = _arrSpecialPassesGround.ToBuiltin(typeof(PowerData)) as PowerData[];	
			// ToBuiltin turns each Array into a PowerData[], and a list with no Adds becomes a
			// zero-length array. special_attack_boost is not assigned and keeps its empty default.
			_playerStats.special_shoots_ground = _arrSpecialShootsGround.ToBuiltin(typeof(PowerData)) as PowerData[];	
			_playerStats.special_shoots_air = _arrSpecialShootsAir.ToBuiltin(typeof(PowerData)) as PowerData[];	
			_playerStats.special_tackles = _arrTackles.ToBuiltin(typeof(PowerData)) as PowerData[];			
			_playerStats.special_attack_speed = _arrAttackSpeed.ToBuiltin(typeof(PowerData)) as PowerData[];							
			_playerStats.special_defense_speed = _arrDefenseSpeed.ToBuiltin(typeof(PowerData)) as PowerData[];
			_playerStats.special_dribbling = _arrDribbling.ToBuiltin(typeof(PowerData)) as PowerData[];										

			// This comes after the powers are assigned, so it runs on the fully filled stats
			// object.
			Teams.calcPlayerStatsLevel(_playerStats);
									
			return _playerStats;	
		}
}
