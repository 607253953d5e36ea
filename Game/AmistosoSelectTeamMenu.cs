using UnityEngine;

// Menu de eleccion de equipo de un partido amistoso (GameControl.amistoso_select_team_menu01/02): el menu de
// cambiar equipo (liga -/+, equipo -/+) para uno de los dos equipos del partido. El menu01 elige el equipo del
// usuario (SHOW_MODE_GENERAL), el menu02 el rival (SHOW_MODE_FRIENDLY_RIVAL_TEAM).
// El equipo elegido queda en gameControl.team_id[ getFriendlyTeam() ].
// draw_offset_x (sin escalar) lleva el menu a su lado de la pantalla.
[System.Serializable]
public class AmistosoSelectTeamMenu : CarreraEquipoCambiarMenuHandler {
	
	public float draw_offset_x;
	
	public override void Start() {
		base.Start();
		updateShowTeamLock();
	}
	
	// 0: el equipo del usuario, 1: el rival
	public virtual int getFriendlyTeam() {
		if (show_mode == SHOW_MODE_FRIENDLY_RIVAL_TEAM)
			return 1;
		return 0;
	}
	
	public override void createDrawRects() {
		// The offset is in unscaled units; for example, draw_offset_x 100 at screen scale 1.5
		// moves every rect 150 pixels.
		float offset = draw_offset_x * matchControl.gameControl.getScreenScale();
		
		// The base rebuilds the rects, so the shift has to come after it. createBackRects runs
		// after the shift.
		base.createDrawRects();
		league_name_draw_rect.x += offset;
		league_logo_draw_rect.x += offset;
		team_name_draw_rect.x += offset;
		team_level_draw_rect.x += offset;
		team_unlock_info_draw_rect.x += offset;
		team_logo_draw_rect.x += offset;
		createBackRects();
	}
	
	public override void updateTeamDataAndLogo() {
		base.updateTeamDataAndLogo();
		// Each team change is written straight into the match's team_id slot for this menu's side.
		matchControl.gameControl.team_id[ getFriendlyTeam() ] = current_team;
	}
	
	// En amistosos se juega con las ligas y los equipos desbloqueados
	public override bool currentTeamIsAvailable() {
		return currentTeamIsUnlocked();
	}
}
