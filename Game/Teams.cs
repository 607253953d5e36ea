/*
 * Maps integer team ids 0..47 to display names, three-letter codes, resource base names and levels
 * through parallel static arrays indexed by id. It forwards each per-team query (strategy,
 * players, logo, uniform list) to that team's *_Stats class through a switch, and STUBTeam_Stats
 * answers for any unmatched id. It also turns a profile and a level into nine clamped skill values
 * with calcPlayerStats. calcPlayerStatsLevel estimates a level back from those skills, and both
 * use the same profile weight table and linear level scale. The TEAM_* constants, the four arrays
 * and the four switches must keep one id order.
 */
using UnityEngine;

// Datos de todos los equipos: ids, nombres, niveles y el acceso a la clase *_Stats de cada uno.
// Va como componente en la camara principal (junto a MatchControl y GameControl); casi todo es estatico,
// sólo las texturas de iconos se asignan al componente.
//
// Ids: un equipo por cada clase *_Stats que juega en una liga (League) o modo.
//  - Liga colombiana, ecuatoriana y argentina: 12 equipos cada una, de menor a mayor nivel
//    (los torneos de prueba de Competicion usan los ids 0..16 con dificultad creciente), y por orden
//    alfabetico dentro de cada nivel.
//  - Latam 2015: los 12 equipos seguidos desde TEAM_LATAM2015_ARGENTINA (Latam2015Data recorre
//    TEAM_LATAM2015_ARGENTINA + 0..11), en el orden de los grupos de Latam2015Data (niveles 23, 21, 19, 17).
// team_level es el DEFAULT_TEAM_LEVEL de cada clase *_Stats.
[System.Serializable]
public class Teams : MonoBehaviour
{
	//******************************************************
	//   Ids de los equipos
	//******************************************************
	// Liga colombiana
	public const int TEAM_ATLANTICO = 0;
	/// <summary>
	/// Ids are used directly as indices into team_names, team_short_names, team_res_filename and
	/// team_level, so each constant must equal its team's position in every one of those arrays;
	/// Nariño is entry 1 in all four.
	/// </summary>
	public const int TEAM_NARINO = 1;
	public const int TEAM_TUNJA = 2;
	public const int TEAM_CAPITAL_COLOMBIA = 3;
	public const int TEAM_CUNDINAMARCA = 4;
	public const int TEAM_SANTANDER = 5;
	public const int TEAM_BARRANQUILLA = 6;
	public const int TEAM_MANIZALES = 7;
	public const int TEAM_MEDELLIN = 8;
	public const int TEAM_ANTIOQUIA = 9;
	public const int TEAM_BOGOTA = 10;
	/// <summary>
	/// Valle closes the Colombian block at 11. Each league takes 12 consecutive ids, so block k (0
	/// Colombia, 1 Ecuador, 2 Argentina, 3 Latam 2015) starts at 12 * k; for example, Lanús is 12 *
	/// 2 = 24.
	/// </summary>
	public const int TEAM_VALLE = 11;
	// Liga ecuatoriana
	public const int TEAM_AMBATO = 12;
	/// <summary>
	/// Ecuadorian ids continue from 12 without a gap. The arrays below are positional and cannot
	/// skip an index, so a gap or a repeated value here would shift every later team against its
	/// array entries.
	/// </summary>
	public const int TEAM_CUENCA = 13;
	public const int TEAM_QUEVEDO = 14;
	public const int TEAM_CAPITAL_ECUADOR = 15;
	public const int TEAM_LOJA = 16;
	public const int TEAM_MANTA = 17;
	public const int TEAM_PICHINCHA = 18;
	public const int TEAM_SAN_FRANCISCO = 19;
	public const int TEAM_SANTIAGO = 20;
	public const int TEAM_GUAYAQUIL = 21;
	public const int TEAM_QUITO = 22;
	/// <summary>
	/// Sangolquí ends the Ecuadorian block at 23. The three name arrays hold different strings for
	/// the same team (display text with accents, upper-case codes, accent-free resource names), so
	/// matching must be done by id, not by comparing strings.
	/// </summary>
	public const int TEAM_SANGOLOQUI = 23;
	// Liga argentina
	public const int TEAM_LANUS = 24;
	public const int TEAM_LINIERS = 25;
	public const int TEAM_VERACRUZ = 26;
	public const int TEAM_LA_PLATA = 27;
	public const int TEAM_ROSARIO = 28;
	public const int TEAM_VICTORIA = 29;
	public const int TEAM_AVELLANEDA = 30;
	public const int TEAM_CORDOBA = 31;
	public const int TEAM_SANTA_FE = 32;
	public const int TEAM_BUENOS_AIRES = 33;
	public const int TEAM_CAPITAL_ARGENTINA = 34;
	/// <summary>
	/// Ciudad Autónoma closes the Argentinian block at 35, the last club id before the Latam 2015
	/// national teams.
	/// </summary>
	public const int TEAM_CIUDAD_AUTONOMA = 35;
	// Latinoamérica (Latam 2015)
	public const int TEAM_LATAM2015_ARGENTINA = 36;
	/// <summary>
	/// The Latam 2015 block is 36..47. Code that reaches these teams as TEAM_LATAM2015_ARGENTINA +
	/// offset relies on the twelve constants staying contiguous and in this order; for example,
	/// offset 4 gives 40, México.
	/// </summary>
	public const int TEAM_LATAM2015_BRASIL = 37;
	public const int TEAM_LATAM2015_CHILE = 38;
	public const int TEAM_LATAM2015_COLOMBIA = 39;
	public const int TEAM_LATAM2015_MEXICO = 40;
	public const int TEAM_LATAM2015_URUGUAY = 41;
	public const int TEAM_LATAM2015_ECUADOR = 42;
	public const int TEAM_LATAM2015_PARAGUAY = 43;
	public const int TEAM_LATAM2015_PERU = 44;
	public const int TEAM_LATAM2015_BOLIVIA = 45;
	public const int TEAM_LATAM2015_VENEZUELA = 46;
	/// <summary>
	/// Jamaica is the highest id, 47, one below TEAM_COUNT.
	/// </summary>
	public const int TEAM_LATAM2015_JAMAICA = 47;

	/// <summary>
	/// TEAM_COUNT equals the length of each per-team array here (48 entries), so valid ids run
	/// 0..TEAM_COUNT - 1. An id of 48 or more, or a negative one, throws IndexOutOfRangeException
	/// on these arrays, while the switches below hand it to STUBTeam_Stats instead.
	/// </summary>
	public const int TEAM_COUNT = 48;

	//******************************************************
	//   Nombres y niveles (indice = id del equipo)
	//******************************************************
	public static string[] team_names = new string[]
	{
		"Atlántico", "Nariño", "Tunja", "Capital Colombia", "Cundinamarca", "Santander",
		"Barranquilla", "Manizales", "Medellín", "Antioquia", "Bogotá", "Valle",

		"Ambato", "Cuenca", "Quevedo", "Capital Ecuador", "Loja", "Manta",
		"Pichincha", "San Francisco", "Santiago", "Guayaquil", "Quito", "Sangolquí",

		"Lanús", "Liniers", "Vera Cruz", "La Plata", "Rosario", "Victoria",
		"Avellaneda", "Córdoba", "Santa Fe", "Buenos Aires", "Capital Argentina", "Ciudad Autónoma",

		"Argentina", "Brasil", "Chile", "Colombia", "México", "Uruguay",
		"Ecuador", "Paraguay", "Perú", "Bolivia", "Venezuela", "Jamaica",
	};

	// Nombre corto: 3 letras (LanguageHandler.TeamNamesTestString = "WWW")
	public static string[] team_short_names = new string[]
	{
		"ATL", "NAR", "TUN", "CCO", "CUN", "SAN",
		"BAR", "MAN", "MED", "ANT", "BOG", "VAL",

		"AMB", "CUE", "QUE", "CEC", "LOJ", "MNT",
		"PIC", "SFR", "SGO", "GUA", "QUI", "SNG",

		"LAN", "LIN", "VCR", "LPL", "ROS", "VIC",
		"AVE", "COR", "SFE", "BSA", "CAR", "CAU",

		"ARG", "BRA", "CHI", "COL", "MEX", "URU",
		"ECU", "PAR", "PER", "BOL", "VEN", "JAM",
	};

	// Nombre de los recursos del equipo (uniformes antiguos: UNIF_PREFFIX + nombre + UNIF_01_SUFFIX,
	// como LanguageHandler.UniformeCuenca01 = "UnfCuenca01")
	public static string[] team_res_filename = new string[]
	{
		"Atlantico", "Narino", "Tunja", "CapitalColombia", "Cundinamarca", "Santander",
		"Barranquilla", "Manizales", "Medellin", "Antioquia", "Bogota", "Valle",

		"Ambato", "Cuenca", "Quevedo", "CapitalEcuador", "Loja", "Manta",
		"Pichincha", "SanFrancisco", "Santiago", "Guayaquil", "Quito", "Sangoloqui",

		"Lanus", "Liniers", "VeraCruz", "LaPlata", "Rosario", "Victoria",
		"Avellaneda", "Cordoba", "SantaFe", "BuenosAires", "CapitalArgentina", "CiudadAutonoma",

		"Argentina", "Brasil", "Chile", "Colombia", "Mexico", "Uruguay",
		"Ecuador", "Paraguay", "Peru", "Bolivia", "Venezuela", "Jamaica",
	};

	/// <summary>
	/// The prefix and suffixes are plain strings joined around a team_res_filename entry, as in
	/// "Unf" + "Atlantico" + "01". They are static but not const, so reassigning one at run time
	/// changes every name built after that.
	/// </summary>
	public static string UNIF_PREFFIX = "Unf";
	/// <summary>
	/// Only two suffixes are defined, so these names come in exactly two numbered variants per
	/// team.
	/// </summary>
	public static string UNIF_01_SUFFIX = "01";
	public static string UNIF_02_SUFFIX = "02";

	// Nivel de cada equipo: el DEFAULT_TEAM_LEVEL de su clase *_Stats
	public static int[] team_level = new int[]
	{
		Atlantico_Stats.DEFAULT_TEAM_LEVEL, Narino_Stats.DEFAULT_TEAM_LEVEL, Tunja_Stats.DEFAULT_TEAM_LEVEL,
		CapitalColombia_Stats.DEFAULT_TEAM_LEVEL, Cundinamarca_Stats.DEFAULT_TEAM_LEVEL, Santander_Stats.DEFAULT_TEAM_LEVEL,
		Barranquilla_Stats.DEFAULT_TEAM_LEVEL, Manizales_Stats.DEFAULT_TEAM_LEVEL, Medellin_Stats.DEFAULT_TEAM_LEVEL,
		Antioquia_Stats.DEFAULT_TEAM_LEVEL, Bogota_Stats.DEFAULT_TEAM_LEVEL, Valle_Stats.DEFAULT_TEAM_LEVEL,

		Ambato_Stats.DEFAULT_TEAM_LEVEL, Cuenca_Stats.DEFAULT_TEAM_LEVEL, Quevedo_Stats.DEFAULT_TEAM_LEVEL,
		CapitalEcuador_Stats.DEFAULT_TEAM_LEVEL, Loja_Stats.DEFAULT_TEAM_LEVEL, Manta_Stats.DEFAULT_TEAM_LEVEL,
		Pichincha_Stats.DEFAULT_TEAM_LEVEL, SanFrancisco_Stats.DEFAULT_TEAM_LEVEL, Santiago_Stats.DEFAULT_TEAM_LEVEL,
		Guayaquil_Stats.DEFAULT_TEAM_LEVEL, Quito_Stats.DEFAULT_TEAM_LEVEL, Sangoloqui_Stats.DEFAULT_TEAM_LEVEL,

		Lanus_Stats.DEFAULT_TEAM_LEVEL, Liniers_Stats.DEFAULT_TEAM_LEVEL, VeraCruz_Stats.DEFAULT_TEAM_LEVEL,
		LaPlata_Stats.DEFAULT_TEAM_LEVEL, Rosario_Stats.DEFAULT_TEAM_LEVEL, Victoria_Stats.DEFAULT_TEAM_LEVEL,
		Avellaneda_Stats.DEFAULT_TEAM_LEVEL, Cordoba_Stats.DEFAULT_TEAM_LEVEL, SantaFe_Stats.DEFAULT_TEAM_LEVEL,
		BuenosAires_Stats.DEFAULT_TEAM_LEVEL, CapitalArgentina_Stats.DEFAULT_TEAM_LEVEL, CiudadAutonoma_Stats.DEFAULT_TEAM_LEVEL,

		ArgentinaLatamTr2015_Stats.DEFAULT_TEAM_LEVEL, BrasilLatamTr2015_Stats.DEFAULT_TEAM_LEVEL, ChileLatamTr2015_Stats.DEFAULT_TEAM_LEVEL,
		ColombiaLatamTr2015_Stats.DEFAULT_TEAM_LEVEL, MexicoLatamTr2015_Stats.DEFAULT_TEAM_LEVEL, UruguayLatamTr2015_Stats.DEFAULT_TEAM_LEVEL,
		EcuadorLatamTr2015_Stats.DEFAULT_TEAM_LEVEL, ParaguayLatamTr2015_Stats.DEFAULT_TEAM_LEVEL, PeruLatamTr2015_Stats.DEFAULT_TEAM_LEVEL,
		BoliviaLatamTr2015_Stats.DEFAULT_TEAM_LEVEL, VenezuelaLatamTr2015_Stats.DEFAULT_TEAM_LEVEL, JamaicaLatamTr2015_Stats.DEFAULT_TEAM_LEVEL,
	};

	//******************************************************
	//   Perfiles de jugador (calcPlayerStats)
	//******************************************************
	public static int PROFILE_GK_FULL = 0;
	/// <summary>
	/// Profile ids group by position: 0..2 goalkeepers, 3..4 defenders, 5..8 midfielders and 9..11
	/// forwards, matching the row order of profile_position and profile_stat_weights. They are
	/// static int fields, not const, so they cannot serve as switch case labels and can be
	/// reassigned at run time.
	/// </summary>
	public static int PROFILE_GK_STOPPER = 1;
	public static int PROFILE_GK_DEFENDER = 2;
	public static int PROFILE_DF_CENTER = 3;
	public static int PROFILE_DF_WING = 4;
	public static int PROFILE_MF_PASSER = 5;
	public static int PROFILE_MF_DRIBBLER = 6;
	public static int PROFILE_MF_DEFENDER = 7;
	public static int PROFILE_MF_SHOOTER = 8;
	public static int PROFILE_FW_SHOOTER = 9;
	public static int PROFILE_FW_DRIBBLER_SHOOTER = 10;
	/// <summary>
	/// 11 is the highest profile id. calcPlayerStats and calcPlayerStatsLevel bound-check only
	/// against profile_stat_weights.Length, so a new profile must add a row at the same index in
	/// both profile_position and profile_stat_weights.
	/// </summary>
	public static int PROFILE_FW_DRIBBLER_PASSER = 11;

	// Posicion en cancha de cada perfil (PlayerStats.FIELD_POSITION_*)
	public static int[] profile_position = new int[]
	{
		PlayerStats.FIELD_POSITION_GK, PlayerStats.FIELD_POSITION_GK, PlayerStats.FIELD_POSITION_GK,
		PlayerStats.FIELD_POSITION_DF, PlayerStats.FIELD_POSITION_DF,
		PlayerStats.FIELD_POSITION_MF, PlayerStats.FIELD_POSITION_MF, PlayerStats.FIELD_POSITION_MF, PlayerStats.FIELD_POSITION_MF,
		PlayerStats.FIELD_POSITION_FW, PlayerStats.FIELD_POSITION_FW, PlayerStats.FIELD_POSITION_FW,
	};

	// Peso de cada habilidad en cada perfil (1 = la habilidad principal del perfil)
	// orden: dribbling, pass, shoot, defense, intercept, jump, save, stamina, speed
	public static float[][] profile_stat_weights = new float[][]
	{
		new float[] { 0.2f, 0.5f, 0.2f, 0.4f, 0.6f, 0.9f, 1.0f, 0.6f, 0.6f },	// GK_FULL
		new float[] { 0.2f, 0.4f, 0.2f, 0.3f, 0.5f, 0.8f, 1.0f, 0.6f, 0.5f },	// GK_STOPPER
		new float[] { 0.2f, 0.5f, 0.2f, 0.6f, 0.7f, 0.9f, 0.9f, 0.6f, 0.7f },	// GK_DEFENDER
		new float[] { 0.4f, 0.5f, 0.4f, 1.0f, 0.9f, 0.9f, 0.1f, 0.8f, 0.7f },	// DF_CENTER
		new float[] { 0.6f, 0.7f, 0.4f, 0.9f, 0.8f, 0.6f, 0.1f, 0.9f, 0.9f },	// DF_WING
		new float[] { 0.8f, 1.0f, 0.6f, 0.6f, 0.7f, 0.6f, 0.1f, 0.8f, 0.8f },	// MF_PASSER
		new float[] { 1.0f, 0.8f, 0.7f, 0.5f, 0.6f, 0.6f, 0.1f, 0.8f, 0.9f },	// MF_DRIBBLER
		new float[] { 0.6f, 0.8f, 0.5f, 0.9f, 1.0f, 0.7f, 0.1f, 0.9f, 0.8f },	// MF_DEFENDER
		new float[] { 0.8f, 0.8f, 1.0f, 0.5f, 0.6f, 0.7f, 0.1f, 0.8f, 0.8f },	// MF_SHOOTER
		new float[] { 0.7f, 0.6f, 1.0f, 0.3f, 0.5f, 0.9f, 0.1f, 0.7f, 0.9f },	// FW_SHOOTER
		new float[] { 1.0f, 0.6f, 0.9f, 0.3f, 0.5f, 0.7f, 0.1f, 0.7f, 1.0f },	// FW_DRIBBLER_SHOOTER
		new float[] { 1.0f, 0.9f, 0.7f, 0.3f, 0.5f, 0.6f, 0.1f, 0.7f, 0.9f },	// FW_DRIBBLER_PASSER
	};

	// Habilidad principal (peso 1) de un jugador de nivel L: STAT_BASE + STAT_PER_LEVEL * L, entre STAT_MIN y STAT_MAX.
	// Escala de PlayerStats (1.0 - 99.0): un jugador creado (nivel 1) arranca con 10..30 (UserCharacter.fillDefaultStats)
	// y el jugador más fuerte de Latam 2015 (nivel 23 + 3) queda cerca de 99.
	public static float STAT_BASE = 18f;
	/// <summary>
	/// With STAT_BASE 18 and 3 per level, level 5 gives a main stat of 18 + 3 * 5 = 33. An
	/// MF_PASSER then gets pass 33, dribbling 0.8 * 33 = 26.4 and save 0.1 * 33 = 3.3. Level 27
	/// reaches 99 exactly. From level 28 (main stat 102), the weight-1 skill stays clamped at 99
	/// while the lower-weight skills keep growing.
	/// </summary>
	public static float STAT_PER_LEVEL = 3f;
	/// <summary>
	/// STAT_MIN only matters for very small products. A weight-0.1 skill drops under 1 once the
	/// main stat is under 10, which means a level below about -2.67; for example, level -3 gives 9
	/// * 0.1 = 0.9, stored as 1.
	/// </summary>
	public static float STAT_MIN = 1f;
	/// <summary>
	/// clampStat cuts values at 99, so calcPlayerStatsLevel cannot fully recover levels whose
	/// weighted skills were clamped. Its fitted scale, and so the level, comes out below the level
	/// passed to calcPlayerStats.
	/// </summary>
	public static float STAT_MAX = 99f;

	//******************************************************
	//   Cabello y piel
	//******************************************************
	// Modelos de cabello: indice en LanguageHandler.hair_model_name (9 = calvo)
	public static int HAIR_TYPE_DEFAULT = 0;
	public static int HAIR_TYPE_COPETE = 1;
	public static int HAIR_TYPE_AFRO = 2;
	public static int HAIR_TYPE_HONGO = 3;
	public static int HAIR_TYPE_LADO = 4;
	public static int HAIR_TYPE_LONG = 5;
	public static int HAIR_TYPE_MOHAWK = 6;
	public static int HAIR_TYPE_PONYTAIL = 7;
	public static int HAIR_TYPE_ARMY = 8;
	/// <summary>
	/// BALD is the last id, so hair types run 0..9. Nothing in this class checks a hair type
	/// against that range.
	/// </summary>
	public static int HAIR_TYPE_BALD = 9;

	// Color de cabello: indice en hair_color (0 = color del jugador creado)
	public static int HAIR_COLOR_ID_BLACK = 0;
	public static int HAIR_COLOR_ID_BROWN = 1;
	public static int HAIR_COLOR_ID_YELLOW = 2;
	public static int HAIR_COLOR_ID_ORANGE = 3;
	/// <summary>
	/// RED is the highest colour id, 4, which is the last index of hair_color.
	/// </summary>
	public static int HAIR_COLOR_ID_RED = 4;

	/// <summary>
	/// Entries follow HAIR_COLOR_ID_* order, so hair_color[HAIR_COLOR_ID_ORANGE] is the fourth
	/// entry. RGB channels are 0..1 floats, and alpha is 1 (opaque). An id above 4 throws when it
	/// indexes this array. The array is static and writable, so replacing a colour changes it for
	/// all readers.
	/// </summary>
	public static Color[] hair_color = new Color[]
	{
		new Color(0.1f, 0.08f, 0.06f, 1f),	// BLACK
		new Color(0.35f, 0.2f, 0.1f, 1f),	// BROWN
		new Color(0.9f, 0.75f, 0.3f, 1f),	// YELLOW
		new Color(0.85f, 0.45f, 0.15f, 1f),	// ORANGE
		new Color(0.6f, 0.12f, 0.05f, 1f),	// RED
	};

	// Piel: indice en LanguageHandler.skin_texture_name (1 = "tono de piel curtida", el de STUBTeam_Stats)
	public static int SKIN_TYPE_LIGHT = 0;
	public static int SKIN_TYPE_DEFAULT = 1;
	/// <summary>
	/// Skin ids run 0..2, and DEFAULT is 1, not 0. An int left at its zero default therefore means
	/// SKIN_TYPE_LIGHT, not the default skin.
	/// </summary>
	public static int SKIN_TYPE_DARK = 2;

	//******************************************************
	//   Texturas de iconos (asignadas al componente), una por color principal del uniforme
	//   (UniformData.MAIN_COLOR_INDEX_*)
	//******************************************************
	public static int MAIN_COLOR_COUNT = 10;
	/// <summary>
	/// Each icon array gets MAIN_COLOR_COUNT slots, read when the component instance is created;
	/// changing the static later leaves arrays already built at their old length. Slots are indexed
	/// by the uniform's main colour index, one texture per colour.
	/// </summary>
	public Texture[] radar_icons = new Texture[MAIN_COLOR_COUNT];
	public Texture[] radar_icons_alt = new Texture[MAIN_COLOR_COUNT];
	/// <summary>
	/// Same size and indexing as the two radar icon arrays above.
	/// </summary>
	public Texture[] img_camiseta_icon = new Texture[MAIN_COLOR_COUNT];

	//******************************************************
	//   Calculo de las habilidades del jugador
	//******************************************************
	// Nombre, numero, perfil y nivel del jugador -> habilidades (1..99) y posicion en cancha.
	// Los *_Stats lo llaman con el nivel del equipo + 1..3 (o un float).
	public static void calcPlayerStats(string _name, int _t_shirt_number, int _profile, float _level, PlayerStats _stats)
	{
		// weights refers to the shared static row of profile_stat_weights, not a copy. This method
		// only reads it; writing into it would change that profile for every later call.
		float[] weights = null;
		float main_stat = 0;

		// A negative or too-large profile becomes PROFILE_MF_PASSER (5) before any table lookup,
		// and that corrected value is what gets stored in profile_id. A call with profile 20
		// therefore yields a midfield passer saved as profile 5.
		if (_profile < 0 || _profile >= profile_stat_weights.Length)
			_profile = PROFILE_MF_PASSER;
		weights = profile_stat_weights[_profile];
		// main_stat puts the level on the linear scale. The level is a float, so fractions carry
		// through; for example, 4.5 gives 18 + 13.5 = 31.5.
		main_stat = STAT_BASE + STAT_PER_LEVEL * _level;

		// _stats must be an existing object, because it is filled in place and nothing is
		// returned. Fields this method does not write, such as percent_level and fame_level, keep
		// whatever they held before.
		_stats.player_name = _name;
		_stats.t_shirt_number = _t_shirt_number;
		_stats.profile_id = _profile;
		// default_position uses the corrected profile, so it always agrees with the weights row
		// applied below.
		_stats.default_position = profile_position[_profile];

		// Each skill is main_stat times the weight at the same index. For FW_SHOOTER at level 10,
		// the main stat is 48, giving dribbling 33.6, pass 28.8, shoot 48, defense 14.4, intercept
		// 24, jump 43.2, save 4.8, stamina 33.6 and speed 43.2. All of these are inside 1..99, so
		// none is clamped.
		_stats.dribbling = clampStat(main_stat * weights[0]);
		_stats.pass = clampStat(main_stat * weights[1]);
		_stats.shoot = clampStat(main_stat * weights[2]);
		_stats.defense = clampStat(main_stat * weights[3]);
		_stats.intercept = clampStat(main_stat * weights[4]);
		_stats.jump = clampStat(main_stat * weights[5]);
		// Every non-goalkeeper row weights save at 0.1, so outfield players keep a save skill of a
		// tenth of the main stat, for example 4.8 at level 10.
		_stats.save = clampStat(main_stat * weights[6]);
		_stats.stamina = clampStat(main_stat * weights[7]);
		_stats.speed = clampStat(main_stat * weights[8]);

		// default_level_d keeps the exact level. default_level truncates toward zero, so 3.7 gives
		// 3 and -0.5 gives 0.
		_stats.default_level_d = _level;
		_stats.default_level = (int)_level;
	}

	// Nivel del jugador a partir de sus habilidades (despues de los ajustes de cada *_Stats):
	// el inverso de calcPlayerStats, con los pesos de su perfil.
	public static void calcPlayerStatsLevel(PlayerStats _stats)
	{
		// Treats the nine skills as a multiple s of the profile's weight vector and picks the s
		// that fits them best by least squares: s = sum(w * v) / sum(w * w). The level is then the
		// inverse of the scale used in calcPlayerStats, (s - STAT_BASE) / STAT_PER_LEVEL.
		float[] weights = null;
		float[] values = null;
		float sum_ws = 0;
		float sum_ww = 0;
		int i = 0;

		// An out-of-range profile_id is read with MF_PASSER weights. Unlike in calcPlayerStats,
		// the id itself is left unchanged in _stats.
		if (_stats.profile_id < 0 || _stats.profile_id >= profile_stat_weights.Length)
			weights = profile_stat_weights[PROFILE_MF_PASSER];
		else
			weights = profile_stat_weights[_stats.profile_id];
		// This array must follow the same skill order as the weight rows. Swapping two entries
		// would pair each of those skills with the other skill's weight.
		values = new float[] { _stats.dribbling, _stats.pass, _stats.shoot, _stats.defense, _stats.intercept, _stats.jump, _stats.save, _stats.stamina, _stats.speed };

		// The loop runs over values.Length (9), which matches the length of every row in
		// profile_stat_weights.
		for (i = 0; i < values.Length; i++)
		{
			sum_ws += weights[i] * values[i];
			// Every weight in the table is at least 0.1, so sum_ww is positive for each row shown
			// and the division below never divides by zero.
			sum_ww += weights[i] * weights[i];
		}

		// Unclamped stats from calcPlayerStats invert exactly: for FW_SHOOTER at level 10 every v
		// is 48 * w, so s = 48 and (48 - 18) / 3 = 10. Adjusted stats move the fit. A fit under 18
		// gives a negative level, which Mathf.Max raises to 0.
		_stats.default_level_d = Mathf.Max(0f, (sum_ws / sum_ww - STAT_BASE) / STAT_PER_LEVEL);
		_stats.default_level = (int)_stats.default_level_d;
		// percent_level is the fractional part of the level as a percentage. A fitted level of
		// 10.25 gives default_level 10 and percent_level 25.
		_stats.percent_level = 100f * (_stats.default_level_d - _stats.default_level);
		// fame_level is set to the same integer level, replacing any earlier value.
		_stats.fame_level = _stats.default_level;
	}

	/// <summary>
	/// Every computed skill passes through here to stay within STAT_MIN..STAT_MAX (1..99); a value
	/// already in range comes back unchanged.
	/// </summary>
	public static float clampStat(float _value)
	{
		return Mathf.Clamp(_value, STAT_MIN, STAT_MAX);
	}

	//******************************************************
	//   Datos de cada equipo: a la clase *_Stats del equipo
	//******************************************************
	public static TeamStrategyData getTeamStrategyData(int _team_id)
	{
		// Each case forwards to the static method of the class for that id. An id with no case,
		// such as -1 or TEAM_COUNT, leaves the switch and gets STUBTeam_Stats data instead of an
		// error.
		switch (_team_id)
		{
			case TEAM_ATLANTICO: return Atlantico_Stats.getTeamStrategyData();
			case TEAM_NARINO: return Narino_Stats.getTeamStrategyData();
			case TEAM_TUNJA: return Tunja_Stats.getTeamStrategyData();
			case TEAM_CAPITAL_COLOMBIA: return CapitalColombia_Stats.getTeamStrategyData();
			case TEAM_CUNDINAMARCA: return Cundinamarca_Stats.getTeamStrategyData();
			case TEAM_SANTANDER: return Santander_Stats.getTeamStrategyData();
			case TEAM_BARRANQUILLA: return Barranquilla_Stats.getTeamStrategyData();
			case TEAM_MANIZALES: return Manizales_Stats.getTeamStrategyData();
			case TEAM_MEDELLIN: return Medellin_Stats.getTeamStrategyData();
			case TEAM_ANTIOQUIA: return Antioquia_Stats.getTeamStrategyData();
			case TEAM_BOGOTA: return Bogota_Stats.getTeamStrategyData();
			case TEAM_VALLE: return Valle_Stats.getTeamStrategyData();

			// Ecuadorian ids 12..23 map to their classes in the same order as the constants.
			case TEAM_AMBATO: return Ambato_Stats.getTeamStrategyData();
			case TEAM_CUENCA: return Cuenca_Stats.getTeamStrategyData();
			case TEAM_QUEVEDO: return Quevedo_Stats.getTeamStrategyData();
			case TEAM_CAPITAL_ECUADOR: return CapitalEcuador_Stats.getTeamStrategyData();
			case TEAM_LOJA: return Loja_Stats.getTeamStrategyData();
			case TEAM_MANTA: return Manta_Stats.getTeamStrategyData();
			case TEAM_PICHINCHA: return Pichincha_Stats.getTeamStrategyData();
			case TEAM_SAN_FRANCISCO: return SanFrancisco_Stats.getTeamStrategyData();
			case TEAM_SANTIAGO: return Santiago_Stats.getTeamStrategyData();
			case TEAM_GUAYAQUIL: return Guayaquil_Stats.getTeamStrategyData();
			case TEAM_QUITO: return Quito_Stats.getTeamStrategyData();
			case TEAM_SANGOLOQUI: return Sangoloqui_Stats.getTeamStrategyData();

			// Argentinian ids 24..35, in constant order.
			case TEAM_LANUS: return Lanus_Stats.getTeamStrategyData();
			case TEAM_LINIERS: return Liniers_Stats.getTeamStrategyData();
			case TEAM_VERACRUZ: return VeraCruz_Stats.getTeamStrategyData();
			case TEAM_LA_PLATA: return LaPlata_Stats.getTeamStrategyData();
			case TEAM_ROSARIO: return Rosario_Stats.getTeamStrategyData();
			case TEAM_VICTORIA: return Victoria_Stats.getTeamStrategyData();
			case TEAM_AVELLANEDA: return Avellaneda_Stats.getTeamStrategyData();
			case TEAM_CORDOBA: return Cordoba_Stats.getTeamStrategyData();
			case TEAM_SANTA_FE: return SantaFe_Stats.getTeamStrategyData();
			case TEAM_BUENOS_AIRES: return BuenosAires_Stats.getTeamStrategyData();
			case TEAM_CAPITAL_ARGENTINA: return CapitalArgentina_Stats.getTeamStrategyData();
			case TEAM_CIUDAD_AUTONOMA: return CiudadAutonoma_Stats.getTeamStrategyData();

			// Latam 2015 ids 36..47 go to the *LatamTr2015_Stats classes, not to the club classes.
			case TEAM_LATAM2015_ARGENTINA: return ArgentinaLatamTr2015_Stats.getTeamStrategyData();
			case TEAM_LATAM2015_BRASIL: return BrasilLatamTr2015_Stats.getTeamStrategyData();
			case TEAM_LATAM2015_CHILE: return ChileLatamTr2015_Stats.getTeamStrategyData();
			case TEAM_LATAM2015_COLOMBIA: return ColombiaLatamTr2015_Stats.getTeamStrategyData();
			case TEAM_LATAM2015_MEXICO: return MexicoLatamTr2015_Stats.getTeamStrategyData();
			case TEAM_LATAM2015_URUGUAY: return UruguayLatamTr2015_Stats.getTeamStrategyData();
			case TEAM_LATAM2015_ECUADOR: return EcuadorLatamTr2015_Stats.getTeamStrategyData();
			case TEAM_LATAM2015_PARAGUAY: return ParaguayLatamTr2015_Stats.getTeamStrategyData();
			case TEAM_LATAM2015_PERU: return PeruLatamTr2015_Stats.getTeamStrategyData();
			case TEAM_LATAM2015_BOLIVIA: return BoliviaLatamTr2015_Stats.getTeamStrategyData();
			case TEAM_LATAM2015_VENEZUELA: return VenezuelaLatamTr2015_Stats.getTeamStrategyData();
			case TEAM_LATAM2015_JAMAICA: return JamaicaLatamTr2015_Stats.getTeamStrategyData();
		}
		// This is the fallback for every unmatched id. The result alone does not show whether the
		// id was valid, so check 0 <= id < TEAM_COUNT first when that matters.
		return STUBTeam_Stats.getTeamStrategyData();
	}

	// Jugador _player_index del equipo, con el nivel por defecto del equipo
	public static PlayerStats getPlayerStats(int _team_id, int _player_index)
	{
		// _player_index is passed on unchanged; this dispatcher does not check it against any
		// squad size.
		switch (_team_id)
		{
			case TEAM_ATLANTICO: return Atlantico_Stats.getPlayerStats(_player_index);
			case TEAM_NARINO: return Narino_Stats.getPlayerStats(_player_index);
			case TEAM_TUNJA: return Tunja_Stats.getPlayerStats(_player_index);
			case TEAM_CAPITAL_COLOMBIA: return CapitalColombia_Stats.getPlayerStats(_player_index);
			case TEAM_CUNDINAMARCA: return Cundinamarca_Stats.getPlayerStats(_player_index);
			case TEAM_SANTANDER: return Santander_Stats.getPlayerStats(_player_index);
			case TEAM_BARRANQUILLA: return Barranquilla_Stats.getPlayerStats(_player_index);
			case TEAM_MANIZALES: return Manizales_Stats.getPlayerStats(_player_index);
			case TEAM_MEDELLIN: return Medellin_Stats.getPlayerStats(_player_index);
			case TEAM_ANTIOQUIA: return Antioquia_Stats.getPlayerStats(_player_index);
			case TEAM_BOGOTA: return Bogota_Stats.getPlayerStats(_player_index);
			case TEAM_VALLE: return Valle_Stats.getPlayerStats(_player_index);

			case TEAM_AMBATO: return Ambato_Stats.getPlayerStats(_player_index);
			case TEAM_CUENCA: return Cuenca_Stats.getPlayerStats(_player_index);
			case TEAM_QUEVEDO: return Quevedo_Stats.getPlayerStats(_player_index);
			case TEAM_CAPITAL_ECUADOR: return CapitalEcuador_Stats.getPlayerStats(_player_index);
			case TEAM_LOJA: return Loja_Stats.getPlayerStats(_player_index);
			case TEAM_MANTA: return Manta_Stats.getPlayerStats(_player_index);
			case TEAM_PICHINCHA: return Pichincha_Stats.getPlayerStats(_player_index);
			case TEAM_SAN_FRANCISCO: return SanFrancisco_Stats.getPlayerStats(_player_index);
			case TEAM_SANTIAGO: return Santiago_Stats.getPlayerStats(_player_index);
			case TEAM_GUAYAQUIL: return Guayaquil_Stats.getPlayerStats(_player_index);
			case TEAM_QUITO: return Quito_Stats.getPlayerStats(_player_index);
			case TEAM_SANGOLOQUI: return Sangoloqui_Stats.getPlayerStats(_player_index);

			case TEAM_LANUS: return Lanus_Stats.getPlayerStats(_player_index);
			case TEAM_LINIERS: return Liniers_Stats.getPlayerStats(_player_index);
			case TEAM_VERACRUZ: return VeraCruz_Stats.getPlayerStats(_player_index);
			case TEAM_LA_PLATA: return LaPlata_Stats.getPlayerStats(_player_index);
			case TEAM_ROSARIO: return Rosario_Stats.getPlayerStats(_player_index);
			case TEAM_VICTORIA: return Victoria_Stats.getPlayerStats(_player_index);
			case TEAM_AVELLANEDA: return Avellaneda_Stats.getPlayerStats(_player_index);
			case TEAM_CORDOBA: return Cordoba_Stats.getPlayerStats(_player_index);
			case TEAM_SANTA_FE: return SantaFe_Stats.getPlayerStats(_player_index);
			case TEAM_BUENOS_AIRES: return BuenosAires_Stats.getPlayerStats(_player_index);
			case TEAM_CAPITAL_ARGENTINA: return CapitalArgentina_Stats.getPlayerStats(_player_index);
			case TEAM_CIUDAD_AUTONOMA: return CiudadAutonoma_Stats.getPlayerStats(_player_index);

			case TEAM_LATAM2015_ARGENTINA: return ArgentinaLatamTr2015_Stats.getPlayerStats(_player_index);
			case TEAM_LATAM2015_BRASIL: return BrasilLatamTr2015_Stats.getPlayerStats(_player_index);
			case TEAM_LATAM2015_CHILE: return ChileLatamTr2015_Stats.getPlayerStats(_player_index);
			case TEAM_LATAM2015_COLOMBIA: return ColombiaLatamTr2015_Stats.getPlayerStats(_player_index);
			case TEAM_LATAM2015_MEXICO: return MexicoLatamTr2015_Stats.getPlayerStats(_player_index);
			case TEAM_LATAM2015_URUGUAY: return UruguayLatamTr2015_Stats.getPlayerStats(_player_index);
			case TEAM_LATAM2015_ECUADOR: return EcuadorLatamTr2015_Stats.getPlayerStats(_player_index);
			case TEAM_LATAM2015_PARAGUAY: return ParaguayLatamTr2015_Stats.getPlayerStats(_player_index);
			case TEAM_LATAM2015_PERU: return PeruLatamTr2015_Stats.getPlayerStats(_player_index);
			case TEAM_LATAM2015_BOLIVIA: return BoliviaLatamTr2015_Stats.getPlayerStats(_player_index);
			case TEAM_LATAM2015_VENEZUELA: return VenezuelaLatamTr2015_Stats.getPlayerStats(_player_index);
			case TEAM_LATAM2015_JAMAICA: return JamaicaLatamTr2015_Stats.getPlayerStats(_player_index);
		}
		// An unmatched team id gets the STUBTeam_Stats player at the same index.
		return STUBTeam_Stats.getPlayerStats(_player_index);
	}

	// Jugador _player_index del equipo, con _plus_level niveles sobre el nivel por defecto del equipo
	public static PlayerStats getPlayerStats_AddLevel(int _team_id, int _player_index, int _plus_level)
	{
		// Uses the same dispatch as getPlayerStats. Both _player_index and _plus_level are passed
		// on unchecked, so a negative _plus_level also reaches the team class.
		switch (_team_id)
		{
			case TEAM_ATLANTICO: return Atlantico_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_NARINO: return Narino_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_TUNJA: return Tunja_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_CAPITAL_COLOMBIA: return CapitalColombia_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_CUNDINAMARCA: return Cundinamarca_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_SANTANDER: return Santander_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_BARRANQUILLA: return Barranquilla_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_MANIZALES: return Manizales_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_MEDELLIN: return Medellin_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_ANTIOQUIA: return Antioquia_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_BOGOTA: return Bogota_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_VALLE: return Valle_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);

			case TEAM_AMBATO: return Ambato_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_CUENCA: return Cuenca_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_QUEVEDO: return Quevedo_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_CAPITAL_ECUADOR: return CapitalEcuador_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_LOJA: return Loja_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_MANTA: return Manta_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_PICHINCHA: return Pichincha_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_SAN_FRANCISCO: return SanFrancisco_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_SANTIAGO: return Santiago_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_GUAYAQUIL: return Guayaquil_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_QUITO: return Quito_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_SANGOLOQUI: return Sangoloqui_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);

			case TEAM_LANUS: return Lanus_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_LINIERS: return Liniers_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_VERACRUZ: return VeraCruz_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_LA_PLATA: return LaPlata_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_ROSARIO: return Rosario_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_VICTORIA: return Victoria_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_AVELLANEDA: return Avellaneda_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_CORDOBA: return Cordoba_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_SANTA_FE: return SantaFe_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_BUENOS_AIRES: return BuenosAires_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_CAPITAL_ARGENTINA: return CapitalArgentina_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_CIUDAD_AUTONOMA: return CiudadAutonoma_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);

			case TEAM_LATAM2015_ARGENTINA: return ArgentinaLatamTr2015_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_LATAM2015_BRASIL: return BrasilLatamTr2015_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_LATAM2015_CHILE: return ChileLatamTr2015_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_LATAM2015_COLOMBIA: return ColombiaLatamTr2015_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_LATAM2015_MEXICO: return MexicoLatamTr2015_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_LATAM2015_URUGUAY: return UruguayLatamTr2015_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_LATAM2015_ECUADOR: return EcuadorLatamTr2015_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_LATAM2015_PARAGUAY: return ParaguayLatamTr2015_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_LATAM2015_PERU: return PeruLatamTr2015_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_LATAM2015_BOLIVIA: return BoliviaLatamTr2015_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_LATAM2015_VENEZUELA: return VenezuelaLatamTr2015_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
			case TEAM_LATAM2015_JAMAICA: return JamaicaLatamTr2015_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
		}
		// An unmatched id gets the stub player with the same index and added levels.
		return STUBTeam_Stats.getPlayerStats_AddLevel(_player_index, _plus_level);
	}

	public static LogoData getTeamLogoData(int _team_id)
	{
		// Logo lookup follows the same id-to-class mapping as the other dispatchers. When a team
		// is added, all four switches must gain a case together.
		switch (_team_id)
		{
			case TEAM_ATLANTICO: return Atlantico_Stats.getTeamLogoData();
			case TEAM_NARINO: return Narino_Stats.getTeamLogoData();
			case TEAM_TUNJA: return Tunja_Stats.getTeamLogoData();
			case TEAM_CAPITAL_COLOMBIA: return CapitalColombia_Stats.getTeamLogoData();
			case TEAM_CUNDINAMARCA: return Cundinamarca_Stats.getTeamLogoData();
			case TEAM_SANTANDER: return Santander_Stats.getTeamLogoData();
			case TEAM_BARRANQUILLA: return Barranquilla_Stats.getTeamLogoData();
			case TEAM_MANIZALES: return Manizales_Stats.getTeamLogoData();
			case TEAM_MEDELLIN: return Medellin_Stats.getTeamLogoData();
			case TEAM_ANTIOQUIA: return Antioquia_Stats.getTeamLogoData();
			case TEAM_BOGOTA: return Bogota_Stats.getTeamLogoData();
			case TEAM_VALLE: return Valle_Stats.getTeamLogoData();

			case TEAM_AMBATO: return Ambato_Stats.getTeamLogoData();
			case TEAM_CUENCA: return Cuenca_Stats.getTeamLogoData();
			case TEAM_QUEVEDO: return Quevedo_Stats.getTeamLogoData();
			case TEAM_CAPITAL_ECUADOR: return CapitalEcuador_Stats.getTeamLogoData();
			case TEAM_LOJA: return Loja_Stats.getTeamLogoData();
			case TEAM_MANTA: return Manta_Stats.getTeamLogoData();
			case TEAM_PICHINCHA: return Pichincha_Stats.getTeamLogoData();
			case TEAM_SAN_FRANCISCO: return SanFrancisco_Stats.getTeamLogoData();
			case TEAM_SANTIAGO: return Santiago_Stats.getTeamLogoData();
			case TEAM_GUAYAQUIL: return Guayaquil_Stats.getTeamLogoData();
			case TEAM_QUITO: return Quito_Stats.getTeamLogoData();
			case TEAM_SANGOLOQUI: return Sangoloqui_Stats.getTeamLogoData();

			case TEAM_LANUS: return Lanus_Stats.getTeamLogoData();
			case TEAM_LINIERS: return Liniers_Stats.getTeamLogoData();
			case TEAM_VERACRUZ: return VeraCruz_Stats.getTeamLogoData();
			case TEAM_LA_PLATA: return LaPlata_Stats.getTeamLogoData();
			case TEAM_ROSARIO: return Rosario_Stats.getTeamLogoData();
			case TEAM_VICTORIA: return Victoria_Stats.getTeamLogoData();
			case TEAM_AVELLANEDA: return Avellaneda_Stats.getTeamLogoData();
			case TEAM_CORDOBA: return Cordoba_Stats.getTeamLogoData();
			case TEAM_SANTA_FE: return SantaFe_Stats.getTeamLogoData();
			case TEAM_BUENOS_AIRES: return BuenosAires_Stats.getTeamLogoData();
			case TEAM_CAPITAL_ARGENTINA: return CapitalArgentina_Stats.getTeamLogoData();
			case TEAM_CIUDAD_AUTONOMA: return CiudadAutonoma_Stats.getTeamLogoData();

			case TEAM_LATAM2015_ARGENTINA: return ArgentinaLatamTr2015_Stats.getTeamLogoData();
			case TEAM_LATAM2015_BRASIL: return BrasilLatamTr2015_Stats.getTeamLogoData();
			case TEAM_LATAM2015_CHILE: return ChileLatamTr2015_Stats.getTeamLogoData();
			case TEAM_LATAM2015_COLOMBIA: return ColombiaLatamTr2015_Stats.getTeamLogoData();
			case TEAM_LATAM2015_MEXICO: return MexicoLatamTr2015_Stats.getTeamLogoData();
			case TEAM_LATAM2015_URUGUAY: return UruguayLatamTr2015_Stats.getTeamLogoData();
			case TEAM_LATAM2015_ECUADOR: return EcuadorLatamTr2015_Stats.getTeamLogoData();
			case TEAM_LATAM2015_PARAGUAY: return ParaguayLatamTr2015_Stats.getTeamLogoData();
			case TEAM_LATAM2015_PERU: return PeruLatamTr2015_Stats.getTeamLogoData();
			case TEAM_LATAM2015_BOLIVIA: return BoliviaLatamTr2015_Stats.getTeamLogoData();
			case TEAM_LATAM2015_VENEZUELA: return VenezuelaLatamTr2015_Stats.getTeamLogoData();
			case TEAM_LATAM2015_JAMAICA: return JamaicaLatamTr2015_Stats.getTeamLogoData();
		}
		// An unmatched id gets the stub logo data.
		return STUBTeam_Stats.getTeamLogoData();
	}

	public static UniformData[] getTeamUniformDataList(int _team_id)
	{
		// Unlike the other dispatchers, this one passes _team_id on to the team class, so the team
		// class receives the id it was called for.
		switch (_team_id)
		{
			case TEAM_ATLANTICO: return Atlantico_Stats.getTeamUniformDataList(_team_id);
			case TEAM_NARINO: return Narino_Stats.getTeamUniformDataList(_team_id);
			case TEAM_TUNJA: return Tunja_Stats.getTeamUniformDataList(_team_id);
			case TEAM_CAPITAL_COLOMBIA: return CapitalColombia_Stats.getTeamUniformDataList(_team_id);
			case TEAM_CUNDINAMARCA: return Cundinamarca_Stats.getTeamUniformDataList(_team_id);
			case TEAM_SANTANDER: return Santander_Stats.getTeamUniformDataList(_team_id);
			case TEAM_BARRANQUILLA: return Barranquilla_Stats.getTeamUniformDataList(_team_id);
			case TEAM_MANIZALES: return Manizales_Stats.getTeamUniformDataList(_team_id);
			case TEAM_MEDELLIN: return Medellin_Stats.getTeamUniformDataList(_team_id);
			case TEAM_ANTIOQUIA: return Antioquia_Stats.getTeamUniformDataList(_team_id);
			case TEAM_BOGOTA: return Bogota_Stats.getTeamUniformDataList(_team_id);
			case TEAM_VALLE: return Valle_Stats.getTeamUniformDataList(_team_id);

			case TEAM_AMBATO: return Ambato_Stats.getTeamUniformDataList(_team_id);
			case TEAM_CUENCA: return Cuenca_Stats.getTeamUniformDataList(_team_id);
			case TEAM_QUEVEDO: return Quevedo_Stats.getTeamUniformDataList(_team_id);
			case TEAM_CAPITAL_ECUADOR: return CapitalEcuador_Stats.getTeamUniformDataList(_team_id);
			case TEAM_LOJA: return Loja_Stats.getTeamUniformDataList(_team_id);
			case TEAM_MANTA: return Manta_Stats.getTeamUniformDataList(_team_id);
			case TEAM_PICHINCHA: return Pichincha_Stats.getTeamUniformDataList(_team_id);
			case TEAM_SAN_FRANCISCO: return SanFrancisco_Stats.getTeamUniformDataList(_team_id);
			case TEAM_SANTIAGO: return Santiago_Stats.getTeamUniformDataList(_team_id);
			case TEAM_GUAYAQUIL: return Guayaquil_Stats.getTeamUniformDataList(_team_id);
			case TEAM_QUITO: return Quito_Stats.getTeamUniformDataList(_team_id);
			case TEAM_SANGOLOQUI: return Sangoloqui_Stats.getTeamUniformDataList(_team_id);

			case TEAM_LANUS: return Lanus_Stats.getTeamUniformDataList(_team_id);
			case TEAM_LINIERS: return Liniers_Stats.getTeamUniformDataList(_team_id);
			case TEAM_VERACRUZ: return VeraCruz_Stats.getTeamUniformDataList(_team_id);
			case TEAM_LA_PLATA: return LaPlata_Stats.getTeamUniformDataList(_team_id);
			case TEAM_ROSARIO: return Rosario_Stats.getTeamUniformDataList(_team_id);
			case TEAM_VICTORIA: return Victoria_Stats.getTeamUniformDataList(_team_id);
			case TEAM_AVELLANEDA: return Avellaneda_Stats.getTeamUniformDataList(_team_id);
			case TEAM_CORDOBA: return Cordoba_Stats.getTeamUniformDataList(_team_id);
			case TEAM_SANTA_FE: return SantaFe_Stats.getTeamUniformDataList(_team_id);
			case TEAM_BUENOS_AIRES: return BuenosAires_Stats.getTeamUniformDataList(_team_id);
			case TEAM_CAPITAL_ARGENTINA: return CapitalArgentina_Stats.getTeamUniformDataList(_team_id);
			case TEAM_CIUDAD_AUTONOMA: return CiudadAutonoma_Stats.getTeamUniformDataList(_team_id);

			case TEAM_LATAM2015_ARGENTINA: return ArgentinaLatamTr2015_Stats.getTeamUniformDataList(_team_id);
			case TEAM_LATAM2015_BRASIL: return BrasilLatamTr2015_Stats.getTeamUniformDataList(_team_id);
			case TEAM_LATAM2015_CHILE: return ChileLatamTr2015_Stats.getTeamUniformDataList(_team_id);
			case TEAM_LATAM2015_COLOMBIA: return ColombiaLatamTr2015_Stats.getTeamUniformDataList(_team_id);
			case TEAM_LATAM2015_MEXICO: return MexicoLatamTr2015_Stats.getTeamUniformDataList(_team_id);
			case TEAM_LATAM2015_URUGUAY: return UruguayLatamTr2015_Stats.getTeamUniformDataList(_team_id);
			case TEAM_LATAM2015_ECUADOR: return EcuadorLatamTr2015_Stats.getTeamUniformDataList(_team_id);
			case TEAM_LATAM2015_PARAGUAY: return ParaguayLatamTr2015_Stats.getTeamUniformDataList(_team_id);
			case TEAM_LATAM2015_PERU: return PeruLatamTr2015_Stats.getTeamUniformDataList(_team_id);
			case TEAM_LATAM2015_BOLIVIA: return BoliviaLatamTr2015_Stats.getTeamUniformDataList(_team_id);
			case TEAM_LATAM2015_VENEZUELA: return VenezuelaLatamTr2015_Stats.getTeamUniformDataList(_team_id);
			case TEAM_LATAM2015_JAMAICA: return JamaicaLatamTr2015_Stats.getTeamUniformDataList(_team_id);
		}
		// The stub also receives the original _team_id, which here is always an id that no case
		// matched (outside 0..47).
		return STUBTeam_Stats.getTeamUniformDataList(_team_id);
	}
}
