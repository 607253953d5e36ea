/*
 * Each frame, when the Escape key (the device back button on Android) goes down, reports the
 * MainMenuButton on this same object to the main camera's GameControl as clicked; without such a
 * button nothing happens.
 */
using UnityEngine;

[System.Serializable]
public class ActivateOnDeviceBackButton : MonoBehaviour
{
	[HideInInspector]
	public MainMenuButton button;
	
	protected GameControl gameControl;
	
	public virtual void Awake()
	{
		button = transform.GetComponent<MainMenuButton>();
		
		gameControl = Camera.main.GetComponent<GameControl>();
	}
	
	public virtual void Update()
	{
		watchBackButtonPressed();
	}
	
	public virtual void watchBackButtonPressed() 
	{
		if( button != null )
		{
			if( Input.GetKeyDown(KeyCode.Escape) )
			{
				gameControl.notifyButtonClick( button );
			}
		}
	}
}
