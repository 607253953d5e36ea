using UnityEngine;

[System.Serializable]
public class CarreraEquipoCambiarMenuHandler : MonoBehaviour {

 
	
	public Texture locked_team_texture;
	public Texture back_texture;
	
	public int current_league;
	
	public int current_team;
	public int current_team_league_index;
	
	public Rect league_logo_draw_rect;
	public Rect league_name_draw_rect;
	public Rect team_logo_draw_rect;
	public Rect team_name_draw_rect;
	public Rect team_level_draw_rect;
	public Rect team_unlock_info_draw_rect;
	public Rect team_back_rect;
	public Rect league_back_rect;
	
	// Texto equipo
	public string str_team_level;
	public string str_team_unlock_info;
	
	// Texturas con los logos
	public Texture2D league_logo;
	public Texture2D team_logo;
	
	// Los materiales contienen las texturas
	public Material[] tlogo_materials;
	public Material[] llogo_materials;
	
	// Los datos del logo
	public League current_league_data;
	
	public int gui_depth = 0;
	
	// Flag para mostrar las texturas del menu de carrera
	public bool is_enabled = true;
	
	public bool show_team_locked = false;
	
	//******************************************************
	//   Centro de la pantalla: LOGO  & NOMBRE EQUIPO
	//******************************************************
	public float LEAGUE_LOGO_SIZE;
	public float TEAM_LOGO_SIZE;
	
	//********************************************************
	//  No siempre se necesitan  los mismos datos en el menu
	//********************************************************
	// Controla el display de imagenes sobrepuestas al menu click de carrera
	// y la coloracion del menu
	public int show_mode;
	// 0: Modo General: Mostar cualquier equipo
	public  static int SHOW_MODE_GENERAL = 0;
	// 1: Modo Friendly: Sólo mostrar equipos desbloqueados y equipo para enfrentar
	public static int SHOW_MODE_FRIENDLY_RIVAL_TEAM = 1;
	// 2: Modo Carrera: Mostrar equipo por equipo en orden
	public static int SHOW_MODE_CARRERA = 2;
	// 3: Modo Carrera: Crear Jugador
	public static int SHOW_MODE_CARRERA_CREATE_PLAYER = 3;
	// 4: Modo Latam2015
	public static int SHOW_MODE_LATAM2015 = 4;
	// 5: Modo Qualifiers 2018
	public static int SHOW_MODE_QUALIFIERS2018 = 5;
	
	// Script de control del partido
	protected MatchControl matchControl;
	protected Teams team_stats;

	//******************************************************
	//   Renderizador de logos
	//******************************************************
	public SelectTeamLogoRendererControl logo_renderer;
	public SelectTeamLogoRendererControl league_logo_renderer;
	
	public Camera logo_cam;

	// Use this for initialization
	public virtual void  Awake (){
		// Requires MatchControl on the main camera and Teams on the same object. Start and every
		// other method depend on these references.
		matchControl = (Camera.main.GetComponent(typeof(MatchControl)) as MatchControl);
		team_stats = (matchControl.gameObject.GetComponent(typeof(Teams)) as Teams);
		
		// The renderers and the camera are made here rather than in Start so they exist when Start
		// places the logo meshes.
		createSelectTeamLeagueLogoRenderer();
		createSelectTeamLogoRenderer();
		createSelectTeamLogoCam();
	}
	
	// Use this for initialization
	public virtual void  Start (){
		
		// En este caso se selecciona el equipo que el usuario usa para jugar
		selectStartTeam();
		
		// Búsqueda de datos para la liga
		current_league = League.getLeagueIdFromTeam ( current_team );
		// Luego Liga -> Equipo
		current_team_league_index = League.getTeamIndexInLeague( current_league , current_team );
		
		// selectFirstTeamFromLeague and teamAdd/teamSub read team_list from this data, so it must
		// be refreshed whenever current_league changes.
		updateCurrentLeagueData( );
		
		createDrawRects();
		
		// Both material arrays must exist before updateLeagueLogo and updateTeamDataAndLogo fill
		// them.
		createLogoMaterials();
		createLeagueLogoMaterials();
		updateLeagueLogo();
		updateTeamDataAndLogo();
		
		// The draw rects must exist before the meshes are placed, so createDrawRects has to run
		// first.
		logo_renderer.locateMeshLogo( team_logo_draw_rect);
		league_logo_renderer.locateMeshLogo( league_logo_draw_rect );
		
	}
	
	public virtual void  createDrawRects (){
		
		
		var font_height = 0f;
		
		// Variable para posicionar las fuentes
		var font_pos = new Vector2();
		
		//*********************************************
		//   Cálculos en la pantalla
		//*********************************************
		// El botón central tiene la imagen de referencia
		font_pos = matchControl.default_white_center_style.CalcSize( new GUIContent ( LanguageHandler.ClockTestString ) );
		
		// Zero width and a center-aligned style center the league name on x. Example: 1280x720
		// screen at scale 1 gives x = 640 + 265 = 905, with the row's vertical middle at 360 - 170
		// = 190.
		league_name_draw_rect = new Rect (0.5f * Screen.width + 265 * matchControl.gameControl.getScreenScale(), 0.5f * Screen.height + -170 * matchControl.gameControl.getScreenScale() -font_pos.y/2f, 0, font_pos.y); // Ancho cero -> Utilizar alineado de texto al  centro
		// The logo is centered over the name and sits 30 scaled units above it. Example: size 100
		// at scale 1 gives x = 905 - 50 = 855, y = name.y - 130, 100x100.
		league_logo_draw_rect = new Rect (league_name_draw_rect.x - 0.5f * LEAGUE_LOGO_SIZE * matchControl.gameControl.getScreenScale(), (league_name_draw_rect.y - (30 + LEAGUE_LOGO_SIZE) * matchControl.gameControl.getScreenScale()), LEAGUE_LOGO_SIZE * matchControl.gameControl.getScreenScale(), LEAGUE_LOGO_SIZE * matchControl.gameControl.getScreenScale());
		
		// Row pitch for the lines below the team name is the test string's height plus 12 scaled
		// units of spacing.
		font_height = matchControl.default_white_center_style.CalcSize( new GUIContent ( LanguageHandler.ClockTestString ) ).y +12 * matchControl.gameControl.getScreenScale();
		
		// Zero height, unlike the league name, so createBackRects does not grow the team box for
		// this text.
		team_name_draw_rect = new Rect (league_name_draw_rect.x, 0.5f * Screen.height + 100 * matchControl.gameControl.getScreenScale() , 0, 0);// Ancho cero -> Utilizar alineado de texto al  centro
		
		team_level_draw_rect = new Rect (team_name_draw_rect.x, team_name_draw_rect.y + font_height, 0, 0);
		team_unlock_info_draw_rect = new Rect (team_name_draw_rect.x, team_name_draw_rect.y + 2*font_height, 0, 0);
		
		team_logo_draw_rect = new Rect (team_name_draw_rect.x - 0.5f * TEAM_LOGO_SIZE * matchControl.gameControl.getScreenScale(), (team_name_draw_rect.y - (30 + TEAM_LOGO_SIZE) * matchControl.gameControl.getScreenScale()), TEAM_LOGO_SIZE * matchControl.gameControl.getScreenScale(), TEAM_LOGO_SIZE * matchControl.gameControl.getScreenScale());
		
		createBackRects();
		
	}
	
	public virtual void  createBackRects (){
		
		
		
		// Box four logos wide, centered on the logo's center. Example: logo x 855, width 100 gives
		// box x = 855 + 50 - 200 = 705, width 400. It starts a quarter logo above the logo and is
		// tall enough to include the league name.
		league_back_rect = new Rect (
			league_logo_draw_rect.x + 0.5f*league_logo_draw_rect.width -  
				2*league_logo_draw_rect.width, 
			
			league_logo_draw_rect.y - 0.25f*league_logo_draw_rect.height,
			
			
			4*league_logo_draw_rect.width , 
			
			2.2f*league_logo_draw_rect.height 
				+  1.4f * league_name_draw_rect.height   
		);
		
		
		// Same horizontal centering as the league box, but it starts only 0.1 logo above the logo
		// and has a fixed height of 1.85 logos.
		team_back_rect = new Rect (
			
			team_logo_draw_rect.x + 0.5f*team_logo_draw_rect.width -  
				2*team_logo_draw_rect.width, 
				
				team_logo_draw_rect.y - 0.1f*team_logo_draw_rect.height,
			
			4*team_logo_draw_rect.width , 
			
			1.85f*team_logo_draw_rect.height 
			);
		
	}
	
	
	// Realizar modificaciones respecto a la selección del equipo principal
	public virtual void  selectStartTeam (){
		
		// Carrera
		if (matchControl.gameControl.game_mode == GameControl.GAME_MODE_LATAM2015)
			current_team = Teams.TEAM_LATAM2015_BOLIVIA;	
		else if (matchControl.gameControl.game_mode == GameControl.GAME_MODE_QUALIFIERS2018)
			current_team = matchControl.qualifiers2018.user_team;
		else if (matchControl.gameControl.game_mode == GameControl.GAME_MODE_CARRERA)
			current_team = matchControl.user_character.team;
		else if (show_mode == SHOW_MODE_FRIENDLY_RIVAL_TEAM)
			current_team = matchControl.gameControl.team_id[1];
		// Equipo por defecto, pero se puede cambiar a elección
		else
			current_team = matchControl.gameControl.team_id[0];
		
	}
	
	public virtual void  createSelectTeamLogoRenderer (){
		logo_renderer = (
			Instantiate( 
						matchControl.gameControl.prefab_select_team_logo_renderer )
			as GameObject
			).GetComponent( typeof( SelectTeamLogoRendererControl ) ) as SelectTeamLogoRendererControl;
	}
	
	public virtual void  createSelectTeamLeagueLogoRenderer (){
		league_logo_renderer = (
			Instantiate( 
						matchControl.gameControl.prefab_select_team_logo_renderer )
			as GameObject
			).GetComponent( typeof( SelectTeamLogoRendererControl ) ) as SelectTeamLogoRendererControl;
	}
	
	public virtual void  createSelectTeamLogoCam (){
		
		logo_cam = (
			Instantiate( 
						matchControl.gameControl.prefab_select_team_logo_cam )
			as GameObject
			).GetComponent( typeof( Camera ) ) as Camera;
	}
	
	public virtual void  createLogoMaterials (){
		// Five slots, filled in the same order as llogo_materials. Only slot 0 uses a different
		// shape background shader. Shader.Find only finds shaders that are included in the build.
		tlogo_materials = new Material[5];
		tlogo_materials[0] = new Material ( Shader.Find ("SupremeStriker/Editor/LogoShapedBackgroundGUI"));
		
		tlogo_materials[1] = new Material ( Shader.Find ("SupremeStriker/Mobile/ColorMap4ChGUI"));
		tlogo_materials[2] = new Material ( Shader.Find ("SupremeStriker/Mobile/ColorMap4ChGUI"));
		tlogo_materials[3] = new Material ( Shader.Find ("SupremeStriker/Mobile/ColorMapGUI"));
		
		
		tlogo_materials[4] = new Material ( Shader.Find ("Mobile/Transparent/Vertex Color 4"));
		// Slot 4 is tinted mid grey.
		tlogo_materials[4].color = new Color ( 0.5f, 0.5f, 0.5f,1 );
	}
	
	public virtual void  createLeagueLogoMaterials (){
		llogo_materials = new Material[5];
		llogo_materials[0] = new Material ( Shader.Find ("SupremeStriker/Editor/LogoShapedBackground"));
		
		llogo_materials[1] = new Material ( Shader.Find ("SupremeStriker/Mobile/ColorMap4ChGUI"));
		llogo_materials[2] = new Material ( Shader.Find ("SupremeStriker/Mobile/ColorMap4ChGUI"));
		llogo_materials[3] = new Material ( Shader.Find ("SupremeStriker/Mobile/ColorMapGUI"));

		llogo_materials[4] = new Material ( Shader.Find ("Mobile/Transparent/Vertex Color 4"));
		llogo_materials[4].color = new Color ( 0.5f, 0.5f, 0.5f,1 );
	}
	
	public virtual void  updateLeagueLogo (){
		LogoData logo = null;
		
		// Algoritmo -> logo data
		logo = League.getLeagueLogoData( current_league );
		
		// Textura en vacío para empezar
		team_logo = (Resources.Load("Textures/void") as Texture2D);
		
		// Estos son los métodos
		LogoData.loadBackgroundTexture( llogo_materials, logo, false );
		LogoData.loadShapeTexture( llogo_materials, logo, false );
		LogoData.loadCrestTexture( llogo_materials, logo, false );
		LogoData.loadEmblemOrTypeTexture( llogo_materials, logo, false );
		LogoData.loadPictureTexture( llogo_materials, logo, false );
		// Cargar los arreglos de color al shader
		LogoData.loadBackgroundColors( llogo_materials, logo, false );
		LogoData.loadShapeColors( llogo_materials, logo, false );
		LogoData.loadCrestColors( llogo_materials, logo, false );
		LogoData.loadEmblemOrTypeColors( llogo_materials, logo, false );
		
		// The league renderer is null-checked here, but the team renderer is not.
		if( league_logo_renderer != null)
			league_logo_renderer.mesh_renderer.materials = llogo_materials;
	}
	
	public virtual void  updateTeamDataAndLogo (){
		updateTeamLogo();
		
		str_team_level = " Nivel: " + Teams.team_level[ current_team ];
		// Mensaje si el equipo no está disponible
		if ( !currentTeamIsAvailable() )
		{
			// The message is assigned only when the team is unavailable. Otherwise the previous
			// text stays.
			if (show_mode == SHOW_MODE_GENERAL || show_mode == SHOW_MODE_LATAM2015 || show_mode == SHOW_MODE_QUALIFIERS2018) // latam 2015
			{
				if (current_league == League.LATAM2015)
				{
					// Other LATAM2015 teams leave the previous text unchanged.
					if(current_team == Teams.TEAM_LATAM2015_BRASIL || current_team == Teams.TEAM_LATAM2015_ARGENTINA)
						str_team_unlock_info = "Supera el\n'Torneo Clasificación'\n'Moderado'\npara desbloquear";
					else if(current_team == Teams.TEAM_LATAM2015_CHILE)
						str_team_unlock_info = "Supera el\n'Torneo Clasificación'\n'Fácil'\npara desbloquear";
					else if(current_team == Teams.TEAM_LATAM2015_URUGUAY)
						str_team_unlock_info = "Supera el\n'Torneo Clasificación'\n'Muy Fácil'\npara desbloquear";
				}
				else if(current_league == League.ARGENTINA)
					str_team_unlock_info = "Supera\nla 'Liga Colombiana' o\nla 'Liga Ecuatoriana'\npara desbloquear";
				else
					str_team_unlock_info = "Desbloquea este equipo\nen modo 'Carrera'";
			}
			else if(show_mode == SHOW_MODE_FRIENDLY_RIVAL_TEAM)
				str_team_unlock_info = "Para enfrentar este equipo\ndesbloquea cualquier equipo de\nesta liga en modo 'Carrera'";
			else
				str_team_unlock_info = "Gana campeonatos\npara desbloquear";
		}
	}
	
	//maneja el tipo de bandera que se mostrar en el logo
	public virtual void  updateTeamLogo (){
		LogoData logo = null;
		
		// Algoritmo -> logo data
		logo = Teams.getTeamLogoData( current_team );
		
		// Textura en vacío para empezar
		team_logo = (Resources.Load("Textures/void") as Texture2D);
		
		// Estos son los métodos
		LogoData.loadBackgroundTexture( tlogo_materials, logo , false);
		LogoData.loadShapeTexture( tlogo_materials, logo, false );
		LogoData.loadCrestTexture( tlogo_materials, logo, false );
		LogoData.loadEmblemOrTypeTexture( tlogo_materials, logo, false );
		LogoData.loadPictureTexture( tlogo_materials, logo, false);
		// Cargar los arreglos de color al shader
		LogoData.loadBackgroundColors( tlogo_materials, logo,false );
		LogoData.loadShapeColors( tlogo_materials, logo,false );
		LogoData.loadCrestColors( tlogo_materials, logo,false );
		LogoData.loadEmblemOrTypeColors( tlogo_materials, logo, false );
		
		
		// The whole array is assigned at once, so the renderer picks up all five slots together.
		logo_renderer.mesh_renderer.materials = tlogo_materials;
	}
	
	public virtual void  updateShowTeamLock (){
		// Validación del equipo actual
		show_team_locked = !currentTeamIsAvailable( );
	}
	
	//verifica si el equipo ya fue desbloqueado
	public virtual bool  currentTeamIsAvailable (){
		// latam 2015
		if ( show_mode == SHOW_MODE_LATAM2015 || show_mode == SHOW_MODE_QUALIFIERS2018)
			return currentTeamIsUnlocked();
		
		// In every other show mode, every team counts as available.
		return true;
	}
	
	// las ligas y los equipos desbloqueados (FriendlyUnlockedLeagues, FriendlyUnlockedTeams)
	public virtual bool  currentTeamIsUnlocked (){
		// In LATAM2015 only these four teams have an unlock flag. Every other team in that league
		// counts as unlocked.
		if ( current_league == League.LATAM2015 )
			return ( current_team == Teams.TEAM_LATAM2015_BRASIL ||
			current_team == Teams.TEAM_LATAM2015_ARGENTINA ||
			current_team == Teams.TEAM_LATAM2015_CHILE ||
			current_team == Teams.TEAM_LATAM2015_URUGUAY )
			? FriendlyUnlockedTeams.friendly_unlocked_teams[ current_team ]
			: true;
		
		// Colombia and Ecuador are always open. Any other league uses its per-league flag, indexed
		// by league id.
		if ( current_league != League.COLOMBIA && current_league != League.ECUADOR )
			return FriendlyUnlockedLeagues.friendly_unlocked_leagues[ current_league ];
		
		return true;
	}
	
	// Actualizar el texto de la pestaña
	public virtual void  OnGUI (){
		
		// depth
		GUI.depth = gui_depth;
		
		// Caja equipo seleccionado
		drawBackRects();
		
		// Master logos
		drawLogos();
		
		drawLeague();
		
		drawTeam();
		
	}
	
	public virtual void  drawBackRects (){
		GUI.DrawTexture( team_back_rect , back_texture );
		GUI.DrawTexture( league_back_rect , back_texture );
	}
	
	public virtual void  drawLogos (){
		
		if(logo_cam == null)
			return;
		
		// Render shaders on template
		if (Event.current.type == EventType.Repaint)
		{
			// Luz ambiente invariable contra demasiados superlights
			RenderSettings.ambientLight = Color.white;
			// Render camera
			logo_cam.Render();
			// Restores the match default rather than the value that was set before this call.
			RenderSettings.ambientLight = MatchControl.DEFAULT_AMBIENT_LIGHT;
		}
		
	}
	
	public virtual void  drawLeague (){
		
		GUI.Label( league_name_draw_rect , LanguageHandler.league_names[current_league] , matchControl.default_white_center_style );
		
	}
	
	//Visualiza los datos del equipo
	public virtual void  drawTeam (){
		
		// Imagen
		if(show_team_locked)
			drawLockedTexture();
		
		GUI.Label( team_name_draw_rect , Teams.team_names[current_team] , matchControl.default_white_center_style );
		
		GUI.Label( team_level_draw_rect , str_team_level , matchControl.default_white_center_style );
		
	}
	
	public virtual void  drawLockedTexture (){
		GUI.DrawTexture( team_logo_draw_rect, locked_team_texture );
	}
	
	public virtual void  setShowMode ( int _mode  ){
		show_mode = _mode;
	}
	
	public virtual void  setEnabled (   bool _e  ){
		is_enabled = _e;
	}
	
	// Métodos para trabajar imagenes de equipo-------------------------
	public virtual void  ligaSub (){
		
		var lastLeague = current_league;
		
		current_league--;
		if ( current_league < 0 )
			current_league = League.LEAGUE_COUNT - 1;
		
		// Needs at least one league for which isAvailableLeague is true, otherwise this loop never
		// ends. If only the current league is available, the loop returns to it and nothing below
		// is refreshed.
		while(!isAvailableLeague(current_league))
		{
			// Repetir este ciclo hasta llegar a un valor no considerado
			current_league--;
			if ( current_league < 0 )
				current_league = League.LEAGUE_COUNT - 1;
		}
		
		// Obtener los datos del logo ( La función determina la tabla)
		if(lastLeague != current_league)
		{
			// Order matters: league data first, because selecting the first team reads its
			// team_list.
			updateCurrentLeagueData();
			// Equipo 0
			selectFirstTeamFromLeague();
			// Cargar textura al Mesh
			updateLeagueLogo();
			updateTeamDataAndLogo();
			updateShowTeamLock();
		}
	}
	
	public virtual void  ligaAdd (){
		
		var lastLeague = current_league;
		
		current_league++;
		if ( current_league == League.LEAGUE_COUNT )
			current_league = 0;
			
		// Same wrap-around search as ligaSub, moving forward. With LEAGUE_COUNT 6, league 5 goes
		// to 0.
		while(!isAvailableLeague(current_league))
		{
			// Repetir este ciclo hasta llegar a un valor no considerado
			current_league++;
			if ( current_league == League.LEAGUE_COUNT )
				current_league = 0;
		}
		
		// Obtener los datos del logo ( La función determina la tabla)
		if(lastLeague != current_league)
		{
			updateCurrentLeagueData();
			// Equipo 0
			selectFirstTeamFromLeague();
			
			// Cargar textura al Mesh
			updateLeagueLogo();
			updateTeamDataAndLogo();
			updateShowTeamLock();
		}
	}
	
	public virtual bool  isAvailableLeague (   int _league  ){
		
		// LATAM2015 is hidden in career mode. In Qualifiers 2018, the QF_LATAM sub-mode shows only
		// LATAM2015 and every other sub-mode hides it.
		if(matchControl.gameControl.game_mode == GameControl.GAME_MODE_CARRERA && _league == League.LATAM2015)
			return false;
		else if(matchControl.gameControl.game_mode == GameControl.GAME_MODE_QUALIFIERS2018)
		{
			if(matchControl.gameControl.sub_game_mode == GameControl.SUB_GAME_MODE_QF_LATAM_2018 && _league != League.LATAM2015)
				return false;
			else if(matchControl.gameControl.sub_game_mode != GameControl.SUB_GAME_MODE_QF_LATAM_2018 && _league == League.LATAM2015)
				return false;
		}
		
		return true;
	}
	
	//método que actualiza los datos de la liga actual
	public virtual void  updateCurrentLeagueData ( ){
		current_league_data = League.getLeague( current_league );
	}

	public virtual void  selectFirstTeamFromLeague (){
		current_team_league_index = 0;
		// team_list must not be empty, or this indexing fails.
		current_team = current_league_data.team_list[ current_team_league_index ];
	}
	
	public virtual void  teamSub (){
		current_team_league_index--;
		// Wraps to the last team. Example: with 4 teams, index 0 becomes 3.
		if ( current_team_league_index < 0 )
			current_team_league_index = current_league_data.team_list.Length - 1;
		current_team = current_league_data.team_list[ current_team_league_index ];
		
		// Actualizar los datos de lae equipo,
		// Aquí incluye el logo y la información, ya que de estos dos se obtiene el equipo y el nivel
		updateTeamDataAndLogo();
		
		// Mostrar o no el candado del equipo seleccionado
		updateShowTeamLock();
	}
	
	public virtual void  teamAdd (){
		current_team_league_index++;
		// Wraps back to the first team. Example: with 4 teams, index 3 becomes 0.
		if ( current_team_league_index >= current_league_data.team_list.Length )
			current_team_league_index = 0;
		current_team = current_league_data.team_list[ current_team_league_index ];

		// Actualizar los datos de lae equipo,
		// Aquí incluye el logo y la información, ya que de estos dos se obtiene el equipo y el nivel
		updateTeamDataAndLogo();
		
		// Mostrar o no el candado del equipo seleccionado
		updateShowTeamLock();
	}
	// Final métodos equipo----------------------------------------------
	
	public virtual void  OnApplicationQuit (){
		// Called from both quit and destroy. Nulling each reference below makes the second call do
		// nothing.
		destroyGameObjects();
	}
	
	public virtual void  OnDestroy (){
		destroyGameObjects();
	}
	
	public virtual void  destroyGameObjects (){
		
		if(logo_cam != null)
		{
			// Elimina el objeto logo
			Destroy( logo_cam.gameObject );
			logo_cam = null;
		}
		
		if(logo_renderer != null)
		{
			Destroy( logo_renderer.gameObject );
			logo_renderer = null;
		}
		
		if ( league_logo_renderer != null)
		{
			Destroy ( league_logo_renderer.gameObject );
			league_logo_renderer = null;
		}
		
	}
	// Eliminar el gameobject en OnDestroy y en la app
}
