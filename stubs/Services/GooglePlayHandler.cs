// Stand-in for the Google Play Games sign-in service: the game's wrapper that signs the player in to
// Google Play Games. Sign-in is not available here, so the service is off, as in a build without it.
// CheckConnection reads it once the game server answers (Script/CheckConnection.cs):
//   if (GooglePlayHandler.ENABLED) { if (status != STATUS_CONNECTED) createLoginProcessMsgBox(); else createTutorialOrMainMenu(); }
//   else createTutorialOrMainMenu();
// With ENABLED false the game goes straight to the tutorial or the main menu, and never opens the login
// message boxes that would wait for a sign-in that cannot happen. status stays STATUS_DISCONNECTED.
// The status values follow LoadStadiumAdvert.STATUS_*.

public class GooglePlayHandler
{
	public static bool ENABLED = false;

	public static int STATUS_DISCONNECTED = 0;
	public static int STATUS_CONNECTED = 2;

	public static int status = STATUS_DISCONNECTED;
}
