// Stand-in for the AdMob ad service: the game's AdMob wrapper that shows a banner ad during cinematics and
// replays (MatchControl.showAdMobBanner / destroyAdMobBanner / OnApplicationQuit). No ad is fetched or shown
// here; the handler only keeps what the game asked for, so a run can check it.
// A plain serializable class, like in the game: GameControl holds it in a public field
// (`public AdMobHandler ad_mob_handler;`) and no script creates, adds or looks it up, so in Unity the
// serializer makes the instance of the field. Here the one who builds GameControl must set it
// (`ad_mob_handler = new AdMobHandler();`).

[System.Serializable]
public class AdMobHandler
{
	// A banner was requested at least once
	public bool banner_requested = false;
	// The banner is on screen (requested and not hidden or dropped since)
	public bool banner_visible = false;
	// The banner was released (application quit)
	public bool banner_dropped = false;

	public virtual void RequestBanner()
	{
		banner_requested = true;
		banner_visible = true;
		banner_dropped = false;
	}

	public virtual void hideBanner()
	{
		banner_visible = false;
	}

	public virtual void DropBanner()
	{
		banner_visible = false;
		banner_dropped = true;
	}
}
