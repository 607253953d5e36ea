/*
 * Holds the game's fixed Spanish interface text, resource folder paths and file names, shader
 * names, and integer animation IDs with a matching name table, all as public static fields. The
 * only method is AsciiToString. Other code reads the fields directly or indexes the arrays by
 * small integers, so the position of each array entry is part of its meaning. Static initializers
 * run top to bottom, and several arrays and strings are built from fields declared above them, so
 * moving a declaration can change or break those values. None of the fields is readonly, so any
 * code can reassign them at runtime.
 */
using UnityEngine;
using System;


/// <summary>
/// Every member below is static, so callers reach them through the type name and share one set of
/// values for the whole program; no instance is needed to read any of them.
/// </summary>
[System.Serializable]
public class LanguageHandler{
	[NonSerialized]
	public static string copyright_msg                  =  "Football Supreme Striker (c) Beta 0.9.9.03 Marco Ruiz 2016";

	/// <summary>
	/// Comment lines do not break the attachment, so this attribute applies to
	/// CHLLG_QF2018_01_NAME, the first declaration that follows, and to no other field.
	/// </summary>
	[NonSerialized]
 	//LOGROS(Achievements)
	//temporada clasificacion 2018
	//logros
	public static string CHLLG_QF2018_01_NAME = "Defensa incansable";
	public static string CHLLG_QF2018_02_NAME = "Arriba desde el inicio";
	public static string CHLLG_QF2018_03_NAME = "Juego dominante";
	public static string CHLLG_QF2018_04_NAME = "Ataque decidido";
	public static string CHLLG_QF2018_05_NAME = "Mano a mano";
	
	/// <summary>
	/// Each _DESC string pairs with the _NAME string above by its two-digit suffix; for example
	/// CHLLG_QF2018_03_NAME and CHLLG_QF2018_03_DESC together describe the possession-over-60%
	/// goal.
	/// </summary>
	public static string CHLLG_QF2018_01_DESC = "Mantén el numero de remates a gol del rival por debajo de 3";
	public static string CHLLG_QF2018_02_DESC = "Marca el 1er gol del partido durante el 1er tiempo";
	public static string CHLLG_QF2018_03_DESC = "Mantén mas del 60% de posesión de pelota";
	public static string CHLLG_QF2018_04_DESC = "Gana por diferencia de +2 goles";
	public static string CHLLG_QF2018_05_DESC = "Regatea al portero rival";
	
	/// <summary>
	/// Three career goal names for the forward position; the midfield and defence arrays below
	/// reuse entries 0 and 1 from here.
	/// </summary>
	public static string[] CHLLG_CARRERA_FW_NAMES = new string[]
    {
		"Pieza clave",
		"Jugador efectivo",
		"Atacante comprometido",
    };
	
	/// <summary>
	/// Entries 0 and 1 are read from CHLLG_CARRERA_FW_NAMES while the type initializes, so this
	/// array must stay below it. If it were declared first, the FW array would still be null,
	/// indexing it would throw, and the whole type would fail to initialize. Only entry 2 differs
	/// by position.
	/// </summary>
	public static string[] CHLLG_CARRERA_MF_NAMES = new string[]
    {
		CHLLG_CARRERA_FW_NAMES[0],
		CHLLG_CARRERA_FW_NAMES[1],
		"Mediocampista comprometido",
    };
	
	/// <summary>
	/// Built the same way as the midfield array and under the same ordering rule, with only entry 2
	/// specific to defenders.
	/// </summary>
	public static string[] CHLLG_CARRERA_DF_NAMES = new string[]
    {
		CHLLG_CARRERA_FW_NAMES[0],
		CHLLG_CARRERA_FW_NAMES[1],
		"Defensa comprometido",
    };
	
	
	//Desafios
	public static string NeedToUnlockTraining_A = "Desbloquea el partido ";
	/// <summary>
	/// The _A and _B halves are meant to surround a match name, e.g. NeedToUnlockTraining_A + name
	/// + NeedToUnlockTraining_B gives "Desbloquea el partido &lt;name&gt; para", a line break, then
	/// the rest. The trailing space in _A and the leading space in _B keep the name separated.
	/// </summary>
	public static string NeedToUnlockTraining_B = " para \n continuar el entrenamiento de tu jugador";
	
	public static string NeedToUnlockChallenge_A = "Desbloquea el partido ";
	/// <summary>
	/// Unlike the training variant, this _B begins with a line break, so the match name ends the
	/// first line and the rest of the sentence starts a new one.
	/// </summary>
	public static string NeedToUnlockChallenge_B = "\n para activar este desafío";
	
	/// <summary>
	/// Same two-part pattern, but the gap is filled by a season name instead of a match name.
	/// </summary>
	public static string NeedToUnlockChallengeCarrera_A = "Desbloquea la temporada ";
	public static string NeedToUnlockChallengeCarrera_B = "\n para activar este desafío";

	/// <summary>
	/// The two arrays are parallel: index 0 is "Defensa"/"DF", 1 "Medio"/"MC", 2 "Atacante"/"AT", 3
	/// "Guardameta"/"GM". Reordering one without the other mismatches long and short labels.
	/// </summary>
	public static string[] field_position_names = new string[]{ "Defensa", "Medio", "Atacante", "Guardameta"};
	public static string[] field_position_short_names = new string[]{ "DF", "MC", "AT", "GM"};

	//qualifiers championship2018
	public static string DesafioInfoRecompensaTitle = "Recompensa";
	public static string DesafioSuperado = "DESAFIO SUPERADO";
	public static string Qualifiers2018Fase1End_TitleA = "La primera fase del";
	public static string Qualifiers2018Fase1End_TitleC = "La competencia ha terminado";
	/// <summary>
	/// The leading and trailing spaces let it sit between a team name and a position number, e.g.
	/// name + MsgA + "3" reads "&lt;name&gt; finaliza en la posición 3".
	/// </summary>
	public static string Qualifiers2018Fase1End_MsgA = " finaliza en la posición ";
	
	/// <summary>
	/// The two MsgB strings are the alternatives shown after the position, one when the team
	/// qualifies and one when it does not.
	/// </summary>
	public static string Qualifiers2018Fase1End_MsgB_Clasifica = "¡CLASIFICADO!";
	public static string Qualifiers2018Fase1End_MsgB_NoClasifica = "...inténtalo nuévamente...";
	public static string Qualifiers2018Fase1End_MsgClasificaA = "Juega la segunda fase";
	public static string Qualifiers2018Fase1End_MsgClasificaB = "¡PROXIMAMENTE!";

	//Career - Tabla presentacion posiciones
	public static string CarreraTituloTabla_Temporada = "Temporada ";
	public static string CarreraTituloTabla_Grupos = "Fase Grupos";
	public static string CarreraTituloTabla_Eliminacion = "Fase Eliminacion";

	//String mensajes varios
	public static string DeseasSalirDeModoCarrera = "¿Deseas salir del modo Carrera y volver al Menú Principal?";
	/// <summary>
	/// One exit-confirmation question per game mode; each ends by naming the main menu as the
	/// destination.
	/// </summary>
	public static string DeseasSalirDeModoLatam2015 = "¿Deseas salir del modo Torneo Latinoamericano y volver al Menú Principal?";
	public static string DeseasSalirDeModoQualifiers2018 = "¿Deseas salir del modo Torneo Clasificación y volver al Menú Principal?";
	public static string DeseasSalirDeModoLigaNacional = "¿Deseas salir del modo Liga Nacional y volver al Menú Principal?";

	/// <summary>
	/// Placeholder values; GeneralTestString2 adds a line break so it spans two lines.
	/// </summary>
	public static string GeneralTestString = "XXX";
	public static string GeneralTestString2 = "XXX\nXXX";

	/// <summary>
	/// The _Titulo strings contain line breaks and split across two lines; the upper-case versions
	/// below are single-line labels of the same competitions.
	/// </summary>
	public static string TorneoLatinoamericano_Titulo = "torneo\nlatinoamericano";
	public static string TorneoClasificacion_Titulo   = "Clasificación\n2018";
	public static string TorneoLatinoamericano        = "TORNEO LATINOAMERICANO";
	public static string TorneoClasificacion2018      = "CLASIFICACIÓN 2018";
	public static string LigaColombiana2016           = "LIGA COLOMBIANA 2016";
	public static string LigaEcuatoriana2016          = "LIGA ECUATORIANA 2016";
	public static string LigaArgentina2016            = "LIGA ARGENTINA 2016";
	public static string Carrera                      = "CARRERA";

	//String para Menu
	public static string TorneoClasificacion2018_Title = "Torneo clasificación 2018";
	public static string LigaColombia2016_Title        = "Liga colombiana 2016";
	public static string LigaEcuatoriana2016_Title     = "Liga ecuatoriana 2016";
	public static string LigaArgentina2016_Title       = "Liga argentina 2016";

	/// <summary>
	/// Status and error texts for sign-in and connection checks; the longer ones use line breaks to
	/// fit several sentences on separate lines.
	/// </summary>
	public static string IniciandoSesionEnGooglePlayServices = "...Iniciando sesion en Google Play Juegos...";
	public static string SesionIniciadaComo = "Sesion iniciada como: ";
	public static string RequiereConexion = "Esta función requiere conexión a internet\n¿Deseas conectarte para poder continuar?";
	public static string RequiereConexionIngame = "Por favor revisa tu conexión a internet para continuar";
	public static string ErrorDeConexion = "Error de conexion.\nPor favor revisa tu conexión a internet.\nSi continuas, no tendras acceso a todos los modos de juego.";
	public static string NoSePudoIniciarSesion = "No se pudo iniciar Sesion en Google Play Juegos.\nPor favor revisa tu conexión a internet, o intentalo mas tarde\n si el servidor se encuentra fuera de linea.";
    public static string RevisandoActualizaciones = "...RevisandoActualizaciones...";

	//Desbloqueos y desafios
	public static string LigaDesbloqueada = "Desbloqueada:";
	public static string EquipoDesbloqueado = "Equipo desbloqueado!";
	/// <summary>
	/// Both reward messages end with "nivel " and a trailing space, so a level number can be
	/// appended directly, e.g. PuedesDesbloquear + "2".
	/// </summary>
	public static string PuedesDesbloquear = "Como recompensa por superar esta competición, puedes desbloquear un equipo de nivel ";
	public static string PuedesDesbloquear_Temporada = "¡Haz superado esta temporada!\nComo recompensa, puedes desbloquear un equipo de nivel ";

	public static string PartidoFinalizado = "PARTIDO FINALIZADO";
	public static string Conectando = "...Conectando...";

	public static string HayUnaNuevaActualizacion = "¡HAY UNA NUEVA ACTUALIZACION!";


	//Interfaz de usuario
	public static string Titulo_Competiciones = "Competiciones";
	public static string Elige_Competicion = "Elige una competición";
	public static string TocaUnPartidoMsg = "Toca el partido que deseas jugar";
	/// <summary>
	/// The line break stacks "SIGUIENTE" over "PARTIDO"; CopaLatinoamericana_Bt and the
	/// ProgressWindow button titles below follow the same two-line pattern.
	/// </summary>
	public static string SiguientePartido = "SIGUIENTE\nPARTIDO";
	public static string TorneoInternacionalNuevaGeneracion = "TORNEO INTERNACIONAL";
	public static string CopaLatinoamericana = "COPA LATINOAMERICA";
	public static string CopaLatinoamericana_Bt = "COPA\nLATINOAMERICA";
	public static string CopaLatinoamericana_Txt = "Compite contra los mejores\nequipos de Suramérica";
	
	public static string RetirarseDeCampeonatoAlertMsg = "Deseas abandonar esta competición?";
	/// <summary>
	/// Ends with ": " so the remaining count can be appended directly; SustitucionesRestantes + "2"
	/// gives "Sustituciones restantes: 2".
	/// </summary>
	public static string SustitucionesRestantes = "Sustituciones restantes: ";
	public static string LlegasA = "Llegas a";
	public static string NIVEL = "NIVEL ";
	public static string Final = "Final";
	public static string FinalGrupos = "Final: Fase de grupos";
	public static string Partido = "Partido ";
	public static string FaseDeGruposC = "(Fase de grupos)";
	public static string FaseDeEliminacionC = "(Fase de eliminacion)";
	public static string ProgressWindowFase01TituloBoton = "fase\ngrupos";
	public static string ProgressWindowFase02TituloBoton = "fase\neliminacion";

	/// <summary>
	/// Placeholder text made of repeated 8s in the shape of a current/max value pair.
	/// </summary>
	public static string XpBar_TestString = "-88888-/-88888-";

	/// <summary>
	/// Label prefixes ending in a space so a number follows directly; PremioExperiencia and
	/// PremioPuntosEntrenamiento further down hold the same texts.
	/// </summary>
	public static string PtExperiencia = "Pt. experiencia: ";
	public static string PtEntrenamiento = "Pt. entrenamiento: ";

	/// <summary>
	/// Labels for the special-powers purchase list; the _TestString entries are placeholders, not
	/// shown values.
	/// </summary>
	public static string BuyPowers_Especiales = "Especiales";
	public static string BuyPowers_Nivel = "Nivel";
	public static string BuyPowers_Costo = "Costo";
	public static string BuyPowers_Puntos = "Pt.Entrena: ";
	public static string BuyPowers_NoPowers = "No hay habilidades especiales para entrenar";
	public static string BuyPowers_Especiales_TestString = "Especiales";
	public static string BuyPowers_Params_TestString = "8888";

	public static string CarreraCreatePlayer_TestString = "APARIENCIAXXX";

	public static string CarreraPlayerSkills_TestString = "Intercep: 888";
	public static string CarreraPlayerTitle_TestString = "Habilidades";
	public static string CarreraPlayerTrainPoints_TestString = ": 8888";
	
	public static string PlayerInfo_TestString = "xxVigor: 100 /100xx";

	public static string TrainBody_TestString = "Velocidad: ";
	public static string TrainPlusVal_TestString = "+ 8";
	public static string TrainUpgradesLeft_TestString = "Mejoras restantes: 8";
	public static string TrainNewVal_TestString = "88 / 88";
	public static string TrainUpgradesTitleString = "Mejoras";
	/// <summary>
	/// TrainMaxUpgrade is the same text as TrainUpgradesLeft_TestString minus the trailing "8", so
	/// TrainMaxUpgrade + count produces the real version of that placeholder.
	/// </summary>
	public static string TrainMaxUpgrade = "Mejoras restantes: ";
	/// <summary>
	/// Copied from CarreraPlayerSkills_TestString during initialization, so it holds "Intercep:
	/// 888"; later reassigning either field does not update the other.
	/// </summary>
	public static string TrainSkill_TestString = CarreraPlayerSkills_TestString;

	public static string ReplacePower_Entrenamiento = "Entrenamiento: ";

	public static string Equipo = "Equipo: ";
	public static string Nivel = "Nivel: ";
	public static string Dificultad = "Dificultad: ";
	public static string Dificultad_short = "Dificultad: ";

	/// <summary>
	/// Placeholder laid out as a reward line; the real lines combine PremioDiferenciaGoles with the
	/// goal difference and the XP amount.
	/// </summary>
	public static string PremioTestString = "Diferencia de goles (+888): +8888 XP";
	public static string Premios = "Premios";
	public static string PremioCampeon = "Campeón:";
	public static string PremioVictoria = "Victoria:";
	public static string PremioEmpate = "Empate:";
	public static string PremioDerrota = "Derrota:";
	public static string PremioDiferenciaGoles = "Diferencia de goles ";
	public static string PremioDificultad = "Dificultad ";
	public static string PremioTotal = "Total:";
	public static string PremioSpecialSkillPoints = "Partido vigente:";

	public static string PremioEntrenamiento = "Entrenamiento: ";
	public static string PremioExperiencia = "Pt. experiencia: ";
	public static string PremioPuntosEntrenamiento = "Pt. entrenamiento: ";
	public static string PremioPuntosFisico = "Pt. fisico: ";
	public static string PremioPuntosHabilidadesEspeciales = "Pt. habil. especiales: ";
	public static string PremioPtEquipo = "Pt. equipo: ";
	public static string PremioOfertaEquipo = "Desbloqueo de equipo nivel ";
	public static string PremioPtEspeciales = "Pt. h. especiales +";

	public static string Partidos = "Partidos: ";
	public static string Estructura = "Estructura: ";
	public static string EstructuraGrupo = "Grupo";
	public static string EstructuraEliminacion = "Eliminacion";
	public static string EstructuraGrupoEliminacion = "Grupo - Eliminacion";

	/// <summary>
	/// Line breaks split each message across three lines.
	/// </summary>
	public static string Training_NoTeamLevel = "Aumenta el nivel del\nequipo para que puedas seguir\nentrenando a este jugador.";
	public static string Training_NoTrainingPoints = "No tienes puntos de\nentrenamiento. Gana algunos partidos\npara obtener mas.";
	/// <summary>
	/// The two halves are meant to surround a point amount, e.g. Training_NoTrainingPointsA + "10 "
	/// + Training_NoTrainingPointsB. _B has no leading space, so the inserted part must end in one.
	/// </summary>
	public static string Training_NoTrainingPointsA = "Necesitas obtener ";
	public static string Training_NoTrainingPointsB = "para entrenar a tu jugador";
	/// <summary>
	/// Concatenated once during initialization from the field above, giving "Necesitas obtener -";
	/// it must stay below Training_NoTrainingPointsA, or that field would still be null and only
	/// "-" would be stored.
	/// </summary>
	public static string Training_NoTrainingPointsA_Test = Training_NoTrainingPointsA + "-";

	public static string EndgameTitle = "RESULTADO FINAL";
	public static string EndgameTie = "EMPATE";
	/// <summary>
	/// Starts with a space so it can follow a team name directly, e.g. name + EndgameWin gives
	/// "&lt;name&gt; VICTORIA!"; the three _FinalFaseGrupos and _Final texts below also begin with
	/// a space.
	/// </summary>
	public static string EndgameWin = " VICTORIA!";
	public static string EndgameLoose = "DERROTA";
	public static string EndgameDetailsTitle = "DETALLES";
	
	//Loading Screen tips
	public static string[] loading_tips_msg = new string[]{
		"Recibir la pelota, o recuperarla, aumenta la moral de cualquier jugador",
		"FW aumentan moral tirando a gol o regateando",
		"MF aumentan moral dando pases, regateando o intentando quitar la pelota",
		"DF aumentan moral estando cerca del rival con la pelota",
		"DF aumentan moral cuando el rival tiene la pelota en el campo defendido",
		"Si vas perdiendo por 2 o mas goles, tus DF también aumentan moral dando pases o manteniendo la pelota",
		"Cuando un pase es interceptado, el jugador que lo lanzó pierde moral",
		"Si un DF pierde la pelota en su propio campo, también perderá moral",
		"Un jugador solo puede utilizar sus habilidades especiales cuando su moral llega al máximo" };



	public static string Qualifiers2018EndgameDetails_ResultSPMsg = "Recompensa: ";
	/// <summary>
	/// Index 0 is victory, 1 tie, 2 defeat. The array stores the string references held by
	/// PremioVictoria, PremioEmpate and PremioDerrota at initialization, so later reassigning those
	/// fields does not change the array.
	/// </summary>
	public static string[] Qualifiers2018EndgameDetails_Result = new string[]{PremioVictoria, PremioEmpate, PremioDerrota};
	public static string Qualifiers2018EndgameDetails_3Goles = "+3 Goles: ";
	/// <summary>
	/// Index 0 is empty and indices 1 to 5 hold the labels from very easy to very hard, so the
	/// array is indexed by a value starting at 1; an index of 0 yields an empty label.
	/// </summary>
	public static string[] Qualifiers2018EndgameDetails_Difficulty = new string[]
    {
		string.Empty,
		"Muy fácil:",
		"Fácil:",		
		"Moderado:",		
		"Difícil:",
		"Muy Difícil:",
    };
	public static string Qualifiers2018EndgameDetails_Faltas = "Faltas:";
	public static string Qualifiers2018EndgameDetails_TAmarillas = "T. Amarillas:";
	public static string Qualifiers2018EndgameDetails_TRojas = "T. Rojas:";
	public static string Qualifiers2018EndgameDetails_PPrevios = "Pt. obtenidos previamente:";
	public static string Qualifiers2018EndgameDetails_PMinimo = "Pt. mínimo:";

	/// <summary>
	/// Outcome suffixes for a group-stage final or a championship final; like EndgameWin, each
	/// starts with a space to follow a team name.
	/// </summary>
	public static string EndgameWin_FinalFaseGrupos= " PASA A LA SIGUIENTE FASE!";
	public static string EndgameTieOrLoose_FinalFaseGrupos= " QUEDA FUERA DEL CAMPEONATO ...";
	public static string EndgameWin_Final= " GANA EL CAMPEONATO!";
	
	public static string EndgameRetry = "Repetir partido";
	public static string EndgameNoRendirse = "No rendirse!";
	public static string EndgameContinuar = "Continuar";

	/// <summary>
	/// Holds the same string as EndgameTieOrLoose_FinalFaseGrupos, copied when the type
	/// initializes.
	/// </summary>
	public static string Endgame_TestString = EndgameTieOrLoose_FinalFaseGrupos;
	public static string Endgame_DetailsTestString = "Pt. obtenidos previamente: + 8888";

	/// <summary>
	/// Each folder path ends in "/" so a file name can be appended directly, e.g. HairModelsPath +
	/// HairModelAfro gives "Models/Hair/HairAfro".
	/// </summary>
	public static string HairModelsPath = "Models/Hair/";
	public static string ModelsPath = "Models/";


	/// <summary>
	/// Texture folders, built the same way; for example LogoNumbersPath + NumUniforme7 gives
	/// "Textures/NumUniformes/N7", and UniformTexturesPath + UniformeChile02 gives
	/// "Textures/Uniforms/UnfChile02".
	/// </summary>
	public static string HairTexuresPath = "Textures/Hair/";
	public static string TexuresPath = "Textures/";
	public static string BigLogosTexturesPath = "Textures/Logos/";
	public static string UniformTexturesPath = "Textures/Uniforms/";	
	public static string LogoTexturesPath = "Textures/LogosUniformes/";
	public static string LogoNumbersPath = "Textures/NumUniformes/";
	public static string SkinTexturesPath = "Textures/Skins/";

	/// <summary>
	/// File names for large logos, paired with BigLogoTexturesPath; the Logo* names further down
	/// are the same strings but pair with LogoTexturesPath, a different folder.
	/// </summary>
	public static string BigLogoCuenca             = "Cuenca";
	public static string BigLogoCapitalEcuador     = "CapitalEcuador";
	public static string BigLogoArgentina          = "Argentina";
	public static string BigLogoBrasil             = "Brasil";
	public static string BigLogoChile              = "Chile";
	public static string BigLogoColombia           = "Colombia";
	public static string BigLogoCoreaDelSur        = "CoreaDelSur";
	public static string BigLogoGrecia             = "Grecia";
	public static string BigLogoJapon              = "Japon";
	public static string BigLogoCostaDeMarfil      = "CostaDeMarfil";
	public static string BigLogoUruguay            = "Uruguay";
	public static string BigLogoAlemania           = "Alemania";
	public static string BigLogoHolanda            = "Holanda";


	//league names and numbers
	public static string[] league_names = new string[]
    { 
		"Liga colombiana",
		"Liga ecuatoriana",
		"Liga argentina",
		"Latinoamérica",
    };

	/// <summary>
	/// Short names for league logos. The array below lists them in the order Colombia, Ecuador,
	/// Argentina, Latam, which is not their declaration order, to match league_names index for
	/// index.
	/// </summary>
	public static string EcuadorLiga = "Ecuador";
	public static string ColombiaLiga = "Colombia";
	public static string ArgentinaLiga = "Argentina";
	public static string Latam2015Liga = "Latam";

	/// <summary>
	/// Parallel to league_names: index 0 "Liga colombiana" pairs with "Colombia", 1 with "Ecuador",
	/// 2 with "Argentina", 3 "Latinoamérica" with "Latam".
	/// </summary>
	public static string[] league_big_logo_name = new string[]
    { 
		ColombiaLiga,
		EcuadorLiga,
		ArgentinaLiga,
		Latam2015Liga,
    };

	/// <summary>
	/// Index 0 is group only, 1 knockout only, 2 group followed by knockout; the strings are the
	/// values of the Estructura fields above at initialization.
	/// </summary>
	public static string[] estructura_campeonato = new string[]
    {
		EstructuraGrupo,
		EstructuraEliminacion,
		EstructuraGrupoEliminacion,
    };

	//Poderes
	public static string POWER_TYPE_DRIBBLING = "Regate";
	/// <summary>
	/// Display names of the special power types, collected in power_types below.
	/// </summary>
	public static string POWER_TYPE_PASS = "Pase";
	public static string POWER_TYPE_SHOOT = "Tiro";
	public static string POWER_TYPE_AIR_SHOOT = "Tiro aereo";
	public static string POWER_TYPE_ATTACK_SPEED = "Velocidad (ataque)";
	public static string POWER_TYPE_DEFENSE_SPEED = "Velocidad (defensa)";
	public static string POWER_TYPE_TACKLE = "Defensa";
	public static string POWER_TYPE_ATTACK_LEADERSHIP = "Liderazgo (ataque)";
	public static string POWER_TYPE_DEFENSE_LEADERSHIP = "Lidereazgo (defensa)";

	/// <summary>
	/// Index 0 is empty, so power types are looked up from 1: power_types[1] is "Regate" and
	/// power_types[9] is the defence leadership name. A type value of 0 produces an empty label.
	/// </summary>
	public static string[] power_types = new string[]
     { string.Empty,
		POWER_TYPE_DRIBBLING,
		POWER_TYPE_PASS,
		POWER_TYPE_SHOOT,
		POWER_TYPE_AIR_SHOOT,
		POWER_TYPE_ATTACK_SPEED,
		POWER_TYPE_DEFENSE_SPEED,
		POWER_TYPE_TACKLE,
		POWER_TYPE_ATTACK_LEADERSHIP,
		POWER_TYPE_DEFENSE_LEADERSHIP
    };

	//jerseys
	public static string UniformeCuenca01 = "UnfCuenca01";
	/// <summary>
	/// Each team has a first and a second kit file name with the "Unf" prefix, appended to
	/// UniformTexturesPath.
	/// </summary>
	public static string UniformeCuenca02 = "UnfCuenca02";

	public static string UniformeCapitalEcuador01 = "UnfCapitalEcuador01";
	public static string UniformeCapitalEcuador02 = "UnfCapitalEcuador02";
	
	public static string UniformeArgentina = "UnfArgentina";
	public static string UniformeArgentina02 = "UnfArgentina02";
	public static string UniformeBrasil = "UnfBrasil";
	public static string UniformeBrasil02 = "UnfBrasil02";
	public static string UniformeChile = "UnfChile";
	public static string UniformeChile02 = "UnfChile02";
	public static string UniformeColombia = "UnfColombia";
	public static string UniformeColombia02 = "UnfColombia02";
	public static string UniformeCoreaDelSur = "UnfCoreaDelSur";
	public static string UniformeCoreaDelSur02 = "UnfCoreaDelSur02";
	public static string UniformeGrecia = "UnfGrecia";
	public static string UniformeGrecia02 = "UnfGrecia02";
	public static string UniformeJapon = "UnfJapon";
	public static string UniformeJapon02 = "UnfJapon02";
	public static string UniformeCostaDeMarfil = "UnfCostaDeMarfil";
	public static string UniformeCostaDeMarfil02 = "UnfCostaDeMarfil02";
	public static string UniformeUruguay = "UnfUruguay";
	public static string UniformeUruguay02 = "UnfUruguay02";
	public static string UniformeAlemania = "UnfAlemania";
	public static string UniformeAlemania02 = "UnfAlemania02";
	public static string UniformeHolanda = "UnfHolanda";
	public static string UniformeHolanda02 = "UnfHolanda02";

	//Numbers
	public static string NumUniforme0 = "N0";
	/// <summary>
	/// Shirt number texture names; num_uniforme_name below lists them so that num_uniforme_name[n]
	/// is the name for number n, from 0 to 11.
	/// </summary>
	public static string NumUniforme1 = "N1";
	public static string NumUniforme2 = "N2";
	public static string NumUniforme3 = "N3";
	public static string NumUniforme4 = "N4";
	public static string NumUniforme5 = "N5";	
	public static string NumUniforme6 = "N6";
	public static string NumUniforme7 = "N7";
	public static string NumUniforme8 = "N8";
	public static string NumUniforme9 = "N9";
	public static string NumUniforme10 = "N10";
	public static string NumUniforme11 = "N11";

	//Logos
	public static string LogoCuenca = "Cuenca";
	/// <summary>
	/// Same strings as the BigLogo* names, used with the uniform logo folder instead of the large
	/// logo folder.
	/// </summary>
	public static string LogoCapitalEcuador = "CapitalEcuador";
	public static string LogoArgentina = "Argentina";
	public static string LogoBrasil = "Brasil";
	public static string LogoChile = "Chile";
	public static string LogoColombia = "Colombia";
	public static string LogoCoreaDelSur = "CoreaDelSur";
	public static string LogoGrecia = "Grecia";
	public static string LogoJapon = "Japon";
	public static string LogoCostaDeMarfil = "CostaDeMarfil";
	public static string LogoUruguay = "Uruguay";	
	public static string LogoAlemania = "Alemania";
	public static string LogoHolanda = "Holanda";

	/// <summary>
	/// Goalkeeper kit file names; they are referenced by GkUniformFilenames below, which fixes
	/// their positions.
	/// </summary>
	public static string UniformeGKAzul        = "UnfGKAzul";
	public static string UniformeGKVerde       = "UnfGKVerde";
	public static string UniformeGKYellow      = "UnfGKYellow";
	public static string UniformeGKPurple      = "UnfGKPurple";
	public static string UniformeGKOrange      = "UnfGKOrange";
	public static string UniformeGKRed         = "UnfGKRed";
	public static string UniformeGKWhite       = "UnfGKWhite";

	/// <summary>
	/// Ten slots: index 0 is white, 2 yellow, 3 red, 4 blue, 5 orange, 6 purple and 7 green, while
	/// indices 1, 8 and 9 hold empty strings. An index outside 0 to 9 throws
	/// IndexOutOfRangeException.
	/// </summary>
	public static string[] GkUniformFilenames = new string[]
	{
		UniformeGKWhite,
		string.Empty,
		UniformeGKYellow,
		UniformeGKRed,
		UniformeGKAzul,
		UniformeGKOrange,
		UniformeGKPurple,
		UniformeGKVerde,
		string.Empty,
		string.Empty
	};

	public static string SkinTextureA = "SkinA";
	public static string SkinTextureB = "SkinB";
	public static string SkinTextureC = "SkinC";
	public static string SkinTextureD = "SkinD";

	/// <summary>
	/// Four skin textures, indexed 0 to 3 in the order A, B, C, D, to be appended to
	/// SkinTexturesPath.
	/// </summary>
	public static string[] skin_texture_name = new string[]
	{
		SkinTextureA,
		SkinTextureB,
		SkinTextureC,
		SkinTextureD,
	};
	
	public static string HairModelAfro = "HairAfro";
	public static string HairModelCopete = "HairCopete";
	public static string HairModelDefault = "HairDefault";
	public static string HairModelHongo = "HairHongo";
	public static string HairModelLado = "HairLado";
	public static string HairModelLong = "HairLong";
	public static string HairModelMohawk = "HairMohawk";
	public static string HairModelPonytail = "HairPonytail";
	/// <summary>
	/// HairModelArmy and HairModelBald hold the same model name, so both styles resolve to one
	/// model file.
	/// </summary>
	public static string HairModelArmy = "HairShort";
	public static string HairModelBald = "HairShort";
	
	/// <summary>
	/// hair_texture_name lists these in the same order as hair_model_name lists the models, so one
	/// index selects a matching model and texture.
	/// </summary>
	public static string HairTextureDefault = "CabelloDefault";
	public static string HairTextureCopete = "CabelloCopete";
	public static string HairTextureAfro = "CabelloAfro";
	public static string HairTextureHongo = "CabelloHongo";
	public static string HairTextureLado = "CabelloLado";
	public static string HairTextureLong = "CabelloLong";
	public static string HairTextureMohawk = "CabelloMohawk";
	public static string HairTexturePonytail = "CabelloPonytail";
	public static string HairTextureArmy = "CabelloArmy";

    //Shaders
    public static string BallShaderLit   = "Mobile/VertexLit (Only Directional Lights)";
    /// <summary>
    /// Shader names for the ball in lit and unlit form.
    /// </summary>
    public static string BallShaderUnLit = "Mobile/Unlit (Supports Lightmap)";

    /// <summary>
    /// The player body shaders are copies of the ball shader names taken at initialization; they
    /// must stay below the ball fields, or they would be null.
    /// </summary>
    public static string PlayersBodyShaderLit = BallShaderLit;
    public static string PlayersBodyShaderUnLit = BallShaderUnLit;

    /// <summary>
    /// Copied from PlayersBodyShaderUnLit, so the body default is the unlit shader name.
    /// Reassigning PlayersBodyShaderUnLit later does not change it.
    /// </summary>
    public static string PlayersBodyShaderDefault = PlayersBodyShaderUnLit;

    public static string PlayersHairShaderLit = "SupremeStriker/Mobile/Vertex Color Lit 4";
	public static string PlayersHairShaderUnlit = "SupremeStriker/Mobile/VertexColored";
    /// <summary>
    /// The build-player variant copies the lit hair shader while the default below copies the unlit
    /// one; both take the values present when the type initializes.
    /// </summary>
    public static string PlayersHairShaderBuildPlayer = PlayersHairShaderLit;
    
    public static string PlayersHairShaderDefault = PlayersHairShaderUnlit;

    /// <summary>
    /// Avatar shader names; the 4Ch variant differs only in the name suffix.
    /// </summary>
    public static string AvatarShader = "SupremeStriker/Mobile/ColorMap";
	public static string AvatarShader4Ch = "SupremeStriker/Mobile/ColorMap4Ch";	

	public static string SelectPlayer = "Toca un jugador para controlarlo";
	public static string SelectPlayer_ButtonTitle = "Elegir\njugador";

	/// <summary>
	/// Placeholder built from the longest clock prefix, A2T (three characters against two for 1T
	/// and 2T), plus a minutes:seconds pattern.
	/// </summary>
	public static string ClockTestString = "A2T WW:WW";
	public static string CronometroTestString = "8";
	public static string TeamNamesTestString = "WWW";
	public static string ScoreTestString = "88";
	
	/// <summary>
	/// Index d holds the digit character for d (0 to 9), and index 10 holds ":". For example, 12:05
	/// is drawn from indices 1, 2, 10, 0, 5; an index above 10 throws.
	/// </summary>
	public static string[] digit_str = new string[]
    {
		"0",
		"1",
		"2",
		"3",
		"4",
		"5",
		"6",
		"7",
		"8",
		"9",
		":",		
    };

	/// <summary>
	/// Prefixes for the clock: 1T and 2T for the two halves, A1T and A2T for the added-time periods
	/// after each half.
	/// </summary>
	public static string ClockText_FirstHalf = "1T";	public static string ClockText_SecondHalf = "2T";	public static string ClockText_FirstAddHalf = "A1T";	public static string ClockText_SecondAddHalf = "A2T";
	
	public static string OptionsCamara = "Camara";
	public static string OptionsInvertirCamara = "Usar camara inversa";
	public static string OptionsDificultad = "Dificultad";

	public static string Reset = "reiniciar";
	public static string NuevoJuego = "NUEVO JUEGO";
	/// <summary>
	/// Formation labels; formation_name below holds them at indices 0 to 5 in the order written on
	/// this line.
	/// </summary>
	public static string FORMATION_NAME_4_5_1 = "4-5-1";	public static string FORMATION_NAME_4_4_2 = "4-4-2";	public static string FORMATION_NAME_3_5_2 = "3-5-2";	public static string FORMATION_NAME_4_3_3 = "4-3-3";	public static string FORMATION_NAME_3_4_3 = "3-4-3";	public static string FORMATION_NAME_4_2_4 = "4-2-4";
	
	/// <summary>
	/// Match-length labels in minutes (') and seconds (''); game_time_name keeps this order, so
	/// index 0 is "1' 5''" and index 3 is "15'".
	/// </summary>
	public static string GAME_TIME_1_5 =  "1' 5''";	public static string GAME_TIME_5_0 =  "5'";	public static string GAME_TIME_10_0 =  "10'";	public static string GAME_TIME_15_0 =  "15'";
	
	/// <summary>
	/// Difficulty labels; game_difficulty_name keeps this order, with index 0 the tutorial level
	/// and index 3 moderate.
	/// </summary>
	public static string GAME_DIFFICULTY_TUTORIAL =  "Aprendíz";	public static string GAME_DIFFICULTY_VERY_EASY =  "Muy Fácil";	public static string GAME_DIFFICULTY_EASY =  "Fácil";	public static string GAME_DIFFICULTY_NORMAL =  "Moderado";

	public static string ADVANCE_CONDITION_TIE_OR_VICTORY = "Condición de avance: Empate o victoria";
	public static string ADVANCE_CONDITION_VICTORY = "Condición de avance: Victoria";

	/// <summary>
	/// The label is shown once, and the four levels go into texture_detail_name at indices 0 (low)
	/// to 3 (maximum).
	/// </summary>
	public static string TEXTURE_DETAIL_LABEL = "Detalle de texturas";	public static string TEXTURE_DETAIL_LOW = "Bajo";	public static string TEXTURE_DETAIL_MID = "Medio";	public static string TEXTURE_DETAIL_HI = "Alto";	public static string TEXTURE_DETAIL_TOP = "Maximo";
	
	/// <summary>
	/// Lighting levels for lighting_mode_name: index 0 and 1 are the two prerendered modes and
	/// index 2 is dynamic.
	/// </summary>
	public static string LIGHTING_MODE_LABEL =  "Detalle de iluminación";	public static string LIGHTING_MODE_PRERENDERED = "Bajo";	public static string LIGHTING_MODE_PRERENDERED_HI = "Medio";	public static string LIGHTING_MODE_DYNAMIC = "Alto";

	/// <summary>
	/// Camera mode names; camera_mode_name keeps this order, so index 4 and 5 are the two VR modes.
	/// </summary>
	public static string CAMERA_MODE_FONDO = "Fondo";	public static string CAMERA_MODE_VERTICAL = "Vertical";	public static string CAMERA_MODE_BANDA_CLOSE = "Lateral";	public static string CAMERA_MODE_BANDA_WIDE = "Tribuna";	public static string CAMERA_MODE_VR3P = "VR 3rd p";	public static string CAMERA_MODE_VR1P = "VR 1st p";
	
	
	public static string CAMERA_INVERT_YES = "Inversa";	public static string CAMERA_INVERT_NO = "Predeterminada";
	
	public static string SONIDO = "Sonido";	 public static string SONIDO_ACTIVADO = "Si";	 public static string SONIDO_DESACTIVADO = "No";
	
	public static string YELLOW_CARD = "Tarjeta amarilla";	public static string RED_CARD = "Tarjeta roja";

	/// <summary>
	/// Each options array maps a setting's integer value to its label by position, so adding a mode
	/// in the middle shifts the label of every later value.
	/// </summary>
	public static string[] camera_mode_name = new string[]{ CAMERA_MODE_FONDO, CAMERA_MODE_VERTICAL, CAMERA_MODE_BANDA_CLOSE, CAMERA_MODE_BANDA_WIDE, CAMERA_MODE_VR3P, CAMERA_MODE_VR1P};
	public static string[] texture_detail_name = new string[]{ TEXTURE_DETAIL_LOW, TEXTURE_DETAIL_MID, TEXTURE_DETAIL_HI, TEXTURE_DETAIL_TOP};
	public static string[] lighting_mode_name = new string[]{ LIGHTING_MODE_PRERENDERED, LIGHTING_MODE_PRERENDERED_HI, LIGHTING_MODE_DYNAMIC};
	
	public static string[] formation_name = new string[]{ FORMATION_NAME_4_5_1, FORMATION_NAME_4_4_2, FORMATION_NAME_3_5_2, FORMATION_NAME_4_3_3, FORMATION_NAME_3_4_3, FORMATION_NAME_4_2_4};
	
	public static string[] game_time_name = new string[]{ GAME_TIME_1_5, GAME_TIME_5_0, GAME_TIME_10_0, GAME_TIME_15_0};
	
	public static string[] game_difficulty_name = new string[]{ GAME_DIFFICULTY_TUTORIAL, GAME_DIFFICULTY_VERY_EASY, GAME_DIFFICULTY_EASY, GAME_DIFFICULTY_NORMAL};

	/// <summary>
	/// Ten hair styles indexed 0 to 9; index 0 is the default model, and indices 8 and 9 hold the
	/// same "HairShort" name.
	/// </summary>
	public static string[] hair_model_name = new string[]
	{
		HairModelDefault,
		HairModelCopete,
		HairModelAfro,
		HairModelHongo,
		HairModelLado,
		HairModelLong,
		HairModelMohawk,
		HairModelPonytail,
		HairModelArmy,
		HairModelBald
	};

	/// <summary>
	/// Parallel to hair_model_name. Index 9 is an empty string, so that style has no texture name,
	/// and HairTextureIndexDefault (0) selects "CabelloDefault".
	/// </summary>
	public static string[] hair_texture_name = new string[]
	{
		HairTextureDefault,
		HairTextureCopete,
		HairTextureAfro,
		HairTextureHongo,
		HairTextureLado,
		HairTextureLong,
		HairTextureMohawk,
		HairTexturePonytail,
		HairTextureArmy,
		string.Empty,
	};

	/// <summary>
	/// Twelve entries so that num_uniforme_name[n] is "N" followed by n, e.g. index 10 is "N10".
	/// </summary>
	public static string[] num_uniforme_name = new string[]
	{ NumUniforme0,
		NumUniforme1,
		NumUniforme2,
		NumUniforme3,
		NumUniforme4,
		NumUniforme5,
		NumUniforme6,
		NumUniforme7,
		NumUniforme8,
		NumUniforme9,
		NumUniforme10,
		NumUniforme11,
	};

	/// <summary>
	/// Standard ASCII codes for space, apostrophe, hyphen and slash, usable with AsciiToString.
	/// </summary>
	public static int ASCII_SPACE      = 32;
	public static int ASCII_APOSTROFE  = 39;
	public static int ASCII_GUION      = 45;
	public static int ASCII_SLASH      = 47;
	/// <summary>
	/// Digit codes run consecutively from 48, so ASCII_NUM0 + d gives the code for digit d, e.g. 48
	/// + 7 = 55, the code for '7'; ASCII_DOBLE_DOT (58) is the colon right after '9'.
	/// </summary>
	public static int ASCII_NUM0       = 48;
	public static int ASCII_NUM1       = 49;
	public static int ASCII_NUM2       = 50;
	public static int ASCII_NUM3       = 51;
	public static int ASCII_NUM4       = 52;
	public static int ASCII_NUM5       = 53;
	public static int ASCII_NUM6       = 54;
	public static int ASCII_NUM7       = 55;
	public static int ASCII_NUM8       = 56;
	public static int ASCII_NUM9       = 57;
	public static int ASCII_DOBLE_DOT  = 58;

	/// <summary>
	/// Position of HairTextureDefault in hair_texture_name.
	/// </summary>
	public static int HairTextureIndexDefault = 0;

	/// <summary>
	/// The ANIM_ID_ values increase by one from 0 to 178 and each is a position in animation_names,
	/// which holds the animation name for that ID. Inserting or removing an entry in either list
	/// shifts every later ID to a different name. A name does not always repeat its constant's
	/// suffix: position 36 holds "RUN2".
	/// </summary>
	public static int ANIM_ID_STOP_BALL                       = 0;
	public static int ANIM_ID_RUN_STOPING                     = 1;
	public static int ANIM_ID_RUN_SLOW_STOPING                = 2;
	public static int ANIM_ID_BALL_PUSH                       = 3;
	public static int ANIM_ID_RUN_PUSH_BALL_START             = 4;
	public static int ANIM_ID_RUNNING_TURN_UP_R               = 5;
	public static int ANIM_ID_RUNNING_TURN_UP_L               = 6;
	public static int ANIM_ID_BLOCKING_RUN_R_TO_L             = 7;
	public static int ANIM_ID_BLOCKING_RUN_L_TO_R             = 8;
	public static int ANIM_ID_BLOCKING_RUN_BACK               = 9;
	public static int ANIM_ID_DRIBLE_MINI_TURN_R_INVERT       = 10;
	public static int ANIM_ID_DRIBLE_MINI_TURN_L_INVERT       = 11;
	public static int ANIM_ID_DRIBLE_MINI_TURN_R_UP           = 12;
	public static int ANIM_ID_DRIBLE_MINI_TURN_L_UP           = 13;
	public static int ANIM_ID_DRIBLE_MINI_RETURN_L            = 14;
	public static int ANIM_ID_DRIBLE_MINI_RETURN_R            = 15;
	public static int ANIM_ID_DRIBLE_MINI_RETURN_180_R        = 16;
	public static int ANIM_ID_DRIBLE_MINI_RETURN_180_L        = 17;
	public static int ANIM_ID_RUN_PUSH_BALL_START_ROLL        = 18;
	public static int ANIM_ID_DRIBLE_BICI_R_L                 = 19;
	public static int ANIM_ID_SHOOT_R                         = 20;
	public static int ANIM_ID_SHOOT_L                         = 21;
	public static int ANIM_ID_SHOOT_TIJERA_R                  = 22;
	public static int ANIM_ID_SHOOT_TIJERA_L                  = 23;
	public static int ANIM_ID_PASS_R                          = 24;
	public static int ANIM_ID_PASS_L                          = 25;
	public static int ANIM_ID_LONG_PASS_R                     = 26;
	public static int ANIM_ID_LONG_PASS_L                     = 27;
	public static int ANIM_ID_PASS_GK_HAND_LOW                = 28;
	public static int ANIM_ID_PASS_GK_HAND_HI                 = 29;
	public static int ANIM_ID_LONG_PASS_GK_R                  = 30;
	public static int ANIM_ID_SAQUE_DE_BANDA_PRE              = 31;
	public static int ANIM_ID_SAQUE_DE_BANDA_LANZA            = 32;
	public static int ANIM_ID_QUITE_R_QUICK                   = 33;
	public static int ANIM_ID_BARRIDA_R                       = 34;
	public static int ANIM_ID_HALFALERT_STAND                 = 35;
	public static int ANIM_ID_RUN                             = 36;
	public static int ANIM_ID_RUN_SLOW                        = 37;
	public static int ANIM_ID_RUN_PUSHED                      = 38;
	public static int ANIM_ID_SALIDA_GK_1VS1_R                = 39;
	public static int ANIM_ID_SALIDA_GK_1VS1_L                = 40;
	public static int ANIM_ID_BLOCKING_STAND                  = 41;
	public static int ANIM_ID_TACKLED                         = 42;
	public static int ANIM_ID_TACKLED_FOUL_P2                 = 43;
	public static int ANIM_ID_TACKLED_FOUL_P3                 = 44;
	public static int ANIM_ID_CABEZAZO_JUMP_RUN               = 45;
	public static int ANIM_ID_CORTAPASE_LOW_L                 = 46;
	public static int ANIM_ID_CORTAPASE_LOW_R                 = 47;
	public static int ANIM_ID_PECHO_JUMP_RUN                  = 48;
	public static int ANIM_ID_GK_CATCH_JUMP_RUN               = 49;
	/// <summary>
	/// Position 50 in animation_names holds "RUN_CATCH_R2", and position 175 holds "RUN_CATCH_L2".
	/// </summary>
	public static int ANIM_ID_CATCH_RUN_FAST                  = 50;
	public static int ANIM_ID_CATCH_DEFAULT_R                 = 51;
	public static int ANIM_ID_CATCH_DEFAULT_L                 = 52;
	public static int ANIM_ID_DIVBALL_HI_CATCH_GK             = 53;
	public static int ANIM_ID_DIVBALL_LONG_HI_CATCH_GK        = 54;
	public static int ANIM_ID_BARRERA_STAND                   = 55;
	public static int ANIM_ID_BARRERA_JUMP                    = 56;
	public static int ANIM_ID_RUN_SLOW_FACE_R                 = 57;
	public static int ANIM_ID_RUN_SLOW_FACE_L                 = 58;
	public static int ANIM_ID_BLOCKING_WALK_R                 = 59;
	public static int ANIM_ID_BLOCKING_WALK_L                 = 60;
	public static int ANIM_ID_ATAJADA_DESESP_R                = 61;
	public static int ANIM_ID_ATAJADA_DESESP_L                = 62;
	public static int ANIM_ID_ATAJADA_HIC_CLOSE_FULL          = 63;
	public static int ANIM_ID_ATAJADA_MED_C_CLOSE_FULL        = 64;
	public static int ANIM_ID_ATAJADA_MIDLOW_C_CLOSE          = 65;
	public static int ANIM_ID_ATAJADA_LOW_C_CLOSE             = 66;
	public static int ANIM_ID_ATAJADA_LOWLOW_C_CLOSE          = 67;
	public static int ANIM_ID_ATAJADA_LOW_GROUND_C_CLOSE      = 68;
	public static int ANIM_ID_ATAJADA_HIR_2h_SUCCESS          = 69;
	public static int ANIM_ID_ATAJADA_MEDR_2h_SUCCESS         = 70;
	public static int ANIM_ID_ATAJADA_HIL_2h_SUCCESS          = 71;
	public static int ANIM_ID_ATAJADA_MEDL_2h_SUCCESS         = 72;
	public static int ANIM_ID_ATAJADA_GETUP_BALLHAND          = 73;
	public static int ANIM_ID_ATAJADA_GETUP_DEFLECT           = 74;
	public static int ANIM_ID_GK_BALL_TO_GROUND_SHORT         = 75;
	public static int ANIM_ID_BARRIDA_FAILED_R                = 76;
	public static int ANIM_ID_BARRIDA_FAILED_L                = 77;
	public static int ANIM_ID_POST_BARRIDA_FAILED_RT          = 78;
	public static int ANIM_ID_POST_BARRIDA_FAILED_RT_GETUP    = 79;
	public static int ANIM_ID_RUN_SLOW_CELEBRA01              = 80;
	public static int ANIM_ID_RUN_SLOW_CELEBRA02              = 81;
	public static int ANIM_ID_RUN_SLOW_CELEBRA03              = 82;
	public static int ANIM_ID_STAND_CELEBRA_02                = 83;
	public static int ANIM_ID_STAND_CELEBRA_03                = 84;
	public static int ANIM_ID_GK_STAND_BALLHAND               = 85;
	/// <summary>
	/// Its entry in animation_names is "RUNSLOW2", the same name as position 37 (ANIM_ID_RUN_SLOW),
	/// so both IDs select one animation name.
	/// </summary>
	public static int ANIM_ID_RUN_SLOW_WITH_BALL              = 86;
	public static int ANIM_ID_RUN_SLOW_GK_ALERT               = 87;
	public static int ANIM_ID_RUN_SLOW_BALLHAND               = 88;
	public static int ANIM_ID_TACKLED_R                       = 89;
	public static int ANIM_ID_TACKLED_L                       = 90;
	public static int ANIM_ID_PASS_R_BACK                     = 91;
	public static int ANIM_ID_PASS_L_BACK                     = 92;
	public static int ANIM_ID_ATAJADA_SHIR_SUCCESS            = 93;
	public static int ANIM_ID_ATAJADA_SHIL_SUCCESS            = 94;
	public static int ANIM_ID_ATAJADA_SHIR_1h_SUCCESS         = 95;
	public static int ANIM_ID_ATAJADA_SHIL_1h_SUCCESS         = 96;
	public static int ANIM_ID_PASS_02                         = 97;
	/// <summary>
	/// The names at positions 98 to 103 are spelled STAND_CELEBRA_SECOND_01 to _06, and positions
	/// 104 to 107 are CELEBRA_MAIN_01 to _04.
	/// </summary>
	public static int ANIM_ID_CELEBRA_SECOND01                = 98;
	public static int ANIM_ID_CELEBRA_SECOND02                = 99;
	public static int ANIM_ID_CELEBRA_SECOND03                = 100;
	public static int ANIM_ID_CELEBRA_SECOND04                = 101;
	public static int ANIM_ID_CELEBRA_SECOND05                = 102;
	public static int ANIM_ID_CELEBRA_SECOND06                = 103;
	public static int ANIM_ID_CELEBRA_MAIN01                  = 104;
	public static int ANIM_ID_CELEBRA_MAIN02                  = 105;
	public static int ANIM_ID_CELEBRA_MAIN03                  = 106;
	public static int ANIM_ID_CELEBRA_MAIN04                  = 107;
	public static int ANIM_ID_CABEZAZO_PALOMITA               = 108;
	public static int ANIM_ID_CABEZAZO_JUMP_RUN_L             = 109;
	public static int ANIM_ID_CABEZAZO_JUMP_RUN_R             = 110;
	public static int ANIM_ID_PECHO_JUMP_RUN_R                = 111;
	public static int ANIM_ID_PECHO_JUMP_RUN_L                = 112;
	public static int ANIM_ID_QUITE_R_FAILED                  = 113;
	public static int ANIM_ID_DRIBLE_ROULETTE                 = 114;
	public static int ANIM_ID_DRIBLE_RABONA                   = 115;
	public static int ANIM_ID_DRIBLE_RAINBOW                  = 116;
	public static int ANIM_ID_SHOOT_R_FAKE                    = 117;
	public static int ANIM_ID_DRIBLE_AUTOPASE                 = 118;
	public static int ANIM_ID_RUN_FASTER                      = 119;
	public static int ANIM_ID_PRE_CATCH_KICKOFF_STAND         = 120;
	public static int ANIM_ID_CATCH_KICKOFF                   = 121;
	public static int ANIM_ID_DESANIMADO_01                   = 122;
	public static int ANIM_ID_DESANIMADO_02                   = 123;
	public static int ANIM_ID_WHY01                           = 124;
	public static int ANIM_ID_WHY02                           = 125;
	public static int ANIM_ID_WHY03                           = 126;
	public static int ANIM_ID_WHY04                           = 127;
	public static int ANIM_ID_WALK                            = 128;
	public static int ANIM_ID_WALK_BACK                       = 129;
	public static int ANIM_ID_WALK_SAD                        = 130;
	public static int ANIM_ID_CAMBIO_IN                       = 131;
	public static int ANIM_ID_CAMBIO_OUT                      = 132;
	public static int ANIM_ID_DROP_BALL_FREE_KICK             = 133;
	public static int ANIM_ID_DEFAULT                         = 134;
	public static int ANIM_ID_HALFALERT_STAND_TIRED           = 135;
	public static int ANIM_ID_BLOCKING_STAND_TIRED            = 136;
	public static int ANIM_ID_ATAJADA_HISUPER_C_CLOSE_FULL_KNEE = 137;
	public static int ANIM_ID_RUN_PUSHING_R                   = 138;
	public static int ANIM_ID_RUN_PUSHING_L                   = 139;
	public static int ANIM_ID_CORTAPASE_HI                    = 140;
	public static int ANIM_ID_CHILENA_FULL                    = 141;
	public static int ANIM_ID_ATAJADA_MEDR_CLOSE_RANGE_1h     = 142;
	public static int ANIM_ID_ATAJADA_MEDL_CLOSE_RANGE_1h     = 143;
	public static int ANIM_ID_CORTAPASE_MED_R                 = 144;
	public static int ANIM_ID_CORTAPASE_MEDH_R                = 145;
	public static int ANIM_ID_CORTAPASE_HI_R                  = 146;
	public static int ANIM_ID_DRIBLE_MINI_ROLL_FW_R           = 147;
	public static int ANIM_ID_DRIBLE_MINI_ROLL_FW_L           = 148;
	public static int ANIM_ID_DRIBLE_MINI_AUTO_R              = 149;
	public static int ANIM_ID_DRIBLE_MINI_AUTO_L              = 150;
	public static int ANIM_ID_VICTORIA_WALK01                 = 151;
	public static int ANIM_ID_VICTORIA_WALK02                 = 152;
	public static int ANIM_ID_VICTORIA_WALK03                 = 153;
	public static int ANIM_ID_VICTORIA_WALK04                 = 154;
	public static int ANIM_ID_STAND_CELEBRA_COPA              = 155;
	public static int ANIM_ID_LOW_CATCH_RUN_FAST              = 156;
	public static int ANIM_ID_MID_CATCH_RUN_FAST              = 157;
	public static int ANIM_ID_MID_HI_PECHO_JUMP_RUN           = 158;
	public static int ANIM_ID_MID_HI_PECHO_JUMP_RUN_R         = 159;
	public static int ANIM_ID_MID_HI_PECHO_JUMP_RUN_L         = 160;
	public static int ANIM_ID_LOW_SEND_PASS_R                 = 161;
	public static int ANIM_ID_LOW_SEND_PASS_L                 = 162;
	public static int ANIM_ID_LOW_SEND_PASS_R_BACK            = 163;
	public static int ANIM_ID_MID_SEND_PASS_R                 = 164;
	public static int ANIM_ID_MID_SEND_PASS_L                 = 165;
	public static int ANIM_ID_MID_SEND_PASS_R_BACK            = 166;
	public static int ANIM_ID_MID_MID_CABEZAZO_JUMP_RUN_R     = 167;
	public static int ANIM_ID_MID_MID_CABEZAZO_JUMP_RUN_L     = 168;
	public static int ANIM_ID_MID_MID_CABEZAZO_JUMP_RUN_BACK_L= 169;
	public static int ANIM_ID_MID_MID_CABEZAZO_JUMP_RUN_BACK_R= 170;
	public static int ANIM_ID_MID_HI_CABEZAZO_JUMP_RUN        = 171;
	public static int ANIM_ID_MID_HI_CABEZAZO_JUMP_RUN_L      = 172;
	public static int ANIM_ID_MID_HI_CABEZAZO_JUMP_RUN_R      = 173;
	public static int ANIM_ID_MID_SHOOT_R                     = 174;
	public static int ANIM_ID_CATCH_RUN_FAST_L                = 175;
	public static int ANIM_ID_CORTAPASE_MEDLOW_R              = 176;
	public static int ANIM_ID_CORTATIRO_MEDH_R                = 177;
	public static int ANIM_ID_CORTATIRO_HI                    = 178;

	//Animation names determined by indexes
	public static string[] animation_names = new string[]{
		"STOP_BALL",
		"RUN_STOPING",
		"RUN_SLOW_STOPING",
		"BALL_PUSH",
		"RUN_PUSH_BALL_START",
		"RUNNING_TURN_UP_R",
    	"RUNNING_TURN_UP_L",
		"BLOCKING_RUN_R_TO_L",
		"BLOCKING_RUN_L_TO_R",
		"BLOCKING_RUN_BACK",
		"DRIBLE_MINI_TURN_R_INVERT",
		"DRIBLE_MINI_TURN_L_INVERT",
		"DRIBLE_MINI_TURN_R_UP",
		"DRIBLE_MINI_TURN_L_UP",
		"DRIBLE_MINI_RETURN_L",
		"DRIBLE_MINI_RETURN_R",
		"DRIBLE_MINI_RETURN_180_R",
    	"DRIBLE_MINI_RETURN_180_L",
		"RUN_PUSH_BALL_START_ROLL",
		"DRIBLE_BICI_R_L",
		"SHOOT_R",
    	"SHOOT_L",
		"SHOOT_TIJERA_R",
		"SHOOT_TIJERA_L",
    	"PASS_R",
		"PASS_L",
    	"LONG_PASS_R",
		"LONG_PASS_L",
    	"PASS_GK_HAND_LOW",
		"PASS_GK_HAND_HI",
    	"LONG_PASS_GK_R",
		"SAQUE_DE_BANDA_PRE",
    	"SAQUE_DE_BANDA_LANZA",
		"QUITE_R_QUICK",
		"BARRIDA_R",
    	"HALFALERT_STAND",
		"RUN2",
    	"RUNSLOW2",
		"RUN_PUSHED",
    	"SALIDA_GK_1VS1_R",
		"SALIDA_GK_1VS1_L",
    	"BLOCKING_STAND",
		"TACKLED",
		"TACKLED_FOUL_P2",
		"TACKLED_FOUL_P3",
    	"CABEZAZO_JUMP_RUN",
		"CORTAPASE_LOW_L",
    	"CORTAPASE_LOW_R",
		"PECHO_JUMP_RUN",
		"GK_CATCH_JUMP_RUN",
		"RUN_CATCH_R2",
		"CATCH_DEFAULT_R",
		"CATCH_DEFAULT_L",
		"DIVBALL_HI_CATCH_GK",
		"DIVBALL_LONG_HI_CATCH_GK",
		"BARRERA_STAND",
		"BARRERA_JUMP",
		"STRAFE_L2",
		"STRAFE_R2",
    	"BLOCKING_WALK_R",
    	"BLOCKING_WALK_L",
		"ATAJADA_DESESP_R",
		"ATAJADA_DESESP_L",
		"ATAJADA_HIC_CLOSE_FULL",
    	"ATAJADA_MED_C_CLOSE_FULL",
    	"ATAJADA_MIDLOW_C_CLOSE",
    	"ATAJADA_LOW_C_CLOSE",
    	"ATAJADA_LOWLOW_C_CLOSE",
    	"ATAJADA_LOW_GROUND_C_CLOSE",
    	"ATAJADA_HIR_2h_SUCCESS",
    	"ATAJADA_MEDR_2h_SUCCESS",
    	"ATAJADA_HIL_2h_SUCCESS",
    	"ATAJADA_MEDL_2h_SUCCESS",
    	"ATAJADA_GETUP_BALLHAND",
    	"ATAJADA_GETUP_DEFLECT",
		"GK_BALL_TO_GROUND_SHORT",
    	"BARRIDA_FAILED_R",
    	"BARRIDA_FAILED_L",
    	"POST_BARRIDA_FAILED_RT",
    	"POST_BARRIDA_FAILED_RT_GETUP",
		"RUN_SLOW_CELEBRA01",
    	"RUN_SLOW_CELEBRA02",
    	"RUN_SLOW_CELEBRA03",
    	"STAND_CELEBRA_02",
    	"STAND_CELEBRA_03",
		"GK_STAND_BALLHAND",
		"RUNSLOW2",
		"RUN_SLOW_GK_ALERT",
		"RUN_SLOW_BALLHAND",
    	"TACKLED_R",
    	"TACKLED_L",
    	"PASS_R_BACK",
    	"PASS_L_BACK",
    	"ATAJADA_SHIR_SUCCESS",
    	"ATAJADA_SHIL_SUCCESS",
    	"ATAJADA_SHIR_1h_SUCCESS",
    	"ATAJADA_SHIL_1h_SUCCESS",
		"PASS_02",
		"STAND_CELEBRA_SECOND_01",
		"STAND_CELEBRA_SECOND_02",
		"STAND_CELEBRA_SECOND_03",
		"STAND_CELEBRA_SECOND_04",
		"STAND_CELEBRA_SECOND_05",
		"STAND_CELEBRA_SECOND_06",
		"CELEBRA_MAIN_01",
		"CELEBRA_MAIN_02",
		"CELEBRA_MAIN_03",
		"CELEBRA_MAIN_04",
		"CABEZAZO_PALOMITA",
		"CABEZAZO_JUMP_RUN_L",
		"CABEZAZO_JUMP_RUN_R",
		"PECHO_JUMP_RUN_R",
		"PECHO_JUMP_RUN_L",
		"QUITE_R_FAILED",
		"DRIBLE_ROULETTE",
		"DRIBLE_RABONA",
		"DRIBLE_RAINBOW",
		"SHOOT_R_FAKE",
		"DRIBLE_AUTOPASE",
		"RUN_FASTER",
		"PRE_CATCH_KICKOFF_STAND",
		"CATCH_KICKOFF",
		"DESANIMADO_01",
		"DESANIMADO_02",
		"WHY01",
		"WHY02",
		"WHY03",
		"WHY04",
		"WALK",
		"WALK_BACK",
		"WALK_SAD",
		"CAMBIO_IN",
		"CAMBIO_OUT",
		"DROP_BALL_FREE_KICK",
		"DEFAULT",
		"HALFALERT_STAND_TIRED",
		"BLOCKING_STAND_TIRED",
		"ATAJADA_HISUPER_C_CLOSE_FULL_KNEE",
    	"RUN_PUSHING_R",
    	"RUN_PUSHING_L",
		"CORTAPASE_HI",
		"CHILENA_FULL",
		"ATAJADA_MEDR_CLOSE_RANGE_1h",
		"ATAJADA_MEDL_CLOSE_RANGE_1h",
		"CORTAPASE_MED_R",
		"CORTAPASE_MEDH_R",
		"CORTAPASE_HI_R",
    	"DRIBLE_MINI_ROLL_FW_R",
    	"DRIBLE_MINI_ROLL_FW_L",
		"DRIBLE_MINI_AUTO_R",
		"DRIBLE_MINI_AUTO_L",
    	"VICTORIA_WALK01",
    	"VICTORIA_WALK02",
    	"VICTORIA_WALK03",
    	"VICTORIA_WALK04",
    	"STAND_CELEBRA_COPA",
    	"LOW_CATCH_RUN_FAST",
		"MID_CATCH_RUN_FAST",
		"MID_HI_PECHO_JUMP_RUN",
		"MID_HI_PECHO_JUMP_RUN_R",
		"MID_HI_PECHO_JUMP_RUN_L",
		"LOW_SEND_PASS_R",
		"LOW_SEND_PASS_L",
		"LOW_SEND_PASS_R_BACK",
		"MID_SEND_PASS_R",
		"MID_SEND_PASS_L",
		"MID_SEND_PASS_R_BACK",
		"MID_MID_CABEZAZO_JUMP_RUN_R",
		"MID_MID_CABEZAZO_JUMP_RUN_L",
		"MID_MID_CABEZAZO_JUMP_RUN_BACK_L",
		"MID_MID_CABEZAZO_JUMP_RUN_BACK_R",
		"MID_HI_CABEZAZO_JUMP_RUN",
		"MID_HI_CABEZAZO_JUMP_RUN_L",
		"MID_HI_CABEZAZO_JUMP_RUN_R",
		"MID_SHOOT_R",
		"RUN_CATCH_L2",
		"CORTAPASE_MEDLOW_R",
		"CORTATIRO_MEDH_R",
    	"CORTATIRO_HI_R",
	};

	/// <summary>
	/// Converts a character code to a one-character string, e.g. AsciiToString(ASCII_DOBLE_DOT)
	/// returns ":" and AsciiToString(ASCII_NUM0 + 5) returns "5". Convert.ToChar(int) throws
	/// OverflowException for codes below 0 or above 65535.
	/// </summary>
	public static string AsciiToString (int _ascii)
    {
		return Convert.ToString(
			Convert.ToChar(_ascii)
		);
    }

	//Tutorial player
	public static string[] tutorial_msg = new string[]
	{
		string.Empty,
		"Toca el D-PAD para mover el jugador.",
		"Toca un lugar del campo cerca de tu compañero para lanzar un pase.",
		"Toca la portería rival para tirar a gol. El jugador intentará rematar hacia el lugar exacto donde toques.",
		string.Empty,
		"Acércate al rival para quitar la pelota, o toca sobre él para perseguirlo automáticamente.",
		string.Empty,
		"Muy bien! Ya conoces los controles basicos! Cuando estés listo, toca la 'X' para salir. Para conocer todos los controles, ingresa al 'Tutorial Detallado' desde el menú principal",
		"¡Prepárate para conocer todos los controles de Football Supreme Striker! Toca el botón a la derecha del título para pasar a las primeras instrucciones.",
		"Para correr: 1) Toca el D-PAD para mover al jugador 2)Arrastra tu dedo hacia el borde externo del D-PAD y manténlo presionado.\n(El indicador de control de jugador cambiará de color)",
		"Ten en cuenta que al correr tus jugadores se cansan mas rápido. Vigila siempre que la barra de vigor no descienda mucho, o perderán efectividad.",
		"Si el rival maneja la pelota: Toca otro jugador de tu equipo para controlarlo.",		
		"Para hacer una barrida:\n1) Toca el rival 2) mantén presionado el D-PAD. (El indicador de control de jugador cambiará de color)\nTe será mas fácil quitar la pelota, pero podrías cometer falta.",

		"Para regatear: Manten tu jugador en movimiento. Este intentará evadir automáticamente a sus rivales. A mayor habilidad de regate del jugador, mas probabilidades de conservar la pelota",
		"También puedes proteger la pelota con el cuerpo. Mueve tu jugador evitando que el defensa te ataque de frente. Los jugadores lucharan por la pelota, y tendras tiempo para lanzar un pase lejos del rival.",
		"Toca un compañero, y arrastra para controlar a quién y dónde lanzas el pase.",
		string.Empty,
		"Lanza un pase a un jugador lejano para enviar un pase aéreo.",		
		"Remata o lanza un pase mientras la pelota está en el aire y tu jugador irá por ella sin dejarla caer.",
		"Toca un lugar del campo mientras la pelota está en el aire para rechazar un pase aéreo rival.",

		"El color del borde de la barra, indica la moral del jugador. A mayor brillo, mayor moral.\nRecibir la pelota, o recuperarla aumenta la moral.",
		"FW aumentan moral tirando a gol o regateando, MF dando pases, regateando, intentando quitar la pelota, DF estando cerca del rival con la pelota",
		"Las ondas indican que la moral del jugador ha llegado al máximo y ahora puede usar sus habilidades especiales.",
		"Este jugador tiene la habilidad 'Remate Potente'\nTira a gol para utilizarla.",
		"Muy bien! Ya sabes controlar a tus jugadores!\nAhora puedes salir del tutorial y jugar un partido!",
	};
	
	/// <summary>
	/// Parallel to tutorial_msg, with 25 entries each: step i shows tutorial_title[i] over
	/// tutorial_msg[i], e.g. step 9 pairs "Correr" with the running instructions. Steps 0, 4, 6 and
	/// 16 have an empty message. Steps 0 to 7 cover the basics, and step 8 opens the detailed
	/// controls that run to step 24.
	/// </summary>
	public static string[] tutorial_title = new string[]
    {
		"Movimiento",
		"Movimiento",
		"Pase",
		"Remate",
		"Remate",
		"Defensa",
		"Defensa",
		"Fin basicos",
		"Detalle Ctrl",
		"Correr",
		"Estado",
		"Alternar",
		"Barrida",
		"Regates",
		"Proteger",
		"Pase dirigido",
		"Pase dirigido",
		"Juego aéreo 1/3",
		"Juego aéreo 2/3",
		"Juego aéreo 3/3",
		"Especiales 1/4",
		"Especiales 2/4",
		"Especiales 3/4",
		"Especiales 4/4",
		"Fin"
    };
	public static string TutorialMarginTextString = "X";
	public static string TerminateTutorialMsg = "¿Terminar tutorial?";
	/// <summary>
	/// Holds title 19 ("Juego aéreo 3/3") wrapped in dashes.
	/// </summary>
	public static string TutorialTitleTestString = "-Juego aéreo 3/3-";
}
