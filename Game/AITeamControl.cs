/*
 * Runs the team-level AI for one side of the match. Each frame it updates an AI phase from ball
 * possession, picks a team strategy for that phase, and runs the selected strategy and tactic. A
 * strategy is either a fixed choice or a weighted random draw from a per-phase chance list. The
 * need_to_select_strategy flag connects these steps: phase changes and the notify methods set it,
 * and assigning a strategy through setTeamAIStrategy clears it. configure must run before action
 * so that the strategy, tactic and chance lists exist. The finalization helpers write their
 * results into the shared lists on matchControl.playerAI[team] and use matchControl.except_list.
 */
using UnityEngine;
using System;
using UnityScript.Lang;

[System.Serializable]
public class AITeamControl
{
	/// <summary>
	/// Zone indices returned by getPosFieldZone and used to index zone_y_start and zone_y_end.
	/// </summary>
	[System.NonSerialized] public static int AI_ZONE_RIESGO=0;
	[System.NonSerialized] public static int AI_ZONE_DEFENSA=1;
	[System.NonSerialized] public static int AI_ZONE_TRANSPORTE1=2;
	[System.NonSerialized] public static int AI_ZONE_TRANSPORTE2=3;
	[System.NonSerialized] public static int AI_ZONE_PRE_CENTRO=4;
	[System.NonSerialized] public static int AI_ZONE_PRE_REMATE=5;
	[System.NonSerialized] public static int AI_ZONE_CENTRO=6;
	[System.NonSerialized] public static int AI_ZONE_REMATE=7;
	/// <summary>
	/// Length of the zone bound arrays.
	/// </summary>
	[System.NonSerialized] public static int NUM_AI_ZONES=8;
	
	/// <summary>
	/// Values stored in ai_phase. configure sets ai_phase to -1, which matches none of these
	/// values.
	/// </summary>
	[System.NonSerialized] public static int PHASE_POST_KICKOFF_TWB=0;
	[System.NonSerialized] public static int PHASE_POST_KICKOFF_TWXB=1;
	[System.NonSerialized] public static int PHASE_DEFENDING=2;
	[System.NonSerialized] public static int PHASE_POST_GK_BALLHANDS_RECOVERY=3;
	[System.NonSerialized] public static int PHASE_POST_RECOVERY=4;
	[System.NonSerialized] public static int PHASE_TRANSPORT=5;
	[System.NonSerialized] public static int PHASE_PRE_FINALIZATION=6;
	[System.NonSerialized] public static int PHASE_FINALIZATION=7;
	
	[System.NonSerialized] public static int FINISH_PRE_FINALIZATION_PWB_LINE=3;
	/// <summary>
	/// Half width of the x band around the ball carrier. It is the default rival search width and
	/// the outer gap edge in getBigestRivalDFGap_CenterX.
	/// </summary>
	[System.NonSerialized] public static float FIND_FINALIZATION_DF_GAP_XZONE_HALF_WIDTH=15;


	private MatchControl matchControl;
	public int team=1;
	/// <summary>
	/// Set to +1 for team 0 and -1 for team 1. Multiplying a y coordinate by it makes the attacked
	/// goal lie at positive y for either team.
	/// </summary>
	public int ai_team_sign;
	public int ai_phase;
	/// <summary>
	/// Lowered by frame time in action and reset to 0.75 once it reaches zero or below.
	/// </summary>
	public float ai_delay;
	
	/// <summary>
	/// Zone bands in sign-normalized y, with the own goal at -FIELD_HALF_HEIGHT. Some pairs share
	/// the same band: RIESGO/DEFENSA, PRE_CENTRO/PRE_REMATE and CENTRO/REMATE. getPosFieldZone
	/// tells each pair apart by the goal area or by x.
	/// </summary>
	public float[] zone_y_start;	
	public float[] zone_y_end;
	
	public float ai_aggression;
	public float ai_teamwork;
	public int ai_lane;
	public int ai_hierarchy;
	
	/// <summary>
	/// Each list holds strategy ids with chances. As filled in configure, the chances in each
	/// filled list add up to 1, which setTeamAIStrategy_Random depends on.
	/// </summary>
	public AITeamStrategyChanceData[] post_kickoff_twb_strategy_chance_list;
	public AITeamStrategyChanceData[] post_kickoff_twxb_strategy_chance_list;
	public AITeamStrategyChanceData[] defending_strategy_chance_list;
	public AITeamStrategyChanceData[] post_recovery_strategy_chance_list;
	public AITeamStrategyChanceData[] transport_strategy_chance_list;
	public AITeamStrategyChanceData[] post_gk_ballhands_recovery_strategy_chance_list;
	public AITeamStrategyChanceData[] finalization_frontal_strategy_chance_list;
	public AITeamStrategyChanceData[] finalization_lateral_strategy_chance_list;
	public AITeamStrategyChanceData[] finalization_pre_frontal_strategy_chance_list;
	
	/// <summary>
	/// Both must be non-null before action calls doTeamAI. configure sets both to their NOTHING
	/// entries.
	/// </summary>
	public AITeamStrategy selected_strategy;
    public AITeamTactic selected_tactic;
    
    /// <summary>
    /// While true, selectTeamStrategy picks a new strategy on the next AI frame. If no branch
    /// assigns one, the flag stays true and selection is retried on the following frame.
    /// </summary>
    public bool need_to_select_strategy;
    
    /// <summary>
    /// Maintained by calcCurrentFieldZone. field_zone_changed is true only after a call in which
    /// the zone changed.
    /// </summary>
    public int current_field_zone;
    public bool field_zone_changed;

    /// <summary>
    /// Decided in checkBallPosesionChange at the moment of a post-recovery transition.
    /// </summary>
    public bool counter_attack_enabled;
    
	
	/// <summary>
	/// Only sizes the chance lists and sets the zone bounds. The list entries are filled by
	/// configure.
	/// </summary>
	public AITeamControl (MatchControl _matchControl, int _team)
	{
		matchControl=_matchControl;
		team=_team;
		ai_team_sign=1-(2*team);

		post_kickoff_twxb_strategy_chance_list=new AITeamStrategyChanceData[1];
		post_kickoff_twb_strategy_chance_list=new AITeamStrategyChanceData[1];
        defending_strategy_chance_list=new AITeamStrategyChanceData[1];

		post_recovery_strategy_chance_list=new AITeamStrategyChanceData[3];
		transport_strategy_chance_list=new AITeamStrategyChanceData[1];
		post_gk_ballhands_recovery_strategy_chance_list=new AITeamStrategyChanceData[1];


		finalization_frontal_strategy_chance_list=new AITeamStrategyChanceData[3];
		finalization_lateral_strategy_chance_list=new AITeamStrategyChanceData[3];
		finalization_pre_frontal_strategy_chance_list=new AITeamStrategyChanceData[2];
		
		zone_y_start=new float[NUM_AI_ZONES];
		// With H = FIELD_HALF_HEIGHT, the bands are DEFENSA [-H, -H/2], TRANSPORTE1 [-H/2, 0] and
		// TRANSPORTE2 [0, H/2]. The PRE zones run from H/2 to H - GOAL_AREA_SIZE_Y, and the last
		// band runs from there to H.
		zone_y_start[AI_ZONE_RIESGO]=-MatchControl.FIELD_HALF_HEIGHT;
		zone_y_start[AI_ZONE_DEFENSA]=-MatchControl.FIELD_HALF_HEIGHT;
		zone_y_start[AI_ZONE_TRANSPORTE1]=-0.5f*MatchControl.FIELD_HALF_HEIGHT;
		zone_y_start[AI_ZONE_TRANSPORTE2]=0;
		zone_y_start[AI_ZONE_PRE_CENTRO]=0.5f*MatchControl.FIELD_HALF_HEIGHT;
		zone_y_start[AI_ZONE_PRE_REMATE]=0.5f*MatchControl.FIELD_HALF_HEIGHT;
		zone_y_start[AI_ZONE_CENTRO]=MatchControl.FIELD_HALF_HEIGHT-MatchControl.GOAL_AREA_SIZE_Y;
		zone_y_start[AI_ZONE_REMATE]=MatchControl.FIELD_HALF_HEIGHT-MatchControl.GOAL_AREA_SIZE_Y;
		
		zone_y_end=new float[NUM_AI_ZONES];
		zone_y_end[AI_ZONE_RIESGO]=-0.5f*MatchControl.FIELD_HALF_HEIGHT;
		zone_y_end[AI_ZONE_DEFENSA]=-0.5f*MatchControl.FIELD_HALF_HEIGHT;
		zone_y_end[AI_ZONE_TRANSPORTE1]=0;
		zone_y_end[AI_ZONE_TRANSPORTE2]=0.5f*MatchControl.FIELD_HALF_HEIGHT;
		zone_y_end[AI_ZONE_PRE_CENTRO]=MatchControl.FIELD_HALF_HEIGHT-MatchControl.GOAL_AREA_SIZE_Y;
		zone_y_end[AI_ZONE_PRE_REMATE]=MatchControl.FIELD_HALF_HEIGHT-MatchControl.GOAL_AREA_SIZE_Y;
		zone_y_end[AI_ZONE_CENTRO]=MatchControl.FIELD_HALF_HEIGHT;
		zone_y_end[AI_ZONE_REMATE]=MatchControl.FIELD_HALF_HEIGHT;
		
    }
	
	
	/// <summary>
	/// Loads the team's tuning values from Teams.getTeamStrategyData for this team's id and fills
	/// the chance lists. It also resets the strategy, tactic, flags and phase, so it must be called
	/// before the first action.
	/// </summary>
	public virtual void  configure ()
	{	
		Teams team_strategy_data;
		
		team_strategy_data=(Teams)matchControl.gameObject.GetComponent(typeof(Teams));
		TeamStrategyData t=  Teams.getTeamStrategyData(matchControl.gameControl.team_id[team]);
		
		
		
		field_zone_changed=false;
		need_to_select_strategy=false;
		// Clearing sets selected_tactic and selected_strategy to NOTHING objects, so doTeamAI and
		// the id comparisons never see null.
		clearTeamAITactic();
		clearTeamAIStrategy();
		
		
		ai_aggression=t.ai_aggression;
		ai_teamwork=t.ai_teamwork;
		ai_lane=t.ai_lane;
		ai_hierarchy=(int)t.ai_hierarchy;
		
		// A one-entry list with chance 1 makes setTeamAIStrategy_Random always return that entry.
		post_kickoff_twb_strategy_chance_list[0]=new AITeamStrategyChanceData(AITeamStrategy.TWB_POST_KICKOFF,1);
		
		
		
		// Weights 0.5/0.3/0.2 add up to 1, as the random walk in setTeamAIStrategy_Random
		// requires.
		post_recovery_strategy_chance_list[0]=new AITeamStrategyChanceData(AITeamStrategy.PR_SALIR_POR_LA_BANDA,0.5f);
		post_recovery_strategy_chance_list[1]=new AITeamStrategyChanceData(AITeamStrategy.PR_PASE_A_BANDA_TRESCUARTOS,0.3f);
		post_recovery_strategy_chance_list[2]=new AITeamStrategyChanceData(AITeamStrategy.PR_PASE_A_BANDA_MEDIOCAMPO,0.2f);
		

		transport_strategy_chance_list[0]=new AITeamStrategyChanceData(AITeamStrategy.TEST_PWB_GO,1);

		
		
		post_gk_ballhands_recovery_strategy_chance_list[0]=new AITeamStrategyChanceData(AITeamStrategy.PR_SALIR_POR_LA_BANDA,1);

		post_kickoff_twxb_strategy_chance_list[0]=new AITeamStrategyChanceData(AITeamStrategy.DF_BLOCK_PWB,1);
		defending_strategy_chance_list[0]=new AITeamStrategyChanceData(AITeamStrategy.DF_BLOCK_PWB,1);
		
		// The three finalization strategy ids come from the team data, weighted 0.5/0.35/0.15.
		finalization_frontal_strategy_chance_list[0]=new AITeamStrategyChanceData(t.finalization_strategy01,0.5f);
		finalization_frontal_strategy_chance_list[1]=new AITeamStrategyChanceData(t.finalization_strategy02,0.35f);
		finalization_frontal_strategy_chance_list[2]=new AITeamStrategyChanceData(t.finalization_strategy03,0.15f);


		finalization_pre_frontal_strategy_chance_list[0]=new AITeamStrategyChanceData(t.pre_finalization_strategy01,0.7f);
		finalization_pre_frontal_strategy_chance_list[1]=new AITeamStrategyChanceData(t.pre_finalization_strategy02,0.3f);
		
		// Because -1 matches no phase, the first setAiPhase call always counts as a change and
		// requests a strategy selection.
		ai_phase=-1;
	}
	
	/// <summary>
	/// Possession-driven phase tracking runs for both AI and human-controlled teams. Strategy
	/// selection and execution run only when the team is AI controlled.
	/// </summary>
	public virtual void  action ()
	{	
		ai_delay-=matchControl.getDeltaTime();
		
		// Phase transitions are suspended while a set piece is in progress.
		if (matchControl.estado_cobro==MatchControl.ESTADO_COBRO_NO)	{
			checkBallPosesionChange();
		}
		
		if (matchControl.user_interface[team].controlled_by==UserInterface.CONTROL_AI)	{
			selectTeamStrategy();
			doTeamAI();

		}
		
		if (ai_delay<=0)	{
			ai_delay=0.75f;
		}
	}
	
	/// <summary>
	/// Detects possession changes through the phase. A defensive phase together with having the
	/// ball means the ball was just won. A non-defensive phase together with not having the ball
	/// means it was just lost. After the first transition the new phase stops the same branch from
	/// firing on later frames.
	/// </summary>
	public virtual void  checkBallPosesionChange ()
	{

		int gk;
		if (matchControl.team_with_ball==team)	{
			if (inDefensivePhase()==true)	{
				
				// An attached ball on recovery leads to the goalkeeper-hands phase.
				if (matchControl.ball_control.isAttached()==true)	{
					setAiPhase(PHASE_POST_GK_BALLHANDS_RECOVERY);
					clearTeamAIStrategy();
					clearTeamAITactic();
				}
				else if (matchControl.getBallRefPos().y*ai_team_sign>(matchControl.offside_line[1-team]*ai_team_sign)-5)	{
					setAiPhase(PHASE_FINALIZATION);
				}
				else	{
					setAiPhase(PHASE_POST_RECOVERY);
					clearTeamAIStrategy();
					clearTeamAITactic();

					// Finds the rival player nearest the centre of the attacked goal line, leaving
					// out rival index 11*(1-team). except_list is shared, so it is cleared first.
					matchControl.clearExceptList();
					matchControl.except_list[0]=11*(1-team);
					GameUtils.temp_simple_vector.Set(0,ai_team_sign*MatchControl.FIELD_HALF_HEIGHT);
					gk=GameUtils.getClosestPlayerIndexFromRefPos(matchControl,1-team,GameUtils.temp_simple_vector,matchControl.except_list);
					// Counter attack is enabled when that rival is less than 5 units past midfield
					// toward the attacked goal in normalized y.
					if (matchControl.players[gk].posY()*ai_team_sign<5)	{
						counter_attack_enabled=true;
					}
					else	{
						counter_attack_enabled=false;
					}
				}
			}
		}
		else if (matchControl.team_with_ball!=team && inDefensivePhase()==false)	{
			setAiPhase(PHASE_DEFENDING);
			clearTeamAIStrategy();
			clearTeamAITactic();
		}
	}
	
	/// <summary>
	/// Chooses a strategy only when requested. With the ball, the order is tutorial, then open play
	/// by phase, then set piece. Without the ball, the choice depends on whether a set piece is in
	/// progress.
	/// </summary>
	public virtual void  selectTeamStrategy ()
	{
		if (need_to_select_strategy==false)	{
			return;
		}
		
		if (matchControl.team_with_ball==team)	{
			if (matchControl.gameControl.game_mode==GameControl.GAME_MODE_TUTORIAL)	{
				setTeamAIStrategy(AITeamStrategy.TUTORIAL_PWB_GO);
			}
			else if (matchControl.estado_cobro==MatchControl.ESTADO_COBRO_NO)	{
				if (ai_phase==PHASE_FINALIZATION)	{
					setTeamAIStrategy(AITeamStrategy.FINALIZATION);
				}
				else	if (ai_phase==PHASE_POST_RECOVERY && matchControl.ball_control.posY()*ai_team_sign<-MatchControl.FIELD_HALF_HEIGHT+MatchControl.GOAL_AREA_SIZE_Y)	{
					setTeamAIStrategy(AITeamStrategy.PR_PASE_A_BANDA_MEDIOCAMPO);
				}
				else	{
					setTeamAIStrategy_Random_CurrentPhase();
				}
			}
			else	{
				selectTeamStrategy_TWB_Cobro();
			}
		}
		else	{
			if (matchControl.estado_cobro==MatchControl.ESTADO_COBRO_NO)	{
				selectTeamStrategy_TWxB();	
			}
			else	{
				selectTeamStrategy_TWxB_Cobro();	
			}
		}
		
		
	}
	
	/// <summary>
	/// Strategy runs before tactic each frame.
	/// </summary>
	public virtual void  doTeamAI ()
	{	
		selected_strategy.action();
		selected_tactic.action();
	}
	
	/// <summary>
	/// Defending a set piece. A strategy other than NOTHING is chosen only once the set piece is
	/// prepared.
	/// </summary>
	public virtual void  selectTeamStrategy_TWxB_Cobro ()
	{

		if (matchControl.estado_cobro==MatchControl.ESTADO_COBRO_PREPARADO)	{
			if (matchControl.cobro==MatchControl.COBRO_PENALTY)	{
				setTeamAIStrategy(AITeamStrategy.PENALTY);
			}
			else if (matchControl.cobro==MatchControl.COBRO_TIRO_DE_ESQUINA)	{
				setTeamAIStrategy(AITeamStrategy.DF_PROTECT_CORNER);
			}
			else	{
				setTeamAIStrategy(AITeamStrategy.DF_GOTO_FIELD_POS_RANDOM);
			}
		}
		else	{
			setTeamAIStrategy(AITeamStrategy.NOTHING);
		}	
	
	}
	
	public virtual void  selectTeamStrategy_TWxB ()
	{
		// If the rival holds the ball attached, players take up random field positions instead of
		// blocking.
		if (matchControl.ball_control.isAttached()==true)	{
			setTeamAIStrategy(AITeamStrategy.DF_GOTO_FIELD_POS_RANDOM);
		}
		else if (matchControl.gameControl.game_mode==GameControl.GAME_MODE_TUTORIAL && matchControl.tutorial_phase!=MatchControl.TUTORIAL_PHASE_POWERS && matchControl.tutorial_phase!=MatchControl.TUTORIAL_PHASE_DRIBBLING && matchControl.tutorial_phase!=MatchControl.TUTORIAL_PHASE_CHARGE)	{
			setTeamAIStrategy(AITeamStrategy.DF_BLOCK_PWB_AVOID_CONTACT);
		}
		else	{
			setTeamAIStrategy(AITeamStrategy.DF_BLOCK_PWB);
		}
	}
	
	/// <summary>
	/// A cobro of 0 means no set piece, so nothing is assigned and the need flag stays set. The
	/// same happens for any cobro value not listed.
	/// </summary>
	public virtual void  selectTeamStrategy_TWB_Cobro ()
	{

		if (matchControl.cobro!=0)	{
			if (matchControl.cobro==MatchControl.COBRO_SAQUE_DE_BANDA)	{
				setTeamAIStrategy(AITeamStrategy.TWB_COBRO_QUICKPASS);
			}
			else if (matchControl.cobro==MatchControl.COBRO_TIRO_DE_ESQUINA)	{
				setTeamAIStrategy(AITeamStrategy.TWB_COBRO_TIRO_DE_ESQUINA_CENTER_TO_BETTER_SHOOTER);
			}
			else if (matchControl.cobro==MatchControl.COBRO_SAQUE_DE_META)	{
				setTeamAIStrategy(AITeamStrategy.TWB_COBRO_SAQUE_DE_META_QUICKPASS_LONG);
			}
			else if (matchControl.cobro==MatchControl.COBRO_TIRO_LIBRE)	{
				
				// A free-kick shot is chosen only when the taker is at max moral and has at least
				// one special ground shot. Otherwise the team passes quickly.
				if (matchControl.getPlayerWithBallControl().player_stats_control.isAtMaxMoral()==true && matchControl.getPlayerWithBallControl().player_stats_control.special_shoots_ground.Length>0)	{
					setTeamAIStrategy(AITeamStrategy.TWB_COBRO_TIRO_LIBRE_SHOOT);
				}
				else	{
					setTeamAIStrategy(AITeamStrategy.TWB_COBRO_QUICKPASS);
				}
			}
			else if (matchControl.cobro==MatchControl.COBRO_TIRO_INDIRECTO || matchControl.cobro==MatchControl.COBRO_OFFSIDE)	{
				setTeamAIStrategy(AITeamStrategy.TWB_COBRO_QUICKPASS);
			}
			else if (matchControl.cobro==MatchControl.COBRO_PENALTY)	{
				setTeamAIStrategy(AITeamStrategy.PENALTY);
			}
		}
	}
	
	
	/// <summary>
	/// The transport phase builds its strategy from the team tuning values instead of the chance
	/// list. It is skipped when TRANSPORT is already selected, which leaves the need flag set.
	/// </summary>
	public virtual void  setTeamAIStrategy_Random_CurrentPhase ()
	{
		if (ai_phase==PHASE_TRANSPORT)	{
			if (selected_strategy.id!=AITeamStrategy.TRANSPORT)	{
				AITeamStrategy new_strategy=AITeamStrategy.getTransportStrategy(matchControl,team,
				 AITeamStrategy.TRANSPORT,ai_aggression,
				ai_teamwork,
				ai_lane,
				ai_hierarchy);
				setTeamAIStrategy(new_strategy);
			}
		}
		else	{
			setTeamAIStrategy_Random(getStrategyChanceListFromCurrentPhase());	
		}
	}
	
	
	/// <summary>
	/// Weighted pick that walks down from the last entry. aux is the cumulative chance of entries
	/// below i. For post-recovery [0.5, 0.3, 0.2], r=0.9 exceeds 0.8 and picks entry 2. r=0.6 moves
	/// to aux 0.5 and picks entry 1. r=0.3 reaches entry 0. An empty list would index -1.
	/// </summary>
	public virtual void  setTeamAIStrategy_Random (AITeamStrategyChanceData[] _strategy_chance_list)
	{
		float r;
		float aux;
		int i;
		
		r=UnityEngine.Random.value;
		i=_strategy_chance_list.Length-1;
		aux=1-_strategy_chance_list[i].chance;

		while ((r<=aux) && i>0)	{
			i--;
			aux-=_strategy_chance_list[i].chance;
		}
		setTeamAIStrategy(_strategy_chance_list[i].strategy_id);
	}



	
	
	/// <summary>
	/// Assigns NOTHING without touching need_to_select_strategy, so a pending selection request
	/// survives the clear.
	/// </summary>
	public virtual void  clearTeamAIStrategy ()
	{
		assignTeamAIStrategy(AITeamStrategy.getAITeamStrategy(matchControl,team,AITeamStrategy.NOTHING));
	}
	
	public virtual void  setTeamAIStrategy (int _strategy_id)
	{
		setTeamAIStrategy(_strategy_id,false);
	}
	
	/// <summary>
	/// Rebuilds the strategy only if the id differs or _force is true. In every case the need flag
	/// is cleared, so reselecting the current id ends the request.
	/// </summary>
	public virtual void  setTeamAIStrategy (int _strategy_id, bool _force)
	{
		AITeamStrategy strategy;
		
		if (_force==true || selected_strategy.id!=_strategy_id)	{
			strategy=AITeamStrategy.getAITeamStrategy(matchControl,team,_strategy_id);
			setTeamAIStrategy(strategy);
		}	
		else	{
			setNeedToSelectStrategy(false);
		}
	}
	
	/// <summary>
	/// Assigns an already-built strategy and ends the selection request.
	/// </summary>
	private void  setTeamAIStrategy (AITeamStrategy _strategy)
	{
		assignTeamAIStrategy(_strategy);
		setNeedToSelectStrategy(false);
	}
	
	
	public virtual void  assignTeamAIStrategy (AITeamStrategy _strategy)
	{
		selected_strategy=_strategy;
	}
	
	public virtual AITeamStrategyChanceData[] getStrategyChanceListFromCurrentPhase ()
	{
		return getStrategyChanceListFromPhase(ai_phase);
	}
	
	/// <summary>
	/// Any phase not matched, including PHASE_FINALIZATION and -1, falls back to the frontal
	/// finalization list.
	/// </summary>
	public virtual AITeamStrategyChanceData[] getStrategyChanceListFromPhase (int _phase)
	{
		if (_phase==PHASE_POST_KICKOFF_TWB)	{
			return post_kickoff_twb_strategy_chance_list;
		}
		else if (_phase==PHASE_POST_KICKOFF_TWXB)	{
			return post_kickoff_twxb_strategy_chance_list;
		}
		else if (_phase==PHASE_DEFENDING)	{
			return defending_strategy_chance_list;
		}
		else if (_phase==PHASE_POST_RECOVERY)	{
			return post_recovery_strategy_chance_list;
		}
		else if (_phase==PHASE_POST_GK_BALLHANDS_RECOVERY)	{
			return post_gk_ballhands_recovery_strategy_chance_list;
		}
		else if (_phase==PHASE_TRANSPORT)	{
			return transport_strategy_chance_list;
		}
		else if (_phase==PHASE_PRE_FINALIZATION)	{
			return finalization_pre_frontal_strategy_chance_list;
		}
		else		{
			return finalization_frontal_strategy_chance_list;
		}
	}
	
	/// <summary>
	/// Only an actual phase change requests a new strategy.
	/// </summary>
	public virtual void  setAiPhase (int _new_ai_phase)
	{
		if (_new_ai_phase!=ai_phase)	{
			ai_phase=_new_ai_phase;
			setNeedToSelectStrategy(true);
		}
	}
	
	/// <summary>
	/// Builds a new tactic only when the id differs. Unlike strategies, this does not affect the
	/// need flag.
	/// </summary>
	public virtual void  setTeamAiTactic (int _tactic_id)
	{
		AITeamControl self_;
		
		self_=this;
		if (selected_tactic.id!=_tactic_id)	{
			self_.assignTeamAiTactic(AITeamTactic.getAITeamTactic(matchControl,team,_tactic_id));
		}
	}
	
	public virtual void  clearTeamAITactic ()
	{
		AITeamControl self_;
		
		self_=this;
		self_.assignTeamAiTactic(AITeamTactic.getAITeamTactic(matchControl,team,AITeamTactic.NOTHING));
	}
	
	
	private void  assignTeamAiTactic (AITeamTactic _selected_tactic)
	{
		selected_tactic=_selected_tactic;		
	}
	
	public virtual void  setNeedToSelectStrategy (bool _select)
	{
		need_to_select_strategy=_select;
	}
	
	
	/// <summary>
	/// After a set piece, the corner-centre tactics keep the current strategy running. Any other
	/// tactic asks for a new one.
	/// </summary>
	public virtual void  notifyCobroFinalized ()
	{		
		if (selected_tactic.id==AITeamTactic.TWB_SEND_CORNER_CENTER_INMEDIATE || selected_tactic.id==AITeamTactic.TWB_SEND_CORNER_CENTER_2PLAYS)	{
			setNeedToSelectStrategy(false);
		}
		else	{
			setNeedToSelectStrategy(true);
		}
	}
	
	public virtual void  notifyCobroStarted ()
	{		
		setNeedToSelectStrategy(true);
	}
	
	
	public virtual void  notifyBallDeattached ()
	{
		setNeedToSelectStrategy(true);	
	}
	
	/// <summary>
	/// The explicit request also covers the case where the phase was already TRANSPORT, because
	/// setAiPhase then does nothing.
	/// </summary>
	public virtual void  notifyPostRecoverStrategyFinished ()
	{
        setAiPhase(PHASE_TRANSPORT);
		setNeedToSelectStrategy(true);
	}
	
	/// <summary>
	/// Recomputes the zone of the team's controlled player and sets field_zone_changed only when it
	/// differs from the stored zone.
	/// </summary>
	public virtual void  calcCurrentFieldZone ()
	{
		PlayerControl player;
		int new_zone;
		
		field_zone_changed=false;

		player=matchControl.getTeamControlledPlayer(team);
		player.posXYToTemp();
		new_zone=getPosFieldZone(player.temp_pos_xy);
		if (new_zone!=current_field_zone)	{
			current_field_zone=new_zone;
			field_zone_changed=true;
		}
	}
	
	/// <summary>
	/// Checks run in order, so the own goal area outranks the y bands. The last two bands have no
	/// upper bound and are split by |x| against GOAL_AREA_HALF_SIZE_X. For example, a normalized y
	/// beyond H - GOAL_AREA_SIZE_Y with |x| below that half size gives REMATE.
	/// </summary>
	public virtual int getPosFieldZone (SimpleVector pos)
	{
		if (matchControl.pointIsInsideTeamGoalArea(pos,team)==true)	{
			return AI_ZONE_RIESGO;
		}
		else if (pos.y*ai_team_sign<-0.5f*MatchControl.FIELD_HALF_HEIGHT)		{
			return AI_ZONE_DEFENSA;
		}
		else if (pos.y*ai_team_sign<0)		{
			return AI_ZONE_TRANSPORTE1;
		}
		else if (pos.y*ai_team_sign<0.5f*MatchControl.FIELD_HALF_HEIGHT)		{
			return AI_ZONE_TRANSPORTE2;
		}
		else if (pos.y*ai_team_sign<MatchControl.FIELD_HALF_HEIGHT-MatchControl.GOAL_AREA_SIZE_Y)		{
			if (Mathf.Abs(pos.x)>=MatchControl.GOAL_AREA_HALF_SIZE_X)	{
				return AI_ZONE_PRE_CENTRO;
			}
			else	{
				return AI_ZONE_PRE_REMATE;
			}
		}
		else	{
			if (Mathf.Abs(pos.x)>=MatchControl.GOAL_AREA_HALF_SIZE_X)	{
				return AI_ZONE_CENTRO;
			}
			else	{
				return AI_ZONE_REMATE;
			}
		}
	}
	
	/// <summary>
	/// Only POST_KICKOFF_TWXB and DEFENDING count as defensive. -1 does not.
	/// </summary>
	public virtual bool inDefensivePhase ()
	{
		if (ai_phase==PHASE_POST_KICKOFF_TWXB
		||
        ai_phase==PHASE_DEFENDING)		{
			return true;
		}
		else	{
			return false;
		}
	}

	public virtual void findFinalizationPossibleTargets ()
	{
		PlayerControl pwb_found_player;
		Rect target_zone;
		int from;
		int num;
		int i;
		
		pwb_found_player=matchControl.getTeamControlledPlayer(team);
		
		if (matchControl.num_jugadores_linea[matchControl.getLineaGlobalIndex(team,5)]!=0)	{
			from=matchControl.first_line_player[matchControl.getLineaGlobalIndex(team,5)];
		}
		else	{
			from=matchControl.first_line_player[matchControl.getLineaGlobalIndex(team,6)];
		}
		
		num=matchControl.num_jugadores_linea[matchControl.getLineaGlobalIndex(team,5)] + matchControl.num_jugadores_linea[matchControl.getLineaGlobalIndex(team,6)];
		
		target_zone=new Rect(-MatchControl.GOAL_AREA_HALF_SIZE_X,matchControl.offside_line[1-team]-6,MatchControl.GOAL_AREA_SIZE_X,12);
		matchControl.clearExceptList();
		matchControl.except_list[0]=pwb_found_player.index;
		matchControl.except_list[1]=11*team;
		for (i=0; i<num; i++)	{
			matchControl.except_list[2+i]=from+i;
		}
		getPlayerControlObject().possible_target_players_count=GameUtils.getPlayersInsideRect_Controls(matchControl,team,target_zone,false,matchControl.except_list,getPlayerControlObject().possible_target_players_list);
		
		for (i=0; i<num; i++)	{
			if (matchControl.players[from+i].index!=pwb_found_player.index)	{
				getPlayerControlObject().possible_target_players_list[getPlayerControlObject().possible_target_players_count]=matchControl.players[from+i];
				getPlayerControlObject().possible_target_players_count++;
			}
		}

	}
	
	/// <summary>
	/// Same band depth as findFinalizationPossibleTargets but over one wing. With W =
	/// FIELD_HALF_WIDTH, wing -1 spans [-W, 0.3W] and the other wing spans [-0.3W, W], so the two
	/// overlap by 0.6W across the centre.
	/// </summary>
	public virtual void findFinalizationPossibleTargetsWing (int _wing)
	{
		PlayerControl pwb_found_player;
		Rect target_zone;
		float target_width;
		
		pwb_found_player=matchControl.getTeamControlledPlayer(team);
		
		target_width=1.3f*MatchControl.FIELD_HALF_WIDTH;
		if (_wing==-1)	{
			target_zone=new Rect(-MatchControl.FIELD_HALF_WIDTH,matchControl.offside_line[1-team]-6,target_width,12);
		}
		else	{
			target_zone=new Rect(MatchControl.FIELD_HALF_WIDTH-target_width,matchControl.offside_line[1-team]-6,target_width,12);
		}
		
		matchControl.clearExceptList();
		matchControl.except_list[0]=pwb_found_player.index;
		matchControl.except_list[1]=11*team;
		getPlayerControlObject().possible_target_players_count=GameUtils.getPlayersInsideRect_Controls(matchControl,team,target_zone,false,matchControl.except_list,getPlayerControlObject().possible_target_players_list);

	}
	
	/// <summary>
	/// Collects rival outfield indices 1 to 10 that are less than 15 units away in x and not more
	/// than 1 unit behind the carrier in normalized y. The list is unsorted and is written to
	/// playerAI[team].found_players_list.
	/// </summary>
	public virtual void  findFinalizationRivals ()
	{
		PlayerControl pwb_player;
		PlayerControl player;
		int i;
		
		pwb_player=matchControl.getTeamControlledPlayer(team);
		
		matchControl.playerAI[team].found_players_count=0;
		for (i=1; i<11; i++)	{
			player= matchControl.getPlayerFromTeam(1-team,i);
			
			if (player.posY()*ai_team_sign<=pwb_player.posY()*ai_team_sign-1)	{
				continue;
			}
			if (Mathf.Abs(pwb_player.posX()-player.posX())>=15)	{
				continue;
			}
			matchControl.playerAI[team].found_players_list[matchControl.playerAI[team].found_players_count]=player;
			matchControl.playerAI[team].found_players_count++;	
		}
	}
	
	
	public virtual int findFinalizationRivals_Sorted ()
	{
		return findFinalizationRivals_Sorted(FIND_FINALIZATION_DF_GAP_XZONE_HALF_WIDTH);
	}
	
	/// <summary>
	/// Insertion-sorts, by ascending x, the rivals strictly ahead of the carrier within
	/// _x_dist_to_pwb in x. If none of them is within 10 units in x, the count is reset to 0, so
	/// rivals only at dx 12 and 14 yield 0.
	/// </summary>
	public virtual int findFinalizationRivals_Sorted (float _x_dist_to_pwb)
	{
		PlayerControl pwb_player;
		SimpleVector pwb_rival1_line;
		bool found;
		PlayerControl player;
		bool pwb_rival1_line_in_line;
		bool available;
		int pos;
		int i;
		
		pwb_player=matchControl.getTeamControlledPlayer(team);
		pwb_rival1_line=GameUtils.temp_simple_vector;
		
		available=false;
		
		matchControl.playerAI[team].found_players_count=0;
		for (i=1; i<11; i++)	{
			player= matchControl.getPlayerFromTeam(1-team,i);
			
			if (Mathf.Abs(pwb_player.posX()-player.posX())>=_x_dist_to_pwb)	{
				continue;
			}
			
			pwb_rival1_line_in_line=false;
			if (player.posY()*ai_team_sign>pwb_player.posY()*ai_team_sign)	{
				pwb_rival1_line_in_line=true;			
			}
			
			if (pwb_rival1_line_in_line)	{
				pos=matchControl.playerAI[team].found_players_count-1;
				found=false;
				while (found==false && pos>=0)	{
					if (matchControl.playerAI[team].found_players_list[pos].posX()>player.posX())	{
						matchControl.playerAI[team].found_players_list[pos+1]=matchControl.playerAI[team].found_players_list[pos];
						pos--;
					}
					else	{
						found=true;
					}
				}
				matchControl.playerAI[team].found_players_list[pos+1]=player;
				matchControl.playerAI[team].found_players_count++;	

				if (available==false && Mathf.Abs(pwb_player.posX()-player.posX())<10)	{
					available=true;
				}
			}		

		}
		
		if (available==false)	{
			matchControl.playerAI[team].found_players_count=0;
		}
		
		return matchControl.playerAI[team].found_players_count;
	}
	


	

	
	/// <summary>
	/// Walks the sorted rival list from the left end for _side -1, or from the right end otherwise,
	/// stepping by -_side. It returns the player index of the first rival against whom the duel
	/// projection rules out a dribble, or -1 if there is none.
	/// </summary>
	public virtual int getFirstSuperiorFinalizationRivalIndex_WingSide (float _side, int _rivals_found_count)
	{
		PlayerControl pwb_player;
		PlayerControl found_player;
		int cont;
		int j;		
		
		pwb_player=matchControl.getTeamWithBallControlledPlayer();
		
		cont=_rivals_found_count;
		if (_side==-1)	{
			j=0;
		}
		else	{
			j=_rivals_found_count-1;
		}

		
		// Called once before the loop, so every projection in this walk shares the same error
		// setting.
		getPlayerControlObject().t_duel_proyection_data.changeOutcomeDifficultyError();
		while (cont>0)	{
			
			found_player=matchControl.playerAI[team].found_players_list[j];
			
			getPlayerControlObject().t_duel_proyection_data.setPlayers(pwb_player,found_player,false);
			getPlayerControlObject().t_duel_proyection_data.calcPWBProyection(DuelProyectionData.PWB_INTENTION_DRIBBLING);

			if (getPlayerControlObject().t_duel_proyection_data.canUseDribble()==false)	{	
				return matchControl.playerAI[team].found_players_list[j].index;
			}
			
			j=(int)(j+-_side);
			cont--;
		}

		return -1;
	}
	
	/// <summary>
	/// Considers only rivals within 6 units in x and stops at the first one for which both the
	/// dribbling and pass duel results are negative.
	/// </summary>
	public virtual bool isTotallySuperiorRivalInFinalizationRivals (PlayerControl _pwb_control, int _rivals_found_count)
	{
		PlayerControl player;
		bool superior;
		int i;
		
		superior=false;
		for (i=0; i<_rivals_found_count && superior==false; i++)	{

			player=matchControl.playerAI[team].found_players_list[i];
			if (Mathf.Abs(player.posX()-_pwb_control.posX())>=6)	{
				continue;
			}
			getPlayerControlObject().duel_proyection_data[0].setPlayers(_pwb_control,player);
			getPlayerControlObject().duel_proyection_data[0].calcPWBProyection(DuelProyectionData.PWB_INTENTION_DRIBBLING);
			if (getPlayerControlObject().duel_proyection_data[0].dribbling_duel_result<0 
			&& getPlayerControlObject().duel_proyection_data[0].pass_duel_result<0)	{	
				superior=true;
			}
		}
		
		return superior;
	}
	
	
	/// <summary>
	/// Needs the x-sorted list from findFinalizationRivals_Sorted with at least one rival. It
	/// measures the gaps from carrier x - 15 to the first rival, between neighbouring rivals, and
	/// from the last rival to carrier x + 15, all clamped. It returns the centre of the widest gap,
	/// with ties keeping the earlier one. For example, a carrier at 0 with rivals at -4 and 6 gives
	/// widths 11, 10 and 9, so it returns -9.5.
	/// </summary>
	public virtual float getBigestRivalDFGap_CenterX (int _rivals_found_count)
	{
		PlayerControl pwb_player;

		float biggest_gap_width;
		float biggest_gap_pos;
		
		float gap_border;
		float player_rival_x;
		float gap_width;
		
		int i;
		
		pwb_player=matchControl.getTeamControlledPlayer(team);
		
		gap_border=limitGapBorder(pwb_player.posX()-FIND_FINALIZATION_DF_GAP_XZONE_HALF_WIDTH);
		player_rival_x=limitGapBorder(matchControl.playerAI[team].found_players_list[0].posX());
		biggest_gap_width=player_rival_x-gap_border;
		biggest_gap_pos=0.5f*(player_rival_x+gap_border);
		for (i=0;i<_rivals_found_count-1;i++)	{
			gap_border=limitGapBorder(matchControl.playerAI[team].found_players_list[i].posX());
			player_rival_x=limitGapBorder(matchControl.playerAI[team].found_players_list[i+1].posX());
			gap_width=player_rival_x-gap_border;
			if (gap_width>biggest_gap_width)	{
				biggest_gap_width=gap_width;
				biggest_gap_pos=0.5f*(player_rival_x+gap_border);
			}
		}
		
		gap_border=limitGapBorder(matchControl.playerAI[team].found_players_list[_rivals_found_count-1].posX());
		player_rival_x=limitGapBorder(pwb_player.posX()+FIND_FINALIZATION_DF_GAP_XZONE_HALF_WIDTH);
		gap_width=player_rival_x-gap_border;
		if (gap_width>biggest_gap_width)	{
			biggest_gap_width=gap_width;
			biggest_gap_pos=0.5f*(player_rival_x+gap_border);
		}

		
		return biggest_gap_pos;
		
	}
	

	
	/// <summary>
	/// Clamps x to within 6 units of either touchline, ±(FIELD_HALF_WIDTH - 6).
	/// </summary>
	public virtual float limitGapBorder (float _gap_border)
	{
		if (_gap_border<-MatchControl.FIELD_HALF_WIDTH+6)	{
			return -MatchControl.FIELD_HALF_WIDTH+6;
		}
		else if (_gap_border>MatchControl.FIELD_HALF_WIDTH-6)	{
			return MatchControl.FIELD_HALF_WIDTH-6;
		}
		else	{
			return _gap_border;
		}
	}

	/// <summary>
	/// The team's AIPlayerControl, whose target and rival lists the finalization helpers fill.
	/// </summary>
	public virtual AIPlayerControl getPlayerControlObject ()
	{
		return matchControl.playerAI[team];
	}
	
	/// <summary>
	/// During finalization it clears the tactic and force-rebuilds FINALIZATION, which also ends
	/// any pending selection. Otherwise the current tactic handles the reset itself.
	/// </summary>
	public virtual void resetTeamAI ()
	{
        if (selected_strategy.id == AITeamStrategy.FINALIZATION)
        {
            setTeamAiTactic(AITeamTactic.NOTHING);
            setTeamAIStrategy(AITeamStrategy.FINALIZATION, true);
        }
        else
        {
            selected_tactic.transportStrategyToTeamTactic();
        }
    }   

}
