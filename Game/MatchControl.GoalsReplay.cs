/*
 * Answers rule and geometry queries for the match, such as team lines, field constants and each
 * team's goal areas, and runs the set-piece ("cobro") pipeline that turns fouls, goals and the
 * ends of halves into a pending restart. activateCobro is the hub: it filters the event and may
 * convert it, for example a free kick into a penalty or indirect kick, or a corner into a penalty
 * in the shootout. It then updates score, celebrations, sounds and cinematics, and stores cobro,
 * estado_cobro, cobroTarget and delay_to_cobro, which finalizeCobro clears only once estado_cobro
 * has reached ESTADO_COBRO_INICIADO. The replay methods drive the per-player and ball
 * replay_data_handler objects in the order startRecordingReplay, periodic saveStartReplayRecords,
 * saveCurrentReplay, startShowingReplay, then replayModeToGameMode. replay_mode links the two
 * parts, since activateCobro ignores every call while a replay is showing.
 */
using UnityEngine;
using System;

public partial class MatchControl : MonoBehaviour {

	/// <summary>
	/// The team without the ball is 1 - team_with_ball, so teams are indexed 0 and 1; the result is
	/// true when that team's user_interface is not AI-driven.
	/// </summary>
	public virtual System.Boolean isTWxBControlledByUser() { return this.isTeamControlledByUser(1 - this.team_with_ball); }
	public virtual System.Boolean isTeamControlledByUser(Int32 _team) { return this.user_interface[_team].controlled_by != UserInterface.CONTROL_AI; }

	public virtual UnityEngine.Camera getCamera() { return this.cameraControl.getSceneCamera(); }

	public virtual CameraControl getCameraControl() { return this.cameraControl; }

	/// <summary>
	/// Looks up the team of player _p and returns the player controlled on the opposite team, e.g.
	/// a player of team 1 yields user_interface[0].controlled_player.
	/// </summary>
	public virtual Int32 getRivalControlledPlayer(Int32 _p) { return this.user_interface[1 - this.players[_p].getTeam()].controlled_player; }

	public virtual System.Single getOffsideLine(Int32 _team) { return this.offside_line[_team]; }

	public virtual System.Single getLineaY(Int32 _linea) { return this.lineaY[_linea]; }

	public virtual System.Single getLineaYPosByLocalIndex(Int32 _team, Int32 _linea) { return this.lineaY[this.getLineaGlobalIndex(_team, _linea)]; }

	public virtual PlayerControl getFirstLinePlayer_Control(Int32 _linea) { return this.players[this.getFirstLinePlayer(_linea)]; }

	public virtual PlayerControl getLastLinePlayer_Control(Int32 _linea) { return this.players[this.getLastLinePlayer(_linea)]; }

	public virtual Int32 getFirstLinePlayer(Int32 _linea) { return this.first_line_player[_linea]; }

	/// <summary>
	/// A line holds consecutive player indices, so a line starting at player 3 with 4 players ends
	/// at player 6; a line with zero players yields the first index minus 1.
	/// </summary>
	public virtual Int32 getLastLinePlayer(Int32 _linea) { return this.first_line_player[_linea] + this.num_jugadores_linea[_linea] - 1; }

	public virtual Int32 getNextLinea(Int32 _linea) { return this.next_linea[_linea]; }

	/// <summary>
	/// A next_linea of -1 marks a line with no successor, and the line's own y is returned instead;
	/// both results are truncated to Int32.
	/// </summary>
	public virtual Int32 getNextLineaYPos(Int32 _linea) { return (this.next_linea[_linea] != -1) ? (Int32)this.lineaY[this.next_linea[_linea]] : (Int32)this.lineaY[_linea]; }

	/// <summary>
	/// There is no -1 check here, so only lines that have a previous line may be passed.
	/// </summary>
	public virtual Int32 getPrevLineaYPos(Int32 _linea) { return (Int32)this.lineaY[this.prev_linea[_linea]]; }

	/// <summary>
	/// Each team owns seven consecutive global line slots: team 0 uses 0 to 6 and team 1 uses 7 to
	/// 13.
	/// </summary>
	public virtual Int32 getLineaGlobalIndex(Int32 _team, Int32 _linea) { return _linea + 7 * _team; }

	/// <summary>
	/// Spacing is the product of three per-line factors, e.g. base 4 with expansions 1.5 and 0.5
	/// gives 3.
	/// </summary>
	public virtual System.Single getExpandedDistBetweenPlayersForLine(Int32 _linea_global) { return this.base_dist_between_players[_linea_global] * this.lineaY_base_expansion[_linea_global] * this.lineaY_dynamic_expansion[_linea_global]; }

	/// <summary>
	/// The argument is not used; every line shares the single ejeX value.
	/// </summary>
	public virtual System.Single getEjeX(Int32 _linea_global) { return this.ejeX; }

	public virtual System.Boolean pointIsInsideTeamGoalArea(SimpleVector _point, Int32 _team) { return this.pointIsInsideTeamGoalArea(_point.x, _point.y, _team); }

	public virtual System.Boolean pointIsInsideTeamGoalArea(System.Single _point_x, System.Single _point_y, Int32 _team) {
		// The factor is +1 for team 0 and -1 for team 1, mirroring y so both teams' areas are
		// tested against the same one-sided limit; team 1's area is the mirror image of team 0's.
		System.Int32 _mult_y_factor = 1 - 2 * _team;
		// The area is symmetric in x, and the y test is skipped when the x test already fails.
		Boolean _result = UnityEngine.Mathf.Abs(_point_x) < MatchControl.GOAL_AREA_HALF_SIZE_X;
		if (_result) {
			_result = _point_y * _mult_y_factor < getGOAL_AREA_LIMIT_Y();
		}
		return _result;
	}

	public virtual System.Boolean pointIsInsideTeamSmallGoalArea(SimpleVector _point, Int32 _team) { return this.pointIsInsideTeamSmallGoalArea(_point.x, _point.y, _team); }

	public virtual System.Boolean pointIsInsideTeamSmallGoalArea(System.Single _point_x, System.Single _point_y, Int32 _team) {
		System.Int32 _mult_y_factor = 1 - 2 * _team;
		Boolean _result = UnityEngine.Mathf.Abs(_point_x) < MatchControl.SMALL_GOAL_AREA_HALF_SIZE_X;
		if (_result) {
			// The small area reaches SMALL_GOAL_AREA_SIZE_Y in from the goal line at
			// -FIELD_HALF_HEIGHT after mirroring; only an upper bound on mirrored y is checked.
			_result = _point_y * _mult_y_factor < -getFIELD_HALF_HEIGHT() + MatchControl.SMALL_GOAL_AREA_SIZE_Y;
		}
		return _result;
	}

	/// <summary>
	/// The short overloads use no size change and a soft radius of 8.
	/// </summary>
	public virtual System.Boolean pointIsInsideTeamGoalArea_SoftBorders(SimpleVector _point, Int32 _goal_area_team) { return this.pointIsInsideTeamGoalArea_SoftBorders(_point.x, _point.y, _goal_area_team, 0, 8); }
	public virtual System.Boolean pointIsInsideTeamGoalArea_SoftBorders(System.Single _point_x, System.Single _point_y, Int32 _goal_area_team) { return this.pointIsInsideTeamGoalArea_SoftBorders(_point_x, _point_y, _goal_area_team, 0, 8); }
	public virtual System.Boolean pointIsInsideTeamGoalArea_SoftBorders(SimpleVector _point, Int32 _goal_area_team, System.Single _SOFT_DIST) { return this.pointIsInsideTeamGoalArea_SoftBorders(_point.x, _point.y, _goal_area_team, 0, _SOFT_DIST); }

	/// <summary>
	/// Tests the goal area grown by _area_mod_size on its side and top edges, with the outer corner
	/// rounded by a circle of radius _SOFT_DIST, giving a rounded rectangle.
	/// </summary>
	public virtual System.Boolean pointIsInsideTeamGoalArea_SoftBorders(System.Single _point_x, System.Single _point_y, Int32 _goal_area_team, System.Single _area_mod_size, System.Single _SOFT_DIST) {
		System.Single _mult_y_factor = 1 - 2 * _goal_area_team;
		//Set the goal area box:
		SimpleVector _goal_area_corner_1 = null;
		SimpleVector _goal_area_corner_2 = null;
		//Simple cases:
		if (!(UnityEngine.Mathf.Abs(_point_x) >= MatchControl.GOAL_AREA_HALF_SIZE_X + _area_mod_size - _SOFT_DIST
			|| _point_y * _mult_y_factor >= -getFIELD_HALF_HEIGHT() + MatchControl.GOAL_AREA_SIZE_Y + _area_mod_size)) {
			return true;
		}
		else if (!(UnityEngine.Mathf.Abs(_point_x) >= MatchControl.GOAL_AREA_HALF_SIZE_X + _area_mod_size
				|| _point_y * _mult_y_factor >= -getFIELD_HALF_HEIGHT() + MatchControl.GOAL_AREA_SIZE_Y + _area_mod_size - _SOFT_DIST)) {
			return true;
		}
		else{
			//Complicated case:
			_goal_area_corner_1 = GameUtils.temp_simple_vector;
			_goal_area_corner_1.Set(MatchControl.GOAL_AREA_HALF_SIZE_X + _area_mod_size - _SOFT_DIST, -getFIELD_HALF_HEIGHT() + MatchControl.GOAL_AREA_SIZE_Y + _area_mod_size - _SOFT_DIST);
			_goal_area_corner_2 = GameUtils.temp_simple_vector2;
			_goal_area_corner_2.Set(UnityEngine.Mathf.Abs(_point_x), _point_y * _mult_y_factor);
			// With _SOFT_DIST 8 and no size change, a point 4 inside both edges misses both simple
			// cases, lies about 5.66 from the circle centre at (edge - 8, edge - 8) and is
			// accepted; the exact edge corner lies about 11.3 away and is rejected.
			return (_goal_area_corner_1.distPow2To(_goal_area_corner_2) < _SOFT_DIST * _SOFT_DIST);
		}
	}

	public static System.Single getFIELD_WIDTH() { return MatchControl.FIELD_WIDTH; }
	public static System.Single getFIELD_HEIGHT() { return MatchControl.FIELD_HEIGHT; }
	public static System.Single getFIELD_HALF_WIDTH() { return MatchControl.FIELD_HALF_WIDTH; }
	public static System.Single getFIELD_HALF_HEIGHT() { return MatchControl.FIELD_HALF_HEIGHT; }
	public static System.Single getFIELD_QUARTER_HEIGHT() { return MatchControl.FIELD_QUARTER_HEIGHT; }
	public static System.Single getGOAL_AREA_HALF_SIZE_X() { return MatchControl.GOAL_AREA_HALF_SIZE_X; }
	public static System.Single getGOAL_AREA_LIMIT_Y() { return MatchControl.GOAL_AREA_LIMIT_Y; }
	/// <summary>
	/// The penalty spot is measured back from the positive end of the field.
	/// </summary>
	public static System.Single getPENALTY_POINT_Y_POS() { return MatchControl.FIELD_HALF_HEIGHT - MatchControl.PENALTY_POINT_DIST_TO_GOAL; }
	public static System.Single getDEFENSE_RETURN_LIMIT_WITH_BALL() { return MatchControl.DEFENSE_RETURN_LIMIT_WITH_BALL; }
	public static System.Single getFIELD_MARKING_CENTER_ZONE() { return MatchControl.FIELD_MARKING_CENTER_ZONE; }

	public virtual Int32 getNumJugadoresLinea(Int32 _linea) { return this.num_jugadores_linea[_linea]; }

	/// <summary>
	/// Uses the same seven-slot-per-team layout as getLineaGlobalIndex.
	/// </summary>
	public virtual Int32 getNumJugadoresLineaByTeam(Int32 _linea, Int32 _team) { return this.num_jugadores_linea[_linea + 7 * _team]; }

	/// <summary>
	/// Any team value other than 0 selects team 1's texture.
	/// </summary>
	public virtual Texture getDotTexture(Int32 _team) { return (_team == 0) ? this.DotTeam0 : this.DotTeam1; }
	public virtual Texture getDotTextureALT(Int32 _team) { return (_team == 0) ? this.DotTeam0_alt : this.DotTeam1_alt; }

	public virtual UnityEngine.Vector2 getCobroTarget() { return this.cobroTarget; }

	public virtual System.Int32 getCobro() { return this.cobro; }
	public virtual System.Int32 getEstadoCobro() { return this.estado_cobro; }
	public virtual System.Single getDelayToCobro() { return this.delay_to_cobro; }
	/// <summary>
	/// Acts only after the restart has actually started; in any other state, including a whistled
	/// restart that is still waiting, nothing happens. Possession time is closed before cobro drops
	/// to 0, which re-enables checkCobroOutField and lets activateCobro accept new restarts.
	/// </summary>
	public virtual void finalizeCobro() {
		if (this.estado_cobro == MatchControl.ESTADO_COBRO_INICIADO) {
			this.updateBallPosesionTime();
			this.assignCobro(0);
			this.setEstadoCobro(MatchControl.ESTADO_COBRO_NO);
			this.enableFieldPosRandomization();
			this.teamAI[0].notifyCobroFinalized();
			this.teamAI[1].notifyCobroFinalized();
			this.cinematic_handler.state = CinematicHandler.STATE_DISABLED;
			this.setUserIsSelectingControlledPlayer(false);
		}
	}

	public virtual void checkCobroOutField() {
		// While any restart is pending, the ball's out-of-field check is skipped, so a restart in
		// progress cannot raise another one.
		if (this.cobro != 0) {
			return;
		}
		this.ball_control.checkCobroOutField();
	}

	/// <summary>
	/// Stores the fouler and then shares the main path; the four-argument overload leaves
	/// fouler_player as it was.
	/// </summary>
	public virtual void activateCobro(Single foul_place_x, Single foul_place_y, Int32 fouler_team, Int32 foul_id, PlayerControl _fouler_player) {
		this.fouler_player = _fouler_player;
		this.activateCobro(foul_place_x, foul_place_y, fouler_team, foul_id);
	}

	public virtual void activateCobro(Single foul_place_x, Single foul_place_y, Int32 fouler_team, Int32 foul_id) {
		// For a goal (COBRO_SAQUE_GOAL), fouler_team is the scoring team, whose score rises, and
		// the other team takes the restart.
		System.Int32 _mult_y_factor = 1 - 2 * fouler_team;
		// No restart is registered while a replay is showing.
		if (this.replay_mode == MatchControl.REPLAY_MODE_ON) {
			return;
		}
		// These steps run before the guard below, so even a rejected call changes both AI phases
		// and disables the auto-restart handler.
		this.updateBallPosesionTime();
		this.teamAI[fouler_team].setAiPhase( AITeamControl.PHASE_DEFENDING );
		this.teamAI[1 - fouler_team].setAiPhase( AITeamControl.PHASE_TRANSPORT );
		this.auto_cobro_handler.disable();
		this.clearAllPlayersPostEstado();
		// A new restart is rejected while one is pending, except that end-of-match may replace any
		// pending restart; once end-of-match is pending, nothing replaces it, not even another
		// end-of-match.
		if ( (this.cobro != 0  &&  foul_id != MatchControl.COBRO_FIN_PARTIDO)  ||  this.cobro == MatchControl.COBRO_FIN_PARTIDO ) {
			return;
		}
		// Half 4 runs the penalty shootout: corners and goal kicks become penalties, all other
		// restarts except goals, penalties and end-of-match are dropped, and the team with the
		// ball counts as the fouler. A penalty is registered here with false, and a goal below
		// with true.
		if ( this.match_half == 4 ) {
			if ( foul_id == MatchControl.COBRO_TIRO_DE_ESQUINA  ||  foul_id == MatchControl.COBRO_SAQUE_DE_META ) {
				foul_id = MatchControl.COBRO_PENALTY;
			}
			if ( foul_id != MatchControl.COBRO_SAQUE_GOAL  &&  foul_id != MatchControl.COBRO_PENALTY  &&  foul_id != MatchControl.COBRO_FIN_PARTIDO ) {
				return;
			}
			fouler_team = this.team_with_ball;
			if ( foul_id == MatchControl.COBRO_PENALTY ) this.penalty_shootout_handler.registerPenalty( fouler_team, false );
		}
		this.ball_control.cancelActiveCatchings();
		this.clearAllPassData();
		// A free kick raises the fouler's foul count and flags a card check, then is reclassified
		// by where it happened.
		if (foul_id == MatchControl.COBRO_TIRO_LIBRE) {
			this.need_to_check_for_card = true;
			this.foul_count[fouler_team] = this.foul_count[fouler_team] + 1;
			// Far enough toward the fouler's own goal (mirrored y), the kick stays direct, and
			// inside the fouler's goal area (the same test as pointIsInsideTeamGoalArea) it
			// becomes a penalty.
			if (foul_place_y * -_mult_y_factor >= MatchControl.ALLOW_SHOOT_FOR_TIRO_LIBRE_LIMIT_DIST) {
				if (!(foul_place_y * _mult_y_factor >= MatchControl.GOAL_AREA_LIMIT_Y)  &&  !(UnityEngine.Mathf.Abs(foul_place_x) >= MatchControl.GOAL_AREA_HALF_SIZE_X)) {
					foul_id = MatchControl.COBRO_PENALTY;
				}
			}
			else {
				// Fouls short of ALLOW_SHOOT_FOR_TIRO_LIBRE_LIMIT_DIST become indirect free kicks.
				foul_id = MatchControl.COBRO_TIRO_INDIRECTO;
			}
		}
		// Goals count only outside the tutorial; in the shootout they are registered as converted
		// penalties instead of match goals.
		if (foul_id == MatchControl.COBRO_SAQUE_GOAL  &&  this.gameControl.game_mode != GameControl.GAME_MODE_TUTORIAL) {
			if ( this.match_half == 4 ) {
				this.penalty_shootout_handler.registerPenalty( fouler_team, true );
			}
			else {
				this.changeTeamScore(fouler_team, this.score[fouler_team] + 1);
				// Records who scored first and when, only at the moment the combined score becomes
				// 1. With match_half 1 and match_time 300 the time is 3000; with match_half 3 and
				// match_time 100 it is 5400 + 900 + 100 = 6400.
				if (this.score[0] + this.score[1] == 1) {
					this.first_goal_team = fouler_team;
					if ( this.match_half <= 1 ) {
						this.first_goal_time = 2700 * this.match_half + this.match_time;
					}
					else {
						this.first_goal_time = 5400 + 900 * (this.match_half - 2) + this.match_time;
					}
				}
				this.limitPlayersMoral();
				// The goal cinematic plays when the last toucher is on the scoring team. If the
				// last touch was the other team's, but the ball was deflected and the last pass
				// came from the scoring team, the passer becomes the last toucher and it still
				// counts as a goal; otherwise the own-goal cinematic plays.
				if ( this.players[this.last_player_to_touch_ball].team == fouler_team ) {
					this.cinematic_handler.addPendingCinematic(CinematicHandler.CINEMATIC_ID_GOAL);
				}
				else{
					if ( this.ball_control.deflected  &&  this.has_last_pass_sender  &&  this.last_pass_sender.team == fouler_team ) {
						this.last_player_to_touch_ball = this.last_pass_sender.index;
						this.cinematic_handler.addPendingCinematic(CinematicHandler.CINEMATIC_ID_GOAL);
					}
					else{
						this.cinematic_handler.addPendingCinematic(CinematicHandler.CINEMATIC_ID_OWN_GOAL);
					}
				}
			}
			this.configGoalCelebration(fouler_team);
			this.configGoalDepression(1 - fouler_team);
			//Listo, registro para volver a ver el gol:
			if ( this.ball_control.parabolic_motion_control.trayectory_effect_type == ParabolicMotionControl.TRAYECTORY_EFFECT_TYPE_NO ) {
				this.ball_control.replay_data_handler.addReplayNotifyGoalRecord();
			}
			else{
				this.ball_control.replay_data_handler.addReplayNotifyEffectGoalRecord();
			}
		}
		// Both team AIs drop their strategy for the stoppage.
		this.teamAI[0].setTeamAIStrategy(AITeamStrategy.NOTHING);
		this.teamAI[1].setTeamAIStrategy(AITeamStrategy.NOTHING);
		// A controlled defending player who is mid-charge or about to tackle is put back to
		// ESTADO_NORMAL.
		if (this.getTeamWithoutBallControlledPlayer().state_handler.inChargeState()  ||  this.getTeamWithoutBallControlledPlayer().state_handler.estado == StateHandler.ESTADO_PRE_QUITE) {
			this.getTeamWithoutBallControlledPlayer().state_handler.setState(StateHandler.ESTADO_NORMAL);
		}
		// The restart goes to the team that did not commit the foul, or that conceded the goal.
		this.cobro_team = 1 - fouler_team;
		// Fouls whistle and draw boos; a penalty outside the shootout whistles with a short goal
		// sound; anything else gets a short whistle, and the shootout plays none of these.
		if (foul_id == MatchControl.COBRO_TIRO_LIBRE  ||  foul_id == MatchControl.COBRO_TIRO_INDIRECTO) {
			this.globalSoundControl.playWhistleFoul();
			this.globalSoundControl.playCrowdBuu();
		}
		else{
			if (foul_id == MatchControl.COBRO_PENALTY  &&  this.match_half != 4) {
				this.globalSoundControl.playWhistleFoul();
				this.globalSoundControl.playGoalShort();
			}
			else{
				if ( this.match_half != 4 ) {
					this.globalSoundControl.playWhistleShort();
				}
			}
		}
		// At the end of a half or match, recording stops and the replay buffer is saved.
		// matchIsFinished then chooses between the end-of-match and half-time cinematics, which
		// are activated at once rather than left pending, and the time scale is forced back to 1.
		if (foul_id == MatchControl.COBRO_FIN_PARTIDO) {
			this.replay_mode = MatchControl.REPLAY_MODE_DISABLED;
			this.saveCurrentReplay();
			if (this.matchIsFinished()) {
				if ( this.gameControl.game_mode == GameControl.GAME_MODE_QUALIFIERS2018 ) {
					this.gameControl.qualifiers2018_aftermatch_register_score();
				}
				this.cinematic_handler.addPendingCinematic(CinematicHandler.CINEMATIC_ID_ENDMATCH);
				this.cinematic_handler.activate(CinematicHandler.CINEMATIC_ID_ENDMATCH);
			}
			else {
				this.cinematic_handler.addPendingCinematic(CinematicHandler.CINEMATIC_ID_HALFTIME_BREAK);
				this.cinematic_handler.activate(CinematicHandler.CINEMATIC_ID_HALFTIME_BREAK);
			}
			this.auto_cobro_handler.disable();
			this.onscreenChangePlayerButton_SetVisible(false);
			Time.timeScale = 1.0F;
		}
		if (foul_id != MatchControl.COBRO_FIN_PARTIDO) {
			this.teamAI[0].notifyCobroStarted();
			this.teamAI[1].notifyCobroStarted();
		}
		// The restart is stored and marked as whistled, all aiming aids and any ball duel are
		// cleared, and the foul place becomes the restart target.
		this.assignCobro(foul_id);
		this.setEstadoCobro(MatchControl.ESTADO_COBRO_PITADO);
		this.divided_ball_duel_handler.terminate();
		this.shoot_target_control.finishTargeting();
		this.player_run_arrow_control.setVisible(false);
		this.pass_target_control.finishTargeting();
		this.cobroTarget.x = foul_place_x;
		this.cobroTarget.y = foul_place_y;
		// After a match goal the restart delay is 11; otherwise it is 4.
		if (this.cobro == MatchControl.COBRO_SAQUE_GOAL  &&  this.gameControl.game_mode != GameControl.GAME_MODE_TUTORIAL  &&  this.match_half != 4 ) {
			this.delay_to_cobro = 11.0F;
		}
		else {
			if (foul_id == MatchControl.COBRO_FIN_PARTIDO) {
				this.delay_to_cobro = 4.0F;
			}
			else {
				this.delay_to_cobro = 4.0F;
			}
		}
		// Outside the tutorial and shootout, a user-controlled restarting team picks its taker for
		// penalties, free kicks and corners; these tests read cobro after any conversion above.
		if (this.gameControl.game_mode != GameControl.GAME_MODE_TUTORIAL  &&  this.match_half != 4) {
			if (this.cobro == MatchControl.COBRO_PENALTY  ||  this.cobro == MatchControl.COBRO_TIRO_LIBRE  ||  this.cobro == MatchControl.COBRO_TIRO_DE_ESQUINA) {
				if (this.user_interface[this.cobro_team].controlled_by != UserInterface.CONTROL_AI) {
					this.selecting_cobro_shooter_state = MatchControl.SELECTING_COBRO_SHOOTER_STATE_PENDING;
				}
			}
		}
		// The same restarts, plus goal kicks, queue the free-kick preparation cinematic.
		if (this.gameControl.game_mode != GameControl.GAME_MODE_TUTORIAL  &&  this.match_half != 4 ) {
			if (this.cobro == MatchControl.COBRO_PENALTY  ||  this.cobro == MatchControl.COBRO_TIRO_LIBRE  ||  this.cobro == MatchControl.COBRO_TIRO_DE_ESQUINA  ||  this.cobro == MatchControl.COBRO_SAQUE_DE_META) {
				this.cinematic_handler.addPendingCinematic(CinematicHandler.CINEMATIC_ID_PREPARE_FREE_KICK);
			}
		}
		// After a half or match ends, the active competition mode applies its accumulated health
		// recovery and then its penalty.
		if (foul_id == MatchControl.COBRO_FIN_PARTIDO) {
			if (this.gameControl.game_mode == GameControl.GAME_MODE_CARRERA) {
				this.carrera.current_competition.applyAfterMatchAccumHealthRecovery( this );
				this.carrera.current_competition.applyAfterMatchAccumHealthPenalty( this );
			}
			else {
				if (this.gameControl.game_mode == GameControl.GAME_MODE_LATAM2015) {
					this.latam2015.applyAfterMatchAccumHealthRecovery( this );
					this.latam2015.applyAfterMatchAccumHealthPenalty( this );
				}
				else {
					if (this.gameControl.game_mode == GameControl.GAME_MODE_QUALIFIERS2018) {
						this.qualifiers2018.applyAfterMatchAccumHealthRecovery( this, this.qualifiers2018.selected_match );
						this.qualifiers2018.applyAfterMatchAccumHealthPenalty( this, this.qualifiers2018.selected_match );
					}
				}
			}
		}
	}

	/// <summary>
	/// Writes the score and the flag text; in career mode, when team 0 scores, it also updates the
	/// user character's per-match stats.
	/// </summary>
	public virtual void changeTeamScore(Int32 _team, Int32 _score) {
		PlayerControl _scorer_player = null;
		this.score[_team] = _score;
		gameControl.ingame_team_flags.setTextScore(_team, _score);
		if (this.gameControl.game_mode == GameControl.GAME_MODE_CARRERA  &&  _team == 0) {
			if (this.user_character.field_position == PlayerStats.FIELD_POSITION_FW) {
				// A value of -1 is treated as no toucher. The scorer is chosen as in
				// activateCobro: the last toucher on team 0, or team 0's last pass sender when the
				// ball was deflected.
				if (this.last_player_to_touch_ball != -1  &&  this.players[this.last_player_to_touch_ball].team == _team) {
					_scorer_player = this.players[this.last_player_to_touch_ball];
				}
				else {
					if (this.ball_control.deflected  &&  this.has_last_pass_sender  &&  this.last_pass_sender.team == 0) {
						_scorer_player = this.last_pass_sender;
					}
				}
				// The first special stat is set only when the scorer's stats index is 14, and it
				// is set to the new team score.
				if (_scorer_player != null  &&  _scorer_player.getPlayerIndexForStats() == 14) {
					this.user_character.setCurrentMatchSpecStat01(this, _score);
					this.user_character.setCurrentMatchSpecStat01(this, _score);
				}
			}
			else {
				// For a midfielder, the second special stat is incremented when pwb_assisted_by
				// exists and has stats index 14.
				if (this.user_character.field_position == PlayerStats.FIELD_POSITION_MF  &&  this.pwb_assisted_by != null  &&  this.pwb_assisted_by.getPlayerIndexForStats() == 14) {
					this.user_character.incCurrentMatchSpecStat02(this);
				}
			}
		}
	}

	/// <summary>
	/// Picks a main celebrator, sends four players to spots around him, and gives every other
	/// player of the scoring team a generic celebration; the camera then follows the main
	/// celebrator.
	/// </summary>
	public virtual void configGoalCelebration(Int32 _goal_team) {
		PlayerControl _closer_player = null;
		PlayerControl _random_player = null;
		PlayerControl _temp_player = null;
		SimpleVector _target_point = null;
		Vector2 _random_vect2;
		Single _shift_x = (Single)0.25F;
		Single _shift_y = (Single)2.0F;
		Int32 _i;

		_target_point = new SimpleVector();
		_closer_player = this.players[this.last_player_to_touch_ball];
		// After an own goal the last toucher is on the wrong team, so the scoring team's player
		// closest to (0, FIELD_HALF_HEIGHT·(1 - 2·_goal_team)) is used instead, excluding player
		// index 11·getTeamWithoutBall().
		if ( _closer_player.team != _goal_team ) {
			this.clearExceptList();
			this.except_list[0] = 11 * getTeamWithoutBall();
			_closer_player = this.players[ GameUtils.getClosestPlayerIndexFromRefPos(this, _goal_team, new SimpleVector( 0, FIELD_HALF_HEIGHT*(1 - 2*_goal_team) ), this.except_list ) ];
		}
		_closer_player.celebration_handler.enable(StateHandler.ESTADO_CELEBRA_MAIN_01, _closer_player);
		_closer_player.state_handler.configMainCelebratorTargetPoint();
		// The main celebrator becomes the scoring team's controlled player.
		this.setControlledPlayer(_goal_team, _closer_player.index);		
		
		//Configura target point de los jugadores para la celebración:
		this.clearExceptList();
		this.except_list[0] = _closer_player.index;
		
		// Four spots surround the main celebrator's target point, each jittered by up to 0.5 and
		// shifted toward x = 0: slot 0 by 0.25 in x and +2 in y, slots 1 and 2 by about 1.31 in x
		// and ±1.414 in y, and slot 3 by 0.25 in x and -2 in y.
		for (_i = 0; _i < 4; _i++) {
			_target_point = new SimpleVector(_closer_player.target_point.x, _closer_player.target_point.y);
			_random_vect2 = UnityEngine.Random.insideUnitCircle;
			_random_vect2 *= 0.5F;
			_target_point.x = _target_point.x + _random_vect2.x;
			_target_point.y = _target_point.y + _random_vect2.y;
			if (_i == 0) {
				if (_target_point.x > 0) {
					_target_point.x = _target_point.x + -_shift_x;
				} else {
					_target_point.x = _target_point.x + _shift_x;
				}
				_target_point.y = _target_point.y + _shift_y;
			} else {if (_i == 1) {
					if (_target_point.x > 0) {
						_target_point.x = _target_point.x + -(_shift_x + (Single)0.75F * _shift_y * (Single)0.707F);
					} else {
						_target_point.x = _target_point.x + (_shift_x + (Single)0.75F * _shift_y * (Single)0.707F);
					}
					_target_point.y = _target_point.y + _shift_y * (Single)0.707F;
				} else {if (_i == 2) {
						if (_target_point.x > 0) {
							_target_point.x = _target_point.x + -(_shift_x + (Single)0.75F * _shift_y * (Single)0.707F);
						} else {
							_target_point.x = _target_point.x + (_shift_x + (Single)0.75F * _shift_y * (Single)0.707F);
						}
						_target_point.y = _target_point.y + -_shift_y * (Single)0.707F;
					} else {if (_i == 3) {
							if (_target_point.x > 0) {
								_target_point.x = _target_point.x + -_shift_x;
							} else {
								_target_point.x = _target_point.x + _shift_x;
							}
							_target_point.y = _target_point.y + -_shift_y;
				}}}}
				
			// Candidates come from getTeamWithBall(), skipping the main celebrator and players
			// already chosen; each pick fills except_list slots 1 to 4 in turn.
			_random_player = GameUtils.getCloserPlayerControlToRefPos(this, this.getTeamWithBall(), _target_point, 0, true, this.except_list, -1);
			_random_player.celebration_handler.enable(StateHandler.ESTADO_CELEBRA_SECOND, _closer_player);
			_random_player.setTargetPoint(_target_point);
			
			this.except_list[_i + 1] = _random_player.index;
		}
		
		//Todos los que no tengan finalmente el estado celebración lo pasan:
		for (_i = 0; _i < 11; _i++) {
			_temp_player = this.getPlayerFromTeam(_goal_team, _i);
			if (!_temp_player.celebration_handler.enabled) {
				_temp_player.celebration_handler.enable(StateHandler.ESTADO_ENDGAME_CELEBRA, _temp_player);
			}
		}

		this.cameraControl.setReferences(_closer_player.index, -1);
		this.cameraControl.setFocusMode_Smooth( CameraControl.FOCUS_MODE_CELEBRA_01 );
		
		//Listo, replay banner en caso de que lo haya:
		this.showReplayBanner();
	}
	
	public virtual void configGoalDepression(Int32 _goaled_team) {
		PlayerControl _temp_player = null;
		Int32 _i;
		
		// All 11 players of the conceding team get the depressed state.
		for(_i = 0; _i < 11; _i++) {
			_temp_player = this.getPlayerFromTeam(_goaled_team, _i);
			_temp_player.celebration_handler.enable(StateHandler.ESTADO_DEPRESSED_01, _temp_player);
		}
	}
	
	/// <summary>
	/// Caps the current moral of each of the 22 players at 75% of its maximum: with a maximum of
	/// 100, 90 becomes 75 and 60 stays 60.
	/// </summary>
	public virtual void limitPlayersMoral() {
		Int32 _i;
		for(_i = 0; _i < 22; _i++) {
			if (this.players[_i].player_stats_control.current_moral <= 0.75F * this.players[_i].player_stats_control.max_moral) {
				
			} else{
				this.players[_i].player_stats_control.current_moral = 0.75F * this.players[_i].player_stats_control.max_moral;
			}
		}
	}

	public virtual void setEstadoCobro( Int32 _estado ) { this.estado_cobro = _estado; }

	public virtual void assignCobro(Int32 _cobro) { this.cobro = _cobro; }

	/// <summary>
	/// Resets per-half match state, sets the kickoff up as a whistled restart with no delay, and
	/// then applies the mode-specific setup.
	/// </summary>
	public virtual void startNewHalf() {
		Int32 i;
		this.replay_mode = MatchControl.REPLAY_MODE_DISABLED;
		this.selecting_cobro_shooter_state = MatchControl.SELECTING_COBRO_SHOOTER_STATE_NO;
		this.need_to_check_for_card = false;
		this.fouler_player = null;
		this.has_last_pass_sender = false;
		this.has_charging_player = false;
		this.cinematic_handler.clearPendingCinematics();
		this.globalSoundControl.music_menu.Stop();
		this.match_time = 0;
		this.last_ball_posesion_change_time = 0;
		Time.timeScale = 1.0F;
		this.ball_control.ball_collider.enabled = true;
		this.player_field_joystick.setVisible(true);
		// Kickoff alternates between halves: with first_kickoff_team 0, half 0 gives team 0 and
		// half 1 gives team 1.
		this.cobro_team = (this.match_half + this.first_kickoff_team) % 2;
		this.field_player_names[0].setVisible(true);
		this.field_player_names[1].setVisible(true);
		this.assignCobro(MatchControl.COBRO_SAQUE_INICIAL);
		this.setEstadoCobro(MatchControl.ESTADO_COBRO_PITADO);
		this.delay_to_cobro = 0.0F;
		// Half 4 is the penalty shootout; its handler picks the first shooting team, overriding
		// the alternation above, and the flags and joystick are hidden.
		if ( this.match_half == 4 ) {
			this.penalty_shootout_handler.start( 1 );
			this.cobro_team = this.penalty_shootout_handler.first_shooter_team;
			this.gameControl.ingame_team_flags.visible = false;
			this.player_field_joystick.setVisible(false);
		}
		//Start tutorial (advanced):
		if (this.afterloading_start_tutorial_advanced) {
			this.players[6].card = PlayerControl.NO_CARD;
			this.players[11].card = PlayerControl.NO_CARD;
			this.players[17].card = PlayerControl.NO_CARD;
			this.include_teammate = true;
			this.include_rival_player = true;
			this.include_rival_gk = true;
			this.tutorial_flag_shoot_allowed = true;
			this.tutorial_flag_pass_enabled = true;
			this.tutorial_phase = TUTORIAL_PHASE_DETAILED_CONTROLS_START;
		}
		//Start tutorial:
		if (this.gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL) {
			this.players[9].player_stats_control.dribbling = 2;
			this.players[18].player_stats_control.defense = Convert.ToSingle(2.5D);
		}
		//Config players cobro state:
		this.configCobroPlayers();
		//Start ambience sound:
		this.globalSoundControl.startAmbience();
		if ( this.gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL ) {
			this.globalSoundControl.playMusicCarrera();
		}
		//Desactiva cinemáticas pendientes (ej. por gol anterior):
		this.cinematic_handler.state = CinematicHandler.STATE_DISABLED;
		//Reiniciar condiciones pertinentes previo inicio primera parte:
		if (this.match_half == 0) {
			//Recupera vida luego del partido anterior:
			if ( this.gameControl.game_mode == GameControl.GAME_MODE_CARRERA ) {
				this.carrera.current_competition.resetAfterCurrentMatchRecoverHealth( this );
			}
			else {
				if ( this.gameControl.game_mode == GameControl.GAME_MODE_LATAM2015 ) {
					this.latam2015.resetAfterCurrentMatchRecoverHealth( this );
				}
				else {
					if ( this.gameControl.game_mode == GameControl.GAME_MODE_QUALIFIERS2018 ) {
						this.qualifiers2018.resetAfterCurrentMatchRecoverHealth( this );
					}
				}
			}
			for( i=0; i < 11; i++ ) {
				this.getPlayerFromTeam( 0, i ).titular = true;
				this.getPlayerFromTeam( 1, i ).titular = true;
			}
		}
	}

	//Replay functions:

	public virtual void startRecordingReplay() {
		// Puts every player and the ball into recording and restarts the countdown that
		// saveStartReplayRecords uses.
		Int32 _i;
		Int32 _team;
		this.replay_mode = MatchControl.REPLAY_MODE_RECORDING;
		for (_team = 0; _team < 2; _team++) {
			for (_i = 0; _i < 11; _i++) {
				this.getPlayerFromTeam(_team, _i).replay_data_handler.startRecording();
			}
		}
		this.ball_control.replay_data_handler.startRecording();
		this.delay_to_save_start_replay_record = MatchControl.MAX_DELAY_TO_SAVE_START_REPLAY_RECORD;
	}

	public virtual void saveCurrentReplay() {
		PlayerControl _temp_player = null;
		Int32 _i;
		Int32 _team;
		// Each of the 23 handlers saves its buffer, and the latest saved start timestamp among
		// them wins, so the replay begins where every handler has data. If every timestamp is 0,
		// replay_start_index keeps its previous value.
		this.replay_start_timestamp = 0;
		for (_team = 0; _team < 2; _team++) {
			for (_i = 0; _i < 11; _i++) {
				_temp_player = this.getPlayerFromTeam(_team, _i);
				_temp_player.replay_data_handler.saveCurrentReplay();
				if (_temp_player.replay_data_handler.saved_replay_start_timestamp > this.replay_start_timestamp) {
					this.replay_start_timestamp = _temp_player.replay_data_handler.saved_replay_start_timestamp;
					this.replay_start_index = _temp_player.replay_data_handler.saved_replay_start_index;
				}
			}
		}
		this.ball_control.replay_data_handler.saveCurrentReplay();
		if (this.ball_control.replay_data_handler.saved_replay_start_timestamp > this.replay_start_timestamp) {
			this.replay_start_timestamp = this.ball_control.replay_data_handler.saved_replay_start_timestamp;
			this.replay_start_index = this.ball_control.replay_data_handler.saved_replay_start_index;
		}
		// The common start index is pushed back to every handler so that all of them begin
		// playback from the same record.
		for (_team = 0; _team < 2; _team++) {
			for (_i = 0; _i < 11; _i++) {
				this.getPlayerFromTeam(_team, _i).replay_data_handler.saveReplayStartRecord(this.replay_start_index);
			}
		}
		this.ball_control.replay_data_handler.saveReplayStartRecord(this.replay_start_index);
		// Replay length runs from that common start to now in level time; a start of 120.5 read at
		// 130 gives 9.5.
		this.replay_max_time = Time.timeSinceLevelLoad - this.replay_start_timestamp;
	}

	/// <summary>
	/// Starts playback: the ad connection is checked first, the clock slows to REPLAY_TIMESCALE,
	/// and replay_mode ON makes activateCobro ignore events.
	/// </summary>
	public virtual void startShowingReplay() {
		Int32 _i;
		Int32 _team;
		LoadStadiumAdvert load_stadium_advert = null;

		//First, before anything, we check the ad connection status to see if we need to reconnect:
		load_stadium_advert = Camera.main.transform.parent.gameObject.GetComponent( typeof(LoadStadiumAdvert) ) as LoadStadiumAdvert;
		// The LoadStadiumAdvert component is found on the main camera's parent, and its check runs
		// as a coroutine on this component so it can span several frames.
		this.StartCoroutine( load_stadium_advert.checkNeedToReconnect() );
		this.replay_time = 0;
		Time.timeScale = MatchControl.REPLAY_TIMESCALE;

		this.replay_mode = MatchControl.REPLAY_MODE_ON;
		// The live ball is detached, grounded at its radius, stopped and given no collider, so it
		// cannot collide during playback.
		this.ball_control.deAttach();
		this.ball_control.setPosH(BallControl.BALL_RADIUS);
		this.ball_control.stop();
		this.ball_control.ball_collider.enabled = false;
		this.ball_control.setShootAim(BallControl.SHOOT_AIM_GOAL_NO);
		this.ball_control.disableGlowEmission();
		this.ball_control.disableWindEmission();
		this.ball_control.disableTrailRendering();
		// All HUD elements are hidden for playback.
		this.radar_handler.setVisible(false);
		this.clock_handler.setVisible(false);
		this.field_player_names[0].setVisible(false);
		this.field_player_names[1].setVisible(false);
		this.player_field_joystick.setVisible(false);
		this.gameControl.ingame_team_flags.setVisible(false);
		this.gameControl.hideOnscreenJoystick();
		//Players start showing replay:
		for (_team = 0; _team < 2; _team++) {
			for (_i = 0; _i < 11; _i++) {
				this.getPlayerFromTeam(_team, _i).replay_data_handler.startReplay();
			}
		}
		this.ball_control.replay_data_handler.startReplay();
		this.showReplayBanner();
		this.configureLightShaftsVisibility();
	}
	
	public virtual void replayModeToGameMode() {
		//First, as usual, we check the ad connection status:
		if ( LoadStadiumAdvert.confirm_connection_status != LoadStadiumAdvert.STATUS_CONNECTED ) {
			return;
		}
		// Reverses startShowingReplay: normal time, a reset ball with its collider back on, a
		// visible HUD, and the replay GUI and banner removed.
		Time.timeScale = 1.0F;
		this.replay_mode = MatchControl.REPLAY_MODE_DISABLED;
		this.ball_control.deAttach();
		this.ball_control.setPosH(BallControl.BALL_RADIUS);
		this.ball_control.stop();
		this.ball_control.ball_collider.enabled = true;
		this.ball_control.disableGlowEmission();
		this.ball_control.disableWindEmission();
		this.ball_control.disableTrailRendering();
		this.radar_handler.setVisible(true);
		this.clock_handler.setVisible(true);
		this.gameControl.ingame_team_flags.setVisible(true);
		this.player_field_joystick.setVisible(true);
		this.field_player_names[0].setVisible(true);
		this.field_player_names[1].setVisible(true);
		this.gameControl.ingame_options_button.visible = true;
		this.destroyReplayGUI();
		//Destruimos replay banner, if any:
		this.destroyReplayBanner();
		this.configureLightShaftsVisibility();
	}

	public virtual void saveStartReplayRecords() {
		Int32 _i;
		Int32 _team;
		// Runs only while recording; the countdown falls by getDeltaTime on each call, and at zero
		// every player and the ball add a start record and the countdown restarts, giving start
		// points at that interval.
		if (this.replay_mode == MatchControl.REPLAY_MODE_RECORDING) {
			this.delay_to_save_start_replay_record -= this.getDeltaTime();
			if (this.delay_to_save_start_replay_record <= 0) {
				for (_team = 0; _team < 2; _team++) {
					for (_i = 0; _i < 11; _i++) {
						this.getPlayerFromTeam(_team, _i).replay_data_handler.addStartReplayRecord();
					}
				}
				this.ball_control.replay_data_handler.addStartReplayRecord();
				this.delay_to_save_start_replay_record = MatchControl.MAX_DELAY_TO_SAVE_START_REPLAY_RECORD;
			}
		}
	}

	public virtual void showReplayGUI() {
		// The GUI is created at most once, and only when the ad connection is confirmed.
		if ( this.replay_gui == null  &&  LoadStadiumAdvert.confirm_connection_status == LoadStadiumAdvert.STATUS_CONNECTED ) {
			this.replay_gui = ((GameObject)Instantiate( this.prefab_replay_gui )).GetComponent(typeof(ReplayGUI)) as ReplayGUI;
		}
	}

	public virtual void destroyReplayGUI() {
		if ( this.replay_gui != null ) {
			Destroy( this.replay_gui.gameObject );
			// Clearing the field lets showReplayGUI create a new GUI later.
			this.replay_gui = null;
		}
	}
	
	public virtual void showReplayBanner() {
		// The replay banner is the AdMob banner requested through gameControl.ad_mob_handler.
		this.showAdMobBanner();
	}

	public virtual void destroyReplayBanner() {
		this.destroyAdMobBanner();
	}

	//AD MOB:
	public virtual void showAdMobBanner () {
		this.gameControl.ad_mob_handler.RequestBanner();
	}
	
	public virtual void destroyAdMobBanner () {
		this.gameControl.ad_mob_handler.hideBanner();
	}
	
	//AD MOB:
	public virtual void OnApplicationQuit () {
		// Unity calls this on quit; the banner is dropped there rather than just hidden.
		this.gameControl.ad_mob_handler.DropBanner();
	}

}
