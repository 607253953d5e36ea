using UnityEngine;
using System.Collections;

// Menu principal (OnGUI): el logo del juego en logo_rect y sus botones.
// CreatePlayerDoneMenu y CheckForUpdatesHandler lo extienden; sus Start llaman do_start().
[System.Serializable]
public class MainMenuHandler : MonoBehaviour
{
	public Rect logo_rect;
	
	protected MatchControl matchControl;
	
	public virtual void Awake()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void Start()
	{
		throw new System.NotImplementedException();
	}
	
	// inicio comun de los menus: toma matchControl y prepara logo_rect
	public virtual void do_start()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void Update()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void OnGUI()
	{
		throw new System.NotImplementedException();
	}
	
	// dibuja el logo del juego
	public virtual void renderLabel()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual IEnumerator check()
	{
		throw new System.NotImplementedException();
	}
}
