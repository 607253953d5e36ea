using UnityEngine;
using System.Collections;

// Menu principal (OnGUI): el logo del juego en logo_rect y sus botones.
// CreatePlayerDoneMenu y CheckForUpdatesHandler lo extienden; sus Start llaman do_start().
// Los botones son hijos MainMenuButton que se dibujan solos.
// logo_rect en el prefab: ancho, alto y margen superior (y) sin escalar; do_start lo pasa a pixels y lo centra.
[System.Serializable]
public class MainMenuHandler : MonoBehaviour
{
	public Rect logo_rect;
	public Texture logo_texture;
	
	protected MatchControl matchControl;
	
	public virtual void Awake()
	{
		matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
	}
	
	public virtual void Start()
	{
		do_start();
	}
	
	// inicio comun de los menus: toma matchControl y prepara logo_rect
	public virtual void do_start()
	{
		float scale;
		
		// logo_rect is scaled in place, so calling do_start twice scales it twice. Only x is
		// recomputed from the screen.
		matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
		scale = matchControl.gameControl.getScreenScale();
		logo_rect.width *= scale;
		logo_rect.height *= scale;
		logo_rect.y *= scale;
		// With a 1280-wide screen and a scaled width of 400, x is 440.
		logo_rect.x = 0.5f*Screen.width - 0.5f*logo_rect.width;
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnGUI()
	{
		renderLabel();
	}
	
	// dibuja el logo del juego
	public virtual void renderLabel()
	{
		if( logo_texture != null ) GUI.DrawTexture( logo_rect, logo_texture );
	}
	
	// el menu principal no revisa nada; CheckForUpdatesHandler revisa la version del juego
	public virtual IEnumerator check()
	{
		yield break;
	}
}
