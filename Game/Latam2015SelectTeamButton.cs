using UnityEngine;

//One team slot of a Latam2015ConfigGroup (the four children found by Latam2015ConfigGroup.Start): the team of the
//group index group_index, its name on the MainMenuButton of the same object and its logo drawn over the button
[System.Serializable]
public class Latam2015SelectTeamButton : MonoBehaviour{

	public int group_index;
	public int team;
	public Texture2D team_logo;
	
	protected MatchControl matchControl;
	protected MainMenuButton button;
	
	public virtual void Awake(){
		matchControl = Camera.main.GetComponent<MatchControl>() as MatchControl;
		button = GetComponent<MainMenuButton>() as MainMenuButton;
	}//...Awake
	
	public virtual void Start(){
		loadInfo();
	}//...Start

	//reloads the shown team from matchControl.latam2015 (called after randomizeGroup)
	public virtual void loadInfo(){
		team = matchControl.latam2015.group_rival_teams[ group_index ];
		button.button_msg = Teams.team_names[ team ];
		// The texture is created only on the first call; later reloads reuse it and
		// buildLogoTexture overwrites its pixels.
		if( team_logo == null )
			team_logo = new Texture2D( 256, 256, TextureFormat.ARGB32, true );
		LogoData.buildLogoTexture( team_logo, team, matchControl, false, false );
	}//...loadInfo
	
	//the logo on the left side of the button
	public virtual void OnGUI(){
		if( !button.has_draw_rect )
			return;
		// Nothing is drawn until the button has a draw rect. The logo is a square whose side is
		// the button height, placed at the button's left edge.
		GUI.DrawTexture( new Rect( button.draw_rect.x, button.draw_rect.y, button.draw_rect.height, button.draw_rect.height ), team_logo );
	}//...OnGUI

}//...class Latam2015SelectTeamButton
