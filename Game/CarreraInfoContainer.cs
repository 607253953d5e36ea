using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class CarreraInfoContainer : MonoBehaviour {
	
	/// <summary>
	/// Logos de participantes en el torneo seleccionado
	/// </summary>
	public Texture2D user_team_logo;
	public Texture2D[] team_logos;
	
	public bool tournament_is_unlocked = false;
	protected MatchControl matchControl;
	public bool logos_loaded = false;
	
	public virtual void  Awake (){
		// Start and the coroutine both need this reference, and Awake runs before either.
		matchControl = (Camera.main.GetComponent(typeof(MatchControl)) as MatchControl);
	}
	
	// Use this for initialization
	public virtual void  Start (){
		
		// With no current competition the unlock flag keeps its previous value.
		if(!RuntimeServices.EqualityOperator(matchControl.carrera.current_competition, null))
			tournament_is_unlocked = matchControl.carrera.isTournamentIdInWonList(matchControl.carrera.current_competition.id);
		
		//*******************************************
		// Iniciar la carga de los logos
		//*******************************************
		
		// Aumentar el loading de pantalla
		matchControl.gameControl.createLoadingIcon();
		// loadTeamLogos destroys the loading icon made just above on every exit path, right before
		// createCarreraMenu.
		StartCoroutine(loadTeamLogos());
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		
	}
	
	// Coroutine
	public virtual IEnumerator loadTeamLogos (){
		var i = 0;
		
		// Para no cargar otra vez los logos...
		if(logos_loaded)
		{
			// Eliminar el icono de loading
			matchControl.gameControl.destroyLoadingIcon();
			matchControl.gameControl.createCarreraMenu();
			yield break;
		}
		// Set before the first yield, so a later Start only reopens the menu. reload clears it.
		logos_loaded = true;
		
		// En este caso se necesita la textura del equipo principal
		user_team_logo = new Texture2D( 256, 256, TextureFormat.ARGB32, true);
		LogoData.buildLogoTexture( user_team_logo, matchControl.user_character.team, matchControl, false, false);
		
		// Yielding after each built logo spreads the texture work across frames.
		yield return null;
		
		
		// SIn torneo o en freeplay
		if(!matchControl.gameControl.has_active_tournament)
		{
			// Eliminar el icono de loading
			matchControl.gameControl.destroyLoadingIcon();
			matchControl.gameControl.createCarreraMenu();
			yield break;
		}
		
		// Cargar las texturas de los equipos que participarán
		
		// Verificar la fase del torneo
		// Si es fase de grupos cargar los equipos rivales de los grupos
		// Si es fase eliminación cargar los equipos de eliminación
		if ( needToShowGroupPhase() )
		{
			team_logos = new Texture2D[ matchControl.carrera.current_competition.group_rival_teams.Length ];
			for(i=0; i < team_logos.Length; i++)
			{
				team_logos[i] = new Texture2D( 256, 256, TextureFormat.ARGB32, true);
				LogoData.buildLogoTexture( team_logos[i], matchControl.carrera.current_competition.group_rival_teams[i], matchControl, false, false);
				// Intentar un yield en éste punto
				yield return null;
			}
		}
		else
		{
			// Hidden rivals share unknown_rival_texture, so no texture is built and no frame is
			// yielded for them.
			team_logos = new Texture2D[ matchControl.carrera.current_competition.elimination_teams.Length ];
			for(i=0; i < team_logos.Length; i++)
			{
				// Verificar si el rival debe ocultarse
				if(rivalIsUnknown(matchControl.carrera.current_competition, i))
					team_logos[i] = (Texture2D)matchControl.unknown_rival_texture;
				else
				{
					team_logos[i] = new Texture2D( 256, 256, TextureFormat.ARGB32, true);
					LogoData.buildLogoTexture( team_logos[i], matchControl.carrera.current_competition.elimination_teams[i], matchControl, false, false);
					// Intentar un yield en éste punto
					yield return null;
				}
			}
		}
		
		// Eliminar el icono de loading
		matchControl.gameControl.destroyLoadingIcon();
		matchControl.gameControl.createCarreraMenu();
	}
	
	/// <summary>
	/// Controla si se debe mostrar la fase de grupos del torneo
	/// </summary>
	/// <returns>
	/// The group phase.
	/// </returns>
	public virtual bool  needToShowGroupPhase (){
		// True for a group-only tournament, or for group-plus-elimination while it is still in the
		// group phase.
		return (
				matchControl.carrera.current_competition.estructura == Competicion.ESTRUCTURA_GRUPO 
				|| 
				(matchControl.carrera.current_competition.estructura == Competicion.ESTRUCTURA_GRUPO_ELIMINACION && matchControl.carrera.current_competition.phase == Competicion.PHASE_GRUPOS) 
				);
	}
	
	/// <summary>
	/// Determina si un rival debe ocultarse en la fase de eliminación
	/// </summary>
	/// <returns>
	/// The is unknown.
	/// </returns>
	public virtual bool  rivalIsUnknown ( Competicion tournament , int i  ){
		// Only entries after current_elimination_match are hidden, and only in the elimination
		// phase of a tournament not yet won that asks to hide them. With match 1, indices 2 onward
		// show as unknown.
		return ( 
				( tournament.estructura == Competicion.ESTRUCTURA_ELIMINACION || tournament.estructura == Competicion.ESTRUCTURA_GRUPO_ELIMINACION )
				&& tournament.phase == Competicion.PHASE_ELIMINACION
				&& !tournament_is_unlocked 
				&& tournament.hide_rivals_on_elimination 
				&& i > tournament.current_elimination_match 
			);
	}
	
	//----------------------------------
	// :::::IMPORTANTE::::::: Cuando se cancele un torneo se reasignan los valores a las texturas de los tequipos,
	// Entonces se debe reiniciar el componente colocando los valores por defecto
	// -> Por eso es importante tener esta rutina en este componente
	// No obstante, este componente es inicializado varias veces cuando se entra y esta rutina sólo es necesaria entre carreras..
	// Esto sucede al cancelar el torneo o al terminar el torneo..
	// Es mejor que la rutina la activen las clases que se requiere ejecutar la rutina, pues no todas las veces
	// el método se utiliza...
	//----------------------------------
	/// <summary>
	/// Reiniciar este componente. (Hacer cuando se desea que la carga de logos sea de nuevo)
	/// </summary>
	public virtual void  reload (){
		// Cleared first so the rerun of Start rebuilds every texture instead of taking the early
		// exit.
		logos_loaded = false;
		Start();
	}
}
