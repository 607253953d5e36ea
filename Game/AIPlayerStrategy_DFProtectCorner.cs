/*
 * Defensive strategy for a set piece played toward this team's own goal. action finds a rival that
 * is following a pass target, or else takes the controlled player of the team with the ball, and
 * uses playerIsUnmarking to classify which rival is shaking off markers. The result goes into
 * rival_strategy and player_to_be_marked. When that classification changes, or the marked rival is
 * on the other x side from the AI-controlled player, it chooses a new controlled defender and sets
 * the target at x = ±5.5 on the marked rival's side.
 */
using UnityEngine;

[System.Serializable]
public class AIPlayerStrategy_DFProtectCorner:AIPlayerStrategy
{
	/// <summary>
	/// One of the RIVAL_STRAT_* values; start resets it to RIVAL_STRAT_NOTHING and action moves it
	/// among the other three.
	/// </summary>
	public int rival_strategy;

	[System.NonSerialized]
	public  static int RIVAL_STRAT_NOTHING=0;
	[System.NonSerialized]
	public  static int RIVAL_STRAT_TWBCP_MOVE_MARKERS=1;
	[System.NonSerialized]
	public  static int RIVAL_STRAT_TWB_RECEPTOR_MOVE_MARKERS=2;
	[System.NonSerialized]
	public  static int RIVAL_STRAT_FAKE_RECEPTOR_MOVE_MARKERS=3;

	/// <summary>
	/// Rival found following a pass target; has_receptor_player says whether it is valid, since
	/// start clears the flag but not the reference.
	/// </summary>
	public PlayerControl twb_receptor_player;
	public bool has_receptor_player;
	/// <summary>
	/// Rival the defence is covering; start does not reset has_player_to_be_marked, so a previous
	/// choice carries over.
	/// </summary>
	public PlayerControl player_to_be_marked;
	public bool has_player_to_be_marked;

	public AIPlayerStrategy_DFProtectCorner (MatchControl _matchControl,int _team,int _id):base(_matchControl,_team,_id)
	{
	}



	public override void start ()
	{
		updateAiControlledPlayer ();
		setPlayerTactic (AIPlayerTactic.DF_GOTO_STRATEGY_TARGET_POS);
		// The target starts at the player's current position, so the player holds its place until
		// action picks a side.
		setTargetPos (ai_controlled_player.posX (), ai_controlled_player.posY ());
		rival_strategy = RIVAL_STRAT_NOTHING;
		has_receptor_player = false;
	}

	public override void action ()
	{
		
		PlayerControl cowb_player;
		PlayerControl checkingout_player;

		float dist_to_better_v;
		int better_v;
		int strategy_has_changed;

		int i;

		strategy_has_changed = 0;

		updateAiControlledPlayer ();
		cowb_player = matchControl.getTeamWithBallControlledPlayer ();

		if (!has_receptor_player) {
			// Scans players 1 to 10 of the other team and keeps the first whose support mode
			// follows a current or future pass target; once a receptor is found, the scan is not
			// repeated.
			for (i = 1; i < 11 && !has_receptor_player; i++) {
				checkingout_player = matchControl.getPlayerFromTeam (1 - team, i);
				if (checkingout_player.support_handler.mode == SupportHandler.MODE_TWB_FOLLOW_PASS_TARGET || checkingout_player.support_handler.mode == SupportHandler.MODE_TWB_AI_FOLLOW_FUTURE_PASS_TARGET) {
					twb_receptor_player = checkingout_player;
					has_receptor_player = true;
				}
			}
		}


		if (has_receptor_player) {

			if (playerIsUnmarking(twb_receptor_player)) {

				// A receptor that unmarks after the controlled player of the team with the ball
				// has done so counts as a fake (FAKE_RECEPTOR). On a later call with the receptor
				// still unmarking, FAKE moves on to TWB_RECEPTOR, which then stays put.
				if (rival_strategy == RIVAL_STRAT_TWBCP_MOVE_MARKERS) {
					rival_strategy = RIVAL_STRAT_FAKE_RECEPTOR_MOVE_MARKERS;
					strategy_has_changed=1;
					player_to_be_marked = twb_receptor_player;
					has_player_to_be_marked = true;
				} else if (rival_strategy != RIVAL_STRAT_TWB_RECEPTOR_MOVE_MARKERS) {

					rival_strategy = RIVAL_STRAT_TWB_RECEPTOR_MOVE_MARKERS;
					strategy_has_changed=1;
					player_to_be_marked = twb_receptor_player;
					has_player_to_be_marked = true;
				}

			}

		} else if (playerIsUnmarking (cowb_player)) {
			// With no receptor, a change is flagged when the strategy or the marked player differs
			// from before.
			if (rival_strategy != RIVAL_STRAT_TWBCP_MOVE_MARKERS || cowb_player!=player_to_be_marked) {
				rival_strategy = RIVAL_STRAT_TWBCP_MOVE_MARKERS;
				strategy_has_changed=1;
				player_to_be_marked = cowb_player;
				has_player_to_be_marked = true;
			}
		}


		// A marked rival on the other side in x forces a re-selection even without a strategy
		// change; Mathf.Sign returns 1 for 0, so x = 0 counts as positive.
		if (has_player_to_be_marked && Mathf.Sign (player_to_be_marked.posX ()) != Mathf.Sign (ai_controlled_player.posX ())) {
			strategy_has_changed = 1;
		}


		if (strategy_has_changed==1) {

			

			if (matchControl.num_jugadores_linea [matchControl.getLineaGlobalIndex (team, 1)] == 3 && matchControl.num_jugadores_linea [matchControl.getLineaGlobalIndex (team, 0)] == 0 && matchControl.getPlayerFromTeam (team, 2).card != PlayerControl.RED_CARD) {
				matchControl.setControlledPlayer (team, matchControl.getPlayerFromTeam_Index (team, 2));
			} else {
				matchControl.clearExceptList ();
				matchControl.except_list [0] = 11 * team;
			

				// Reference point at x = 3 on the marked rival's side, half the small-area depth
				// in front of this team's goal line; e.g. rival at x = -10 gives x = -3.
				GameUtils.temp_simple_vector.Set (3*Mathf.Sign(player_to_be_marked.posX()),-(MatchControl.getFIELD_HALF_HEIGHT ()-0.5f*MatchControl.SMALL_GOAL_AREA_SIZE_Y)*team_sign);
				better_v = -1;
				dist_to_better_v = 0;
				PlayerControl player;

				// Chooses the defender without a red card that is nearest the reference point.
				// Setting i to 11 ends the scan at the first non-defender, so defenders must come
				// first from index 1. better_v stays -1 if none qualifies.
				for (i = 1; i < 11; i++) {
					player=matchControl.getPlayerFromTeam (team, i);
					if(player.isDefender()){
						if (player.card != PlayerControl.RED_CARD) {
							if (better_v == -1) {
								better_v = player.index;
								dist_to_better_v = player.getDistToRefPosPow2_SimpleVector (GameUtils.temp_simple_vector);
							} else if (player.getDistToRefPosPow2_SimpleVector (GameUtils.temp_simple_vector) < dist_to_better_v) {
								better_v = player.index;
								dist_to_better_v = player.getDistToRefPosPow2_SimpleVector (GameUtils.temp_simple_vector);
							}
						}

					}else{
						i=11;
					}
				}

				matchControl.setControlledPlayer (team, better_v);
				// Target at x = ±5.5 on the rival's side, SMALL_GOAL_AREA_SIZE_Y + 2.5 in front of
				// this team's goal line.
				setTargetPos (5.5f*Mathf.Sign(player_to_be_marked.posX()), -(MatchControl.getFIELD_HALF_HEIGHT () - MatchControl.SMALL_GOAL_AREA_SIZE_Y - 2.5f) * team_sign);
			}
		}


	

	}


	/// <summary>
	/// True when the rival is within PENALTY_POINT_DIST_TO_GOAL of this team's goal line and is
	/// either not moving or within 2 units of its base field position (4 is 2 squared).
	/// </summary>
	public virtual bool playerIsUnmarking(PlayerControl _rival_player){
		if (_rival_player.posY () * team_sign <= -(MatchControl.getFIELD_HALF_HEIGHT () - MatchControl.PENALTY_POINT_DIST_TO_GOAL) && (!_rival_player.motion_handler.isMoving() || _rival_player.getDistToRefPosPow2 (_rival_player.field_location_handler.base_field_pos_x, _rival_player.field_location_handler.base_field_pos_y)<=4)) {
			return true;
		} else {
			return false;
		}
	}




}
