/*
 * Turns an idle player toward the ball. action() acts only when the VR camera allows rotation, the
 * player does not hold the ball, is not moving and is in the normal state. It recomputes the
 * world-space player-to-ball orientation and starts a rotation tween if the player's angles
 * differ. calcData() also derives the same orientation relative to the player's own facing. Both
 * vectors are allocated once in the constructor and overwritten in place on each call.
 */
using UnityEngine;

[System.Serializable]
public class FaceBallHandler {

	private MatchControl matchControl; 
	private PlayerControl player_control;
	private BallControl ball_control;

	public SimpleVector player_to_ball_orientation;	
	public SimpleVector player_to_ball_orientation_in_player_space;



	public FaceBallHandler( PlayerControl _player_control ) {
		player_control = _player_control;
		// The match and ball references are read from the player at construction, so the player
		// must already hold its match control.
		matchControl = player_control.matchControl;
		ball_control = matchControl.ball_control;

		player_to_ball_orientation = new SimpleVector(0,0);
		player_to_ball_orientation_in_player_space = new SimpleVector(0,0);
	}



	public virtual void action() {
		if ( player_control.VRCamAllowsPlayerRotation() && 
			 !matchControl.isPlayerWithBall( player_control.index ) && 
			 !player_control.motion_handler.isMoving() && 
			 player_control.state_handler.estado == StateHandler.ESTADO_NORMAL )
		{
			calcBallOrientation();
			rotatePlayerToBallOrientation_IfNeeded();			
		}
	}



	public virtual void calcData() {
		calcBallOrientation();
		calcBallDist_InPlayerSpace();
	}

	public virtual void calcBallOrientation() {
		player_to_ball_orientation.setOrientationFromStartPosToEndPos( player_control.posX(), player_control.posY(), ball_control.posX(), ball_control.posY() );
	}

	private void calcBallDist_InPlayerSpace() {
		// The copy must come after calcBallOrientation(); calcData() keeps that order, otherwise
		// the transform would work on a stale orientation.
		player_to_ball_orientation_in_player_space.Set( player_to_ball_orientation ); 
		player_to_ball_orientation_in_player_space.transformOrientationAnglesToOrientationSpace( player_control.anglesXY.x, player_control.anglesXY.y );
	}

	public virtual void rotatePlayerToBallOrientation_IfNeeded() {
		// Any inexact match, even a tiny float difference in either angle, starts a new rotation.
		if ( player_control.anglesXY.x != player_to_ball_orientation.x || player_control.anglesXY.y != player_to_ball_orientation.y ) {			
			rotatePlayerToBallOrientation();
		}
	}

	public virtual void rotatePlayerToBallOrientation() {
		player_control.rotation_handler.rotatePlayerToAngles( player_to_ball_orientation.x, player_to_ball_orientation.y, 0.3f, 0 ); // channel 0 have priority over this rotation tween when blocking power is used...
	}

}
