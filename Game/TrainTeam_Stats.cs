/*
 * Provides a training team's data by extending the stub team data. It declares its own strategy
 * and player-roster methods and inherits the uniform, goalkeeper-kit and logo methods unchanged.
 * The strategy values and the sixteen roster entries are the same as the base class's, entry for
 * entry. Because all these members are static, which version runs depends on whether the call
 * names TrainTeam_Stats or STUBTeam_Stats.
 */
using System;

    /// <summary>
    /// getTeamUniformDataList, getGKUniformDataList and getTeamLogoData come from the base class.
    /// They keep reading the base class's colour fields and shared default kits.
    /// </summary>
    [Serializable]
    public class TrainTeam_Stats : STUBTeam_Stats
    {

        /// <summary>
        /// These three colours hold the same values as the base team_red_color, team_blue_color and
        /// team_white_color, but they are separate fields. The inherited uniform builders read only
        /// the base fields, so changing these has no effect on the kits returned.
        /// </summary>
        [NonSerialized]
        public static UnityEngine.Color TEAM_RED = new UnityEngine.Color(0.89f, 0f, 0f);
        [NonSerialized]
        public static UnityEngine.Color TEAM_BLUE = new UnityEngine.Color(0.0627f, 0.0230f, 0.5450f);
        [NonSerialized]
        public static UnityEngine.Color TEAM_WHITE = UnityEngine.Color.white;

        /// <summary>
        /// The new modifier hides the base static method. TrainTeam_Stats.getTeamStrategyData runs
        /// this copy, and STUBTeam_Stats.getTeamStrategyData runs the base one. Both build a fresh
        /// 4-4-2 strategy with 0.5 aggression, 0.8 teamwork and normal difficulty.
        /// </summary>
        public new static TeamStrategyData getTeamStrategyData()
        {
            TeamStrategyData strategy = new TeamStrategyData();

            strategy.formation = FormationData.FORMATION_GENERAL_4_4_2;
            strategy.df_style = FormationData.FORMATION_DF_LINEA;
            strategy.mf_style = FormationData.FORMATION_MF_LINEA;
            strategy.fw_style = FormationData.FORMATION_FW_LINEA;
            strategy.ai_aggression = 0.5f;
            strategy.ai_teamwork = 0.8f;
            strategy.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_FILTERING;
            strategy.finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
            strategy.finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER;
            strategy.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
            strategy.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
            strategy.team_difficulty = MatchControl.DIFFICULTY_NORMAL;

            return strategy;
        }

    /// <summary>
    /// Inside this class, the call below binds to this class's two-argument overload, not the base
    /// one. It passes 0 as the second argument.
    /// </summary>
    public static PlayerStats getPlayerStats(int _player_index)
    {
        return getPlayerStats(_player_index, 0);
    }

    /// <summary>
    /// Forwards _plus_level as the second argument of this class's two-argument getPlayerStats.
    /// </summary>
    public static PlayerStats getPlayerStats_AddLevel(int _player_index, int _plus_level)
    {
        return getPlayerStats(_player_index, _plus_level);
    }

        /// <summary>
        /// This static method hides the base method with the same signature. It builds a new
        /// PlayerStats with default appearance and asks Teams.calcPlayerStats for the entry chosen
        /// by index. It attaches seven special arrays and ends with Teams.calcPlayerStatsLevel.
        /// </summary>
        public static PlayerStats getPlayerStats(int _player_index, int _team_level)
        {
            PlayerStats _stats = new PlayerStats();
            // These lists receive no entries before conversion, so each special field ends up as a
            // zero-length PowerData array.
            UnityScript.Lang.Array _special_passes_ground = new UnityScript.Lang.Array();
            UnityScript.Lang.Array _special_shoots_ground = new UnityScript.Lang.Array();
            UnityScript.Lang.Array _special_shoots_air = new UnityScript.Lang.Array();
            UnityScript.Lang.Array _special_tackles = new UnityScript.Lang.Array();
            UnityScript.Lang.Array _special_attack_speed = new UnityScript.Lang.Array();
            UnityScript.Lang.Array _special_defense_speed = new UnityScript.Lang.Array();
            UnityScript.Lang.Array _special_dribbling = new UnityScript.Lang.Array();

            // The defaults come before the profile call, so values written by
            // Teams.calcPlayerStats take precedence.
            _stats.hair_model = Teams.HAIR_TYPE_DEFAULT;
            _stats.hair_texture = LanguageHandler.HairTextureIndexDefault;
            _stats.skin = 1;
            _stats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;

            // The sixteen branches pass the same label, numbers and profiles as the base roster.
            // An index outside 0 to 15 matches none of them and leaves only the defaults and the
            // final steps.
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


            // Each list becomes a typed PowerData array through ToBuiltin, and none of them is
            // null even when empty.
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

            // This is applied after the profile and special arrays, on the finished object, just
            // before it is returned to the caller.
            Teams.calcPlayerStatsLevel(_stats);

            return _stats;
        }
    }
