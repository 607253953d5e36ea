using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Static per-team data for Narino. It follows the same layout as the other team classes, and slots
/// 2 and 3 of the kit list come from the STUBTeam_Stats base.
/// </summary>
[Serializable]
public class Narino_Stats : STUBTeam_Stats {
	/// <summary>
	/// Base level for every player of this team. It is mutable and static, so a runtime change
	/// affects every later getPlayerStats call. At 1, player 1 is built at level 1 + 3 = 4.
	/// </summary>
	public static int DEFAULT_TEAM_LEVEL = 1;

	//-- Usado apenas na tela de selecao de times para colorir o logo
	public static LogoData getTeamLogoData ()
	{
		// The arguments are positional, so their order must match the LogoData constructor. Colors
		// are normalized 0–1 floats, some written as n/255 (123.75/255 is about 0.485), and alpha
		// is always 1.
		return new LogoData (2, new Color (0.4794864f, 123.75f / 255.0f, 0.06423011f, 255.0f / 255.0f), new Color (0.4794864f, 123.75f / 255.0f, 0.06423011f, 255.0f / 255.0f), new Color (0.4794864f, 123.75f / 255.0f, 0.06423011f, 255.0f / 255.0f), 4, new Color (0.8014706f, 0.05893167f, 0.06614089f, 255.0f / 255.0f), new Color (0.0f / 255.0f, 0.08320432f, 0.6323529f, 255.0f / 255.0f), UniformData.TRANSP_COLOR, 0, 4, UniformData.TRANSP_COLOR, new Color (0.8965517f, 255.0f / 255.0f, 0.25f, 255.0f / 255.0f), UniformData.TRANSP_COLOR, -1, -1, new Color (0.04325259f, 60.0f / 255.0f, 0.06841668f, 255.0f / 255.0f), new Color (13.0f / 255.0f, 127.0f / 255.0f, 64.0f / 255.0f, 255.0f / 255.0f), UniformData.TRANSP_COLOR, UniformData.TRANSP_COLOR);
	}
	
	//-- Dados de uniformes de cada time
	public static UniformData[] getTeamUniformDataList (int _team_id)
	{
		UniformData[] _uniforms;

		// Four kits. Only the first two are defined here, and the last two are the shared
		// defaults.
		_uniforms = new UniformData[4];

		// First kit. Its stripe count is 0 and its main color is transparent, while the shorts get
		// 2 stripes with their own colors. It ends with two color codes after the main-color
		// index, one argument more than the second kit, so it resolves to a different UniformData
		// constructor. Dropping or adding a trailing argument switches the overload.
		_uniforms [0] = new UniformData (0, //-- numero de listras
		                                  new Color (118.0f / 255.0f, 13.0f / 255.0f, 17.0f / 255.0f, 255.0f / 255.0f), //-- cor das listras
		                                  UniformData.TRANSP_COLOR, //-- cor principal
		                                  new Color (0.8602941f, 0.7297667f, 0.0f / 255.0f, 255.0f / 255.0f), //-- cor secundaria
		                                  new Color (13.0f / 255.0f, 0.1095605f, 127.0f / 255.0f, 255.0f / 255.0f), //-- cor do calcao
		                                  2, //-- numero de listras do calcao
		                                  new Color (253.0f / 255.0f, 228.0f / 255.0f, 1.0f / 255.0f, 255.0f / 255.0f), //-- cor das listras calcao
		                                  new Color (101.25f / 255.0f, 0.04379325f, 0.0980155f, 255.0f / 255.0f), //-- cor do calcao secundaria
		                                  UniformData.TRANSP_COLOR, //-- cor dos meiao
		                                  0, //-- numero de listras dos meiao
		                                  new Color (1.0f, 1.0f, 1.0f, 255.0f / 255.0f), //-- cor para stripe dos meiao
		                                  new Color (1.0f, 1.0f, 1.0f, 255.0f / 255.0f), //-- cor para pontos dos meiao
		                                  new Color (1.0f, 1.0f, 1.0f, 255.0f / 255.0f), //-- cor para stripe superior meiao
		                                  0, //-- numero de listras superiores dos meiao
		                                  new Color (13.0f / 255.0f, 0.1095605f, 127.0f / 255.0f, 255.0f / 255.0f), //-- cor para listras superiores dos meiao
		                                  new Color (30.0f / 255.0f, 70.0f / 255.0f, 52.0f / 255.0f, 255.0f / 255.0f), //-- cor para fundo sky_blue_num
		                                  new Color (30.0f / 255.0f, 70.0f / 255.0f, 52.0f / 255.0f, 255.0f / 255.0f), //-- color para fundo border_bottom_num
		                                  UniformData.TRANSP_COLOR, //--color do border bottom numeracao trasera
		                                  0, //-- listras border bottom
		                                  new Color (0.8014706f, 0.05893167f, 0.06614089f, 255.0f / 255.0f), //-- cor pointd
		                                  UniformData.TRANSP_COLOR, //-- cor secundaria trasera manga
		                                  UniformData.TRANSP_COLOR, //--color cor secundaria manga pointed
		                                  new Color (13.0f / 255.0f, 0.1095605f, 127.0f / 255.0f, 255.0f / 255.0f), //--cor principal numeração pointed
		                                  0, //-- listras principal numeracao pointed
		                                  new Color (0.05893167f, 0.8014706f, 0.740019f, 255.0f / 255.0f), //-- cor maior listra superior direita
		                                  new Color (1.0f, 1.0f, 1.0f, 255.0f / 255.0f), //--cor principal 2
		                                  new Color (0.176f, 0.113f, 0.505f, 255.0f / 255.0f), //-- cor linhas top left pequenas
		                                  new Color (0.176f, 0.113f, 0.505f, 255.0f / 255.0f), //-- cor linhas top right pequenas
		                                  new Color (0.8602941f, 0.7297667f, 0.0f / 255.0f, 255.0f / 255.0f), //-- cor maior logo
		                                  UniformData.TRANSP_COLOR, //-- cor da trasera borde_numeracion_pequeña
		                                  new Color (0.8602941f, 0.7297667f, 0.0f / 255.0f, 255.0f / 255.0f), //-- cor principal2 trasera mangas
		                                  -0.0425f, //-- espacamento_logo_small
		                                  0, //--marcavariacao_tipoVariacao
		                                  UniformData.MAIN_COLOR_INDEX_RED, //-- valor a ser comparado
		                                  UniformData.COLOR_CODE_RED, //-- Código no Excel para identificar cores
		                                  UniformData.COLOR_CODE_BLUE); //-- Código no Excel para identificar cores
		
		// Second kit, yellow. It has the same layout as the first but only one trailing color
		// code, so it uses the shorter constructor. Keep each argument in the position its
		// trailing comment names.
		_uniforms [1] = new UniformData (0, //-- numero de listras
		                                  new Color (253.0f / 255.0f, 228.0f / 255.0f, 1.0f / 255.0f, 255.0f / 255.0f), //-- cor da listras
		                                  UniformData.TRANSP_COLOR, //-- cor principal
		                                  new Color (0.8602941f, 0.7297667f, 0.0f / 255.0f, 255.0f / 255.0f), //-- cor secundaria
		                                  new Color (0.5191482f, 0.5661765f, 0.07909819f, 255.0f / 255.0f), //-- cor do calcao
		                                  2, //-- numero de listras do calcao
		                                  new Color (1.0f, 1.0f, 1.0f, 255.0f / 255.0f), //-- cor das listras do calcao
		                                  new Color (253.00f / 255.0f, 228.0f / 255.0f, 1.0f / 255.0f, 255.0f / 255.0f), //-- cor do calcao secundaria
		                                  UniformData.TRANSP_COLOR, //-- cor dos meiao
		                                  0, //-- numero de listras dos meiao
		                                  new Color (1.0f, 1.0f, 1.0f, 255.0f / 255.0f), //-- cor para stripe dos meiao
		                                  new Color (1.0f, 1.0f, 1.0f, 255.0f / 255.0f), //-- cor para pontos dos meiao
		                                  new Color (1.0f, 1.0f, 1.0f, 255.0f / 255.0f), //-- cor para stripe superior meiao
		                                  0, //-- numero de listras superiores dos meiao
		                                  new Color (0.5191482f, 0.5661765f, 0.07909819f, 255.0f / 255.0f), //-- cor para listras superiores dos meiao
		                                  new Color (1.0f, 1.0f, 1.0f, 255.0f / 255.0f), //-- cor para fundo sky_blue_num
		                                  new Color (0.269061f, 75.0f / 255.0f, 0.03460207f, 255.0f / 255.0f), //-- color para fundo border_bottom_num
		                                  UniformData.TRANSP_COLOR, //--color do border bottom numeracao trasera
		                                  0, //-- listras border bottom
		                                  new Color (253.0f / 255.0f, 228.0f / 255.0f, 1.0f / 255.0f, 255.0f / 255.0f), //-- cor pointd
		                                  UniformData.TRANSP_COLOR, //-- cor secundaria trasera manga
		                                  UniformData.TRANSP_COLOR, //--color cor secundaria manga pointed
		                                  new Color (0.269061f, 75.0f / 255.0f, 0.03460207f, 255.0f / 255.0f), //--cor principal numeração pointed
		                                  0, //-- listras principal numeracao pointed
		                                  new Color (0.05893167f, 0.8014706f, 0.740019f, 255.0f / 255.0f), //-- cor maior listra superior direita
		                                  new Color (1.0f, 1.0f, 1.0f, 255.0f / 255.0f), //--cor principal 2
		                                  new Color (0.176f, 0.113f, 0.505f, 255.0f / 255.0f), //-- cor linhas top left pequenas
		                                  new Color (0.176f, 0.113f, 0.505f, 255.0f / 255.0f), //-- cor linhas top right pequenas
		                                  new Color (1.0f, 1.0f, 1.0f, 255.0f / 255.0f), //-- cor maior logo
		                                  UniformData.TRANSP_COLOR, //-- cor da trasera borde_numeracion_pequeña
		                                  new Color (1.0f, 1.0f, 1.0f, 255.0f / 255.0f), //-- cor principal2 trasera mangas
		                                  -0.0425f, //-- espacamento_logo_small
		                                  0, //--marcavariacao_tipoVariacao
		                                  UniformData.MAIN_COLOR_INDEX_YELLOW, //-- valor a ser comparado
		                                  UniformData.COLOR_CODE_YELLOW); //-- Código no Excel para identificar cores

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

		// The formation sets the general shape, here with the midfield in a V and the forwards in
		// a line.
		_stratg_data.formation 							= FormationData.FORMATION_GENERAL_4_5_1;
		_stratg_data.df_style 							= FormationData.FORMATION_DF_LINEA;
		_stratg_data.mf_style 							= FormationData.FORMATION_MF_V;
		_stratg_data.fw_style 							= FormationData.FORMATION_FW_LINEA;
		_stratg_data.ai_aggression 						= 0.5f;
		_stratg_data.ai_teamwork 						= 0.8f;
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
		// team_res_filename[_team_id] + a suffix, so _team_id must be a valid index there. The
		// first entry passes three color codes before the main index and the others pass two, so
		// they may use different constructors.
		_uniform_data_list = new UniformData[3];

		
		//				_list_file_name,	  		 _team_file_name,   uCtrl00-a, 						UCtrl00-b, 						uCtrl00-Main.
		_uniform_data_list [0] = new UniformData (Teams.UNIF_PREFFIX + Teams.team_res_filename [_team_id] + Teams.UNIF_01_SUFFIX, Teams.team_res_filename [_team_id], UniformData.COLOR_CODE_RED, UniformData.COLOR_CODE_BLUE, UniformData.COLOR_CODE_BLUE, UniformData.MAIN_COLOR_INDEX_RED);
		// Entries 1 and 2 share the _02 file and the white main index, and differ only in their
		// second color code.
		_uniform_data_list [1] = new UniformData (Teams.UNIF_PREFFIX + Teams.team_res_filename [_team_id] + Teams.UNIF_02_SUFFIX, Teams.team_res_filename [_team_id], UniformData.COLOR_CODE_WHITE, UniformData.COLOR_CODE_LIGHT_GREEN, UniformData.MAIN_COLOR_INDEX_WHITE);
		_uniform_data_list [2] = new UniformData (Teams.UNIF_PREFFIX + Teams.team_res_filename [_team_id] + Teams.UNIF_02_SUFFIX, Teams.team_res_filename [_team_id], UniformData.COLOR_CODE_WHITE, UniformData.COLOR_CODE_YELLOW, UniformData.MAIN_COLOR_INDEX_WHITE);
		
		return (_uniform_data_list);
	}
	
	/// <summary>
	/// Builds a player at the team's default level of 1.
	/// </summary>
	public static PlayerStats getPlayerStats (int _player_index)
	{
		return (getPlayerStats (_player_index, DEFAULT_TEAM_LEVEL));
	}
	
	/// <summary>
	/// Builds a player at the default level plus _plus_level. For example, (1, 2) builds Camacho at
	/// 1 + 2 + 3 = 6.
	/// </summary>
	public static PlayerStats getPlayerStats_AddLevel (int _player_index, int _plus_level)
	{
		return (getPlayerStats (_player_index, DEFAULT_TEAM_LEVEL + _plus_level));
	}

	/// <summary>
	/// Builds one squad member for indices 0 to 15, each at _team_level plus a fixed offset of 1 to
	/// 3. An index outside that range skips calcPlayerStats entirely, leaving only the defaults,
	/// the empty special arrays and the final level calculation.
	/// </summary>
	public static PlayerStats getPlayerStats (int _player_index, int _team_level)
	{
		PlayerStats __player_stats;
		
		// No branch in this team adds a special, so all eight arrays always come out empty. The
		// lists stay so every special field is still assigned.
		List<PowerData> __power_passes_ground = new List<PowerData> ();
		List<PowerData> __power_shoots_ground = new List<PowerData> ();
		List<PowerData> __power_shoots_air = new List<PowerData> ();
		List<PowerData> __power_tackles = new List<PowerData> ();
		List<PowerData> __power_attack_speed = new List<PowerData> ();
		List<PowerData> __power_defense_speed = new List<PowerData> ();
		List<PowerData> __power_dribbling = new List<PowerData> ();
		List<PowerData> __power_attack_boost = new List<PowerData> ();
		
		// These defaults apply to every player. Branches override some of them after their
		// calcPlayerStats call.
		__player_stats = new PlayerStats ();

		//-- Initialize
		__player_stats.hair_model = Teams.HAIR_TYPE_DEFAULT;
		__player_stats.hair_texture = LanguageHandler.HairTextureIndexDefault;
		__player_stats.skin = 1;
		__player_stats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
		
		if (_player_index == 0) {
			Teams.calcPlayerStats ("Baena", 1, Teams.PROFILE_GK_FULL, _team_level + 2, __player_stats);
		} else if (_player_index == 1) {
			Teams.calcPlayerStats ("Camacho", 3, Teams.PROFILE_DF_WING, _team_level + 3, __player_stats);
		} else if (_player_index == 2){
			Teams.calcPlayerStats ("Parra", 2, Teams.PROFILE_DF_CENTER, _team_level + 2, __player_stats);
		} else if (_player_index == 3){
			Teams.calcPlayerStats ("Castro", 4, Teams.PROFILE_DF_CENTER, _team_level + 2, __player_stats);
		} else if (_player_index == 4){
			Teams.calcPlayerStats ("Márquez", 5, Teams.PROFILE_DF_WING, _team_level + 3, __player_stats);
		} else if (_player_index == 5){
			Teams.calcPlayerStats ("Pulido", 8, Teams.PROFILE_MF_DEFENDER, _team_level + 2, __player_stats);
		} else if (_player_index == 6){
			Teams.calcPlayerStats ("Nieto", 10, Teams.PROFILE_MF_PASSER, _team_level + 3, __player_stats);

			// Player 6 is the only one here with a non-default look. Skin and hair model are set
			// after calcPlayerStats, so they are the last values written by this method.
			__player_stats.skin = Teams.SKIN_TYPE_DEFAULT;
			__player_stats.hair_model = Teams.HAIR_TYPE_PONYTAIL;
		} else if (_player_index == 7){
			Teams.calcPlayerStats ("Bernal", 7, Teams.PROFILE_MF_PASSER, _team_level + 3, __player_stats);

		} else if (_player_index == 8){
			Teams.calcPlayerStats ("Arboleda", 6, Teams.PROFILE_MF_DRIBBLER, _team_level + 2, __player_stats);
		} else if (_player_index == 9){
			Teams.calcPlayerStats ("Leyva", 11, Teams.PROFILE_MF_PASSER, _team_level + 3, __player_stats);
		} else if (_player_index == 10){
			Teams.calcPlayerStats ("Manotas", 9, Teams.PROFILE_FW_DRIBBLER_SHOOTER, _team_level + 2, __player_stats);
		} else if (_player_index == 11){
			Teams.calcPlayerStats ("Amaya", 12, Teams.PROFILE_DF_CENTER, _team_level + 1, __player_stats);
		} else if (_player_index == 12){
			Teams.calcPlayerStats ("Orozco", 13, Teams.PROFILE_MF_DRIBBLER, _team_level + 2, __player_stats );
		} else if (_player_index == 13){
			Teams.calcPlayerStats ("Cepeda", 16, Teams.PROFILE_MF_PASSER, _team_level + 1, __player_stats );
		} else if (_player_index == 14){
			Teams.calcPlayerStats ("Galvis", 15, Teams.PROFILE_FW_SHOOTER, _team_level + 2, __player_stats );
		} else if (_player_index == 15){
			Teams.calcPlayerStats ("Peña", 18, Teams.PROFILE_GK_STOPPER, _team_level + 1, __player_stats);
		}
		
		// The conversion runs for every index, so each special field is an array, empty when
		// nothing was added.
		__player_stats.special_passes_ground = __power_passes_ground.ToArray ();
		__player_stats.special_shoots_ground = __power_shoots_ground.ToArray ();
		__player_stats.special_shoots_air = __power_shoots_air.ToArray ();
		__player_stats.special_tackles = __power_tackles.ToArray ();
		__player_stats.special_attack_speed = __power_attack_speed.ToArray ();
		__player_stats.special_defense_speed = __power_defense_speed.ToArray ();
		__player_stats.special_dribbling = __power_dribbling.ToArray ();
		__player_stats.special_attack_boost = __power_attack_boost.ToArray ();
		
		// This runs after the specials are stored. Keep any per-player assignments above it.
		Teams.calcPlayerStatsLevel (__player_stats);
		
		return (__player_stats);
	}
}
