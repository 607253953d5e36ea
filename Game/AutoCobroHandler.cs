/*
 * Runs a countdown that takes a stalled set piece automatically and draws its last seconds on
 * screen. start or startGKBallHand arm the timer, and check, called repeatedly, lowers it. When
 * the timer reaches zero, check picks an action from matchControl.cobro: a quick pass to the
 * controlled player, a pass toward the penalty spot on corners, random penalty sides, or a pass
 * from a player holding the ball. render reads the same delay and state and shows the remaining
 * whole seconds once fewer than four are left.
 */
using System;
using UnityEngine;
using Object=UnityEngine.Object;
using Random=UnityEngine.Random;

[System.Serializable]
public class AutoCobroHandler 
{
	/// <summary>
	/// Seconds left before the automatic action fires; check lowers it by the match delta time.
	/// </summary>
	public float delay;
	public Rect draw_rect;
	public int state;
	[System.NonSerialized]
	public static int STATE_DISABLED;
	[System.NonSerialized]
	public static float DEFAULT_FONT_SIZE=26f;
	[System.NonSerialized]
	public static int STATE_ENABLED=1;
	[System.NonSerialized]
	public static int STATE_ACTIVATED=2;
	public SimpleVector cronometro_size;
	public Vector2 current_text_pixel_size;
	public SimpleVector centering_desp;
	public bool configured;
	
	MatchControl matchControl;
	
	public AutoCobroHandler(MatchControl _matchControl)
	{
		state = STATE_DISABLED;
		cronometro_size=new SimpleVector();
		centering_desp=new SimpleVector();
		matchControl=_matchControl;
	}
	
	public virtual void  check()
	{
		if(state == STATE_ENABLED)
		{
			// Once the match has ended, no automatic action is taken and the timer switches off.
			if(matchControl.cobro == MatchControl.COBRO_FIN_PARTIDO || matchControl.cobro == MatchControl.COBRO_POSTFIN_PARTIDO)
			{
				state = STATE_DISABLED;
				return;
			}
			
			delay -= matchControl.getDeltaTime();
			// With no set piece under way and nobody holding the ball there is nothing to wait
			// for, so the countdown is cut to zero and fires in this same call.
			if (matchControl.estado_cobro == MatchControl.ESTADO_COBRO_NO && matchControl.player_with_ball == - 1)
			{
				delay = 0f;
			}
			if (delay <= 0)
			{
				// ACTIVATED only lasts while the chosen action runs; disable below puts the
				// handler back to DISABLED before check returns.
				state = STATE_ACTIVATED;
				if (matchControl.cobro == MatchControl.COBRO_SAQUE_DE_BANDA || matchControl.cobro == MatchControl.COBRO_SAQUE_DE_META || matchControl.cobro == MatchControl.COBRO_TIRO_LIBRE || matchControl.cobro == MatchControl.COBRO_TIRO_INDIRECTO || matchControl.cobro == MatchControl.COBRO_OFFSIDE)
				{
					sendQuickPassToControlledPlayer();
				}
				else if (matchControl.cobro == MatchControl.COBRO_TIRO_DE_ESQUINA)
				{
					activateAutoCobro_TiroDeEsquina();
				}
				else if (matchControl.cobro == MatchControl.COBRO_PENALTY)
				{
					matchControl.penalty_duel_handler.selectSide_Random(0);
					matchControl.penalty_duel_handler.selectSide_Random(1);
				}
				else if (matchControl.ball_control.isAttached())
				{
					activateAutoCobro_GKBallHand();
				}
				disable();
			}
		}
	}

	/// <summary>
	/// Kickoffs are not automated. Every other set piece gets the match's own delay plus 13
	/// seconds, e.g. a delay_to_cobro of 2 gives 15 seconds.
	/// </summary>
	public virtual void start()
	{
        if ( matchControl.cobro != MatchControl.COBRO_SAQUE_INICIAL && matchControl.cobro != MatchControl.COBRO_SAQUE_GOAL)
        {
	        this.delay = matchControl.delay_to_cobro + 13f;
	        this.state = STATE_ENABLED;
        }
	}
	
	public virtual void startGKBallHand()
	{
		
		delay=8f;
		state = STATE_ENABLED;
	}
	
	public virtual void disable()
	{		
		state = STATE_DISABLED;
	}
	
	public virtual void sendQuickPassToControlledPlayer()
	{
		QuickPassData lmp = null;
        PlayerControl playerControlled = null;
		
		playerControlled = matchControl.getTeamWithBallControlledPlayer();		
		playerControlled.posXYToTemp ();
		
		lmp = new QuickPassData(playerControlled, playerControlled.temp_pos_xy );
		matchControl.addQuickPass( matchControl.team_with_ball , lmp);
	}

		
	public virtual void activateAutoCobro_TiroDeEsquina()
	{
		QuickPassData lmp = null;
        PlayerControl playerControlled = null;
        SimpleVector target=null;
		
		playerControlled = matchControl.getTeamWithBallControlledPlayer();
		
		// Targets x 0 and y equal to half the field height minus PENALTY_POINT_DIST_TO_GOAL,
		// signed by getTeamWithBallSign. Up to 2 units of random offset is then added on each
		// axis.
		target=new SimpleVector(0f, matchControl.getTeamWithBallSign()*(MatchControl.getFIELD_HALF_HEIGHT()-MatchControl.PENALTY_POINT_DIST_TO_GOAL));
		target.add(Random.Range(-2f, 2f), Random.Range(-2f, 2f));
		
		lmp = new QuickPassData(playerControlled, target );
		matchControl.addQuickPass( matchControl.team_with_ball , lmp);
	}	

	
	public virtual void activateAutoCobro_GKBallHand()
	{
		QuickPassData lmp = null;
        PlayerControl pl2 = null;
		
        // Passes only while the ball is still held and no set piece has started; the receiver is
        // the holder's closest teammate, who is passed to at their own position.
        if( matchControl.ball_control.isAttached() && matchControl.estado_cobro == MatchControl.ESTADO_COBRO_NO )
		{
			pl2 = matchControl.getPlayerWithBallControl().getClosestPlayer_Control( matchControl.team_with_ball );
			pl2.posXYToTemp();
			
			lmp = new QuickPassData( pl2, pl2.temp_pos_xy );
			matchControl.addQuickPass( matchControl.team_with_ball, lmp);			
		}
	}
	

	
	public virtual void  render()
	{
		Vector2 p=default(Vector2);
        PlayerControl pl = null;
        int n=default(int);

        if( matchControl.gameControl.game_mode==GameControl.GAME_MODE_TUTORIAL )
            return;
		 
		if(this.state == STATE_ENABLED)
		{
            // The text size is measured once from a sample string, so the countdown box keeps a
            // fixed size whatever digit is shown; 4 pixels of padding are added per axis.
            if (!configured)
            {
				current_text_pixel_size = matchControl.ingame_emphasis_style.CalcSize(new GUIContent(LanguageHandler.CronometroTestString));
				current_text_pixel_size.x+=4;
				current_text_pixel_size.y+=4;
				
				centering_desp.Set(-0.5f*current_text_pixel_size.x, -1f*current_text_pixel_size.y);
				// The clock texture is a square twice the larger text side, e.g. a padded text of
				// 44 by 34 gives an 88 by 88 square and a centering offset of (-22, -34).
				cronometro_size.Set(2*Mathf.Max( current_text_pixel_size.x , current_text_pixel_size.y ), 2*Mathf.Max( current_text_pixel_size.x , current_text_pixel_size.y ) );
				
				configured=true;
			}
			
            if( delay<4 )
            {
				// Shows whole seconds rounded down, so a delay of 3.7 shows 3.
				n=Mathf.FloorToInt(this.delay);
				
				pl=matchControl.getPlayerWithBallControl();
				p=GameUtils.temp_vector2;
				p.Set(0.5f*Screen.width, Screen.height-0.8f*cronometro_size.y);
				
				if( matchControl.selected_cam_focus_mode==CameraControl.FOCUS_MODE_REALTIME_SIDE || matchControl.selected_cam_focus_mode==CameraControl.FOCUS_MODE_REALTIME_SIDE_WIDE)
					p.y=matchControl.radar_handler.mapPosition.y -0.8f*cronometro_size.y;
				
				p.x+=centering_desp.x;
				p.y+=centering_desp.y;
				
				
				draw_rect.x=p.x;
				draw_rect.y=p.y;
				draw_rect.width=current_text_pixel_size.x;
				draw_rect.height=current_text_pixel_size.y;
				GUI.Label(draw_rect, n.ToString(), matchControl.default_white_center_style);
				
				p.x-=centering_desp.x;
				p.y-=centering_desp.y;
				
				
				draw_rect.x=p.x-(0.5f*cronometro_size.x);
				draw_rect.y=p.y-cronometro_size.y+0.5f*current_text_pixel_size.y;
				draw_rect.width=cronometro_size.x;
				draw_rect.height=cronometro_size.y;
				GUI.DrawTexture(draw_rect, matchControl.cronometro_texture);
			}
		}
	}
}
