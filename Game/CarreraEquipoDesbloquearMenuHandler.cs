using UnityEngine;

[System.Serializable]
public class CarreraEquipoDesbloquearMenuHandler : CarreraEquipoCambiarMenuHandler {
	
	// Lista de equipos disponibles para jugar con el nivel de habilidad enviado por carrera
	public int[] available_teams;
	
	public int selected_team_list_index;
	
	
	/// <summary>
	/// Collects the indices of teams at exactly _level that the career has not unlocked yet.
	/// unlocked_teams is read with the same index, so it needs at least as many entries as
	/// Teams.team_level.
	/// </summary>
	public virtual  void  findAvailableTeams ( int _level  ){
		var i = 0;
		
		var temp = new UnityScript.Lang.Array();
		for ( i = 0; i < Teams.team_level.Length; i++ )
		{
			if ( Teams.team_level[ i ] == _level && !matchControl.carrera.unlocked_teams[i] )
				temp.Add( i );
		}
		available_teams = temp.ToBuiltin( typeof( int ) ) as int[];
		selected_team_list_index = 0;
		
		// If no team matches, the list is empty and this index throws, so callers must only ask
		// for a level that still has a locked team.
		current_team = available_teams[0];
		// Teniendo el equipo
		
	}
	
	// Para el caso de incluir sólo un equipo en no liberados
	public virtual  void  setAvailableTeams ( int[] _teams  ){
		// Keeps the caller's array itself, so later changes to it show up in the menu. It must
		// hold at least one team.
		available_teams = _teams;
		selected_team_list_index = 0;
		
		current_team = available_teams[0];
		// Teniendo el equipo
	}
	
	// Realizar modificaciones respecto a la selección del equipo principal
	public override  void  selectStartTeam (){
		
		// En este caso seleccionar el primer equipo de la lista
		current_team = available_teams[0];
		
	}
	
	public  override void  updateTeamDataAndLogo (){
		
		base.updateTeamLogo();
		// Dejarlos en vacio y desbloquear el team con imagenes en lugar de las cadenas actuales
		str_team_level = "";
		str_team_unlock_info = "";
	}
	
	public override  void  updateShowTeamLock (){
		// En este caso el candado no se debe mostrar
		show_team_locked = false;
	}
	
	// Teniendo la lista de equipos, encuentra el equipo y la liga de ese logo
	// -> Anterior
	public override  void  teamSub (){
		// Steps back and wraps from the first entry to the last, e.g. 0 → Length - 1.
		selected_team_list_index--;
		if ( selected_team_list_index < 0 )
			selected_team_list_index = available_teams.Length - 1;
		current_team = available_teams[ selected_team_list_index ];

		// Obtener la liga a la cual pertenece el equipo
		current_league = League.getLeagueIdFromTeam( current_team );
		// Cargar textura al Mesh
		updateLeagueLogo();
		
		
		// Actualizar los datos de lae equipo,
		// Aquí incluye el logo y la información, ya que de estos dos se obtiene el equipo y el nivel
		updateTeamDataAndLogo();
		
		// Mostrar o no el candado del equipo seleccionado
		updateShowTeamLock();
	}
	
	public override  void  teamAdd (){
		selected_team_list_index++;
		// Wraps past the last entry back to 0. The == test only works while the index stays within
		// range.
		if ( selected_team_list_index == available_teams.Length )
			selected_team_list_index = 0;
		current_team = available_teams[ selected_team_list_index ];
		
		// Obtener la liga a la cual pertenece el equipo
		current_league = League.getLeagueIdFromTeam( current_team );
		// Cargar textura al Mesh
		updateLeagueLogo();
		// Actualizar los datos de lae equipo,
		// Aquí incluye el logo y la información, ya que de estos dos se obtiene el equipo y el nivel
		updateTeamDataAndLogo();
		
		// Mostrar o no el candado del equipo seleccionado
		updateShowTeamLock();
		
	}
	
	public override  void  drawLeague (){
		// En este caso no se necesita mostrar la liga
	}
	
}
