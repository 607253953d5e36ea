/*
 * Team-change menu for the Latam 2015 mode. The layout shifts up, and the chosen team is read from
 * and written back to latam2015.user_team.
 */
using UnityEngine;

[System.Serializable]
public class Latam2015EquipoCambiarMenuHandler : CarreraEquipoCambiarMenuHandler{

	public override void createDrawRects(){
		base.createDrawRects();
		team_name_draw_rect.y -= 100 * matchControl.gameControl.getScreenScale();
		team_level_draw_rect.y -= 100 * matchControl.gameControl.getScreenScale();
		team_logo_draw_rect.y -= 100 * matchControl.gameControl.getScreenScale();
	}//...createDrawRects
	
	public override void selectStartTeam(){
		current_team = matchControl.latam2015.user_team;
	}//...selectStartTeam
	
	/// <summary>
	/// The base step changes current_team first, and the new value is then copied back so the
	/// mode's team stays in step.
	/// </summary>
	public override void teamSub(){
		base.teamSub();
		matchControl.latam2015.user_team = current_team;
	}//...teamSub
	
	public override void teamAdd(){
		base.teamAdd();
		matchControl.latam2015.user_team = current_team;
	}//...teamAdd
}//...class Latam2015EquipoCambiarMenuHandler
