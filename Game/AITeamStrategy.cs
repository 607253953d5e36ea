/// <summary>
/// Base for team-level AI strategies, plus a factory that builds them by id. The constructor stores
/// the match, id and team, derives team_sign and then calls the virtual start. Because of that
/// order, a subclass's start runs before its own constructor body and can rely only on fields set
/// here. Subclasses mainly pick a team tactic in start through setTeamTactic and may act per call
/// in action, reaching the per-team AI objects that matchControl holds.
/// </summary>
[System.Serializable]
public class AITeamStrategy
{
    /// <summary>
    /// Lane ids, passed as the lane argument of getTransportStrategy.
    /// </summary>
    public static int LANE_ANY = 0;
    public static int LANE_CENTER = 1;
    public static int LANE_WINGS = 2;
    public static int LANE_CROSS = 3;

    /// <summary>
    /// Strategy ids are grouped by range: defence in the tens, PR ids from 1000, transport and
    /// finalization from 2000, set pieces and penalty from 4000, and tutorial and test at 8000 and
    /// 9000. NOTHING is -1.
    /// </summary>
    public static int NOTHING = -1;
    public static int DF_BLOCK_PWB_AVOID_CONTACT = 10;
    public static int DF_BLOCK_PWB = 20;
    public static int DF_GOTO_FIELD_POS = 30;
    public static int DF_GOTO_FIELD_POS_RANDOM = 35;
    public static int DF_PROTECT_CORNER = 40;
    public static int PR_SALIR_POR_LA_BANDA = 1000;
    public static int PR_PASE_A_BANDA_TRESCUARTOS = 1010;
    public static int PR_PASE_A_BANDA_MEDIOCAMPO = 1020;
    public static int PR_CAMBIO_DE_FRENTE_A_TRESCUARTOS = 1030;
    public static int PR_PASE_A_TRESCUARTOS = 1040;
    public static int PR_PASE_A_MEDIOCAMPO = 1050;
    public static int PR_DESPEJE = 1060;
    public static int PR_CONTRAGOLPE_LARGO = 1070;
    public static int PR_CONTRAGOLPE_CORTO = 1080;
    public static int TRANSPORT = 2000;
    public static int TWB_POST_KICKOFF = 2010;
    public static int FINALIZATION = 2100;
    public static int FINALIZATION_SHOOT_FROM_OUTSIDE = 2110;
    public static int FINALIZATION_PENETRATION_PWB = 2120;
    public static int FINALIZATION_PASS_AND_PENETRATION = 2130;
    public static int FINALIZATION_PASS_FILTERING = 2140;
    public static int FINALIZATION_MORTAL_PASS = 2150;
    public static int FINALIZATION_SIDE_CENTER = 2160;
    public static int PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE = 2300;
    public static int TWB_COBRO_QUICKPASS = 4010;
    public static int TWB_COBRO_TIRO_LIBRE_SHOOT = 4032;
    public static int TWB_COBRO_QUICKPASS_TO_PENALTY_POINT = 4033;
    public static int TWB_COBRO_SAQUE_DE_META_QUICKPASS_LONG = 4034;
    public static int TWB_COBRO_TIRO_DE_ESQUINA_CENTER_TO_BETTER_SHOOTER = 4035;
    public static int TWB_COBRO_TIRO_DE_ESQUINA_SHORT_PASS = 4036;
    public static int TWB_COBRO_TIRO_DE_ESQUINA_RUNNING_SHOOTER = 4037;
    public static int TWB_TIRO_LIBRE_PASS = 4040;
    public static int TWB_TIRO_LIBRE_SHOOT = 4041;
    public static int PENALTY = 4050;
    public static int TUTORIAL_PWB_GO = 8000;
    public static int TEST_PWB_GO = 9000;

    public static float WING_STRATEGY_LIMIT_X = 11.6f;

    /// <summary>
    /// The id passed to the constructor, normally one of the constants above.
    /// </summary>
    public int id;
    public int team;
    public float team_sign;

    public float ai_timer;

    protected MatchControl matchControl;
    public PlayerControl ai_controlled_player;

    public AITeamStrategy(MatchControl _matchControl, int _team, int _id)
    {
        matchControl = _matchControl;

        id = _id;

        team = _team;
        // Team 0 gives 1 and team 1 gives -1, so multiplying y values by it mirrors the field for
        // the second team.
        team_sign = 1 - 2 * team;

        // Runs after matchControl, id and team are set, because start overrides call
        // setTeamTactic, which reads matchControl and team.
        start();
    }

    public virtual void start()
    {
    }

    public virtual void action()
    {
    }

    public virtual PlayerControl updateAiControlledPlayer()
    {
        // The result is left in ai_controlled_player; the method itself returns null.
        ai_controlled_player = matchControl.getTeamControlledPlayer(team);

        return null;
    }

    public virtual void setTeamTactic_Force(int _team_tactic_id)
    {
        // When the requested tactic is already current, NOTHING is set first, so the same id is
        // applied again after a different one.
        if (getCurrentTeamTacticId() == _team_tactic_id)
            setTeamTactic(AITeamTactic.NOTHING);

        matchControl.teamAI[team].setTeamAiTactic(_team_tactic_id);
    }

    public virtual void setTeamTactic(int _team_tactic_id)
    {
        matchControl.teamAI[team].setTeamAiTactic(_team_tactic_id);
    }

    public virtual int getCurrentTeamTacticId()
    {
        return getTeamControlObject().selected_tactic.id;
    }

    public virtual int getCurrentTeamTacticState()
    {
        return getTeamControlObject().selected_tactic.state;
    }

    public virtual AITeamControl getTeamControlObject()
    {
        return matchControl.teamAI[team];
    }

    public virtual AIPlayerControl getPlayerControlObject()
    {
        return matchControl.playerAI[team];
    }

    /// <summary>
    /// Transport strategies are built here rather than in getAITeamStrategy because they also take
    /// aggression, teamwork, hierarchy and lane values.
    /// </summary>
    public static AITeamStrategy_Transport getTransportStrategy(MatchControl _matchControl, int _team, int _id, float _aggression, float _teamwork, float _hierarchy, int _lane)
    {
        return new AITeamStrategy_Transport(_matchControl, _team, _id, _aggression, _teamwork, _hierarchy, _lane);
    }

    /// <summary>
    /// Maps a strategy id to its subclass; each subclass is given the same match, team and id.
    /// </summary>
    public static AITeamStrategy getAITeamStrategy(MatchControl _matchControl, int _team, int _strat_id)
    {
        AITeamStrategy selected_strategy;

        if (_strat_id == AITeamStrategy.PENALTY)
            selected_strategy = new AITeamStrategy_Penalty(_matchControl, _team, _strat_id);
        else if (_strat_id == AITeamStrategy.TWB_POST_KICKOFF)
            selected_strategy = new AITeamStrategy_TWBPostKickoff(_matchControl, _team, _strat_id);
        else if (_strat_id == AITeamStrategy.FINALIZATION)
            selected_strategy = new AITeamStrategy_Finalization(_matchControl, _team, _strat_id);
        else if (_strat_id == AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE)
            selected_strategy = new AITeamStrategy_PRE_FINMoveToFirstMFLine(_matchControl, _team, _strat_id);
        else if (_strat_id == AITeamStrategy.TWB_COBRO_QUICKPASS)
            selected_strategy = new AITeamStrategy_TWBCobroQuickpass(_matchControl, _team, _strat_id);
        else if (_strat_id == AITeamStrategy.TWB_COBRO_QUICKPASS_TO_PENALTY_POINT)
            selected_strategy = new AITeamStrategy_TWBCobroQuickpassToPenaltyPoint(_matchControl, _team, _strat_id);
        else if (_strat_id == AITeamStrategy.TWB_COBRO_TIRO_DE_ESQUINA_CENTER_TO_BETTER_SHOOTER)
            selected_strategy = new AITeamStrategy_TWBCobroCornerCenterToBetterShooter(_matchControl, _team, _strat_id);
        else if (_strat_id == AITeamStrategy.TWB_COBRO_SAQUE_DE_META_QUICKPASS_LONG)
            selected_strategy = new AITeamStrategy_TWBCobroSaqueDeMetaQuickpassLong(_matchControl, _team, _strat_id);
        else if (_strat_id == AITeamStrategy.TWB_COBRO_TIRO_LIBRE_SHOOT)
            selected_strategy = new AITeamStrategy_TWBCobroTiroLibreShoot(_matchControl, _team, _strat_id);
        else if (_strat_id == AITeamStrategy.PR_SALIR_POR_LA_BANDA)
            selected_strategy = new AITeamStrategy_PRSalirPorLaBanda(_matchControl, _team, _strat_id);
        else if (_strat_id == AITeamStrategy.PR_PASE_A_BANDA_TRESCUARTOS)
            selected_strategy = new AITeamStrategy_PRPaseABandaTresCuartos(_matchControl, _team, _strat_id);
        else if (_strat_id == AITeamStrategy.PR_PASE_A_BANDA_MEDIOCAMPO)
            selected_strategy = new AITeamStrategy_PRPaseABandaMediocampo(_matchControl, _team, _strat_id);
        else if (_strat_id == AITeamStrategy.DF_BLOCK_PWB)
            selected_strategy = new AITeamStrategy_DFBlockPWB(_matchControl, _team, _strat_id);
        else if (_strat_id == AITeamStrategy.DF_BLOCK_PWB_AVOID_CONTACT)
            selected_strategy = new AITeamStrategy_DFBlockPWB_AvoidContact(_matchControl, _team, _strat_id);
        else if (_strat_id == AITeamStrategy.DF_GOTO_FIELD_POS)
            selected_strategy = new AITeamStrategy_DFGotoFieldPos(_matchControl, _team, _strat_id);
        else if (_strat_id == AITeamStrategy.DF_GOTO_FIELD_POS_RANDOM)
            selected_strategy = new AITeamStrategy_DFGotoFieldPos_Random(_matchControl, _team, _strat_id);
        else if (_strat_id == AITeamStrategy.DF_PROTECT_CORNER)
            selected_strategy = new AITeamStrategy_DFProtectCorner(_matchControl, _team, _strat_id);
        else if (_strat_id == AITeamStrategy.TUTORIAL_PWB_GO)
            selected_strategy = new AITeamStrategy_TutorialPWBGo(_matchControl, _team, _strat_id);
        else if (_strat_id == AITeamStrategy.TEST_PWB_GO)
            selected_strategy = new AITeamStrategy_TESTPWBGo(_matchControl, _team, _strat_id);
        else if(_strat_id == AITeamStrategy.NOTHING)
			selected_strategy = new AITeamStrategy_Nothing(_matchControl, _team, _strat_id);
		else
            selected_strategy = null;

        // Any id without a branch, including TRANSPORT and the other constants not tested above,
        // yields null, so a null result has to be expected.
        return selected_strategy;
    }
}
