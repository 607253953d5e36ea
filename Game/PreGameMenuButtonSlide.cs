/*
 * Sets up the pre-game menu's horizontal button slide: five buttons added by index 0 to 4, each
 * MainMenuButton sized by calcSize once added, and a view row at 60% of screen height.
 */
using System;

[Serializable]
public class PreGameMenuButtonSlide : ButtonHSlide
{
	private FullscreenBackground background;

	public override void Start()
	{
		base.Start();
		background = ((FullscreenBackground)gameObject.GetComponentInChildren(typeof(FullscreenBackground)));
	}

	public override void fillButtonList()
	{
		addButton(0);
		addButton(1);
		addButton(2);
		addButton(3);
		addButton(4);
	}

	public override void addButton(MainMenuButton _button_to_add)
	{
		base.addButton(_button_to_add);
		_button_to_add.calcSize();
	}

	public override float getViewPosY()
	{
		return 0.6f * UnityEngine.Screen.height;
	}

	public override void OnGUI()
	{
		base.OnGUI();
	}
}
