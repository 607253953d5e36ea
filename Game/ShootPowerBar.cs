using UnityEngine;

// Shoot power bar of a team (MatchControl.shoot_power_bar, textures MatchControl.shoot_power_bar_*)
[System.Serializable]
public class ShootPowerBar
{
	private MatchControl matchControl;

	public ShootPowerBar( MatchControl _matchControl )
	{
		matchControl = _matchControl;
	}
}
