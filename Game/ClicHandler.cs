/*
 * Turns a screen click or touch into a physics raycast against the field, goal and player layers,
 * and measures drag movement for scrolling. setClicMode stores a mode and the layer mask it
 * allows. calcRaycastFromInputPos switches on the colliders that mode allows through
 * setClicCollidersEnabled, casts the ray with that mask, stores the hit point, collider and
 * player, and then switches them off again. The clickedOrTouchedOn methods read the stored result,
 * so set the mode before casting and query only after the cast. For scrolling, startScroll arms
 * tracking, updateScrollingIntention computes the pixel movement once per call, and endScroll
 * disarms it.
 */
using UnityEngine;

[System.Serializable]
public class ClicHandler
{
////////////////////////////////////////
//	CLASS STATIC FIELDS
////////////////////////////////////////

static public int 	CLIC_LAYER_FIELD		= 11;
static public int 	CLIC_LAYER_GOALS		= 12;
static public int 	CLIC_LAYER_PLAYERS		= 13;

static public float	SCROLL_AREA_INCHES		= 0.5f; //scroll actived if clic in this area


/// <summary>
/// CLIC_MODE_NO and CLIC_FLAGS_NO have no initializer, so both are 0; a mask of 0 makes
/// Physics.Raycast hit nothing.
/// </summary>
static public int	CLIC_MODE_NO;
static public int	CLIC_MODE_FIELD				= 1;
static public int	CLIC_MODE_GOALS				= 2;
static public int	CLIC_MODE_USER_PLAYERS		= 3;
static public int	CLIC_MODE_STADIUM_AND_USER_PLAYERS		= 4;
static public int	CLIC_MODE_STADIUM_USER_PLAYERS_AND_PWB	= 5;
static public int	CLIC_MODE_STADIUM_USER_PLAYERS_AND_TWB_CONTROLLED_PLAYER	= 8;
static public int	CLIC_MODE_STADIUM_USER_PLAYERS_NO_USER_CONTROLLED_PLAYER = 9;
static public int	CLIC_MODE_PWB				= 6;
static public int	CLIC_MODE_FIELD_AND_PWB	= 7;

static public int	CLIC_FLAGS_NO;
static public int	CLIC_FLAGS_FIELD		= 1 << CLIC_LAYER_FIELD;
static public int	CLIC_FLAGS_GOALS		= 1 << CLIC_LAYER_GOALS;
static public int	CLIC_FLAGS_PLAYERS		= 1 << CLIC_LAYER_PLAYERS;


////////////////////////////////////////
//	CLASS FIELDS
////////////////////////////////////////

public	int clic_mode;

public	int current_clic_flags;
public	Vector3 clic_position3D;
public	PlayerControl clicked_player;
public	Collider clicked_collider;
public	bool clic_to_scroll_enabled;

public	SimpleVector current_scroll_pos;	//current scroll pos in screen coord
public	SimpleVector last_scroll_pos;		//last pos before current pos
public	float scroll_area_size_pixels;
public	SimpleVector scroll_intention;		//accumulated pixel modif (both axis) desde el ultimo update

public	float SCROLL_SPEED_FACTOR; //pix*factor-> meters movili

public	int debug_down_count;

private	MatchControl matchControl;	


////////////////////////////////////////////////////////////////
//	CONSTRUCTOR
////////////////////////////////////////////////////////////////

public ClicHandler(MatchControl _matchControl) 
{
    // Fallback of 60 pixels, kept when Screen.dpi reports 0 because the density is unknown.
    scroll_area_size_pixels = 60;	
	
	matchControl = _matchControl;
	clic_position3D = new Vector3();
	current_scroll_pos = new SimpleVector();
	scroll_intention = new SimpleVector();
	last_scroll_pos = new SimpleVector();
	
	if(Screen.dpi != 0)	scroll_area_size_pixels = ScreenUtils.inchesToPixels(SCROLL_AREA_INCHES);
    SCROLL_SPEED_FACTOR = 1;
}
////////////////////////////////////////////////////////////////
//METHODS -- GENERAL
////////////////////////////////////////////////////////////////
public virtual void  action(){

}

public virtual void  setClicModeRealTime(){
	setClicMode(CLIC_MODE_STADIUM_USER_PLAYERS_NO_USER_CONTROLLED_PLAYER);
}

//master
public virtual void  setClicMode(int _clic_mode){
	// The stadium modes combine all three layers, so the mask is 2048|4096|8192 = 14336. An
	// unlisted mode leaves current_clic_flags unchanged but still stores clic_mode. PWB uses the
	// same mask as USER_PLAYERS; they differ only in which player colliders
	// setClicCollidersEnabled switches on.
	if(_clic_mode == CLIC_MODE_NO)
		current_clic_flags = CLIC_FLAGS_NO;
	else  if(_clic_mode == CLIC_MODE_FIELD)
		current_clic_flags = CLIC_FLAGS_FIELD;
	else  if(_clic_mode == CLIC_MODE_GOALS)
		current_clic_flags = CLIC_FLAGS_GOALS;
	else  if(_clic_mode == CLIC_MODE_USER_PLAYERS)
		current_clic_flags = CLIC_FLAGS_PLAYERS;
	else  if(_clic_mode == CLIC_MODE_STADIUM_AND_USER_PLAYERS
	|| _clic_mode == CLIC_MODE_STADIUM_USER_PLAYERS_AND_PWB
	|| _clic_mode == CLIC_MODE_STADIUM_USER_PLAYERS_AND_TWB_CONTROLLED_PLAYER
	|| _clic_mode == CLIC_MODE_STADIUM_USER_PLAYERS_NO_USER_CONTROLLED_PLAYER)
		current_clic_flags = CLIC_FLAGS_FIELD | CLIC_FLAGS_GOALS | CLIC_FLAGS_PLAYERS;
	else  if(_clic_mode == CLIC_MODE_PWB)
		current_clic_flags = CLIC_FLAGS_PLAYERS;
	else  if(_clic_mode == CLIC_MODE_FIELD_AND_PWB)
		current_clic_flags = CLIC_FLAGS_PLAYERS | CLIC_FLAGS_FIELD;
	
	clic_mode = _clic_mode;
}

public virtual void setClicCollidersEnabled(bool _enabled){
	PlayerControl owner_p= null;
	PlayerControl player =null;
	
	// Outside the in-game app state nothing is toggled, so a raycast hits only colliders that are
	// already enabled.
	if(matchControl.app_state != MatchControl.APP_STATE_INGAME)	return;

	if(clic_mode == CLIC_MODE_FIELD
	|| clic_mode == CLIC_MODE_STADIUM_AND_USER_PLAYERS
	|| clic_mode == CLIC_MODE_STADIUM_USER_PLAYERS_AND_PWB
	|| clic_mode == CLIC_MODE_STADIUM_USER_PLAYERS_NO_USER_CONTROLLED_PLAYER
	|| clic_mode == CLIC_MODE_STADIUM_USER_PLAYERS_AND_TWB_CONTROLLED_PLAYER
	|| clic_mode == CLIC_MODE_FIELD_AND_PWB)
		matchControl.field_collider.enabled = _enabled;

	// Only the goal of the team without the ball is enabled; with team_with_ball 0 this is
	// marco_collider[1]. Assumes team_with_ball is 0 or 1.
	if(clic_mode == CLIC_MODE_GOALS
	|| clic_mode == CLIC_MODE_STADIUM_AND_USER_PLAYERS
	|| clic_mode == CLIC_MODE_STADIUM_USER_PLAYERS_AND_PWB
	|| clic_mode == CLIC_MODE_STADIUM_USER_PLAYERS_NO_USER_CONTROLLED_PLAYER
	|| clic_mode == CLIC_MODE_STADIUM_USER_PLAYERS_AND_TWB_CONTROLLED_PLAYER)
		matchControl.marco_collider[1- matchControl.team_with_ball].enabled = _enabled;
	
	if(clic_mode == CLIC_MODE_USER_PLAYERS
	|| clic_mode == CLIC_MODE_STADIUM_AND_USER_PLAYERS
	|| clic_mode == CLIC_MODE_STADIUM_USER_PLAYERS_AND_PWB
	|| clic_mode == CLIC_MODE_STADIUM_USER_PLAYERS_NO_USER_CONTROLLED_PLAYER
	|| clic_mode == CLIC_MODE_STADIUM_USER_PLAYERS_AND_TWB_CONTROLLED_PLAYER){

		// In the NO_USER_CONTROLLED_PLAYER mode, team 0's controlled player is left unclickable by
		// comparing its index with each candidate.
		owner_p =  matchControl.getTeamControlledPlayer(0);

		for(int t =0; t <2; t++){
			// On a team that is not AI-controlled all 11 players are clickable. On an AI team,
			// only the ball holder (or, with no holder, the controlled player of the team with the
			// ball) is clickable in the TWB mode, and only the ball holder in the PWB mode.
			if(matchControl.user_interface[t].controlled_by != UserInterface.CONTROL_AI){
				for(int p =0; p < 11; p++){
					player =  matchControl.getPlayerFromTeam(t,p);
					if(clic_mode != CLIC_MODE_STADIUM_USER_PLAYERS_NO_USER_CONTROLLED_PLAYER || owner_p.index != player.index){
						player.setClicEnabled(_enabled);
					}
				}
			}
			else if(clic_mode == CLIC_MODE_STADIUM_USER_PLAYERS_AND_TWB_CONTROLLED_PLAYER){
				if(t == matchControl.team_with_ball){
					if(matchControl.player_with_ball != -1){
						matchControl.getPlayerWithBallControl().setClicEnabled(_enabled);
					}
					else	matchControl.getTeamWithBallControlledPlayer().setClicEnabled(_enabled);
				}
			}
			else if(clic_mode == CLIC_MODE_STADIUM_USER_PLAYERS_AND_PWB
				 && t == matchControl.team_with_ball
				 && matchControl.player_with_ball != -1) {
				matchControl.getPlayerWithBallControl().setClicEnabled(_enabled);
			}
		}
	}
	
	// player_with_ball of -1 means nobody holds the ball, so nothing is enabled.
	if(clic_mode == CLIC_MODE_PWB || clic_mode == CLIC_MODE_FIELD_AND_PWB)
		if(matchControl.player_with_ball != -1) matchControl.getPlayerWithBallControl().setClicEnabled(_enabled);
}

public virtual bool  calcRaycastFromMousePos(){
	// Clicks that land on the in-game pause button never reach the raycast.
	if(clickIsOverPauseButton(Input.mousePosition))	return false;	//avoids clic into menu region from game region :)	
	return calcRaycastFromInputPos(Input.mousePosition);		
}


//////Raycast from Input
//devuelve true o false if some collider was touched
public virtual bool calcRaycastFromInputPos(Vector3 _input_pos) {
	 return calcRaycastFromInputPos(_input_pos, Camera.main);
}

public virtual bool calcRaycastFromInputPos(Vector3 _input_pos, Camera _cam){
	Ray ray = new Ray();
	RaycastHit hit = new RaycastHit();
	bool ret = false;
	Transform clicked_transf = null;
	
	ray = _cam.ScreenPointToRay(_input_pos);
	
	clicked_collider = null;
	clicked_player = null;
	// Colliders are enabled only for this one cast and disabled right after, hit or miss; both
	// calls must stay paired around the raycast.
	setClicCollidersEnabled(true);
	
	// On a miss, clicked_collider and clicked_player stay null while clic_position3D keeps its
	// previous value.
	if(Physics.Raycast(ray, out hit, Mathf.Infinity, current_clic_flags)){
	 	clic_position3D = hit.point;
		clicked_collider =  hit.collider;
		
		if(clicked_collider != null){
			// clicked_player is set only for the players layer, so field and goal hits leave it
			// null.
			if(clicked_collider.gameObject.layer == CLIC_LAYER_PLAYERS)	clicked_player = (PlayerControl)hit.collider.gameObject.GetComponent(typeof(PlayerControl));
		}
		
		ret = true;
	}
	
	setClicCollidersEnabled(false);
	
	return ret;
}

public virtual bool clickedOrTouchedOnGoal(){
	return clicked_collider != null ? clicked_collider.gameObject.layer == CLIC_LAYER_GOALS : false;
}

public virtual bool clickedOrTouchedOnPlayer(){
	return clicked_player != null;
}

public virtual bool clickedOrTouchedOnField(){
	return clicked_collider != null ? clicked_collider.gameObject.layer == CLIC_LAYER_FIELD : false;
}

//activada cuando update y mousedown
public virtual void  startScroll(){
	var m_pos = new Vector3();
	
	m_pos =	ScreenUtils.getMousePositionScreenCoordinates();		
	// Repeated calls while scrolling is armed do nothing, so the last position and intention are
	// reset only on the first call after endScroll.
	if(!clic_to_scroll_enabled){
		last_scroll_pos.Set(m_pos.x, m_pos.y);
		scroll_intention.x =0;
		scroll_intention.y=0;
		clic_to_scroll_enabled=true;
	}
}

public virtual void endScroll(){
	clic_to_scroll_enabled = false;
}

//lo ideal es llamarlo justo antes de  leer el scroll intention, o eso o mover el scroll tb aqui
public virtual void  updateScrollingIntention(){
	if(!clic_to_scroll_enabled)	return;
		
	current_scroll_pos.x = Input.mousePosition.x;
	// Input.mousePosition has its origin at the bottom-left, so y is flipped to a top-left origin;
	// at height 1080, mouse y 1000 becomes 80.
	current_scroll_pos.y = Screen.height - Input.mousePosition.y;
	
	// On the frame the button goes down, the last position is set to the current one, so the
	// intention is 0 rather than a jump from an old position.
	if(mouseJustDown())	{
		debug_down_count ++;
		last_scroll_pos.x = current_scroll_pos.x;
		last_scroll_pos.y = current_scroll_pos.y;
		
	}
	
	// The intention is the movement since the previous call; last (100,200) and current (130,180)
	// give (30,-20).
	scroll_intention.y = current_scroll_pos.y - last_scroll_pos.y;
	scroll_intention.x = current_scroll_pos.x - last_scroll_pos.x;
	
	last_scroll_pos.Set(current_scroll_pos.x, current_scroll_pos.y);
}



////////////////////////////////////////////////////////////////////////
////// COMPATIBILITY IN MOBILE MODE (TOUCH)
////////////////////////////////////////////////////////////////////////
public virtual bool mouseJustDown(){
	return Input.GetMouseButtonDown(0);
}
public static bool mouseButtonJustDown(){
	return Input.GetMouseButtonDown(0);
}

public static bool mouseButtonDown(){
	return Input.GetMouseButton(0);
}

public static Vector3 getMousePosition(){
	return Input.mousePosition; 
}

//tests if clic/touch pos coincides with pause button pos
public virtual bool clickIsOverPauseButton(Vector3 clic_pos){
	// The pause button rect is in GUI coordinates, so y is flipped before the test, which applies
	// only during MATCH_PHASE_INGAME.
	return matchControl.match_phase == MatchControl.MATCH_PHASE_INGAME
	&& matchControl.gameControl.ingame_options_button.render_rect.Contains(new Vector2(clic_pos.x, Screen.height - clic_pos.y))? true: false;
}

}
