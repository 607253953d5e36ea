/*
 * Chooses what one AI-controlled footballer does with or near the ball. The work runs in two
 * stages: a "transport" stage that moves toward a target, then an after-transport stage that
 * passes, shoots or gives up. Callers configure the strategy through the setters and then drive it
 * with setTransportState, which turns each state into a tactic id for the team's AIPlayerControl.
 * The pass-target search scans the team's lines of players and scores candidates in buffers on
 * that shared per-team AIPlayerControl. It writes the chosen receiver to target_player_control and
 * the aim point to transport_pass_target_pos. Concrete subclasses are built from a strategy id by
 * getAIPlayerStrategy, and each constructor ends by calling the virtual start().
 */
using UnityEngine;
using Boo.Lang;
using System;

[Serializable]
public class AIPlayerStrategy
{
	//AIPlayerStrategy types
	[NonSerialized]public static int NOTHING=-1;
		
	/// <summary>
	/// Strategy ids for defensive behaviour; getAIPlayerStrategy maps each id to its subclass, and
	/// any id without a branch there makes it return null.
	/// </summary>
	[NonSerialized]public static int DF_BLOCK_PWB_AVOID_CONTACT=10;
	[NonSerialized]public static int DF_BLOCK_PWB=20;
	[NonSerialized]public static int DF_GOTO_FIELD_POS=30;
	[NonSerialized]public static int DF_GOTO_FIELD_POS_RANDOM=35;
	[NonSerialized]public static int DF_PROTECT_CORNER=40;
	
	/// <summary>
	/// Ids in the 1000s cover set-piece takes. COBRO_CONTROLLED_PLAYER_GOTO_PWB,
	/// COBRO_QUICKPASS_TO_CONTROLLED_PLAYER and the penalty and transport-point variants each have
	/// a factory branch.
	/// </summary>
	[NonSerialized]public static int COBRO_CONTROLLED_PLAYER_GOTO_PWB=1011;
	[NonSerialized]public static int COBRO_QUICKPASS_TO_CONTROLLED_PLAYER=1012;
	[NonSerialized]public static int COBRO_CONTROLLED_PLAYER_GOTO_TRANSPORT_TARGET_POINT=1013;
	[NonSerialized]public static int COBRO_CONTROLLED_PLAYER_GOTO_PENALTY_POINT=1014;
	[NonSerialized]public static int COBRO_QUICKPASS_TO_PENALTY_POINT=1015;

	/// <summary>
	/// GK_HAND_QUICKPASS_TO_CENTRAL_DEFENDER has no factory branch, so asking getAIPlayerStrategy
	/// for it returns null; GK_HAND_QUICKPASS_TO_SIDE_DEFENDER does have one.
	/// </summary>
	[NonSerialized]public static int PWB_GOTO_AND_DO=2000;
	[NonSerialized]public static int GK_HAND_QUICKPASS_TO_CENTRAL_DEFENDER=2010;
	[NonSerialized]public static int GK_HAND_QUICKPASS_TO_SIDE_DEFENDER=2020;
	
	[NonSerialized]public static int FINALIZATION_PENETRATION=2110;
	[NonSerialized]public static int FINALIZATION_PENETRATION_MORTAL_PASS=2120;
	[NonSerialized]public static int FINALIZATION_PENETRATION_SIDE_MORTAL_PASS=2130;

	/// <summary>
	/// Pass strategy ids; 2525 sits between the immediate-shooter and finisher ids and has its own
	/// subclass in the factory.
	/// </summary>
	[NonSerialized]public static int PASS_TO_TEAMMATE=2500;
	[NonSerialized]public static int PASS_TO_TEAMMATE_INMEDIATE=2510;
	[NonSerialized]public static int PASS_TO_SHOOTER_INMEDIATE=2520;
	[NonSerialized]public static int PASS_TO_SHOOTER_INMEDIATE_OR_KEEP_IF_NO_SAFE_PASS=2525;
	[NonSerialized]public static int PASS_TO_FINISHER=2530;
	[NonSerialized]public static int PASS_TO_FINISHER_FILTERED=2540;
	[NonSerialized]public static int PASS_TO_FINISHER_WING=2550;

	[NonSerialized]public static int PWB_QUICKPASS_TO_TEAMMATE_WING_SAMELINE=2600;
	[NonSerialized]public static int PWB_QUICKPASS_TO_TEAMMATE_WING_MIDFIELDER=2610;
	[NonSerialized]public static int PWB_QUICKPASS_TO_TEAMMATE_WING_SAMELINE_INMEDIATE=2620;
	[NonSerialized]public static int PWB_QUICKPASS_TO_TEAMMATE_WING_MIDFIELDER_INMEDIATE=2630;
		
	/// <summary>
	/// Dribbling ids for going down a wing; RIGHT, LEFT and CURRENT are consecutive and each maps
	/// to its own subclass.
	/// </summary>
	[NonSerialized]public static int PWB_GOTHROUGH_RIGHT_WING_DRIBBLING=3000;
	[NonSerialized]public static int PWB_GOTHROUGH_LEFT_WING_DRIBBLING=3001;
	[NonSerialized]public static int PWB_GOTHROUGH_CURRENT_WING_DRIBBLING=3002;
		
	[NonSerialized]public static int TWB_COBRO_SAQUE_DE_META_QUICKPASS_LONG=4032;
	[NonSerialized]public static int TWB_COBRO_TIRO_LIBRE_SHOOT=4040;

	/// <summary>
	/// Test id; the factory builds AIPlayerStrategy_PWBTestGo for it.
	/// </summary>
	[NonSerialized]public static int PWB_TEST=10000;
	
	
	//Zonas de colocacion para el defensa que bloquea al PWB:
	[NonSerialized]public static float BLOCK_PWB_PATH_Y_DIST=4.5f;//Dist vertical "equivalente" al radio de la circunferencia en la que se sitúan los bloqueadores
	[NonSerialized]public static float TOO_CLOSE_TO_BLOCK_PATH_Y_DIST=2;//Si el jugador PWB está más cerca del creador del AIPlayerStrategy por la Y que TOO_CLOSE_TO_BLOCK_PATH_Y_DIST, el AIPlayerStrategy acaba.

	//Distancias de error permitidas cuando un jugador va a un punto objetivo
	[NonSerialized]public static float ERROR_DIST=1;
	/// <summary>
	/// Looser arrival tolerance than ERROR_DIST, meant for a player who is running to the point.
	/// </summary>
	[NonSerialized]public static float ERROR_DIST_RUNNING=3;
	
	//Estados de la estrategia AI:
	[NonSerialized]public static int STATE_STARTED=0;
	[NonSerialized]public static int STATE_TRANSPORT=1;
	[NonSerialized]public static int STATE_AFTER_TRANSPORT=2;
	[NonSerialized]public static int STATE_TRANSPORT_DONE=3;
			
	//Tipos para establecer cuando se ha acabado el transporte:
	[NonSerialized]public static int TRANSPORT_TYPE_DRIBBLING=0;
	[NonSerialized]public static int TRANSPORT_TYPE_PASS=1;
	[NonSerialized]public static int TRANSPORT_TYPE_HIPASS=2;
	[NonSerialized]public static int TRANSPORT_TYPE_SHOOT=3;
	[NonSerialized]public static int TRANSPORT_TYPE_PASS_PREF_FIRST_MF_LINE=4;
	[NonSerialized]public static int TRANSPORT_TYPE_OTHER=5;

	/// <summary>
	/// How the transport target is compared; the field default is TRANSPORT_TARGET_MODE_Y_ONLY.
	/// </summary>
	[NonSerialized]public static int TRANSPORT_TARGET_MODE_XY=0;
	[NonSerialized]public static int TRANSPORT_TARGET_MODE_Y_ONLY=1;
	[NonSerialized]public static int TRANSPORT_TARGET_MODE_X_ONLY=2;

	//Variables:
	public int id;
	public int team;
	/// <summary>
	/// +1 for team 0 and -1 for team 1. Multiplying a y coordinate by it gives a value that grows
	/// toward the rival goal: forward shifts add 6*team_sign, and back passes are detected by a
	/// smaller y*team_sign.
	/// </summary>
	public float team_sign;
	/// <summary>
	/// Chosen pass receiver. It is written by setTargetPlayer and read by
	/// setTransportPassTargetPos_FromTargetPlayer and getTransportPassTargetPos, which need it
	/// non-null.
	/// </summary>
	public PlayerControl target_player_control;
	/// <summary>
	/// Starts as its own vector. Entering STATE_TRANSPORT makes it refer to the same object as
	/// transport_target_pos, so later setTargetPos calls also move the transport target.
	/// </summary>
	public SimpleVector target_pos;
	/// <summary>
	/// Set by a random draw in findTransportPassTarget, forced on in one findPassTargetByZone
	/// branch, and cleared in findParedPassTarget when it finds candidates.
	/// </summary>
	public bool is_aggressive_strat;
	public bool run_to_rival_spaces;
	public bool careful_dribbling;
	public bool give_up_on_main_rival_too_close;
	public bool use_special_dribblings;
	public float ai_timer;
	/// <summary>
	/// Player of this team currently controlled, refreshed by updateAiControlledPlayer; most
	/// methods refresh it first or rely on a caller having done so.
	/// </summary>
	public PlayerControl ai_controlled_player;
	public PlayerControl rival_controlled_player;
	/// <summary>
	/// Only refreshed while some player holds the ball, so it keeps the previous holder when
	/// matchControl.player_with_ball is -1.
	/// </summary>
	public PlayerControl player_with_ball_control;
	public int transport_state;
	public int transport_type;
	public float pre_transport_time;
	public int transport_tactic;
	public SimpleVector transport_target_pos;
	/// <summary>
	/// Arrival tolerance stored as a squared distance, e.g. 9 for a 3-unit radius, so it can be
	/// compared with squared distances without a square root.
	/// </summary>
	public float transport_target_dist_error_pow2;
	public bool has_transport_target_pos;
	public int transport_target_mode=TRANSPORT_TARGET_MODE_Y_ONLY;
	/// <summary>
	/// Set by setTransportMaxTime; nothing in this class clears it again.
	/// </summary>
	public bool end_transport_on_timer;
	public float transport_max_time;
	/// <summary>
	/// Tactic used after transport instead of the normal pre-tactic when the chosen pass has
	/// blockers; setTransportType sets it for pass types.
	/// </summary>
	public int after_transport_pre_tactic_if_no_LOS;
	public int after_transport_pre_tactic;
	public int after_transport_tactic;
	public bool has_after_transport_target_pos;
	public SimpleVector after_transport_target_pos;
	public PlayerControl after_transport_target_player;
	/// <summary>
	/// Where the pass is aimed. It may differ from the receiver's position when the target was
	/// shifted forward or away from blockers.
	/// </summary>
	public SimpleVector transport_pass_target_pos;
	public bool has_transport_pass_target_pos;
	/// <summary>
	/// Tactic for the after-transport stage when the current tactic ended in
	/// AIPlayerTactic.STATE_GAVE_UP; the constructor picks it from game difficulty.
	/// </summary>
	public int after_transport_gaveup_tactic;
	public bool end_after_transport_on_timer;
	public float after_transport_max_time;
	public int on_nearby_rivals_tactic;

	/// <summary>
	/// Match state shared by every strategy: player array, line tables, ball and per-team AI
	/// objects.
	/// </summary>
	protected MatchControl matchControl;
			
	/// <summary>
	/// The call order matters here. setTransportType(TRANSPORT_TYPE_PASS) sets both the
	/// no-line-of-sight pre-tactic and the after-transport tactic, and the later
	/// setAfterTransportTactic(NOTHING) then overrides only the latter. So a new strategy ends with
	/// a pass pre-tactic for blocked passes but no after-transport tactic.
	/// </summary>
	public AIPlayerStrategy (MatchControl _matchControl, int _team, int _id)
	{
		matchControl=_matchControl;
		team=_team;
		id=_id;
		
		// Worked values: team 0 gives 1-0=1 and team 1 gives 1-2=-1.
		team_sign=1-2*team;//team0->1 team1->-1 (ojo es al reves que el team_factor que utilizo en otras clases);
		target_pos=new SimpleVector();
		run_to_rival_spaces=false;//Por defecto, se va al seguro
		
		setTransportTactic(AIPlayerTactic.PWB_GOTO_STRATEGY_TARGET_POINT);
		
		setTransportType(TRANSPORT_TYPE_PASS);
			
		setAfterTransportPreTactic(AIPlayerTactic.NOTHING);
		setAfterTransportTactic(AIPlayerTactic.NOTHING);

		transport_target_pos=new SimpleVector();
		has_transport_target_pos=false;
		
		transport_pass_target_pos=new SimpleVector();
		has_transport_pass_target_pos=false;
		
		// Difficulties at or above DIFFICULTY_EASY give up by handing possession over; lower
		// values use an immediate defensive quick pass instead.
		if(matchControl.game_difficulty>=MatchControl.DIFFICULTY_EASY)
		{
			setAfterTransportGaveUpTactic(AIPlayerTactic.PWB_TRANSFER_BALL_POSESION);
		}
		else
		{
			setAfterTransportGaveUpTactic(AIPlayerTactic.PWB_QUICKPASS_DEFENSIVE_INMEDIATE);
		}

		// In the finalization phase these flags are not set here, so careful_dribbling and
		// give_up_on_main_rival_too_close stay at the bool default of false.
		if(getTeamControlObject().ai_phase!=AITeamControl.PHASE_FINALIZATION)
		{
			setCarefulDribbling(true);
			setGiveUpOnMainRivalTooClose(true);

			setUseSpecialDribblings(false);
		}
		
		// start is virtual and runs inside this base constructor. A subclass override therefore
		// runs before that subclass's own constructor body and sees its fields still at their
		// defaults.
		start ();
	}
	
	public virtual void start()
	{
	}
	
	public virtual void action()
	{				
	}
	
	public virtual void updateRivalControlledPlayer()
	{
		// 1-team selects the other side: team 0 reads team 1's controlled player and vice versa.
		rival_controlled_player=matchControl.getTeamControlledPlayer(1-team);
	}
	
	public virtual void updateAiControlledPlayer()
	{
		ai_controlled_player=matchControl.getTeamControlledPlayer(team);
	}
	
	public virtual void updatePlayerWithBallControl()
	{
		// Guarded so the stored holder is only replaced while someone actually has the ball.
		if(matchControl.player_with_ball!=-1) player_with_ball_control=matchControl.getPlayerWithBallControl();
	}
	
	public virtual AITeamControl getTeamControlObject()
	{
		// One AITeamControl per team; ai_phase, ai_aggression, ai_teamwork and
		// counter_attack_enabled are read from it.
		return matchControl.teamAI[team];
	}
	
	public virtual AIPlayerControl getPlayerControlObject()
	{
		// The per-team AIPlayerControl whose candidate lists, data slots and updated flags all
		// pass-search methods overwrite. Two searches for the same team therefore share and
		// clobber the same buffers.
		return matchControl.playerAI[team];
	}
	
	public virtual void updateNearbyRivalsData()
	{
	}
	
	/// <summary>
	/// Decides whether a pass-preferring transport must still pass to the first midfield line. Let
	/// H be the field half height. A first-line midfielder further forward than 0.5H-6 returns
	/// false. Any carrier beyond 0.5H returns true only when the rival controlled player lies
	/// exactly in direction (0, team_sign) and within 5 units (25 is 5 squared). Otherwise it
	/// returns true.
	/// </summary>
	public virtual bool needToSendPassToFirstLineMF()
	{
		PlayerControl player_without_ball;
		SimpleVector ball_control_orientation;

		if(ai_controlled_player.isFirstLineMidfielder() && !(ai_controlled_player.posY()*team_sign<=0.5f*MatchControl.getFIELD_HALF_HEIGHT()-6)) return false;
		
		if(!(ai_controlled_player.posY()*team_sign<=0.5f*MatchControl.getFIELD_HALF_HEIGHT()))
		{
			player_without_ball=matchControl.getTeamWithoutBallControlledPlayer();
			ball_control_orientation=GameUtils.getOrientationFromStartPosToEndPos(ai_controlled_player.posX(),ai_controlled_player.posY(),player_without_ball.posX(),player_without_ball.posY());
			if(!ball_control_orientation.equals(0, team_sign) || !(ai_controlled_player.getDistToPlayerPow2_ByControl(player_without_ball)<=25)) return false;
		}
		
		return true;
	}
	
	public virtual void findPassTarget_PrefFirstMFLine()
	{
		float targ_offset_y;
		
		int linea_fw_global;
		int first_fw_line_player;
		
		bool found_candidate;
		
		int i;
		
		updateAiControlledPlayer();
 
		linea_fw_global=matchControl.getLineaGlobalIndex(team,4);
		if(matchControl.num_jugadores_linea[linea_fw_global]==1) linea_fw_global-=1;
		
		first_fw_line_player=matchControl.first_line_player[linea_fw_global];

		// How far behind the carrier a receiver may be and still count as a forward option: 18
		// units for a forward, 12 for others.
		if(ai_controlled_player.isForward()) targ_offset_y=18; else targ_offset_y=12;
		
		found_candidate=false;
		getPlayerControlObject().possible_target_players_count=0;
		// Scans from the chosen line's first player to the team's last slot, 11*team+10.
		for(i=first_fw_line_player;i<11*team+11;i++)
		{
			// The x filter requires the horizontal gap below 0.5 times the field half height, then
			// below 0.75 times the half width unless the receiver is a lateral player on the
			// carrier's side. A player passes the last test while none has been found, or when he
			// is no more than targ_offset_y behind the carrier.
			if(i!=ai_controlled_player.index 
				&& !(MathUtils.abs(ai_controlled_player.posX()-matchControl.players[i].posX())>=0.5f*MatchControl.getFIELD_HALF_HEIGHT()))
				if(MathUtils.abs(ai_controlled_player.posX()-matchControl.players[i].posX())<0.75f*MatchControl.getFIELD_HALF_WIDTH() 
					|| (matchControl.players[i].isLateralPlayer() && Mathf.Sign(matchControl.players[i].posX())==Mathf.Sign(ai_controlled_player.posX())))
						if(!found_candidate || !(matchControl.players[i].posY()*team_sign<=ai_controlled_player.posY()*team_sign-targ_offset_y))
			{
				// The first receiver inside the offset window clears the list, so the result holds
				// only in-window receivers whenever one exists. Example: a forward at y*team_sign
				// 20 has threshold 2; a teammate at 1 is kept only if nobody above 2 passes the x
				// filters.
				if(!found_candidate && !(matchControl.players[i].posY()*team_sign<=ai_controlled_player.posY()*team_sign-targ_offset_y))
				{
					getPlayerControlObject().possible_target_players_count=0;//La primera vez que encontramos a un candidato sin offset, reseteamos la cuenta
					found_candidate=true;
				}
				
				getPlayerControlObject().possible_target_players_list[getPlayerControlObject().possible_target_players_count]=matchControl.players[i];
				getPlayerControlObject().possible_target_players_count++;
			}
		}
		
		// Fallback when the x filters rejected everyone: every teammate from the chosen line
		// onward except the carrier, with no position test.
		if(getPlayerControlObject().possible_target_players_count==0)
		{
			//Si no se han encontrado candidatos, seleccionamos a todos los jugadores:
			for(i=first_fw_line_player;i<11*team+11;i++)
				if(i!=ai_controlled_player.index)
				{
					getPlayerControlObject().possible_target_players_list[getPlayerControlObject().possible_target_players_count]=matchControl.players[i];
					getPlayerControlObject().possible_target_players_count++;
				}
		}
		
		// Scoring pipeline on the shared AIPlayerControl. It builds per-candidate data, lowers the
		// chance of several candidate kinds, ranks by blocking and copies the best (midfielders
		// preferred) into possible_target_player_data_default.
		getPlayerControlObject().buildPossibleTargetPlayersData();
		getPlayerControlObject().dimishBackGlobitoTargetsChanceIfNeeded();
		
		getPlayerControlObject().dimishNotMFTargetsChanceIfNeeded();
		getPlayerControlObject().dimishTargetsByAILane();
		
		getPlayerControlObject().dimishPreviousPassSenderIfNeeded();
		
		getPlayerControlObject().buildLessBlockedTargetPlayersData();
		getPlayerControlObject().setDefaultTargetPlayerDataFromBestLestBlocked(getPlayerControlObject().getBestLessBlockedTargetPlayerDataIndex_PreferMF());
		// Marks the translated slot stale so later readers such as setTransportState use the
		// default data.
		getPlayerControlObject().possible_target_player_data_translated.setUpdated(false);
		
		//Hay que señalizar el jugador objetivo:
		setTargetPlayer(getPlayerControlObject().possible_target_player_data_default.receptor_player_control);
		// The aim point is the receiver's current position, not the pass_target_pos stored in the
		// default data.
		setTransportPassTargetPos_FromTargetPlayer();
	}
	
	
	public virtual void findTransportPassTarget()
	{
		updateAiControlledPlayer();
		
		// Random.value lies in [0,1], so the strategy turns aggressive with chance
		// 0.3+0.7*ai_aggression. With ai_aggression 0.5 the threshold is 0.35, about 65 percent.
		if(UnityEngine.Random.value>0.7f-0.7f*getTeamControlObject().ai_aggression) is_aggressive_strat=true;else is_aggressive_strat=false;
		
		if(!getTeamControlObject().counter_attack_enabled) findPassTargetMidfielder();else
		{
			findPassTargetMidfielder();
		}
	}
	
	public virtual bool findDefaultTransportPassTarget()
	{
		bool has_target;
		bool use_fw_space_translation;
		
		updateAiControlledPlayer();
		
		// In counter-attack, every try first tests each receiver with the target pushed 6 units
		// forward into free space.
		use_fw_space_translation=getTeamControlObject().counter_attack_enabled;
		
		//Si el jugador AI controlado no es un defensa, intentamos enviar pase a mismo nivel:
		if(!ai_controlled_player.isDefender())
		{
			has_target=tryToUpdateToSameLinePass(use_fw_space_translation);
			if(has_target) return true;	
		}
		
		if(ai_controlled_player.isCentralDefender())
		{
			has_target=tryToUpdateToLateralDefendersPass(use_fw_space_translation);
			if(has_target) return true;
		}
		has_target=tryToUpdateToNextLinePass(use_fw_space_translation);
		if(has_target) return true;
		if(ai_controlled_player.linea_global!=-1 && matchControl.next_linea[ai_controlled_player.linea_global]!=matchControl.getLineaGlobalIndex(team,6))
		{
			has_target=tryToUpdateToFirstFWLinePass(use_fw_space_translation);
			if(has_target) return true;
		}
		
		if(!ai_controlled_player.isDefender() && ai_controlled_player.posY()*team_sign>-0.3f*MatchControl.getFIELD_HALF_HEIGHT())
			if(ai_controlled_player.linea_global!=-1)
		{
			has_target=tryToUpdateToVoidPrevLinePass(use_fw_space_translation);
			if(has_target) return true;	
		}
		
		if(!ai_controlled_player.isDefender() && ai_controlled_player.linea_global!=-1) 
			if(matchControl.prev_linea[ai_controlled_player.linea_global]!=matchControl.getLineaGlobalIndex(team,1))
				{
					has_target=tryToUpdateToPrevLinePass(use_fw_space_translation);
					if(has_target) return true;
				}
		
		if(!ai_controlled_player.isDefender() && ai_controlled_player.linea_global!=-1)
		{
			has_target=tryToUpdateToLateralDefendersPass(use_fw_space_translation);
			if(has_target) return true;
		}
				
		if(ai_controlled_player.isLateralDefender())
		{
			has_target=tryToUpdateToSameLinePass(use_fw_space_translation);
			if(has_target) return true;
		}
		
		return false;
	}
	
	public virtual bool tryToUpdateToLateralDefendersPass(bool _try_to_use_fw_space)
	{
		int test_player_index;
		PlayerControl test_player_control;
		
		bool translate_detected;
		bool has_target;
		
		SimpleVector ref_pos;
		float dist_pow2;
		
		int side;
		int i;
		
		side=(int)(Mathf.Sign(ai_controlled_player.posX())*team_sign);
		
		test_player_index=matchControl.first_line_player[matchControl.getLineaGlobalIndex(team,1)];
			
		if(side==1) test_player_control=matchControl.players[test_player_index+matchControl.num_jugadores_linea[matchControl.getLineaGlobalIndex(team,1)]-1];else test_player_control=matchControl.players[test_player_index];
		if(test_player_control.card!=PlayerControl.RED_CARD)
			if(test_player_control.index!=ai_controlled_player.index)
		{
			// Counter-attack variant: aim 6 units ahead of the receiver and allow
			// TRANSLATE_USE_FW_SPACE; if it fails, the plain attempts below still run.
			if(_try_to_use_fw_space)
			{
				// GameUtils.temp_simple_vector is a shared scratch vector and is overwritten on
				// every attempt.
				ref_pos=GameUtils.temp_simple_vector;
				test_player_control.assignPosXY(ref_pos);
				ref_pos.Set(ref_pos.x,ref_pos.y+6*team_sign);
				has_target=tryToupdatePlayerPassTarget(test_player_control,ref_pos,false,true,PossibleTargetPlayerData.TRANSLATE_USE_FW_SPACE);
				if(has_target) return true;
			}
			
			ref_pos=GameUtils.temp_simple_vector;
			test_player_control.assignPosXY(ref_pos);
			
			dist_pow2=ai_controlled_player.getDistToRefPosPow2_SimpleVector(ref_pos);
			
			// Distance bands against PassData.MAX_QUICK_PASS_LOW_DIST, written here as M. Below
			// M-5 the receiver's own position is tried with no lob and no translation. From M-5 up
			// to M+2 a nearer point is tried instead. At M+2 or beyond this receiver is skipped.
			if(dist_pow2<MathUtils.pow(PassData.MAX_QUICK_PASS_LOW_DIST-5,2))
			{
				has_target=tryToupdatePlayerPassTarget(test_player_control,false);
				if(has_target) return true;
			}
			else if(dist_pow2<MathUtils.pow(PassData.MAX_QUICK_PASS_LOW_DIST+2,2))
			{
				// The vector from receiver to ball, set to length 6 and added back onto the
				// receiver, gives a point 6 units from the receiver toward the ball, which
				// shortens the pass.
				ref_pos.Set(matchControl.ball_control.posX()-test_player_control.posX(),matchControl.ball_control.posY()-test_player_control.posY());
				
				ref_pos.setMagnitude(6);
				
				ref_pos.add(test_player_control.posX(),test_player_control.posY());
				
				// Translation mode 0 lets tryToupdatePlayerPassTarget pick blocker or marker
				// avoidance itself.
				has_target=tryToupdatePlayerPassTarget(test_player_control,ref_pos,false,true,0);
								
				if(has_target) return true;
			}
		
		}
		
		// Second end of the same line: the side test is inverted so the end skipped above is now
		// tried.
		if(side==-1) test_player_control=matchControl.players[test_player_index+matchControl.num_jugadores_linea[matchControl.getLineaGlobalIndex(team,1)]-1];else test_player_control=matchControl.players[test_player_index];
		if(test_player_control.card!=PlayerControl.RED_CARD)
		{
			if(_try_to_use_fw_space)
			{
				ref_pos=GameUtils.temp_simple_vector;
				test_player_control.assignPosXY(ref_pos);
				ref_pos.Set(ref_pos.x,ref_pos.y+6*team_sign);
				has_target=tryToupdatePlayerPassTarget(test_player_control,ref_pos,false,true,PossibleTargetPlayerData.TRANSLATE_USE_FW_SPACE);
				if(has_target) return true;
			}
			
			ref_pos=GameUtils.temp_simple_vector;
			test_player_control.assignPosXY(ref_pos);
			
			dist_pow2=ai_controlled_player.getDistToRefPosPow2_SimpleVector(ref_pos);
			
			if(dist_pow2<MathUtils.pow(PassData.MAX_QUICK_PASS_LOW_DIST-5,2))
			{
				has_target=tryToupdatePlayerPassTarget(test_player_control,false);
				if(has_target) return true;
			}
			else if(dist_pow2<MathUtils.pow(PassData.MAX_QUICK_PASS_LOW_DIST+2,2))
			{
				ref_pos.Set(matchControl.ball_control.posX()-test_player_control.posX(),matchControl.ball_control.posY()-test_player_control.posY());
				ref_pos.setMagnitude(6);
				ref_pos.add(test_player_control.posX(),test_player_control.posY());
				has_target=tryToupdatePlayerPassTarget(test_player_control,ref_pos,false,true,0);
				if(has_target) return true;
			}
		}
		
		return false;
	}

	/// <summary>
	/// Tries the index neighbours of the carrier in the same line, side 1 then side -1. The
	/// neighbour index is the carrier's index plus or minus sign(x)*teamSign(). The sign flips once
	/// the carrier is at or beyond half the field half width, so the preferred neighbour order
	/// reverses on the wings.
	/// </summary>
	public virtual bool tryToUpdateToSameLinePass(bool _try_to_use_fw_space)
	{
		int test_player_index;
		PlayerControl test_player_control=null;
		
		bool translate_detected;
		bool has_target;
		
		SimpleVector ref_pos;
		float dist_pow2;
		
		int side;
		int i;
		
		bool player_exists;
		
		for(side=1;side>=-1;side-=2)
		{
			player_exists=false;
			if(MathUtils.abs(ai_controlled_player.posX())<0.5f*MatchControl.getFIELD_HALF_WIDTH()) test_player_index=(int)(ai_controlled_player.index+side*Mathf.Sign(ai_controlled_player.posX())*ai_controlled_player.teamSign());else test_player_index=(int)(ai_controlled_player.index-side*Mathf.Sign(ai_controlled_player.posX())*ai_controlled_player.teamSign());
			// Strict bounds keep the neighbour inside the team's slots 1 to 10, so slot 11*team
			// and the other team's slots are never used.
			if(test_player_index>ai_controlled_player.team*11+0 && test_player_index<ai_controlled_player.team*11+11)
			{
				test_player_control=matchControl.players[test_player_index];
				// A neighbour counts only if he is not sent off, is not the carrier and is in the
				// same local line.
				if(test_player_control.card!=PlayerControl.RED_CARD && test_player_control.index!=ai_controlled_player.index) if(test_player_control.linea==ai_controlled_player.linea) player_exists=true;
			}
			if(player_exists)
			{
				if(_try_to_use_fw_space)
				{
					ref_pos=GameUtils.temp_simple_vector;
					test_player_control.assignPosXY(ref_pos);
					ref_pos.Set(ref_pos.x,ref_pos.y+6*team_sign);
					has_target=tryToupdatePlayerPassTarget(test_player_control,ref_pos,false,true,PossibleTargetPlayerData.TRANSLATE_USE_FW_SPACE);
					if(has_target) return true;
				}
				
				ref_pos=GameUtils.temp_simple_vector;
				test_player_control.assignPosXY(ref_pos);
				
				dist_pow2=ai_controlled_player.getDistToRefPosPow2_SimpleVector(ref_pos);
				
				if(dist_pow2<MathUtils.pow(PassData.MAX_QUICK_PASS_LOW_DIST-5,2))
				{
					has_target=tryToupdatePlayerPassTarget(test_player_control,false);
					if(has_target) return true;
				}
				else if(dist_pow2<MathUtils.pow(PassData.MAX_QUICK_PASS_LOW_DIST+2,2))
				{
					ref_pos.Set(matchControl.ball_control.posX()-test_player_control.posX(),matchControl.ball_control.posY()-test_player_control.posY());									
					ref_pos.setMagnitude(6);									
					ref_pos.add(test_player_control.posX(),test_player_control.posY());
					has_target=tryToupdatePlayerPassTarget(test_player_control,ref_pos,false,true,0);
					if(has_target) return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Tries players of the line behind the carrier, skipping central defenders and anyone within 6
	/// units vertically and 4 horizontally of the carrier. Players in the line are visited from the
	/// carrier's side: side*team_sign -1 walks from the first player up, otherwise from the last
	/// down.
	/// </summary>
	public virtual bool tryToUpdateToVoidPrevLinePass(bool _try_to_use_fw_space)
	{
		int test_player_index=0;
		PlayerControl test_player_control;
		
		bool translate_detected;
		bool has_target;
		
		int linea_global_avoid;
		
		int stride;
		int side;
		float dist_pow2;
		SimpleVector ref_pos;
		int i;
		
		linea_global_avoid=matchControl.prev_linea[ai_controlled_player.linea_global];
		
		// prev_linea holds -1 when there is no line behind, which ends the search.
		if(linea_global_avoid==-1) return false;
		
		side=(int)Mathf.Sign(ai_controlled_player.posX());
		for(i=0;i<matchControl.num_jugadores_linea[linea_global_avoid];i++)
		{
			if(side*team_sign==-1) test_player_control=matchControl.players[matchControl.first_line_player[linea_global_avoid]+i];
			else test_player_control=matchControl.players[matchControl.first_line_player[linea_global_avoid]+matchControl.num_jugadores_linea[linea_global_avoid]-1-i];
			test_player_index=test_player_control.index;

			translate_detected=false;
			if(test_player_index>ai_controlled_player.team*11+0 && test_player_index<ai_controlled_player.team*11+11)
			{
				test_player_control=matchControl.players[test_player_index];
				if(test_player_control.card!=PlayerControl.RED_CARD && test_player_control.index!=ai_controlled_player.index)
				if(!test_player_control.isCentralDefender())
				if(MathUtils.abs(ai_controlled_player.posY()-test_player_control.posY())>6 || !(MathUtils.abs(ai_controlled_player.posX()-test_player_control.posX())<=4))
				{
					ref_pos=GameUtils.temp_simple_vector;
					ref_pos.Set(test_player_control.posX(),test_player_control.posY()+6*team_sign);
					translate_detected=true;
				}
			}
			
			if(translate_detected)
			{
				if(_try_to_use_fw_space)
				{
					ref_pos=GameUtils.temp_simple_vector;
					test_player_control.assignPosXY(ref_pos);
					ref_pos.Set(ref_pos.x,ref_pos.y+6*team_sign);
					has_target=tryToupdatePlayerPassTarget(test_player_control,ref_pos,false,true,PossibleTargetPlayerData.TRANSLATE_USE_FW_SPACE);
					if(has_target) return true;
				}
				
				ref_pos=GameUtils.temp_simple_vector;
				test_player_control.assignPosXY(ref_pos);
				dist_pow2=ai_controlled_player.getDistToRefPosPow2_SimpleVector(ref_pos);
				
				if(dist_pow2<MathUtils.pow(PassData.MAX_QUICK_PASS_LOW_DIST-5,2))
				{
					// Here the close band passes the receiver's current position explicitly and
					// forbids translation, so only a free pass is accepted.
					has_target=tryToupdatePlayerPassTarget(test_player_control,ref_pos,false,false,0);
					if(has_target) return true;
				}
				else if(dist_pow2<MathUtils.pow(PassData.MAX_QUICK_PASS_LOW_DIST+2,2))
				{
					ref_pos.Set(matchControl.ball_control.posX()-test_player_control.posX(),matchControl.ball_control.posY()-test_player_control.posY());
					
					ref_pos.setMagnitude(6);
					
					ref_pos.add(test_player_control.posX(),test_player_control.posY());
					
					has_target=tryToupdatePlayerPassTarget(test_player_control,ref_pos,false,true,0);
					
					if(has_target) return true;
				}
				
			}
		}
				
		return false;
	}

	public virtual bool tryToUpdateToNextLinePass(bool _try_to_use_fw_space)
	{
		// linea_global is -1 for a player outside the line tables; with no line to look from these
		// helpers return false.
		if(ai_controlled_player.linea_global!=-1) 
			return tryToUpdateToTeamLinePass(matchControl.next_linea[ai_controlled_player.linea_global],_try_to_use_fw_space);
		else return false;
	}

	public virtual bool tryToUpdateToPrevLinePass(bool _try_to_use_fw_space)
	{
		if(ai_controlled_player.linea_global!=-1) 
			return tryToUpdateToTeamLinePass(matchControl.prev_linea[ai_controlled_player.linea_global],_try_to_use_fw_space);
		else return false;
	}

	public virtual bool tryToUpdateToFirstFWLinePass(bool _try_to_use_fw_space)
	{
		if(ai_controlled_player.linea_global!=-1) 
			return tryToUpdateToTeamLinePass(matchControl.getLineaGlobalIndex(team,6),_try_to_use_fw_space);
		else return false;
	}

	/// <summary>
	/// Generic line search used by the next, previous and first-forward line helpers. It visits the
	/// line's players from the carrier's side and applies the same forward-space and distance-band
	/// attempts to each. The first accepted receiver wins.
	/// </summary>
	public virtual bool tryToUpdateToTeamLinePass(int _test_linea, bool _try_to_use_fw_space)
	{
		int test_player_index;
		PlayerControl test_player_control;
		
		bool translate_detected;
		bool has_target;
			
		float dist_pow2;
		SimpleVector ref_pos;
		int i;
		
		int side;
		
		if(_test_linea==-1) return false;
		
		side=(int)Mathf.Sign(ai_controlled_player.posX());
		for(i=0;i<matchControl.num_jugadores_linea[_test_linea];i++)
		{
			// When side*team_sign is -1 the line is walked from its first player up, otherwise
			// from its last player down.
			if(side*team_sign==-1) test_player_control=matchControl.players[matchControl.first_line_player[_test_linea]+i];
			else test_player_control=matchControl.players[matchControl.first_line_player[_test_linea]+matchControl.num_jugadores_linea[_test_linea]-1-i];

			translate_detected=false;
			
			// A player who is sent off, or the carrier himself, is not tried.
			if(test_player_control.card!=PlayerControl.RED_CARD && test_player_control.index!=ai_controlled_player.index) translate_detected=true;
			
			if(translate_detected)
			{				
				if(_try_to_use_fw_space)
				{
					ref_pos=GameUtils.temp_simple_vector;
					test_player_control.assignPosXY(ref_pos);
					ref_pos.Set(ref_pos.x,ref_pos.y+6*team_sign);
					has_target=tryToupdatePlayerPassTarget(test_player_control,ref_pos,false,true,PossibleTargetPlayerData.TRANSLATE_USE_FW_SPACE);
					if(has_target) return true;
				}
				
				ref_pos=GameUtils.temp_simple_vector;
				test_player_control.assignPosXY(ref_pos);
				dist_pow2=ai_controlled_player.getDistToRefPosPow2_SimpleVector(ref_pos);
				
				if(dist_pow2<MathUtils.pow(PassData.MAX_QUICK_PASS_LOW_DIST-5,2))
				{
					has_target=tryToupdatePlayerPassTarget(test_player_control,false);
					if(has_target) return true;
				}
				else if(dist_pow2<MathUtils.pow(PassData.MAX_QUICK_PASS_LOW_DIST+2,2))
				{
					ref_pos.Set(matchControl.ball_control.posX()-test_player_control.posX(),matchControl.ball_control.posY()-test_player_control.posY());
					ref_pos.setMagnitude(6);
					ref_pos.add(test_player_control.posX(),test_player_control.posY());
					has_target=tryToupdatePlayerPassTarget(test_player_control,ref_pos,false,true,0);
					if(has_target) return true;
				}
				
			}
		}
				
		return false;
	}		

	/// <summary>
	/// Shortcut with no explicit aim point, so the receiver's own position is used and translation
	/// is not allowed.
	/// </summary>
	public virtual bool tryToupdatePlayerPassTarget(PlayerControl _new_player_pass_target, bool _allow_globito_target)
	{
		return tryToupdatePlayerPassTarget(_new_player_pass_target,null,_allow_globito_target,false,0);
	}
		
	/// <summary>
	/// Evaluates one receiver in data slot 0 of the shared list and overwrites whatever that slot
	/// held. Lob targets are rejected unless allowed. A free target is taken as is. An acceptable
	/// one is copied to the translated slot and may be moved. On success the target player and pass
	/// position are set and true is returned.
	/// </summary>
	public virtual bool tryToupdatePlayerPassTarget
			(PlayerControl _new_player_pass_target
			,SimpleVector _new_pass_target
			,bool _allow_globito_target
			,bool _allow_translate_pass_target
			,int _translation_mode
			)
	{		
		if(_new_pass_target==null)
		{
			// posXYToTemp fills the receiver's temp_pos_xy, which setup then uses as the aim
			// point.
			_new_player_pass_target.posXYToTemp();
			getPlayerControlObject().possible_target_players_data_list[0].setup(_new_player_pass_target,_new_player_pass_target.temp_pos_xy);
		}
		else
		{
			getPlayerControlObject().possible_target_players_data_list[0].setup(_new_player_pass_target,_new_pass_target);
		}
				
		getPlayerControlObject().possible_target_players_data_list[0].calcData();
		
		if(!getPlayerControlObject().possible_target_players_data_list[0].is_quick_pass_globito || _allow_globito_target)
		{
			if(getPlayerControlObject().possible_target_players_data_list[0].isFreeNoTranslatedTarget()) 
			{
				//Se puede devolver pase sin traslación:
				updatePlayerPassTarget_NoTranslated(_new_player_pass_target);
				return true;
			}
			else if(getPlayerControlObject().possible_target_players_data_list[0].isAcceptableNoTranslatedTarget())
			{
				//Puede que haya una posición en la que se pueda traslación:

				if(_allow_translate_pass_target)
				{
					getPlayerControlObject().possible_target_player_data_translated.setupClone(getPlayerControlObject().possible_target_players_data_list[0]);
					
					// Automatic mode chooses TRANSLATE_AVOID_BLOCKERS when close blockers exist,
					// else TRANSLATE_AVOID_MARKERS when markers exist. A lob target, or one with
					// neither blockers nor markers, keeps mode 0 and is not moved. In this class
					// matchControl.playerAI[team] is the object getPlayerControlObject returns.
					if(_translation_mode==0 && !matchControl.playerAI[team].possible_target_player_data_translated.is_quick_pass_globito)
					{
						if(matchControl.playerAI[team].possible_target_player_data_translated.getCloseBlockersFoundCount()>0) _translation_mode=PossibleTargetPlayerData.TRANSLATE_AVOID_BLOCKERS;
						else if(matchControl.playerAI[team].possible_target_player_data_translated.getTotalMarkersFoundCount()>0) _translation_mode=PossibleTargetPlayerData.TRANSLATE_AVOID_MARKERS;
					}

					if(_translation_mode!=0) matchControl.playerAI[team].possible_target_player_data_translated.translatePassTarget(ai_controlled_player,_translation_mode);

					// Mode 0 is accepted without translating. Otherwise the moved target must have
					// zero blockers after translation, and it must not have become a lob unless
					// lobs are allowed.
					if(_translation_mode==0 ||
						(getPlayerControlObject().possible_target_player_data_translated.after_translation_blocking_players_count==0
						&& (!getPlayerControlObject().possible_target_player_data_translated.is_quick_pass_globito_after_translation || _allow_globito_target))
					)
					{
						updatePlayerPassTarget_Translated(_new_player_pass_target);
						return true;
					}

				}
					
			}
		}
		
		return false;
	}

	public virtual void updatePlayerPassTarget_NoTranslated(PlayerControl _new_player_pass_target)
	{
		updatePlayerPassTarget_params(_new_player_pass_target,false);
	}
		
	public virtual void updatePlayerPassTarget_Translated(PlayerControl _new_player_pass_target)
	{
		updatePlayerPassTarget_params(_new_player_pass_target,true);
	}
	
	/// <summary>
	/// Copies slot 0 into the default data and sets the receiver. Untranslated: the pass aims at
	/// slot 0's target, the default is marked updated and the translated slot stale. Translated:
	/// the pass aims at the translated target and only the translated slot is marked updated; the
	/// default's flag is left as setupClone left it.
	/// </summary>
	public virtual void updatePlayerPassTarget_params(PlayerControl _new_player_pass_target,bool _translated)
	{
		setTargetPlayer(_new_player_pass_target);
		getPlayerControlObject().possible_target_player_data_default.setupClone(getPlayerControlObject().possible_target_players_data_list[0]);
		
		if(!_translated)
		{
			setTransportPassTargetPos(getPlayerControlObject().possible_target_players_data_list[0].pass_target_pos);
			//El target del pase es el mismo target del jugador, y está listo el pase
			getPlayerControlObject().possible_target_player_data_default.setUpdated(true);
			
			getPlayerControlObject().possible_target_player_data_translated.setUpdated(false);
		}
		else
		{
			setTransportPassTargetPos(getPlayerControlObject().possible_target_player_data_translated.pass_target_pos);
			
			getPlayerControlObject().possible_target_player_data_translated.setUpdated(true);
			
		}
	}
	
	/// <summary>
	/// Looks for a through pass to a forward. It runs only while a player holds the ball and the
	/// carrier's y*team_sign is between 4 and 10 inclusive. Each candidate is aimed 6 units ahead
	/// of his position. The first free one wins, else the first whose forward-space translation
	/// succeeds.
	/// </summary>
	public virtual bool tryDirectPassFiltering()
	{
		PlayerControl filter_player_control;
		int targ_filter_index;
		
		SimpleVector pass_target_pos;
		
		PlayerControl testing_player;
		
		int i;
		
		updateAiControlledPlayer();
		
		if(!(matchControl.player_with_ball==-1 || ai_controlled_player.posY()*team_sign<4 || !(ai_controlled_player.posY()*team_sign<=10)))
		{
			findForwardReceptorsInDirectPassFilteringPos();
			if(!(matchControl.playerAI[team].found_players_count==0))
			{
				
				for(i=0;i<matchControl.playerAI[team].found_players_count;i++)
				{
					testing_player=matchControl.playerAI[team].found_players_list[i];
					testing_player.posXYToTemp();
					// This shifts the candidate's own temp_pos_xy forward 6 units before setup
					// reads it.
					testing_player.temp_pos_xy.y+=6*team_sign;
					getPlayerControlObject().possible_target_players_data_list[i].setup(testing_player,testing_player.temp_pos_xy);
					getPlayerControlObject().possible_target_players_data_list[i].calcData();
				}
				
				// Data slots 0 to found_players_count-1 now match found_players_list by index,
				// which the selection loops below depend on.
				matchControl.playerAI[team].possible_target_players_count=matchControl.playerAI[team].found_players_count;
			
				targ_filter_index=-1;
				// The loop condition stops at the first hit, so the earliest free candidate in
				// found order wins.
				for(i=0;i<matchControl.playerAI[team].possible_target_players_count && targ_filter_index==-1;i++)
				{
					
					if(matchControl.playerAI[team].possible_target_players_data_list[i].isFreeNoTranslatedTarget()) targ_filter_index=i;
				}
				
				
				if(targ_filter_index==-1)
				{
					//No hay pase libre, pero puede que haya alguna posición traslada disponible:
					
					for(i=0;i<matchControl.playerAI[team].possible_target_players_count && targ_filter_index==-1;i++)
					{
						getPlayerControlObject().possible_target_player_data_translated.setupClone(getPlayerControlObject().possible_target_players_data_list[i]);
						getPlayerControlObject().possible_target_player_data_translated.translatePassTarget(ai_controlled_player,PossibleTargetPlayerData.TRANSLATE_USE_FW_SPACE);
						
						if(getPlayerControlObject().possible_target_player_data_translated.isSuccessfullTranslation()) 
						{	
							// On success the translated data replaces the list entry, so the pass
							// position read below is the moved one.
							getPlayerControlObject().possible_target_players_data_list[i].setupClone(getPlayerControlObject().possible_target_player_data_translated);
							targ_filter_index=i;
						}
					}
				}
				
				if(targ_filter_index!=-1)
				{
					filter_player_control=matchControl.playerAI[team].found_players_list[targ_filter_index];
					// The chosen aim point is copied into the shared scratch vector, which is then
					// handed to setTransportPassTargetPos and to the translated data setup.
					pass_target_pos=GameUtils.temp_simple_vector;
					pass_target_pos.Set(matchControl.playerAI[team].possible_target_players_data_list[targ_filter_index].pass_target_pos);
					
					setTargetPlayer(filter_player_control);
					setTransportPassTargetPos(pass_target_pos);
					getPlayerControlObject().possible_target_player_data_translated.setup(filter_player_control,pass_target_pos);
					getPlayerControlObject().possible_target_player_data_translated.setUpdated(true);
				
					return true;
				}
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// Final pass in a counter-attack. It runs while a player holds the ball and the carrier's
	/// y*team_sign is between -10 and 10. For each unblocked forward it aims 9 units ahead on a 30
	/// degree slant away from the nearest rival central defender. It keeps the receiver whose
	/// squared distance to that defender is largest in magnitude, if the pass is free or can be
	/// moved clear of blockers.
	/// </summary>
	public virtual bool tryCounterAttackFinalPass()
	{
		PlayerControl filter_player_control;
		int targ_filter_index;
		
		int targ_filter_alt_index;
		PlayerControl filter_player_alt_control;
		float targ_filter_x_sign;
				
		SimpleVector pass_target_pos;
		float dist_to_closest_central_df_signed_pow2;
		float closest_central_df_signed_pow2_score;

		PlayerControl testing_player;
		
		SimpleVector special_pass_target_pos;
		
		int i;
				
		PlayerControl targ_pow2_player;
						
		updateAiControlledPlayer();
		
		if(!(matchControl.player_with_ball==-1 || ai_controlled_player.posY()*team_sign<-10 || !(ai_controlled_player.posY()*team_sign<=10)))
		{
			//Buscar Forward penetrados sin defensa delante:
			findForwardReceptorsInFinalPassPos();
			if(!(matchControl.playerAI[team].found_players_count==0))
			{
				special_pass_target_pos=new SimpleVector();
				pass_target_pos=new SimpleVector();
				
				targ_filter_index=-1;
				targ_filter_x_sign=0;
				targ_filter_alt_index=-1;
				
				
				closest_central_df_signed_pow2_score=0;
				dist_to_closest_central_df_signed_pow2=0;
				for(i=0;i<matchControl.playerAI[team].found_players_count;i++)
				{
					testing_player=matchControl.playerAI[team].found_players_list[i];
					// Signed squared distance: negative when the defender is at a smaller x than
					// the receiver.
					dist_to_closest_central_df_signed_pow2=getClosestRivalCentralDF_XSignedDistPow2(testing_player);
					
					
					testing_player.assignPosXY(special_pass_target_pos);
					// Offset of 9 units at 30 degrees from the forward axis: x by 9*sin30 = 4.5
					// and y by 9*cos30 ≈ 7.8 forward. Example: signed value -16 means the defender
					// is to the left, so -Sign(-16)*4.5 = +4.5 moves the aim point right, away
					// from him.
					special_pass_target_pos.add(-UnityEngine.Mathf.Sign(dist_to_closest_central_df_signed_pow2)*GameUtils.SIN30*9f,team_sign*GameUtils.COS30*9f);
					
					// An aim point within M+2 of the carrier is skipped, so this search only
					// returns longer passes.
					if(ai_controlled_player.getDistToRefPosPow2_SimpleVector(special_pass_target_pos)<=UnityEngine.Mathf.Pow(PassData.MAX_QUICK_PASS_LOW_DIST+2f,2)) continue;

					// The best score only changes when a pass is accepted, so a better-scored but
					// blocked receiver does not raise the bar for the rest.
					if(MathUtils.abs(dist_to_closest_central_df_signed_pow2)>MathUtils.abs(closest_central_df_signed_pow2_score))
					{
						
						//Seleccionamos si el pase test es el pase más favorable:
						
						GameUtils.temp_simple_vector2.Set(special_pass_target_pos);
						// possible_target_player_data_default is used as scratch here and is
						// overwritten even when no receiver ends up chosen.
						matchControl.playerAI[team].possible_target_player_data_default.setup(testing_player,GameUtils.temp_simple_vector2);
						matchControl.playerAI[team].possible_target_player_data_default.calcData();
						
						if(matchControl.playerAI[team].possible_target_player_data_default.isFreeNoTranslatedTarget()) 
						{
							//No hay problema en enviar el pase como está
							closest_central_df_signed_pow2_score=dist_to_closest_central_df_signed_pow2;
							targ_filter_index=i;
							
							pass_target_pos.Set(matchControl.playerAI[team].possible_target_player_data_default.pass_target_pos);
						}
						else
						{
							//Hay que comprobar si tiene algún bloqueador cercano:
							getPlayerControlObject().possible_target_player_data_translated.setupClone(matchControl.playerAI[team].possible_target_player_data_default);
							// A blocked target gets one blocker-avoiding move; it is kept only if
							// no blockers remain after it.
							getPlayerControlObject().possible_target_player_data_translated.translatePassTarget(ai_controlled_player,PossibleTargetPlayerData.TRANSLATE_AVOID_BLOCKERS);
							
							if(getPlayerControlObject().possible_target_player_data_translated.after_translation_blocking_players_count==0)
							{
								closest_central_df_signed_pow2_score=dist_to_closest_central_df_signed_pow2;
								targ_filter_index=i;
								
								pass_target_pos.Set(getPlayerControlObject().possible_target_player_data_translated.pass_target_pos);
							}
						}
					}
				}
				
				
				// Publishes the winner the same way tryDirectPassFiltering does: target player,
				// pass position, and translated data marked updated at that position.
				if(targ_filter_index!=-1)
				{
					filter_player_control=matchControl.playerAI[team].found_players_list[targ_filter_index];
					
					setTargetPlayer(filter_player_control);
					setTransportPassTargetPos(pass_target_pos);
					getPlayerControlObject().possible_target_player_data_translated.setup(filter_player_control,pass_target_pos);
					getPlayerControlObject().possible_target_player_data_translated.setUpdated(true);
				
					return true;
				}
				else
				{
					if(targ_filter_alt_index!=-1)
					{
						//Se escoge el sitio a donde llega el jugador que va mejor acompañado:
						testing_player=matchControl.playerAI[team].found_players_list[targ_filter_alt_index];
						special_pass_target_pos.Set(-(UnityEngine.Mathf.Sign(testing_player.posX()))*0.5f*MatchControl.getFIELD_HALF_WIDTH(),4);
						matchControl.clearExceptList();
						matchControl.except_list[0]=11*team;
						matchControl.except_list[1]=ai_controlled_player.index;
						int closerPlayerIndexToRefPos=GameUtils.getCloserPlayerIndexToRefPos(matchControl,team,special_pass_target_pos,0,true,matchControl.except_list,StateHandler.ESTADO_SEND_QUICK_PASS_R);
						if(closerPlayerIndexToRefPos!=-1)
						{
							filter_player_alt_control=matchControl.players[closerPlayerIndexToRefPos];
							filter_player_alt_control.assignPosXY(special_pass_target_pos);
							
							getPlayerControlObject().possible_target_players_data_list[0].setup(filter_player_alt_control,special_pass_target_pos);
							
							getPlayerControlObject().possible_target_players_data_list[0].calcData();
							
							if(getPlayerControlObject().possible_target_players_data_list[0].isFreeNoTranslatedTarget()) 
							{
								//Se puede devolver pase sin traslación:
								updatePlayerPassTarget_NoTranslated(filter_player_alt_control);
								return true;
							}
							else if(getPlayerControlObject().possible_target_players_data_list[0].isAcceptableNoTranslatedTarget())
							{
								//Puede que haya una posición en la que se pueda traslación:
								
								getPlayerControlObject().possible_target_player_data_translated.setupClone(getPlayerControlObject().possible_target_players_data_list[0]);
								getPlayerControlObject().possible_target_player_data_translated.translatePassTarget(ai_controlled_player,PossibleTargetPlayerData.TRANSLATE_AVOID_BLOCKERS);
								
								if(getPlayerControlObject().possible_target_player_data_translated.after_translation_blocking_players_count==0)
								{
									updatePlayerPassTarget_Translated(filter_player_alt_control);
									
									return true;
								}
							}
						}
					}
				}				
			}			
		}		
		return false;
	}
	
	public virtual float getClosestRivalCentralDF_XSignedDistPow2(PlayerControl _counter_attack_receptor)
	{
		int i;
		int max_defenders;
		float closest_dist_pow2;
					
		float test_dist_pow2;
		PlayerControl test_df;
		
		max_defenders=matchControl.num_jugadores_linea[matchControl.getLineaGlobalIndex(1-team,0)]+matchControl.num_jugadores_linea[matchControl.getLineaGlobalIndex(1-team,1)];
		closest_dist_pow2=float.MaxValue;
		
		for(i=1;i<max_defenders+1;i++)
		{
			test_df=matchControl.players[11*(1-team)+i];
			if(test_df.card!=PlayerControl.RED_CARD && test_df.isCentralDefender())
			{
				test_dist_pow2=_counter_attack_receptor.getDistToPlayerPow2_ByControl(test_df);
				// The stored best may already be negative, so its absolute value is what each new
				// distance is compared with.
				if(!(test_dist_pow2>=MathUtils.abs(closest_dist_pow2)))
				{
					closest_dist_pow2=test_dist_pow2;
					if(!(test_df.posX()>=_counter_attack_receptor.posX()))
						closest_dist_pow2=0-closest_dist_pow2;
				}
			}
		}
		return closest_dist_pow2;
	}
	
	public virtual void findForwardReceptorsInDirectPassFilteringPos()
	{
		int max_receptor_candidates;
		int first_receptor_player_index;
		
		PlayerControl refPowerPlayerControl;
		
		int i;
		PlayerControl player_control;
		int side;
		
		// Resets the shared count first, so results from an earlier search of this team are
		// dropped.
		matchControl.playerAI[team].found_players_count=0;
		
		side=(int)Mathf.Sign(ai_controlled_player.posX());
		
		max_receptor_candidates=matchControl.num_jugadores_linea[matchControl.getLineaGlobalIndex(team,6)];
		first_receptor_player_index=matchControl.first_line_player[matchControl.getLineaGlobalIndex(team,6)];
		
		for(i=0;i<max_receptor_candidates;i++)
		{
			// The order uses side*team, not team_sign. For team 0 the product is 0, so the line is
			// scanned from its last player down.
			if(side*team>0) player_control=matchControl.players[first_receptor_player_index+i];
			else player_control=matchControl.players[first_receptor_player_index+max_receptor_candidates-1-i];
		
			if(player_control.card!=PlayerControl.RED_CARD)
				if(!(player_control.posY()*team_sign<=MatchControl.getFIELD_HALF_HEIGHT()-MatchControl.GOAL_AREA_SIZE_Y-12) 
				&& !(player_control.posY()*team_sign>=MatchControl.getFIELD_HALF_HEIGHT()-MatchControl.GOAL_AREA_SIZE_Y-7))
				if(!hasDirectPassFilteringBlockingRivalDefender(player_control))
			{
				matchControl.playerAI[team].found_players_list[matchControl.playerAI[team].found_players_count]=player_control;
				matchControl.playerAI[team].found_players_count++;
			}
		}
	}
	
	public virtual bool hasDirectPassFilteringBlockingRivalDefender(PlayerControl _test_receptor)
	{
		PlayerControl refPowerPlayerControl;
		
		int max_defenders;
		int first_defender_player_index;
		
		int refPowerPlayerIndex;
		int i;
		PlayerControl df_player_control;
		SimpleVector contactAngle;
		
		int max_front_defenders;
		int first_front_defender_player_index;
	
		int side;
		
		
		side=(int)Mathf.Sign(_test_receptor.posX());

		first_defender_player_index=matchControl.first_line_player[matchControl.getLineaGlobalIndex(1-team,1)];
		// On the negative side for this team the last player of that rival line is used instead of
		// the first.
		if(side*team_sign<0)
		{
			first_defender_player_index+=matchControl.num_jugadores_linea[matchControl.getLineaGlobalIndex(1-team,1)]-1;
		}
		df_player_control=matchControl.players[first_defender_player_index];
		
		if(MathUtils.abs(df_player_control.posX()-_test_receptor.posX())<3 || Mathf.Sign(df_player_control.posX()-_test_receptor.posX())==Mathf.Sign(df_player_control.posX()-ai_controlled_player.posX())) return true;
		else
		{
			contactAngle=GameUtils.temp_simple_vector2;
			max_front_defenders=matchControl.num_jugadores_linea[matchControl.getLineaGlobalIndex(1-team,0)]
			+matchControl.num_jugadores_linea[matchControl.getLineaGlobalIndex(1-team,1)];
			
			for(i=1;i<max_front_defenders+1;i++)
			{
				df_player_control=matchControl.players[11*(1-team)+i];
				if(df_player_control.card!=PlayerControl.RED_CARD)
				{
					if(df_player_control.isCentralDefender()) 
					{
                        contactAngle.setOrientationFromStartPosToEndPos(_test_receptor.posX(),_test_receptor.posY(),df_player_control.posX(),df_player_control.posY());
						// The orientation is compared with (0, team_sign) exactly, so the defender
						// must be straight ahead of the receiver.
						if(contactAngle.x==0 && contactAngle.y==team_sign) return true;
					}
				}
			}
		}
		
		return false;
	}	

	/// <summary>
	/// Same search as findForwardReceptorsInDirectPassFilteringPos, same band and scan order, but
	/// the block test is the counter-attack one.
	/// </summary>
	public virtual void findForwardReceptorsInFinalPassPos()
	{
		int max_receptor_candidates;
		int first_receptor_player_index;
		
		PlayerControl refPowerPlayerControl;
		
		int i;
		PlayerControl player_control;
		int side;
		
		matchControl.playerAI[team].found_players_count=0;
				
		side=(int)Mathf.Sign(ai_controlled_player.posX());
		
		max_receptor_candidates=matchControl.num_jugadores_linea[matchControl.getLineaGlobalIndex(team,6)];
		first_receptor_player_index=matchControl.first_line_player[matchControl.getLineaGlobalIndex(team,6)];
		
		for(i=0;i<max_receptor_candidates;i++)
		{
			if(side*team>0) player_control=matchControl.players[first_receptor_player_index+i];
			else player_control=matchControl.players[first_receptor_player_index+max_receptor_candidates-1-i];
		
			if(player_control.card!=PlayerControl.RED_CARD)
				if(!(player_control.posY()*team_sign<=MatchControl.getFIELD_HALF_HEIGHT()-MatchControl.GOAL_AREA_SIZE_Y-12) 
				&& !(player_control.posY()*team_sign>=MatchControl.getFIELD_HALF_HEIGHT()-MatchControl.GOAL_AREA_SIZE_Y-7))
				if(!hasCounterAttackBlockingRivalDefender(player_control))
			{
				matchControl.playerAI[team].found_players_list[matchControl.playerAI[team].found_players_count]=player_control;
				matchControl.playerAI[team].found_players_count++;
			}
		}
	}
		
	/// <summary>
	/// Counter-attack block test. The rival end defender on the receiver's side blocks when he is
	/// no more than 2.5 units behind the receiver along the attacking axis and within 7 units
	/// horizontally. Otherwise, as in the through-pass test, a central defender straight ahead of
	/// the receiver blocks.
	/// </summary>
	public virtual bool hasCounterAttackBlockingRivalDefender(PlayerControl _test_receptor)
	{
		PlayerControl refPowerPlayerControl;
		
		int max_defenders;
		int first_defender_player_index;
		
		int refPowerPlayerIndex;
		int i;
		PlayerControl df_player_control;
		SimpleVector contactAngle;
		
		int max_front_defenders;
		int first_front_defender_player_index;
	
		int side;
		
		
		side=(int)Mathf.Sign(_test_receptor.posX());

		first_defender_player_index=matchControl.first_line_player[matchControl.getLineaGlobalIndex(1-team,1)];
		if(side*team_sign<0)
		{
			first_defender_player_index+=matchControl.num_jugadores_linea[matchControl.getLineaGlobalIndex(1-team,1)]-1;
		}
		df_player_control=matchControl.players[first_defender_player_index];
		
		if(!(df_player_control.posY()*team_sign<_test_receptor.posY()*team_sign-2.5f) && !(MathUtils.abs(df_player_control.posX()-_test_receptor.posX())>7)) return true;
		else
		{
			contactAngle=GameUtils.temp_simple_vector2;
			max_front_defenders=matchControl.num_jugadores_linea[matchControl.getLineaGlobalIndex(1-team,0)]
			+matchControl.num_jugadores_linea[matchControl.getLineaGlobalIndex(1-team,1)];
			
			for(i=1;i<max_front_defenders+1;i++)
			{
				df_player_control=matchControl.players[11*(1-team)+i];
				if(df_player_control.card!=PlayerControl.RED_CARD)
				{
					if(df_player_control.isCentralDefender()) 
					{
                        contactAngle.setOrientationFromStartPosToEndPos(_test_receptor.posX(),_test_receptor.posY(),df_player_control.posX(),df_player_control.posY());
						if(contactAngle.x==0 && contactAngle.y==team_sign) return true;
					}
				}
			}
		}
		
		return false;
	}	
			

	/// <summary>
	/// Main transport pass search. It first tries the counter-attack final pass, the through pass
	/// and the default cascade, returning on the first success. Otherwise it builds a candidate
	/// list of local-line-1 defenders and of players from the line after it to the team's end, then
	/// scores the list. Which reduction pipeline it uses depends on where the carrier stands.
	/// </summary>
	public virtual void findPassTargetMidfielder()
	{
		int next_linea_global;
		
		bool translate_detected;
		
		int test_player_index;
		
		bool has_target;
		
		if(tryCounterAttackFinalPass()) return;
		if(tryDirectPassFiltering()) return;
		if(findDefaultTransportPassTarget()) return;
		getPlayerControlObject().possible_target_players_count=0;

		next_linea_global=matchControl.next_linea[matchControl.getLineaGlobalIndex(team,1)];
		
		if(ai_controlled_player.posY()*team_sign<-0.5f*MatchControl.getFIELD_HALF_HEIGHT()
			|| !(ai_controlled_player.posY()*team_sign>=matchControl.getLineaYPosByLocalIndex(team,1)*team_sign+5)) translate_detected=true;
		else translate_detected=false;
		
		test_player_index=matchControl.first_line_player[matchControl.getLineaGlobalIndex(team,1)];
		// The walk continues while the slot holds a defender, so it stops at the first
		// non-defender slot after the defensive line.
		while(matchControl.players[test_player_index].isDefender())
		{
			// A defender is eligible when he is not the carrier and is less than 0.75 field half
			// widths away horizontally. He must also be less than half of (H-GOAL_AREA_SIZE_Y)
			// behind the carrier, unless the carrier is already beyond H-GOAL_AREA_SIZE_Y-7.
			if(matchControl.players[test_player_index].index!=ai_controlled_player.index && !(MathUtils.abs(ai_controlled_player.posX()-matchControl.players[test_player_index].posX())>=0.75f*MatchControl.getFIELD_HALF_WIDTH()))
				if(matchControl.players[test_player_index].posY()*team_sign>ai_controlled_player.posY()*team_sign-0.5f*(MatchControl.getFIELD_HALF_HEIGHT()-MatchControl.GOAL_AREA_SIZE_Y)
					|| !(ai_controlled_player.posY()*team_sign<=MatchControl.getFIELD_HALF_HEIGHT()-MatchControl.GOAL_AREA_SIZE_Y-7)
				)
			{
				getPlayerControlObject().possible_target_players_list[getPlayerControlObject().possible_target_players_count]=matchControl.players[test_player_index];
				getPlayerControlObject().possible_target_players_count++;
			}
			
			if(translate_detected) test_player_index++;
			else test_player_index+=matchControl.num_jugadores_linea[matchControl.getLineaGlobalIndex(team,1)]-1;
		}
		
		for(test_player_index=matchControl.first_line_player[next_linea_global];
			test_player_index<11*team+11;test_player_index++)
		{
			// A player from the next line on is taken if he is not the carrier and is less than
			// 0.5H away horizontally. He must also be no more than 0.5H behind. Finally he must be
			// the carrier's index neighbour in the same global line, or pass a horizontal test.
			// That test is under 0.5 half widths for non-forwards, and for forwards under 0.75
			// half widths or less than 6 units ahead.
			if(matchControl.players[test_player_index].index!=ai_controlled_player.index && !(MathUtils.abs(ai_controlled_player.posX()-matchControl.players[test_player_index].posX())>=0.5f*MatchControl.getFIELD_HALF_HEIGHT()))
			if(!(matchControl.players[test_player_index].posY()*team_sign<=ai_controlled_player.posY()*team_sign-0.5f*MatchControl.getFIELD_HALF_HEIGHT()))
				if(
				ai_controlled_player.linea_global==matchControl.players[test_player_index].linea_global
					&& (ai_controlled_player.index==matchControl.players[test_player_index].index+1
					|| ai_controlled_player.index==matchControl.players[test_player_index].index-1)
					|| 
				(
				   (!ai_controlled_player.isForward() && MathUtils.abs(ai_controlled_player.posX()-matchControl.players[test_player_index].posX())<0.5f*MatchControl.getFIELD_HALF_WIDTH())||
				   (ai_controlled_player.isForward() && (MathUtils.abs(ai_controlled_player.posX()-matchControl.players[test_player_index].posX())<0.75f*MatchControl.getFIELD_HALF_WIDTH()
						|| !( matchControl.players[test_player_index].posY()*team_sign>=ai_controlled_player.posY()*team_sign+6
				   )
				   )
				)))
			{
				getPlayerControlObject().possible_target_players_list[getPlayerControlObject().possible_target_players_count]=matchControl.players[test_player_index];
				getPlayerControlObject().possible_target_players_count++;
			}
		}
		
		// With no candidates, the receiver is chosen by closeness to the carrier's own position.
		if(getPlayerControlObject().possible_target_players_count==0)
		{
			ai_controlled_player.posXYToTemp();
			handlePossibleTargets_NotFound(ai_controlled_player.temp_pos_xy);
			return;
		}
		
		getPlayerControlObject().buildPossibleTargetPlayersData();

		if(ai_controlled_player.isDefender() ||
			ai_controlled_player.posY()*team_sign<matchControl.getLineaYPosByLocalIndex(team,1)*team_sign+5
			|| !(ai_controlled_player.posY()*team_sign>=-0.5f*MatchControl.getFIELD_HALF_HEIGHT()))
		{
			getPlayerControlObject().dimishGlobitoMarkedTargetsChanceIfNeeded();
			
			getPlayerControlObject().dimishInsideOwnAreaTargetsChanceIfNeeded();
			
			getPlayerControlObject().dimishFWTargetsChanceIfNeeded();
			
			getPlayerControlObject().buildLessBlockedTargetPlayersData_Strict_IfPossible();
			
			getPlayerControlObject().setDefaultTargetPlayerDataFromBestLestBlocked(getPlayerControlObject().getBestLessBlockedTargetPlayerDataIndex_PreferMF());
			getPlayerControlObject().possible_target_player_data_translated.setUpdated(false);
		}
		else
		{
			// Build-up pipeline. Forwards lower the chance of non-midfielders and others lower it
			// for defenders. Lane and previous-sender reductions are applied before ranking.
			getPlayerControlObject().dimishBackGlobitoTargetsChanceIfNeeded();
			
			if(ai_controlled_player.isForward()) getPlayerControlObject().dimishNotMFTargetsChanceIfNeeded();else getPlayerControlObject().dimishDFTargetsChanceIfNeeded();
			
			getPlayerControlObject().dimishTargetsByAILane();
			
			getPlayerControlObject().dimishPreviousPassSenderIfNeeded();
			
			getPlayerControlObject().buildLessBlockedTargetPlayersData();
			
			getPlayerControlObject().setDefaultTargetPlayerDataFromBestLestBlocked(getPlayerControlObject().getBestLessBlockedTargetPlayerDataIndex_PreferMF());
			getPlayerControlObject().possible_target_player_data_translated.setUpdated(false);
		}

		//Hay que señalizar el jugador objetivo:
		setTargetPlayer(getPlayerControlObject().possible_target_player_data_default.receptor_player_control);
		setTransportPassTargetPos_FromTargetPlayer();
	}
	
	public virtual bool findParedPassTarget()
	{
		return findParedPassTarget(true);
	}
	
	/// <summary>
	/// Looks for a nearby receiver, ranking strictly or not by _strict. Candidates are teammates in
	/// slots 1 to 10 who are not sent off, not the carrier and within 15 units (225 is 15 squared).
	/// They must lie neither straight ahead nor in the same quantized direction as the rival
	/// controlled player.
	/// </summary>
	public virtual bool findParedPassTarget(bool _strict)
	{
		PlayerControl test_player_control;
		
		PlayerControl player_without_ball;
		SimpleVector ball_control_orientation;
		SimpleVector player_orientation;
		
		player_without_ball=matchControl.getTeamWithoutBallControlledPlayer();
		ball_control_orientation=GameUtils.temp_simple_vector;
		ball_control_orientation.setOrientationFromStartPosToEndPos(ai_controlled_player.posX(),ai_controlled_player.posY(),player_without_ball.posX(),player_without_ball.posY());
		player_orientation=GameUtils.temp_simple_vector2;

		getPlayerControlObject().possible_target_players_count=0;
		for(int i=1;i<11;i++)
		{
			test_player_control=matchControl.getPlayerFromTeam(team,i);
			if(test_player_control.card!=PlayerControl.RED_CARD)
			if(test_player_control.index!=ai_controlled_player.index && !(ai_controlled_player.getDistToPlayerPow2_ByControl(test_player_control)>=225))
			{
				player_orientation.setOrientationFromStartPosToEndPos(ai_controlled_player.posX(),ai_controlled_player.posY(),test_player_control.posX(),test_player_control.posY());
				if(!player_orientation.equals(0,team_sign) && !(player_orientation.equals(ball_control_orientation)))
				{
					getPlayerControlObject().possible_target_players_list[getPlayerControlObject().possible_target_players_count]=test_player_control;
					getPlayerControlObject().possible_target_players_count++;
				}
			}
		}
		
		// Both data slots are marked stale up front, so a false return leaves no receiver flagged
		// as ready.
		getPlayerControlObject().possible_target_player_data_default.setUpdated(false);
		getPlayerControlObject().possible_target_player_data_translated.setUpdated(false);
		if(getPlayerControlObject().possible_target_players_count>0)
		{
			is_aggressive_strat=false;
			
			getPlayerControlObject().buildPossibleTargetPlayersData();
			
			// If building the data found a last-chance receiver, that entry is used straight away
			// and the blocking ranking is skipped.
			if(getPlayerControlObject().has_last_chance_target_player)
			{
				getPlayerControlObject().possible_target_player_data_default.setupClone(getPlayerControlObject().possible_target_players_data_list[getPlayerControlObject().last_chance_target_list_index]);
				setTargetPlayer(getPlayerControlObject().possible_target_player_data_default.receptor_player_control);
				setTransportPassTargetPos_FromTargetPlayer();
				getPlayerControlObject().possible_target_player_data_default.setUpdated(true);
				return true;
			}

			if(_strict) getPlayerControlObject().buildLessBlockedTargetPlayersData_Strict_IfPossible();
			else getPlayerControlObject().buildLessBlockedTargetPlayersData();
			
			
			// Returns false when the ranking leaves no less-blocked entry, even though candidates
			// existed.
			if(getPlayerControlObject().less_blocked_target_players_data_count>0)
			{
				getPlayerControlObject().setDefaultTargetPlayerDataFromBestLestBlocked(getPlayerControlObject().getBestLessBlockedTargetPlayerDataIndex_PreferNotDF());
				
				setTargetPlayer(getPlayerControlObject().possible_target_player_data_default.receptor_player_control);
					
				setTransportPassTargetPos_FromTargetPlayer();
				
				getPlayerControlObject().possible_target_player_data_default.setUpdated(true);getPlayerControlObject().possible_target_player_data_translated.setUpdated(false);
				return true;
			}
		}

		return false;
	}	
	
	/// <summary>
	/// Picks a target line, then takes every teammate inside a rectangle around that line as
	/// candidates. The rectangle is 1.6 field half widths wide and 10 units tall, centred on the
	/// carrier's x and the line's y. The carrier and slot 11*team are excluded. If the rectangle
	/// holds nobody, the closest teammate is used.
	/// </summary>
	public virtual void findPassTargetByZone()
	{
		SimpleVector ref_point;
	
		int linea;
	
		float ref_y;
		float ref_dist;
		float half_height;
		
		float reduce_height;
		
		float max_target_y_line_dist;
		
		Rect rect_selection;
		
		float ref_half_width;
		
		bool attack_one_linea_up;
		
		float avoid_fw_prob;
		float attack_prob;
		
		float test_value;
		
		int test_linea;
		
		if(!ai_controlled_player.isFirstLineForward()) 
		{
			// Probabilities by phase. Pre-finalization and finalization never fall back to lateral
			// defenders and always move a line up. A first-line midfielder in counter-attack uses
			// 0.3 and 0.15; anyone else uses 0.3 and 0.3.
			if(getTeamControlObject().ai_phase==AITeamControl.PHASE_PRE_FINALIZATION || getTeamControlObject().ai_phase==AITeamControl.PHASE_FINALIZATION)
			{
				avoid_fw_prob=0;
				attack_prob=1;
			}
			else if(ai_controlled_player.isFirstLineMidfielder() && getTeamControlObject().counter_attack_enabled) 
			{
				avoid_fw_prob=0.3f;
				attack_prob=0.15f;
			}
			else
			{
				avoid_fw_prob=0.3f;
				attack_prob=0.3f;
			}
			
			test_value=UnityEngine.Random.value;
			
			if(ai_controlled_player.linea_global==-1)
			{
				linea=matchControl.getLineaGlobalIndex(team,1);
			}
			else if(ai_controlled_player.linea>1 && ai_controlled_player.linea<5 && !(test_value>=avoid_fw_prob*getTeamControlObject().ai_teamwork) 
				&& pwbIsOnYDistToPassToLateralDefender() && pwbIsOnXPosToPassToLateralDefender())
			{
				linea=matchControl.getLineaGlobalIndex(team,1);
				is_aggressive_strat=true;
			}
			else if(ai_controlled_player.linea <= 1 || getTeamControlObject().ai_aggression>0.9f ||  !(test_value>=attack_prob*getTeamControlObject().ai_aggression))
			{
				linea=matchControl.next_linea[ai_controlled_player.linea_global];
			}
			else
			{
				linea=ai_controlled_player.linea_global;
			}
			
			ref_y=matchControl.lineaY[linea];
			// A line with a single player widens the search to the next line as well.
			attack_one_linea_up=(matchControl.num_jugadores_linea[linea]==1);
		}
		else
		{
			linea=7*ai_controlled_player.team+4;
			ref_y=matchControl.lineaY[linea];
			attack_one_linea_up=(matchControl.num_jugadores_linea[7*ai_controlled_player.team+5]!=0);
		}

		ref_dist=ref_y-ai_controlled_player.posY();

		max_target_y_line_dist=ref_dist;
		ref_point=new SimpleVector(ai_controlled_player.posX(),ref_y);
		
		ref_half_width=1.6f*MatchControl.getFIELD_HALF_WIDTH();
		
		half_height=10;
		// Widening example: line y 20 and next line y 30 move the centre to 25 and the height to
		// 10+10=20, so the rectangle covers y 15 to 35.
		if(attack_one_linea_up && linea!=-1) 
		{
			ref_point.y=0.5f*(matchControl.getNextLineaYPos(linea)+ref_y);
			half_height+=MathUtils.abs(matchControl.getNextLineaYPos(linea)-ref_y);
		}
		
		// Unity's Rect takes the minimum corner, so half the width and height are subtracted from
		// the centre.
		rect_selection=new Rect(ref_point.x-0.5f*ref_half_width,ref_point.y-0.5f*half_height,ref_half_width,half_height);
		
		matchControl.clearExceptList();
		matchControl.except_list[0]=ai_controlled_player.index;
		matchControl.except_list[1]=11*team;
		
		getPlayerControlObject().possible_target_players_count=GameUtils.getPlayersInsideRect_Controls(matchControl,team,rect_selection,true,matchControl.except_list
			,getPlayerControlObject().possible_target_players_list);
		
		if(getPlayerControlObject().possible_target_players_count==0) handlePossibleTargets_NotFound(ref_point);
		else
		{
			getPlayerControlObject().buildPossibleTargetPlayersData();
			
			getPlayerControlObject().buildLessBlockedTargetPlayersData();
			
			getPlayerControlObject().setDefaultTargetPlayerDataFromBestLestBlocked(getPlayerControlObject().getBestLessBlockedTargetPlayerDataIndex_PreferMF());
			
			//Hay que señalizar el jugador objetivo:
			setTargetPlayer(getPlayerControlObject().possible_target_player_data_default.receptor_player_control);
			
			setTransportPassTargetPos_FromTargetPlayer();
		}
	}
	
	public virtual bool pwbIsOnYDistToPassToLateralDefender()
	{
		int linea;
		float ref_y;
		float max_target_y_line_dist;
		
		linea=matchControl.getLineaGlobalIndex(team,0);
		ref_y=matchControl.lineaY[linea];
		max_target_y_line_dist=UnityEngine.Mathf.Abs(matchControl.getDefaultNextLineDist(linea));
		
		return !(MathUtils.abs(ai_controlled_player.posY()-ref_y)>=max_target_y_line_dist+3);
	}
	
	/// <summary>
	/// The reference x is half the field half width on the carrier's side, or 0 exactly on x=0.
	/// Example: a carrier at 0.8 half widths has reference 0.5, a gap of 0.3, which is under the
	/// 2.3 limit.
	/// </summary>
	public virtual bool pwbIsOnXPosToPassToLateralDefender()
	{
		float ref_x=0;
		float max_target_x_line_dist;
		
		if(!(ai_controlled_player.posX()<=0)) ref_x=0.5f*MatchControl.getFIELD_HALF_WIDTH();
		else if(!(-ai_controlled_player.posX()<=0)) ref_x=-0.5f*MatchControl.getFIELD_HALF_WIDTH();
		
		max_target_x_line_dist=2.3f*MatchControl.getFIELD_HALF_WIDTH();
		
		return !(MathUtils.abs(ai_controlled_player.posX()-ref_x)>=max_target_x_line_dist);
	}

	/// <summary>
	/// Fallback receiver: the teammate whose base position is closest to the reference point. If
	/// that is the ball holder, it is the closest teammate by actual position, excluding the
	/// carrier and slot 11*team and filtered by ESTADO_SEND_QUICK_PASS_R. The default data is then
	/// set at his current position and marked updated.
	/// </summary>
	public virtual void handlePossibleTargets_NotFound(SimpleVector _pass_target_ref_pos)
	{
		setTargetPlayer((matchControl.getCloserTeammateBasePosToRefPos_Index(team,_pass_target_ref_pos)));
		if(target_player_control.index==matchControl.player_with_ball)
		{
			matchControl.clearExceptList();
			matchControl.except_list[0]=ai_controlled_player.index;
			matchControl.except_list[1]=11*team;
	
			setTargetPlayer(GameUtils.getCloserPlayerIndexToRefPos(matchControl,team,_pass_target_ref_pos,(int)team_sign,true,matchControl.except_list,StateHandler.ESTADO_SEND_QUICK_PASS_R));
		}	
		target_player_control.posXYToTemp();
		getPlayerControlObject().possible_target_player_data_default.setup(target_player_control,target_player_control.temp_pos_xy);
		getPlayerControlObject().possible_target_player_data_default.setUpdated(true);
		getPlayerControlObject().possible_target_player_data_translated.setUpdated(false);

		setTransportPassTargetPos_FromTargetPlayer();		
	}

	public virtual void selectAfterTransport_ShootTarget()
	{
		setPlayerTactic(AIPlayerTactic.PWB_SHOOT_TO_BEST_TARGET);
	}
	
	public virtual void setTransportTargetMode(int _mode)
	{
		transport_target_mode=_mode;
	}
	
	public virtual void setTransportPassTargetPos_FromTargetPlayer()
	{
		setTransportPassTargetPos(target_player_control.posX(),target_player_control.posY());
	}
	
	public virtual void setTransportPassTargetPos(SimpleVector _target)
	{
		setTransportPassTargetPos(_target.x,_target.y);
	}
	
	public virtual void setTransportPassTargetPos(float _target_x,float _target_y)
	{
		transport_pass_target_pos.Set(_target_x,_target_y);
		has_transport_pass_target_pos=true;
	}
	
	public virtual SimpleVector getTransportPassTargetPos()
	{
		// Lazily aims at the target player's current position when nothing was set; this needs
		// target_player_control to be non-null.
		if(!has_transport_pass_target_pos) setTransportPassTargetPos(target_player_control.posX(),target_player_control.posY());
		return transport_pass_target_pos;
	}
	
	public virtual void playerCanInterceptPass(PlayerControl _player)
	{
	}
	
	
	
	/// <summary>
	/// For pass types it also overwrites the no-line-of-sight pre-tactic and the after-transport
	/// tactic. Calling it after setAfterTransportTactic therefore undoes that setting, while other
	/// types leave both unchanged.
	/// </summary>
	public virtual void setTransportType(int _type) 
	{
		transport_type=_type;
		if(
			isTransportTypePass_Any()
		){
			setAfterTransportPreTactic_NoLOS(AIPlayerTactic.PWB_FIND_LOS_FOR_PASS_TO_TEAMMATE);
			setAfterTransportTactic(AIPlayerTactic.PWB_QUICKPASS_TO_STRATEGY_TARGET_PLAYER_OR_KEEP_IF_NO_SAFE_PASS);
		}
	}
	
	public virtual void setPreTransportTime(float _time) 
	{
		pre_transport_time=_time;
	}
	
	public virtual void setTransportTactic(int _tactic)
	{
		transport_tactic=_tactic;
	}
	
	public virtual void setTransportTargetPos(SimpleVector _target, float _error_pow2)
	{
		setTransportTargetPos(_target.x,_target.y,_error_pow2);
	}
	
	/// <summary>
	/// _error_pow2 is a squared distance; has_transport_target_pos tells readers a target exists.
	/// </summary>
	public virtual void setTransportTargetPos(float _target_x,float _target_y,float _error_pow2)
	{
		
		transport_target_pos.Set(_target_x,_target_y);
		transport_target_dist_error_pow2=_error_pow2;
		has_transport_target_pos=true;
	}
	
	/// <summary>
	/// Arms the timer flag as a side effect.
	/// </summary>
	public virtual void setTransportMaxTime(float _max_time)
	{
		transport_max_time=_max_time;
		end_transport_on_timer=true;
	}
		
	public virtual void setAfterTransportMaxTime(float _max_time)
	{
		after_transport_max_time=_max_time;
		end_after_transport_on_timer=true;
	}
	
	public virtual void setAfterTransportTactic(int _tactic,SimpleVector _target)
	{
		setAfterTransportTactic(_tactic);
		setAfterTransportTargetPos(_target);
	}
		
	public virtual void setAfterTransportTactic(int _tactic,PlayerControl _player)
	{
		setAfterTransportTactic(_tactic);
		setAfterTransportTargetPlayer(_player);
	}
	
	public virtual void setAfterTransportTactic(int _tactic,SimpleVector _target,PlayerControl _player)
	{
		setAfterTransportTactic(_tactic);
		setAfterTransportTargetPos(_target);
		setAfterTransportTargetPlayer(_player);
	}
	
	public virtual void setAfterTransportPreTactic_NoLOS(int _tactic)
	{
		after_transport_pre_tactic_if_no_LOS=_tactic;
	}

	public virtual void setAfterTransportPreTactic(int _tactic)
	{
		after_transport_pre_tactic=_tactic;
	}
	
	public virtual void setAfterTransportTactic(int _tactic)
	{
		after_transport_tactic=_tactic;
	}
	
	public virtual void setAfterTransportGaveUpTactic(int _tactic)
	{
		after_transport_gaveup_tactic=_tactic;
	}
	
	/// <summary>
	/// Stores the caller's vector itself, not a copy, so later changes to that vector move this
	/// target too.
	/// </summary>
	public virtual void setAfterTransportTargetPos(SimpleVector _target_pos)
	{
		after_transport_target_pos=_target_pos;
		has_after_transport_target_pos=true;
	}
	
	/// <summary>
	/// Unlike the position setter, there is no flag to say a target player was given.
	/// </summary>
	public virtual void setAfterTransportTargetPlayer(PlayerControl _target_player)
	{
		after_transport_target_player=_target_player;
	}
	
	public virtual void setOnNearbyRivalsTactic(int _tactic)
	{
		on_nearby_rivals_tactic=_tactic;
	}
	
	/// <summary>
	/// Switches the strategy to a new transport state and issues the matching tactic. On every call
	/// it first promotes the team to the finalization phase when the controlled player holds the
	/// ball beyond the rival's offside line.
	/// </summary>
	public virtual void setTransportState(int _state)
	{
		bool bypass;
		
		transport_state=_state;
		
		updateAiControlledPlayer();
		
		if(ai_controlled_player.index==matchControl.player_with_ball
			&& !(ai_controlled_player.posY()*team_sign<=matchControl.offside_line[1-team]*team_sign)
		)
		{
			getTeamControlObject().setAiPhase(AITeamControl.PHASE_FINALIZATION);
		}
		
		if(_state==STATE_STARTED)
		{
			setPlayerTactic(AIPlayerTactic.NOTHING);
		}
		else if(_state==STATE_TRANSPORT)
		{
			// From here target_pos and transport_target_pos are the same object.
			target_pos=transport_target_pos;
			setPlayerTactic(transport_tactic);
			
			// Entering transport invalidates any previously chosen pass data and the last-chance
			// receiver, so the after-transport search starts fresh.
			getPlayerControlObject().possible_target_player_data_default.setUpdated(false);
			
			getPlayerControlObject().possible_target_player_data_translated.setUpdated(false);
			
			getPlayerControlObject().has_last_chance_target_player=false;
		}
		else if(_state==STATE_AFTER_TRANSPORT)
		{
			//Se quiere apuntar antes de hacer el pase para ver si podemos cambiarlo:
		
			bypass=false;
		
			// Pass to first midfield line: if that pass is no longer needed, pre-finalization is
			// promoted to finalization and no tactic is set here. Otherwise the receiver is chosen
			// and the pass tactics below apply.
			if(transport_type==TRANSPORT_TYPE_PASS_PREF_FIRST_MF_LINE)
			{
				if(!needToSendPassToFirstLineMF()) 
				{
					if(getTeamControlObject().ai_phase==AITeamControl.PHASE_PRE_FINALIZATION)
					{
						getTeamControlObject().setAiPhase(AITeamControl.PHASE_FINALIZATION);
					}
				}
				else
				{
					findPassTarget_PrefFirstMFLine();
					bypass=true;
				}
			}
			else if(transport_type==TRANSPORT_TYPE_PASS)
			{
				// Plain pass: a long back pass that can be avoided resets the team AI instead of
				// passing. Because this branch comes first, a pass type never reaches the gave-up
				// branch.
				findTransportPassTarget();
				if(isAvoidableLongBackPass()) matchControl.teamAI[team].resetTeamAI();
				else bypass=true;
			}
			else if(getCurrentPlayerTacticState()==AIPlayerTactic.STATE_GAVE_UP)
			{
				if(after_transport_gaveup_tactic!=NOTHING) setPlayerTactic(after_transport_gaveup_tactic);
			}
			else if(transport_type==TRANSPORT_TYPE_SHOOT)
			{
				selectAfterTransport_ShootTarget();
			}
			
			if(bypass)
			{
				// The no-line-of-sight pre-tactic is used only when configured and the chosen pass
				// still has blockers. That means the translated data is current with blockers left
				// after translation, or only the default data is current and it has close
				// blockers.
				if(after_transport_pre_tactic_if_no_LOS!=NOTHING
					&& (
					(getPlayerControlObject().possible_target_player_data_translated.updated
						&& getPlayerControlObject().possible_target_player_data_translated.after_translation_blocking_players_count>0
					)
					|| (!getPlayerControlObject().possible_target_player_data_translated.updated
						&& getPlayerControlObject().possible_target_player_data_default.updated
						&& getPlayerControlObject().possible_target_player_data_default.getCloseBlockersFoundCount()>0
					)
					)
				)
				{
					setPlayerTactic(after_transport_pre_tactic_if_no_LOS);
				}
				else
				{
					// Otherwise the pre-tactic runs if set, else the after-transport tactic
					// directly.
					if(after_transport_pre_tactic!=NOTHING) setPlayerTactic(after_transport_pre_tactic);
					else setPlayerTactic(after_transport_tactic);
				}
				
			}
		}
		else if(_state==STATE_TRANSPORT_DONE)
		{
			
		}	
	}
	
	/// <summary>
	/// True when the chosen pass is a back pass worth avoiding and the carrier is not under
	/// pressure. It counts as such if it aims more than 12 units behind the carrier. It also counts
	/// if it aims more than 6 behind and further than MAX_QUICK_PASS_LOW_DIST from the ball.
	/// Example: carrier at 20 and target at 10 is 10 behind, so only the second test can make it
	/// true.
	/// </summary>
	public virtual bool isAvoidableLongBackPass()
	{
		float targ_pow2_dist;
		
		// Distance is measured from the ball, not from the carrier.
		targ_pow2_dist=transport_pass_target_pos.distPow2To(matchControl.ball_control.posX(),matchControl.ball_control.posY());
		
		updateAiControlledPlayer();
		
		return (transport_pass_target_pos.y*team_sign<ai_controlled_player.posY()*team_sign-12
		|| !(targ_pow2_dist<=MathUtils.pow(PassData.MAX_QUICK_PASS_LOW_DIST,2)) && !(transport_pass_target_pos.y*team_sign>=ai_controlled_player.posY()*team_sign-6))
		&& !isPWBAtRisk();
	}
	
	/// <summary>
	/// Reports pressure on the ball carrier by running a dribble projection against nearby rivals
	/// who are not behind him. The rival controlled player counts within 7.5 units (56.25) and
	/// other rivals in slots 1 to 10 within 4.5 units (20.25). Any projection that rules out
	/// dribbling returns true.
	/// </summary>
	public virtual bool isPWBAtRisk()
	{
		PlayerControl player_without_ball;
		PlayerControl testing_df;
		SimpleVector pwb_potential_df_orientation;
		float dist_pow2;
				
		int i;
		
		updateAiControlledPlayer();
		
		pwb_potential_df_orientation=GameUtils.temp_simple_vector;
		
		player_without_ball=matchControl.getTeamWithoutBallControlledPlayer();
		testing_df=player_without_ball;
		
		dist_pow2=testing_df.getDistToPlayerPow2_ByControl(ai_controlled_player);
		
		if(!(dist_pow2>=56.25f))
		{
			// Within 3 units (9) of the rival controlled player the direction is not computed and
			// is treated as forward, so a very close rival is always projected.
			if(!(dist_pow2<=9))
				pwb_potential_df_orientation.setOrientationFromStartPosToEndPos(ai_controlled_player.posX(),ai_controlled_player.posY(),player_without_ball.posX(),player_without_ball.posY());
			else 
				pwb_potential_df_orientation.y=team_sign;
			
			// A rival whose direction points backward, a negative y*team_sign, is ignored.
			if(!(pwb_potential_df_orientation.y*team_sign<0))
			{
				matchControl.playerAI[team].t_duel_proyection_data.setPlayers(ai_controlled_player,player_without_ball,true);
				matchControl.playerAI[team].t_duel_proyection_data.calcPWBProyection(DuelProyectionData.PWB_INTENTION_DRIBBLING);
				
				if(!matchControl.playerAI[team].t_duel_proyection_data.canUseDribble()) return true;
			}
		}

		for(i=1;i<11;i++)
		{
			testing_df=matchControl.getPlayerFromTeam(1-team,i);
			dist_pow2=testing_df.getDistToPlayerPow2_ByControl(ai_controlled_player);
			
			if(testing_df.card!=PlayerControl.RED_CARD)
				if(testing_df.index!=player_without_ball.index
					&& !(dist_pow2>=20.25f)
				){
					// For other rivals the treat-as-forward radius is 2 units (4).
					if(!(dist_pow2<=4))
						pwb_potential_df_orientation.setOrientationFromStartPosToEndPos(ai_controlled_player.posX(),ai_controlled_player.posY(),testing_df.posX(),testing_df.posY());
					else 
						pwb_potential_df_orientation.y=team_sign;
					
					if(!(pwb_potential_df_orientation.y*team_sign<0))
					{
						
						matchControl.playerAI[team].t_duel_proyection_data.setPlayers(ai_controlled_player,testing_df,true);
						matchControl.playerAI[team].t_duel_proyection_data.calcPWBProyection(DuelProyectionData.PWB_INTENTION_DRIBBLING);
						
						if(!matchControl.playerAI[team].t_duel_proyection_data.canUseDribble()) return true;
					}
				}
		}
		
		return false;
	}	
	
	public virtual void setTargetPlayer(int _index)
	{
		setTargetPlayer(matchControl.getPlayer(_index));
	}
	
	public virtual void setTargetPlayer(PlayerControl _player_control)
	{
		target_player_control=_player_control;
	}
	
	
	public virtual void setTargetPos(SimpleVector _target_pos)
	{
		setTargetPos(_target_pos.x,_target_pos.y);
	}
	
	public virtual void setTargetPos(float _target_x,float _target_y)
	{
		target_pos.Set(_target_x,_target_y);
	}
	
	public virtual void setRunToRivalSpaces(bool _run)
	{
		run_to_rival_spaces=_run;
	}
	
	public virtual PlayerControl getTargetPlayerControl()
	{
		return target_player_control;
	}
	
	/// <summary>
	/// When the requested id is already current, the tactic goes through NOTHING first, so it is
	/// set anew rather than set to the id it already has.
	/// </summary>
	public virtual void setPlayerTactic_Force(int _tactic_id)
	{
		if(getCurrentPlayerTacticId()==_tactic_id) setPlayerTactic(AIPlayerTactic.NOTHING);
		setPlayerTactic(_tactic_id);
	}
	
	public virtual void setPlayerTactic(int _tactic_id)
	{
		getPlayerControlObject().setAITactic(_tactic_id);
	}
	
	public virtual int getCurrentPlayerTacticId()
	{
		return getPlayerControlObject().ai_tactic.id;
	}
	
	public virtual int getCurrentPlayerTacticState()
	{
		return getPlayerControlObject().ai_tactic.state;
	}
	
	public virtual void setCarefulDribbling(bool _care)
	{
		careful_dribbling=_care;
	}
	
	public virtual void setGiveUpOnMainRivalTooClose(bool _give_up)
	{
		give_up_on_main_rival_too_close=_give_up;
	}

	public virtual void setUseSpecialDribblings(bool _special)
	{
		use_special_dribblings=_special;
	}
	
	
	/// <summary>
	/// Factory from strategy id to subclass. The id is passed on as that strategy's id, and any id
	/// with no branch returns null, so callers must handle null.
	/// </summary>
	public static AIPlayerStrategy getAIPlayerStrategy(MatchControl _matchControl,int _team, int _strat_id)
	{
		if(_strat_id==NOTHING) return new AIPlayerStrategy_Nothing(_matchControl,_team,_strat_id);
		else
		if(_strat_id==COBRO_CONTROLLED_PLAYER_GOTO_PWB) return new AIPlayerStrategy_CobroControlledPlayerGotoPWB(_matchControl,_team,_strat_id);
		else
		if(_strat_id==COBRO_QUICKPASS_TO_CONTROLLED_PLAYER) return new AIPlayerStrategy_CobroQuickpassToControlledPlayer(_matchControl,_team,_strat_id);
		else
		if(_strat_id==PASS_TO_TEAMMATE) return new AIPlayerStrategy_PassToTeammate(_matchControl,_team,_strat_id);
		else
		if(_strat_id==PASS_TO_FINISHER) return new AIPlayerStrategy_PassToFinisher(_matchControl,_team,_strat_id);
		else
		if(_strat_id==PASS_TO_FINISHER_FILTERED) return new AIPlayerStrategy_PassToFinisherFiltered(_matchControl,_team,_strat_id);
		else
		if(_strat_id==PASS_TO_FINISHER_WING) return new AIPlayerStrategy_PassToFinisherWing(_matchControl,_team,_strat_id);
		else
		if(_strat_id==PASS_TO_TEAMMATE_INMEDIATE) return new AIPlayerStrategy_PassToTeammate_Inmediate(_matchControl,_team,_strat_id);
		else
		if(_strat_id==PASS_TO_SHOOTER_INMEDIATE) return new AIPlayerStrategy_PassToShooter_Inmediate(_matchControl,_team,_strat_id);
		else
		if(_strat_id==PASS_TO_SHOOTER_INMEDIATE_OR_KEEP_IF_NO_SAFE_PASS) return new AIPlayerStrategy_PassToShooter_Inmediate_or_KeepIfNoSafePass(_matchControl,_team,_strat_id);
		else
		if(_strat_id==PWB_QUICKPASS_TO_TEAMMATE_WING_SAMELINE) return new AIPlayerStrategy_PassToTeammateWingSameline(_matchControl,_team,_strat_id);
		else
		if(_strat_id==PWB_QUICKPASS_TO_TEAMMATE_WING_MIDFIELDER) return new AIPlayerStrategy_PassToTeammateWingMidfielder(_matchControl,_team,_strat_id);
		else
		if(_strat_id==PWB_QUICKPASS_TO_TEAMMATE_WING_SAMELINE_INMEDIATE) return new AIPlayerStrategy_PassToTeammateWingSameline_Inmediate(_matchControl,_team,_strat_id);
		else
		if(_strat_id==PWB_QUICKPASS_TO_TEAMMATE_WING_MIDFIELDER_INMEDIATE) return new AIPlayerStrategy_PassToTeammateWingMidfielder_Inmediate(_matchControl,_team,_strat_id);
		else
		if(_strat_id==COBRO_CONTROLLED_PLAYER_GOTO_PENALTY_POINT) return new AIPlayerStrategy_CobroControlledPlayerGotoPenaltyPoint(_matchControl,_team,_strat_id);
		else
		if(_strat_id==COBRO_CONTROLLED_PLAYER_GOTO_TRANSPORT_TARGET_POINT) return new AIPlayerStrategy_CobroControlledPlayerGotoTransportTargetPoint(_matchControl,_team,_strat_id);
		else
		if(_strat_id==COBRO_QUICKPASS_TO_PENALTY_POINT) return new AIPlayerStrategy_CobroQuickpassToPenaltyPoint(_matchControl,_team,_strat_id);
		else
		if(_strat_id==TWB_COBRO_SAQUE_DE_META_QUICKPASS_LONG) return new AIPlayerStrategy_TWBCobroSaqueDeMetaQuickpassLong(_matchControl,_team,_strat_id);
		else
		if(_strat_id==TWB_COBRO_TIRO_LIBRE_SHOOT) return new AIPlayerStrategy_TWBCobroTiroLibreShoot(_matchControl,_team,_strat_id);
		else
		if(_strat_id==PWB_TEST) return new AIPlayerStrategy_PWBTestGo(_matchControl,_team,_strat_id);
		else
		if(_strat_id==PWB_GOTHROUGH_RIGHT_WING_DRIBBLING) return new AIPlayerStrategy_GoThrough_RightWing_Dribbling(_matchControl,_team,_strat_id);
		else
		if(_strat_id==PWB_GOTHROUGH_LEFT_WING_DRIBBLING) return new AIPlayerStrategy_GoThrough_LeftWing_Dribbling(_matchControl,_team,_strat_id);
		else
		if(_strat_id==PWB_GOTHROUGH_CURRENT_WING_DRIBBLING) return new AIPlayerStrategy_GoThrough_CurrentWing_Dribbling(_matchControl,_team,_strat_id);
		else
		if(_strat_id==DF_BLOCK_PWB) return new AIPlayerStrategy_DFBlockPWB(_matchControl,_team,_strat_id);
		else
		if(_strat_id==DF_BLOCK_PWB_AVOID_CONTACT) return new AIPlayerStrategy_DFBlockPWB_AvoidContact(_matchControl,_team,_strat_id);
		else
		if(_strat_id==DF_GOTO_FIELD_POS) return new AIPlayerStrategy_DFGotoFieldPos(_matchControl,_team,_strat_id);
		else
		if(_strat_id==PWB_GOTO_AND_DO) return new AIPlayerStrategy_PWBGotoAndDo(_matchControl,_team,_strat_id);
		else
		if(_strat_id==FINALIZATION_PENETRATION) return new AIPlayerStrategy_FINPenetration(_matchControl,_team,_strat_id);
		else
		if(_strat_id==FINALIZATION_PENETRATION_MORTAL_PASS) return new AIPlayerStrategy_FINPenetration_MortalPass(_matchControl,_team,_strat_id);
		else
		if(_strat_id==FINALIZATION_PENETRATION_SIDE_MORTAL_PASS) return new AIPlayerStrategy_FINPenetrationSide_MortalPass(_matchControl,_team,_strat_id);
		else
		if(_strat_id==GK_HAND_QUICKPASS_TO_SIDE_DEFENDER) return new AIPlayerStrategy_GKHandQuickpassToSideDefender(_matchControl,_team,_strat_id);
		else if(_strat_id==DF_GOTO_FIELD_POS_RANDOM) return new AIPlayerStrategy_DFGotoFieldPos_Random(_matchControl,_team,_strat_id);
		else if(_strat_id==DF_PROTECT_CORNER) return new AIPlayerStrategy_DFProtectCorner(_matchControl,_team,_strat_id);
		else
		return null;
	}
	
	/// <summary>
	/// True only for TRANSPORT_TYPE_PASS and TRANSPORT_TYPE_PASS_PREF_FIRST_MF_LINE.
	/// </summary>
	public virtual bool isTransportTypePass_Any()
	{
		bool b;
		b=transport_type==TRANSPORT_TYPE_PASS;
		if(!b)
		{
			b=transport_type==TRANSPORT_TYPE_PASS_PREF_FIRST_MF_LINE;
		}
		return b;
	}
}
