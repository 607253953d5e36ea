using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Static per-team data for Medellin. Every member is static, so callers use the class without an
/// instance, and slots 2 and 3 of the kit list come from the STUBTeam_Stats base.
/// </summary>
[Serializable]
public class Medellin_Stats : STUBTeam_Stats
{
	/// <summary>
	/// Base level for every player of this team. It is a mutable static, so changing it at runtime
	/// shifts every later getPlayerStats result. For example, at 4, player 1 is built at level 4 +
	/// 3 = 7.
	/// </summary>
	public static int DEFAULT_TEAM_LEVEL = 4;

	//-- Usado apenas na tela de selecao de times para colorir o logo
	public static LogoData getTeamLogoData ()
	{
		// The arguments are positional and mix colors with integer counts or indices, so their
		// order must follow the LogoData constructor. Channels are normalized 0–1 floats; some are
		// written as n/255, so 60/255 is about 0.235. Alpha is always 1.
		return new LogoData (6, new Color (0.09515571f, 60.0f / 255.0f, 0.1722318f, 255.0f / 255.0f), new Color (0.09515571f, 60.0f / 255.0f, 0.1722318f, 255.0f / 255.0f), new Color (0.09515571f, 60.0f / 255.0f, 0.1722318f, 255.0f / 255.0f), 0, new Color (2.0f / 255.0f, 143.0f / 255.0f, 65.0f / 255.0f, 255.0f / 255.0f), new Color (1.0f, 1.0f, 1.0f, 255.0f / 255.0f), UniformData.TRANSP_COLOR, 7, -1, new Color (0.00865052f, 30.0f / 255.0f, 0.05741212f, 255.0f / 255.0f), new Color (0.4710207f, 247.5f / 255.0f, 0.5158095f, 255.0f / 255.0f), UniformData.TRANSP_COLOR, -1, 3, new Color (0.04325259f, 60.0f / 255.0f, 0.06841668f, 255.0f / 255.0f), new Color (13.0f / 255.0f, 127.0f / 255.0f, 64.0f / 255.0f, 255.0f / 255.0f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR);
	}
	
	
	//-- Dados de uniformes de cada time
	public static UniformData[] getTeamUniformDataList (int _team_id)
	{
		UniformData[] _uniforms;

		// Four kits. Only the first two are defined here; the last two are the shared defaults.
		_uniforms = new UniformData[4];

		// First kit, green. The trailing comment on each argument marks its position. Keep the
		// count and order in step with the UniformData constructor, because a shifted argument can
		// still compile wherever the neighbouring types match. The last two arguments tie this kit
		// to the green main-color index and color code.
		_uniforms [0] = new UniformData (8, //-- numero de listras
		                                  new Color (13.0f / 255.0f, 127.0f / 255.0f, 64.0f / 255.0f, 255.0f / 255.0f), //-- cor das listras
		                                  new Color (0.03330449f, 82.5f / 255.0f, 0.163142f, 255.0f / 255.0f), //-- cor principal
		                                  UniformData.TRANSP_COLOR, //-- cor secundaria
		                                  UniformData.TRANSP_COLOR, //-- cor do calcao
		                                  -1,  //-- numero de listras do calcao
		                                  UniformData.TRANSP_COLOR, //-- cor das listras calcao
		                                  UniformData.TRANSP_COLOR, //-- cor do calcao secundaria
		                                  UniformData.TRANSP_COLOR, //-- cor dos meiao
		                                  0, //-- numero de listras dos meiao
		                                  Color.white, //-- cor para stripe dos meiao
		                                  Color.white, //-- cor para pontos dos meiao
		                                  Color.white, //-- cor para stripe superior meiao
		                                  0, //-- numero de listras superiores dos meiao
		                                  Color.white, //-- cor para listras superiores dos meiao
		                                  new Color (30.0f / 255.0f, 70.0f / 255.0f, 52.0f / 255.0f, 255.0f / 255.0f), //-- cor para fundo sky_blue_num
		                                  new Color (30.0f / 255.0f, 70.0f / 255.0f, 52.0f / 255.0f, 255.0f / 255.0f), //-- color para fundo border_bottom_num
		                                  UniformData.TRANSP_COLOR, //--color do border bottom numeracao trasera
		                                  0, //-- listras border bottom
		                                  new Color (13.0f / 255.0f, 127.0f / 255.0f, 64.0f / 255.0f, 255.0f / 255.0f), //-- cor pointd
		                                  UniformData.TRANSP_COLOR, //-- cor secundaria trasera manga
		                                  UniformData.TRANSP_COLOR, //--color cor secundaria manga pointed
		                                  new Color (30.0f / 255.0f, 70.0f / 255.0f, 52.0f / 255.0f, 255.0f / 255.0f), //--cor principal numeração pointed
		                                  0, //-- listras principal numeracao pointed
		                                  new Color (0.3158521f, 0.780396f, 0.9338235f, 255.0f / 255.0f), //-- cor maior listra superior direita
		                                  Color.white, //--cor principal 2
		                                  new Color (0.176f, 0.113f, 0.505f, 255.0f / 255.0f), //-- cor linhas top left pequenas
		                                  new Color (0.176f, 0.113f, 0.505f, 255.0f / 255.0f), //-- cor linhas top right pequenas
		                                  Color.white, //-- cor maior logo
		                                  UniformData.TRANSP_COLOR, //-- cor da trasera borde_numeracion_pequeña
		                                  new Color (30.0f / 255.0f, 70.0f / 255.0f, 52.0f / 255.0f, 255.0f / 255.0f), //-- cor principal2 trasera mangas
		                                  -0.0425f, //-- espacamento_logo_small
		                                  0, //--marcavariacao_tipoVariacao
		                                  UniformData.MAIN_COLOR_INDEX_GREEN, //-- valor a ser comparado
		                                  UniformData.COLOR_CODE_GREEN); //-- Código no Excel para identificar cores

		// Second kit, blue. It uses the same argument layout as the first, and its last two
		// arguments select the blue main-color index and color code.
		_uniforms [1] = new UniformData (8, //-- numero de listras
		                                  new Color (13.0f / 255.0f, 0.1095605f, 127.0f / 255.0f, 255.0f / 255.0f), //-- cor da listras
		                                  new Color (0.05449827f, 0.08796211f, 0.3088235f, 255.0f / 255.0f), //-- cor principal
		                                  UniformData.TRANSP_COLOR, //-- cor secundaria
		                                  UniformData.TRANSP_COLOR, //-- cor do shorts
		                                  -1, //-- numero de listras do shorts
		                                  UniformData.TRANSP_COLOR, //-- cor das listras do shorts
		                                  UniformData.TRANSP_COLOR, //-- cor do shorts secundaria
		                                  UniformData.TRANSP_COLOR, //-- cor dos meiao
		                                  0, //-- numero de listras dos meiao
		                                  Color.white, //-- cor para stripe dos meiao
		                                  Color.white, //-- cor para pontos dos meiao
		                                  Color.white, //-- cor para stripe superior meiao
		                                  0, //-- numero de listras superiores dos meiao
		                                  new Color (13.0f / 255.0f, 0.1095605f, 127.0f / 255.0f, 255.0f / 255.0f), //-- cor para listras superiores dos meiao
		                                  new Color (154.0f / 255.0f, 154.0f / 255.0f, 154.0f / 255.0f, 255.0f / 255.0f), //-- cor para fundo sky_blue_num
		                                  new Color (0.05449827f, 0.08796211f, 0.3088235f, 255.0f / 255.0f), //-- color para fundo border_bottom_num
		                                  UniformData.TRANSP_COLOR, //--color do border bottom numeracao trasera
		                                  0, //-- listras border bottom
		                                  new Color (13.0f / 255.0f, 0.1095605f, 127.0f / 255.0f, 255.0f / 255.0f), //-- cor pointd
		                                  UniformData.TRANSP_COLOR, //-- cor secundaria trasera manga
		                                  UniformData.TRANSP_COLOR, //--color cor secundaria manga pointed
		                                  new Color (0.05449827f, 0.08796211f, 0.3088235f, 255.0f / 255.0f), //--cor principal numeração pointed
		                                  0, //-- listras principal numeracao pointed
		                                  new Color (0.3158521f, 0.780396f, 0.9338235f, 255.0f / 255.0f), //-- cor maior listra superior direita
		                                  Color.white, //--cor principal 2
		                                  new Color (0.176f, 0.113f, 0.505f, 255.0f / 255.0f), //-- cor linhas top left pequenas
		                                  new Color (0.176f, 0.113f, 0.505f, 255.0f / 255.0f), //-- cor linhas top right pequenas
		                                  Color.white, //-- cor maior logo
		                                  UniformData.TRANSP_COLOR, //-- cor da trasera borde_numeracion_pequeña
		                                  Color.white, //-- cor principal2 trasera mangas
		                                  -0.0425f, //-- espacamento_logo_small
		                                  0, //--marcavariacao_tipoVariacao
		                                  UniformData.MAIN_COLOR_INDEX_BLUE, //-- valor a ser comparado
		                                  UniformData.COLOR_CODE_BLUE); //-- Código no Excel para identificar cores

		// These are taken from STUBTeam_Stats, so editing those defaults also changes this team's
		// third and fourth kits.
		_uniforms [2] = STUBTeam_Stats.default_uniform3;
		_uniforms [3] = STUBTeam_Stats.default_uniform4;

		return (_uniforms);
	}

	//-- Dados de estrategias do time. 
	public static TeamStrategyData getTeamStrategyData()
	{
		TeamStrategyData _stratg_data;

		_stratg_data = new TeamStrategyData ();

		// The formation sets the general shape, and the three style fields set how each line is
		// arranged within it.
		_stratg_data.formation 							= FormationData.FORMATION_GENERAL_4_3_3;
		_stratg_data.df_style 							= FormationData.FORMATION_DF_LINEA;
		_stratg_data.mf_style 							= FormationData.FORMATION_MF_LINEA;
		_stratg_data.fw_style 							= FormationData.FORMATION_FW_V;
		_stratg_data.ai_aggression 						= 0.5f;
		_stratg_data.ai_teamwork 						= 0.8f;
		// Three finalization strategies are set in slots 01 to 03.
		_stratg_data.finalization_strategy01 			= AITeamStrategy.FINALIZATION_PASS_FILTERING;
		_stratg_data.finalization_strategy02			= AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION; 
		_stratg_data.finalization_strategy03 			= AITeamStrategy.FINALIZATION_SIDE_CENTER;
		// Both pre-finalization slots hold the same strategy.
		_stratg_data.pre_finalization_strategy01		= AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		_stratg_data.pre_finalization_strategy02		= AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		_stratg_data.team_difficulty					= MatchControl.DIFFICULTY_NORMAL;

		return (_stratg_data);
	}

	public static UniformData[] getTeamUniformDataList_Old (int _team_id)
	{
		UniformData[] _uniform_data_list;


		// Three resource-based kits. Each file name is Teams.UNIF_PREFFIX +
		// team_res_filename[_team_id] + a suffix, so _team_id must be a valid index into
		// team_res_filename or the lookup throws. Entries 1 and 2 use the same _02 file and the
		// same colors.
		_uniform_data_list = new UniformData[3];
	
		
		//				_list_file_name,	  _team_file_name, 			 uCtrl00-a, UCtrl00-b, uCtrl00-Main.
		_uniform_data_list [0] = new UniformData (Teams.UNIF_PREFFIX + Teams.team_res_filename [_team_id] + Teams.UNIF_01_SUFFIX, Teams.team_res_filename [_team_id], UniformData.COLOR_CODE_GREEN, UniformData.COLOR_CODE_WHITE, UniformData.MAIN_COLOR_INDEX_GREEN);
		_uniform_data_list [1] = new UniformData (Teams.UNIF_PREFFIX + Teams.team_res_filename [_team_id] + Teams.UNIF_02_SUFFIX, Teams.team_res_filename [_team_id], UniformData.COLOR_CODE_WHITE, UniformData.COLOR_CODE_GREEN, UniformData.MAIN_COLOR_INDEX_WHITE);
		_uniform_data_list [2] = new UniformData (Teams.UNIF_PREFFIX + Teams.team_res_filename [_team_id] + Teams.UNIF_02_SUFFIX, Teams.team_res_filename [_team_id], UniformData.COLOR_CODE_WHITE, UniformData.COLOR_CODE_GREEN, UniformData.MAIN_COLOR_INDEX_WHITE);
		
		return (_uniform_data_list);
	}

	/// <summary>
	/// Builds a player at the team's default level.
	/// </summary>
	public static PlayerStats getPlayerStats (int _player_index)
	{
		return (getPlayerStats (_player_index, DEFAULT_TEAM_LEVEL));
	}
	
	/// <summary>
	/// Builds a player at the default level plus _plus_level. For example, (6, 1) builds Jaramillo
	/// at 4 + 1 + 3 = 8.
	/// </summary>
	public static PlayerStats getPlayerStats_AddLevel (int _player_index, int _plus_level)
	{
		return (getPlayerStats (_player_index, DEFAULT_TEAM_LEVEL + _plus_level));
	}

	/// <summary>
	/// Builds one squad member for indices 0 to 15. Each player's level is _team_level plus a fixed
	/// offset of 1 to 3. Any other index matches no branch, so calcPlayerStats is never called and
	/// only the defaults, the empty special arrays and calcPlayerStatsLevel apply.
	/// </summary>
	public static PlayerStats getPlayerStats (int _player_index, int _team_level)
	{
		PlayerStats __player_stats;
		
		// One list per special category. Only player 7 adds to one of them, so every other player
		// ends with eight empty arrays.
		List<PowerData> __power_passes_ground = new List<PowerData> ();
		List<PowerData> __power_shoots_ground = new List<PowerData> ();
		List<PowerData> __power_shoots_air = new List<PowerData> ();
		List<PowerData> __power_tackles = new List<PowerData> ();
		List<PowerData> __power_attack_speed = new List<PowerData> ();
		List<PowerData> __power_defense_speed = new List<PowerData> ();
		List<PowerData> __power_dribbling = new List<PowerData> ();
		List<PowerData> __power_attack_boost = new List<PowerData> ();
		
		// These defaults apply to every player. A branch may override them, and those overrides
		// come after its calcPlayerStats call.
		__player_stats = new PlayerStats ();

		//-- Initialize
		__player_stats.hair_model = Teams.HAIR_TYPE_DEFAULT;
		__player_stats.hair_texture = LanguageHandler.HairTextureIndexDefault;
		__player_stats.skin = 1;
		__player_stats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
		
		if (_player_index == 0) {
			Teams.calcPlayerStats ("Santamaría", 1, Teams.PROFILE_GK_FULL, _team_level + 2, __player_stats);
		} else if (_player_index == 1) {
			Teams.calcPlayerStats ("Castaño", 3, Teams.PROFILE_DF_WING, _team_level + 3, __player_stats);
		} else if (_player_index == 2){
			Teams.calcPlayerStats ("Restrepo", 2, Teams.PROFILE_DF_CENTER, _team_level + 2, __player_stats);
		} else if (_player_index == 3){
			Teams.calcPlayerStats ("Castro", 4, Teams.PROFILE_DF_CENTER, _team_level + 2, __player_stats);
		} else if (_player_index == 4){
			Teams.calcPlayerStats ("Martinez", 5, Teams.PROFILE_DF_WING, _team_level + 3, __player_stats);
		} else if (_player_index == 5){
			Teams.calcPlayerStats ("Garcia", 6, Teams.PROFILE_MF_DEFENDER, _team_level + 3, __player_stats);
		} else if (_player_index == 6){
			Teams.calcPlayerStats ("Jaramillo", 10, Teams.PROFILE_MF_PASSER, _team_level + 3, __player_stats);
		} else if (_player_index == 7){
			Teams.calcPlayerStats ("Amaya", 7, Teams.PROFILE_MF_PASSER, _team_level + 2, __player_stats);

			// Player 7 differs from the defaults in skin and hair color, and is the only player
			// here given a special (a tackle power).
			__player_stats.skin = Teams.SKIN_TYPE_LIGHT;			//-- testando skin variation
			__player_stats.hair_color_id = Teams.HAIR_COLOR_ID_YELLOW;

			//-- Especiais
			__power_tackles.Add (PowerData.getPower (PowerData.SPECIAL_ID_TACKLE_L0 ));
		} else if (_player_index == 8){
			Teams.calcPlayerStats ("Lara", 8, Teams.PROFILE_FW_DRIBBLER_PASSER, _team_level + 2, __player_stats);
		} else if (_player_index == 9){
			Teams.calcPlayerStats ("Pradilla", 11, Teams.PROFILE_FW_DRIBBLER_SHOOTER, _team_level + 3, __player_stats);
		} else if (_player_index == 10){
			Teams.calcPlayerStats ("Palacios", 9, Teams.PROFILE_FW_SHOOTER, _team_level + 2, __player_stats);
		} else if (_player_index == 11){
			Teams.calcPlayerStats ("Dávila", 12, Teams.PROFILE_DF_CENTER, _team_level + 1, __player_stats);
		} else if (_player_index == 12){
			Teams.calcPlayerStats ("Diaz", 13, Teams.PROFILE_MF_PASSER, _team_level + 2, __player_stats );
		} else if (_player_index == 13){
			Teams.calcPlayerStats ("Echeverry", 16, Teams.PROFILE_FW_SHOOTER, _team_level + 1, __player_stats );
		} else if (_player_index == 14){
			Teams.calcPlayerStats ("Ibañez", 15, Teams.PROFILE_FW_SHOOTER, _team_level + 2, __player_stats );
		} else if (_player_index == 15){
			Teams.calcPlayerStats ("Casas", 18, Teams.PROFILE_GK_STOPPER, _team_level + 1, __player_stats);
		}

		// The conversion runs for every index, so each special field ends up as an array, empty
		// when nothing was added.
		__player_stats.special_passes_ground = __power_passes_ground.ToArray ();
		__player_stats.special_shoots_ground = __power_shoots_ground.ToArray ();
		__player_stats.special_shoots_air = __power_shoots_air.ToArray ();
		__player_stats.special_tackles = __power_tackles.ToArray ();
		__player_stats.special_attack_speed = __power_attack_speed.ToArray ();
		__player_stats.special_defense_speed = __power_defense_speed.ToArray ();
		__player_stats.special_dribbling = __power_dribbling.ToArray ();
		__player_stats.special_attack_boost = __power_attack_boost.ToArray ();
		
		// This runs last, after the specials are stored. Keep any new per-player assignments above
		// it.
		Teams.calcPlayerStatsLevel (__player_stats);
		
		return (__player_stats);
	}
}
