/*
 * Draws a minimap of the match with Unity's immediate-mode GUI: a field background, a dot for each
 * of the 22 players without a red card, and the ball. Configure turns a screen scale into map and
 * dot sizes and then places the map; until it runs, the scales are zero and everything collapses
 * to a point. action has to run each frame to advance the flash timer and the flip animation,
 * whose factor render then reads. Orientation swaps the field axes on screen, and invert mirrors
 * them.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Radar {
	public bool visible;

	/// <summary>
	/// Multiplier on field coordinates; the flip animation moves invert_anim_factor from minus this
	/// value to this value.
	/// </summary>
	public int invert = 1;
	
	public int orientation;
	[NonSerialized] public static int ORIENTATION_VERTICAL = 0;
	[NonSerialized] public static int ORIENTATION_HORIZONTAL = 1;
	
	[NonSerialized] public static float FLASH_MAX_TIME  = 0.2f;
	[NonSerialized] public static float FLASH_HALF_TIME = FLASH_MAX_TIME / 2;
	
	public float flash_time;

	/// <summary>
	/// Vertical y multiplier: equal to invert at rest, and linear in invert_anim_time while that
	/// counts down.
	/// </summary>
	private float invert_anim_factor = 1;
	private float invert_anim_time;
	private float INVERT_ANIM_MAX_TIME = 0.75f;
	
	private float map_border_l = 10;
	private Vector2 mapCenter;
	public Rect mapPosition = new Rect();
	
	private int player_dot_half_size;
	private int ball_dot_half_size;
	private int target_dot_half_size;
	
	private Rect draw_rect = new Rect();
	
	private float MAP_SCALE;
	private float DOT_SCALE;
	
	private MatchControl matchControl;
	
	public Radar( MatchControl _matchControl ) {
		matchControl = _matchControl;
	}
	 
	public virtual void Configure( float screen_scale ) {
		Debug.Log( "========" );
		Debug.Log( "RADAR CONFIGURE " + screen_scale );
		// With screen_scale 1, player dots get a half size of (int)(5 * 1.6) = 8 px and ball dots
		// (int)(7.5 * 1.6) = 12 px, and each field unit spans 3 px.
		this.DOT_SCALE = 1.6f * screen_scale;
		this.MAP_SCALE = 3 * screen_scale;
		
		this.map_border_l = 10 * screen_scale;
		
		this.calcMapCenterAndPosition();
		this.draw_rect = new Rect();
		
		this.player_dot_half_size = (int) ( 5 * DOT_SCALE );
		this.ball_dot_half_size =   (int) (7.5f * DOT_SCALE );
		this.target_dot_half_size = (int) (7.5f * DOT_SCALE );
	}
			
	/// <summary>
	/// Vertical keeps the field width along screen x, with the left edge map_border_l from the
	/// screen edge and the center 40% down. Horizontal swaps the axes, centering the map across the
	/// screen with its bottom edge map_border_l above the bottom. Screen size is read only at call
	/// time.
	/// </summary>
	public virtual void calcMapCenterAndPosition() {
		if( this.orientation == ORIENTATION_VERTICAL ) {
			
			this.mapCenter = new Vector2( this.map_border_l + this.MAP_SCALE * MatchControl.getFIELD_HALF_WIDTH(), 0.4f * Screen.height );
			this.mapPosition = new Rect( 
				this.mapCenter.x - this.MAP_SCALE * MatchControl.getFIELD_HALF_WIDTH(),
				this.mapCenter.y - this.MAP_SCALE * MatchControl.getFIELD_HALF_HEIGHT(),
				this.MAP_SCALE * MatchControl.getFIELD_WIDTH(),
				this.MAP_SCALE * MatchControl.getFIELD_HEIGHT() );
			
		}
		else {
			this.mapCenter = new Vector2( 0.5f * Screen.width, 
				Screen.height - this.MAP_SCALE * MatchControl.getFIELD_HALF_WIDTH() - this.map_border_l );
			this.mapPosition = new Rect(
				mapCenter.x - this.MAP_SCALE * MatchControl.getFIELD_HALF_HEIGHT(),
				mapCenter.y - this.MAP_SCALE * MatchControl.getFIELD_HALF_WIDTH(),
				this.MAP_SCALE * MatchControl.getFIELD_HEIGHT(),
				this.MAP_SCALE * MatchControl.getFIELD_WIDTH() );
		}
	}
	
	public virtual void action() {
		// Flash:
		this.flash_time -= this.matchControl.time_real.getDeltaTime();
		// Wrapping by one period keeps the blink in phase; a frame longer than a whole period
		// restarts the timer instead of leaving it negative.
		if( this.flash_time < 0 ) {
			this.flash_time += Radar.FLASH_MAX_TIME;
			if( this.flash_time < 0 )
				this.flash_time = Radar.FLASH_MAX_TIME;
		}
		
		// Invert_anim:
		if( this.invert_anim_time > 0 ) {
			this.invert_anim_time -= this.matchControl.time_real.getDeltaTime();
			if( this.invert_anim_time <= 0 )
				this.invert_anim_time = 0;
			// At the start the time is 0.75 and the factor is -invert. At 0.375 the factor is 0,
			// so the vertical map is flat. At 0 the factor equals invert.
			this.invert_anim_factor = this.invert * ( - 2 * this.invert_anim_time / this.INVERT_ANIM_MAX_TIME + 1 );
		}
	}
	
	/// <summary>
	/// Returns 0 while flash_time is at most 0.1, the later half of each 0.2 s period, and 1
	/// otherwise.
	/// </summary>
	public virtual int flashState() {
		return this.flash_time <= Radar.FLASH_HALF_TIME ? 0 : 1;
	}
	
	public virtual void render() {
		if( this.matchControl.app_state != MatchControl.APP_STATE_INGAME 
			|| this.matchControl.pause_handler.isPaused() )
			return;
		
		if( !this.visible )
			return;
			
		if( this.orientation == Radar.ORIENTATION_VERTICAL ) {
			// The background height follows the absolute flip factor, so it shrinks to nothing and
			// grows back; with a magnitude of 1 it matches calcMapCenterAndPosition.
			this.mapPosition.y = this.mapCenter.y - Mathf.Abs(this.invert_anim_factor) * this.MAP_SCALE * MatchControl.getFIELD_HALF_HEIGHT();
			this.mapPosition.height = Mathf.Abs(this.invert_anim_factor) * this.MAP_SCALE * MatchControl.getFIELD_HEIGHT();
			GUI.DrawTexture( this.mapPosition, this.matchControl.radar_field_background_vertical );
		}
		else {
			GUI.DrawTexture( this.mapPosition, this.matchControl.radar_field_background_horizontal );
		}
		
		// The players are drawn before the ball, so the ball dot lands on top.
		for( int p = 0; p < 22; p ++ )
			this.drawPlayerOnRadar(p);
			
		this.drawTargetOnRadar();
		this.drawBallOnRadar();
	}
	
	private void drawPlayerOnRadar( int p ) {
		PlayerControl player = this.matchControl.getPlayer( p );
		
		if( player.card == PlayerControl.RED_CARD )
			return;
		
		if( this.orientation == Radar.ORIENTATION_VERTICAL ) {
			draw_rect.x = this.mapCenter.x + this.invert * this.MAP_SCALE * player.posX() - player_dot_half_size;
			// Screen y grows downward, so field y is subtracted. Only this axis uses the animated
			// factor, so the flip animates only in vertical orientation.
			draw_rect.y = this.mapCenter.y - this.invert_anim_factor * this.MAP_SCALE * player.posY() - player_dot_half_size;		
		}
		else {
			// Field y goes to screen x and field x to screen y, using invert directly with no
			// animation.
			draw_rect.x = this.mapCenter.x + this.invert * this.MAP_SCALE * player.posY() - player_dot_half_size;
			draw_rect.y = this.mapCenter.y + this.invert * this.MAP_SCALE * player.posX() - player_dot_half_size;
		}
	
		draw_rect.width = 2 * player_dot_half_size;
		draw_rect.height = 2 * player_dot_half_size;
		
		GUI.DrawTexture( draw_rect, this.matchControl.getDotTexture( player.getTeam() ) );
	}
	
	private void drawTargetOnRadar() {
	}
	
	private void drawBallOnRadar() {
		BallControl ballControl = matchControl.getBallControl();
		
		if( this.orientation == Radar.ORIENTATION_VERTICAL ) {
			draw_rect.x = this.mapCenter.x + this.invert * this.MAP_SCALE * ballControl.posX() - ball_dot_half_size;
			draw_rect.y = this.mapCenter.y - this.invert_anim_factor * this.MAP_SCALE * ballControl.posY() - ball_dot_half_size;
		}
		else {
			draw_rect.x = this.mapCenter.x + this.invert * this.MAP_SCALE * ballControl.posY() - ball_dot_half_size;
			draw_rect.y = this.mapCenter.y + this.invert * this.MAP_SCALE * ballControl.posX() - ball_dot_half_size;
		}
		
		draw_rect.width = 2 * ball_dot_half_size;
		draw_rect.height = 2 * ball_dot_half_size;
		GUI.DrawTexture( draw_rect, matchControl.radar_ball_icon );
	}
	
	public virtual void setOrientation( int _orient ) {
		if( this.orientation != _orient ) {
			this.orientation = _orient;
			this.calcMapCenterAndPosition();
		}
	}
	
	public virtual void setInvert_Inmediate( int _invert ) {
		this.setInvert( _invert, false );
	}
	
	public virtual void setInvert_Animate( int _invert ) {
		this.setInvert( _invert, true );
	}
	
	public virtual void setInvert( int _invert, bool _animate ) {
		// An unchanged value does nothing, so repeated calls do not restart the animation.
		if( this.invert != _invert ) {
			this.invert = _invert;
			if( _animate )
				this.invert_anim_time = this.INVERT_ANIM_MAX_TIME;
			else
				this.invert_anim_factor = this.invert;
		}
	}
	
	public virtual void setVisible( bool _v ) {
		this.visible = _v;
		Debug.Log( "RADAR.v: " + visible );
	}
}
