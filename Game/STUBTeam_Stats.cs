/*
 * Supplies fixed team data as static members: outfield kits, goalkeeper kits, a logo, an AI
 * strategy and a sixteen-entry player roster. The colour fields feed the kit builders.
 * getTeamUniformDataList returns two kits built fresh on each call plus the two shared default
 * kits. getGKUniformDataList returns eight goalkeeper slots, one left empty. The getPlayerStats
 * overloads all reach the two-argument version. That version fills a new PlayerStats by player
 * index through Teams.calcPlayerStats and then runs Teams.calcPlayerStatsLevel on the result.
 */
using System;

    /// <summary>
    /// Every field shown is static. An instance therefore carries no state of its own, and the
    /// class is reached only through its static members or through a subclass.
    /// </summary>
    [Serializable]
    public class STUBTeam_Stats
    {

        /// <summary>
        /// The team colours are public, static and writable. getTeamUniformDataList and
        /// getGKUniformDataList read them each time they run, so reassigning one changes the lists
        /// built afterwards. Kits that were already built keep their old colours.
        /// </summary>
        [NonSerialized]
        public static UnityEngine.Color team_red_color = new UnityEngine.Color(0.89f, 0f, 0f);
        [NonSerialized]
        public static UnityEngine.Color team_blue_color = new UnityEngine.Color(0.0627f, 0.0230f, 0.5450f);
        [NonSerialized]
        public static UnityEngine.Color team_white_color = UnityEngine.Color.white;

	/// <summary>
	/// Static initializers run in the order they appear in the source. These shoe colours must stay
	/// above default_uniform3 and default_uniform4, which read them. If they were moved below,
	/// those kits would capture the zero-valued default Color instead.
	/// </summary>
	[NonSerialized]
	public static UnityEngine.Color default_shoes_base_color = new UnityEngine.Color(0, 0.917f, 1);
	[NonSerialized]
	public static UnityEngine.Color default_shoes_border_color = new UnityEngine.Color(0.176f, 0.113f, 0.505f);

        /// <summary>
        /// The constructor is empty because there are no instance fields to set up.
        /// </summary>
        public STUBTeam_Stats()
        {
        
        }

        /// <summary>
        /// This kit is one object created when the class is first used. getTeamUniformDataList puts
        /// this same reference into slot 2 of every list it returns. A change made through any
        /// returned list therefore shows up in all earlier and later lists. It is white-based with
        /// black trims and uses the default shoe colours.
        /// </summary>
        [NonSerialized]
        public static UniformData default_uniform3 = new UniformData(
                0,
                UnityEngine.Color.white,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                -1,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                0,
                UnityEngine.Color.black,
                UnityEngine.Color.black,
                UnityEngine.Color.black,
                0,
                UnityEngine.Color.white,
                UnityEngine.Color.black,
                UnityEngine.Color.black,
                UniformData.TRANSP_COLOR,
                0,
                UnityEngine.Color.white,
                UnityEngine.Color.black,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                0,
                default_shoes_base_color,
                UnityEngine.Color.white,
                default_shoes_border_color,
                default_shoes_border_color,
                UnityEngine.Color.black,
                UnityEngine.Color.black,
                UnityEngine.Color.black,
                -0.0425f,
                0,
                UniformData.MAIN_COLOR_INDEX_WHITE,
                UniformData.COLOR_CODE_WHITE
        );

        /// <summary>
        /// This kit mirrors default_uniform3 argument by argument with white and black swapped. For
        /// example, the second argument is black here and white there, and the last three colours
        /// are white here and black there. It is shared in the same way, through slot 3 of
        /// getTeamUniformDataList.
        /// </summary>
        [NonSerialized]
        public static UniformData default_uniform4 = new UniformData(
                0,
                UnityEngine.Color.black,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                -1,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                0,
                UnityEngine.Color.white,
                UnityEngine.Color.white,
                UnityEngine.Color.white,
                0,
                UnityEngine.Color.black,
                UnityEngine.Color.white,
                UnityEngine.Color.white,
                UniformData.TRANSP_COLOR,
                0,
                UnityEngine.Color.black,
                UnityEngine.Color.white,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                0,
                default_shoes_base_color,
                UnityEngine.Color.white,
                default_shoes_border_color,
                default_shoes_border_color,
                UnityEngine.Color.white,
                UnityEngine.Color.white,
                UnityEngine.Color.white,
                -0.0425f,
                0,
                UniformData.MAIN_COLOR_INDEX_BLACK,
                UniformData.COLOR_CODE_BLACK
        );

    /// <summary>
    /// The logo is built once during static initialization and handed out by getTeamLogoData. The
    /// constructor takes a mix of small integers, -1 values and colours, with TRANSP_COLOR filling
    /// the colour slots that are left blank.
    /// </summary>
    [NonSerialized]
    public static LogoData default_logo_data = new LogoData(
                0,
                UnityEngine.Color.black,
                UnityEngine.Color.blue,
                UniformData.TRANSP_COLOR,
                1,
                UnityEngine.Color.yellow,
                UnityEngine.Color.green,
                UniformData.TRANSP_COLOR,
                -1,
                -1,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                -1,
                0,
                UnityEngine.Color.white,
                UnityEngine.Color.blue,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR
            );

        /// <summary>
        /// Each call allocates a new TeamStrategyData, so callers may change the result without
        /// touching other callers. The values are a flat 4-4-2 with linear defence, midfield and
        /// forward styles, 0.5 aggression, 0.8 teamwork and normal difficulty.
        /// </summary>
        public static TeamStrategyData getTeamStrategyData()
        {
            TeamStrategyData strategy = new TeamStrategyData();

            strategy.formation = FormationData.FORMATION_GENERAL_4_4_2;
            strategy.df_style = FormationData.FORMATION_DF_LINEA;
            strategy.mf_style = FormationData.FORMATION_MF_LINEA;
            strategy.fw_style = FormationData.FORMATION_FW_LINEA;
            strategy.ai_aggression = 0.5f;
            strategy.ai_teamwork = 0.8f;
            // Three finalization strategies are set in order 01 to 03. Both pre-finalization slots
            // then receive the same constant, so a consumer that picks between 01 and 02 gets the
            // same behaviour either way.
            strategy.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_FILTERING;
            strategy.finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
            strategy.finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER;
            strategy.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
            strategy.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
            strategy.team_difficulty = MatchControl.DIFFICULTY_NORMAL;

            return strategy;
        }

        /// <summary>
        /// Returns the static default_logo_data field as it currently stands, with no per-call
        /// construction.
        /// </summary>
        public static LogoData getTeamLogoData()
        {
            return default_logo_data;
        }

        /// <summary>
        /// Returns a new four-slot array on every call. Slots 0 and 1 are new blue and red kits.
        /// Slots 2 and 3 are the shared default_uniform3 and default_uniform4 objects, so only the
        /// first two entries are private to the caller.
        /// </summary>
        public static UniformData[] getTeamUniformDataList(int _team_id)
        {
            UniformData[] _list = new UniformData[4];

            // The blue kit takes team_blue_color for its second, fifteenth and twentieth arguments
            // and team_white_color for the other trim slots. It uses the default shoe colours and
            // closes with the blue index and colour code constants.
            _list[0] = new UniformData(
                0,
                team_blue_color,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                -1,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                0,
                team_white_color,
                team_white_color,
                team_white_color,
                0,
                team_blue_color,
                team_white_color,
                team_white_color,
                UniformData.TRANSP_COLOR,
                0,
                team_blue_color,
                team_white_color,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                0,
                default_shoes_base_color,
                UnityEngine.Color.white,
                default_shoes_border_color,
                default_shoes_border_color,
                team_white_color,
                team_white_color,
                team_white_color,
                -0.0425f,
                0,
                UniformData.MAIN_COLOR_INDEX_BLUE,
                UniformData.COLOR_CODE_BLUE
            );

            // The red kit has exactly the same layout as slot 0. team_red_color replaces
            // team_blue_color, and the final two constants switch to the red index and colour
            // code.
            _list[1] = new UniformData(
                0,
                team_red_color,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                -1,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                0,
                team_white_color,
                team_white_color,
                team_white_color,
                0,
                team_red_color,
                team_white_color,
                team_white_color,
                UniformData.TRANSP_COLOR,
                0,
                team_red_color,
                team_white_color,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                0,
                default_shoes_base_color,
                UnityEngine.Color.white,
                default_shoes_border_color,
                default_shoes_border_color,
                team_white_color,
                team_white_color,
                team_white_color,
                -0.0425f,
                0,
                UniformData.MAIN_COLOR_INDEX_RED,
                UniformData.COLOR_CODE_RED
            );

            // These two assignments copy references, not new objects. Editing _list[2] or _list[3]
            // after the call edits the static defaults themselves.
            _list[2] = STUBTeam_Stats.default_uniform3;
            _list[3] = STUBTeam_Stats.default_uniform4;

            return _list;
        }

        /// <summary>
        /// Builds a new eight-slot array on each call, and slot 1 stays null. Every non-null entry
        /// uses grey shoes (0.5 base, white, 0.25 borders) rather than the default shoe colours.
        /// Each ends with the same light-blue index and code constants, so those two values do not
        /// tell the goalkeeper kits apart.
        /// </summary>
        public static UniformData[] getGKUniformDataList()
        {
            UniformData[] _list = new UniformData[8];

            // Slot 0 is built from white and greys at 0.75 and 0.5. Unlike slots 2 to 7, it puts
            // 0.75 grey in the fifteenth argument and white in the sixteenth and seventeenth.
            _list[0] = new UniformData(
                0,
                UnityEngine.Color.white,
                new UnityEngine.Color(0.75f, 0.75f, 0.75f),
                new UnityEngine.Color(0.5f, 0.5f, 0.5f),
                UniformData.TRANSP_COLOR,
                -1,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                0,
                UnityEngine.Color.white,
                UnityEngine.Color.white,
                UniformData.TRANSP_COLOR,
                0,
                new UnityEngine.Color(0.75f, 0.75f, 0.75f),
                UnityEngine.Color.white,
                UnityEngine.Color.white,
                UniformData.TRANSP_COLOR,
                0,
                UnityEngine.Color.white,
                new UnityEngine.Color(0.75f, 0.75f, 0.75f),
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                0,
                new UnityEngine.Color(0.5f, 0.5f, 0.5f),
                UnityEngine.Color.white,
                new UnityEngine.Color(0.25f, 0.25f, 0.25f),
                new UnityEngine.Color(0.25f, 0.25f, 0.25f),
                team_white_color,
                team_white_color,
                team_white_color,
                -0.0425f,
                0,
                UniformData.MAIN_COLOR_INDEX_LIGHT_BLUE,
                UniformData.COLOR_CODE_LIGHT_BLUE
            );

            // RESERVADO PARA LA CAMISETA DEL JUGADOR
            _list[1] = null;

            // Slot 1 above stays null, so a caller that walks this array must skip it or fill it
            // before use. Slots 2 to 7 share one layout. A light tint goes in arguments 2, 11, 12
            // and 20, a stronger tone in argument 3, a dark tone in arguments 4, 16, 17 and 21,
            // and white in argument 15. Here the light tint is (0.99, 1, 0.49) and the dark tone
            // is (0.66, 0.67, 0.11).
            _list[2] = new UniformData(
                0,
                new UnityEngine.Color(0.99f, 1f, 0.49f),
                new UnityEngine.Color(1f, 1f, 0f),
                new UnityEngine.Color(0.66f, 0.67f, 0.11f),
                UniformData.TRANSP_COLOR,
                -1,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                0,
                new UnityEngine.Color(0.99f, 1f, 0.49f),
                new UnityEngine.Color(0.99f, 1f, 0.49f),
                UniformData.TRANSP_COLOR,
                0,
                UnityEngine.Color.white,
                new UnityEngine.Color(0.66f, 0.67f, 0.11f),
                new UnityEngine.Color(0.66f, 0.67f, 0.11f),
                UniformData.TRANSP_COLOR,
                0,
                new UnityEngine.Color(0.99f, 1f, 0.49f),
                new UnityEngine.Color(0.66f, 0.67f, 0.11f),
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                0,
                new UnityEngine.Color(0.5f, 0.5f, 0.5f),
                UnityEngine.Color.white,
                new UnityEngine.Color(0.25f, 0.25f, 0.25f),
                new UnityEngine.Color(0.25f, 0.25f, 0.25f),
                team_white_color,
                team_white_color,
                team_white_color,
                -0.0425f,
                0,
                UniformData.MAIN_COLOR_INDEX_LIGHT_BLUE,
                UniformData.COLOR_CODE_LIGHT_BLUE
            );

            // This slot uses the same positional layout as slot 2 with a different light and dark
            // pair. Its third argument is the same (1, 1, 0) as slot 2's.
            _list[3] = new UniformData(
                0,
                new UnityEngine.Color(1f, 0.64f, 0.64f),
                new UnityEngine.Color(1f, 1f, 0f),
                new UnityEngine.Color(0.5f, 0f, 0f),
                UniformData.TRANSP_COLOR,
                -1,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                0,
                new UnityEngine.Color(1f, 0.64f, 0.64f),
                new UnityEngine.Color(1f, 0.64f, 0.64f),
                UniformData.TRANSP_COLOR,
                0,
                UnityEngine.Color.white,
                new UnityEngine.Color(0.5f, 0f, 0f),
                new UnityEngine.Color(0.5f, 0f, 0f),
                UniformData.TRANSP_COLOR,
                0,
                new UnityEngine.Color(1f, 0.64f, 0.64f),
                new UnityEngine.Color(0.5f, 0f, 0f),
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                0,
                new UnityEngine.Color(0.5f, 0.5f, 0.5f),
                UnityEngine.Color.white,
                new UnityEngine.Color(0.25f, 0.25f, 0.25f),
                new UnityEngine.Color(0.25f, 0.25f, 0.25f),
                team_white_color,
                team_white_color,
                team_white_color,
                -0.0425f,
                0,
                UniformData.MAIN_COLOR_INDEX_LIGHT_BLUE,
                UniformData.COLOR_CODE_LIGHT_BLUE
            );

            // This slot uses the same layout as slot 2. Its light, strong and dark tones all keep
            // full or half blue with zero or half red and green.
            _list[4] = new UniformData(
                0,
                new UnityEngine.Color(0.5f, 0.5f, 1f),
                new UnityEngine.Color(0f, 0f, 1f),
                new UnityEngine.Color(0f, 0f, 0.5f),
                UniformData.TRANSP_COLOR,
                -1,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                0,
                new UnityEngine.Color(0.5f, 0.5f, 1f),
                new UnityEngine.Color(0.5f, 0.5f, 1f),
                UniformData.TRANSP_COLOR,
                0,
                UnityEngine.Color.white,
                new UnityEngine.Color(0f, 0f, 0.5f),
                new UnityEngine.Color(0f, 0f, 0.5f),
                UniformData.TRANSP_COLOR,
                0,
                new UnityEngine.Color(0.5f, 0.5f, 1f),
                new UnityEngine.Color(0f, 0f, 0.5f),
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                0,
                new UnityEngine.Color(0.5f, 0.5f, 0.5f),
                UnityEngine.Color.white,
                new UnityEngine.Color(0.25f, 0.25f, 0.25f),
                new UnityEngine.Color(0.25f, 0.25f, 0.25f),
                team_white_color,
                team_white_color,
                team_white_color,
                -0.0425f,
                0,
                UniformData.MAIN_COLOR_INDEX_LIGHT_BLUE,
                UniformData.COLOR_CODE_LIGHT_BLUE
            );

            // This slot uses the same layout as slot 2 with its own three base tones. Every other
            // argument matches slot 2.
            _list[5] = new UniformData(
                0,
                new UnityEngine.Color(1f, 0.75f, 0.5f),
                new UnityEngine.Color(1f, 0.5f, 0f),
                new UnityEngine.Color(0.8f, 0.41f, 0.02f),
                UniformData.TRANSP_COLOR,
                -1,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                0,
                new UnityEngine.Color(1f, 0.75f, 0.5f),
                new UnityEngine.Color(1f, 0.75f, 0.5f),
                UniformData.TRANSP_COLOR,
                0,
                UnityEngine.Color.white,
                new UnityEngine.Color(0.8f, 0.41f, 0.02f),
                new UnityEngine.Color(0.8f, 0.41f, 0.02f),
                UniformData.TRANSP_COLOR,
                0,
                new UnityEngine.Color(1f, 0.75f, 0.5f),
                new UnityEngine.Color(0.8f, 0.41f, 0.02f),
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                0,
                new UnityEngine.Color(0.5f, 0.5f, 0.5f),
                UnityEngine.Color.white,
                new UnityEngine.Color(0.25f, 0.25f, 0.25f),
                new UnityEngine.Color(0.25f, 0.25f, 0.25f),
                team_white_color,
                team_white_color,
                team_white_color,
                -0.0425f,
                0,
                UniformData.MAIN_COLOR_INDEX_LIGHT_BLUE,
                UniformData.COLOR_CODE_LIGHT_BLUE
            );

            // This slot uses the same layout as slot 2. Only the light, strong and dark tones
            // differ.
            _list[6] = new UniformData(
                0,
                new UnityEngine.Color(0.89f, 0.48f, 0.88f),
                new UnityEngine.Color(1f, 0f, 1f),
                new UnityEngine.Color(0.32f, 0.01f, 0.31f),
                UniformData.TRANSP_COLOR,
                -1,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                0,
                new UnityEngine.Color(0.89f, 0.48f, 0.88f),
                new UnityEngine.Color(0.89f, 0.48f, 0.88f),
                UniformData.TRANSP_COLOR,
                0,
                UnityEngine.Color.white,
                new UnityEngine.Color(0.32f, 0.01f, 0.31f),
                new UnityEngine.Color(0.32f, 0.01f, 0.31f),
                UniformData.TRANSP_COLOR,
                0,
                new UnityEngine.Color(0.89f, 0.48f, 0.88f),
                new UnityEngine.Color(0.32f, 0.01f, 0.31f),
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                0,
                new UnityEngine.Color(0.5f, 0.5f, 0.5f),
                UnityEngine.Color.white,
                new UnityEngine.Color(0.25f, 0.25f, 0.25f),
                new UnityEngine.Color(0.25f, 0.25f, 0.25f),
                team_white_color,
                team_white_color,
                team_white_color,
                -0.0425f,
                0,
                UniformData.MAIN_COLOR_INDEX_LIGHT_BLUE,
                UniformData.COLOR_CODE_LIGHT_BLUE
            );

            // This slot uses the same layout as slot 2. The tones are (0.5, 1, 0.5), (0, 1, 0) and
            // (0, 0.5, 0), and shoes and trailing arguments are unchanged.
            _list[7] = new UniformData(
                0,
                new UnityEngine.Color(0.5f, 1f, 0.5f),
                new UnityEngine.Color(0f, 1f, 0f),
                new UnityEngine.Color(0f, 0.5f, 0f),
                UniformData.TRANSP_COLOR,
                -1,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                0,
                new UnityEngine.Color(0.5f, 1f, 0.5f),
                new UnityEngine.Color(0.5f, 1f, 0.5f),
                UniformData.TRANSP_COLOR,
                0,
                UnityEngine.Color.white,
                new UnityEngine.Color(0f, 0.5f, 0f),
                new UnityEngine.Color(0f, 0.5f, 0f),
                UniformData.TRANSP_COLOR,
                0,
                new UnityEngine.Color(0.5f, 1f, 0.5f),
                new UnityEngine.Color(0f, 0.5f, 0f),
                UniformData.TRANSP_COLOR,
                UniformData.TRANSP_COLOR,
                0,
                new UnityEngine.Color(0.5f, 0.5f, 0.5f),
                UnityEngine.Color.white,
                new UnityEngine.Color(0.25f, 0.25f, 0.25f),
                new UnityEngine.Color(0.25f, 0.25f, 0.25f),
                team_white_color,
                team_white_color,
                team_white_color,
                -0.0425f,
                0,
                UniformData.MAIN_COLOR_INDEX_LIGHT_BLUE,
                UniformData.COLOR_CODE_LIGHT_BLUE
            );

            // The array is new on each call, so writing slot 1 affects only this caller's copy.
            // The kit objects in slots 0 and 2 to 7 are also freshly built.
            return _list;
        }

    /// <summary>
    /// This is the same as the two-argument overload with 0 as its second argument.
    /// </summary>
    public static PlayerStats getPlayerStats(int _player_index)
    {
        return getPlayerStats(_player_index, 0);
    }

    /// <summary>
    /// Forwards _plus_level unchanged as the second argument of the two-argument getPlayerStats.
    /// </summary>
    public static PlayerStats getPlayerStats_AddLevel(int _player_index, int _plus_level)
    {
        return getPlayerStats(_player_index, _plus_level);
    }

        /// <summary>
        /// Creates a new PlayerStats on every call and sets default appearance fields. It then lets
        /// Teams.calcPlayerStats fill the entry chosen by _player_index. It attaches the seven
        /// special-move arrays and finally runs Teams.calcPlayerStatsLevel on the finished object.
        /// </summary>
        public static PlayerStats getPlayerStats(int _player_index, int _team_level)
        {
            PlayerStats _stats = new PlayerStats();
            // Nothing is added to any of these seven lists before they are converted at the end.
            // Each special field therefore receives a zero-length PowerData array.
            UnityScript.Lang.Array _special_passes_ground = new UnityScript.Lang.Array();
            UnityScript.Lang.Array _special_shoots_ground = new UnityScript.Lang.Array();
            UnityScript.Lang.Array _special_shoots_air = new UnityScript.Lang.Array();
            UnityScript.Lang.Array _special_tackles = new UnityScript.Lang.Array();
            UnityScript.Lang.Array _special_attack_speed = new UnityScript.Lang.Array();
            UnityScript.Lang.Array _special_defense_speed = new UnityScript.Lang.Array();
            UnityScript.Lang.Array _special_dribbling = new UnityScript.Lang.Array();

            // Hair, skin and hair colour are set before the profile call. Anything
            // Teams.calcPlayerStats writes to these fields therefore replaces them.
            _stats.hair_model = Teams.HAIR_TYPE_DEFAULT;
            _stats.hair_texture = LanguageHandler.HairTextureIndexDefault;
            _stats.skin = 1;
            _stats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;

            // Indices 0 to 15 each pick a label, a number, a profile and a second number. The
            // profiles are goalkeepers at 0 and 15, defenders at 1 to 4 and 11, midfielders at 5
            // to 9 and 12, and forwards at 10, 13 and 14. The first number does not follow index
            // order; for example, index 5 passes 8 and index 8 passes 6. Any other index matches
            // no branch, so only the defaults above and the steps below apply.
            if (_player_index == 0)
                Teams.calcPlayerStats(
                        "Arquero",
                        1,
                        Teams.PROFILE_GK_FULL,
                        2,
                        _stats
                );

            else if (_player_index == 1)
                Teams.calcPlayerStats(
                        "Jugador",
                        3,
                        Teams.PROFILE_DF_WING,
                        3,
                        _stats
                );
            else if (_player_index == 2)
                Teams.calcPlayerStats(
                        "Jugador",
                        2,
                        Teams.PROFILE_DF_CENTER,
                        2,
                        _stats
                );
            else if (_player_index == 3)
                Teams.calcPlayerStats(
                        "Jugador",
                        4,
                        Teams.PROFILE_DF_CENTER,
                        3,
                        _stats
                );
            else if (_player_index == 4)
                Teams.calcPlayerStats(
                        "Jugador",
                        5,
                        Teams.PROFILE_DF_WING,
                        2,
                        _stats
                );

            else if (_player_index == 5)
                Teams.calcPlayerStats(
                        "Jugador",
                        8,
                        Teams.PROFILE_MF_DRIBBLER,
                        2,
                        _stats
                );
            else if (_player_index == 6)
                Teams.calcPlayerStats(
                        "Jugador",
                        10,
                        Teams.PROFILE_MF_DEFENDER,
                        3,
                        _stats
                );
            else if (_player_index == 7)
                Teams.calcPlayerStats(
                        "Jugador",
                        7,
                        Teams.PROFILE_MF_PASSER,
                        3,
                        _stats
                );
            else if (_player_index == 8)
                Teams.calcPlayerStats(
                        "Jugador",
                        6,
                        Teams.PROFILE_MF_DRIBBLER,
                        2,
                        _stats
                );
            else if (_player_index == 9)
                Teams.calcPlayerStats(
                        "Jugador",
                        11,
                        Teams.PROFILE_MF_DEFENDER,
                        3,
                        _stats
                );

            else if (_player_index == 10)
                Teams.calcPlayerStats(
                        "Jugador",
                        9,
                        Teams.PROFILE_FW_SHOOTER,
                        2,
                        _stats
                );
            else if (_player_index == 11)
                Teams.calcPlayerStats(
                        "Jugador",
                        12,
                        Teams.PROFILE_DF_CENTER,
                        2,
                        _stats
                );
            else if (_player_index == 12)
                Teams.calcPlayerStats(
                        "Jugador",
                        13,
                        Teams.PROFILE_MF_SHOOTER,
                        1,
                        _stats
                );
            else if (_player_index == 13)
                Teams.calcPlayerStats(
                        "Jugador",
                        16,
                        Teams.PROFILE_FW_SHOOTER,
                        1,
                        _stats
                );
            else if (_player_index == 14)
                Teams.calcPlayerStats(
                        "Jugador",
                        15,
                        Teams.PROFILE_FW_SHOOTER,
                        2,
                        _stats
                );

            else if (_player_index == 15)
                Teams.calcPlayerStats(
                        "Jugador",
                        18,
                        Teams.PROFILE_GK_STOPPER,
                        1,
                        _stats
                );


            // ToBuiltin turns each list into a typed PowerData array. The result is an array
            // rather than null even when the list is empty, as it is for all seven here.
            _stats.special_passes_ground = ((PowerData[])_special_passes_ground.ToBuiltin(typeof(
            PowerData
            )));
            _stats.special_shoots_ground = ((PowerData[])_special_shoots_ground.ToBuiltin(typeof(
            PowerData
            )));
            _stats.special_shoots_air = ((PowerData[])_special_shoots_air.ToBuiltin(typeof(
            PowerData
            )));
            _stats.special_tackles = ((PowerData[])_special_tackles.ToBuiltin(typeof(
            PowerData
            )));
            _stats.special_attack_speed = ((PowerData[])_special_attack_speed.ToBuiltin(typeof(
            PowerData
            )));
            _stats.special_defense_speed = ((PowerData[])_special_defense_speed.ToBuiltin(typeof(
            PowerData
            )));
            _stats.special_dribbling = ((PowerData[])_special_dribbling.ToBuiltin(typeof(
            PowerData
            )));

            // This runs last, after the profile and all special arrays are in place, so it sees
            // the fully populated object.
            Teams.calcPlayerStatsLevel(_stats);

            // The caller owns the returned object; no reference to it is kept here.
            return _stats;
        }
    }
