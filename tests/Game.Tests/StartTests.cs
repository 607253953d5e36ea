/*
 * Drives the program's start as a player would: start runs startProgram with a prefs file and an
 * optional server URL, shows and press search the frame's GUI records for a text, and press taps
 * the middle of the first match and then runs frames so the next screen is drawn. matchControl
 * reads the MatchControl on the main camera, and a second start with the same prefs file shows
 * which options were kept. The update test builds its own server folder from the stock one.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static FriendlyMatch;

// The program's start as Unity would run it (the scene loaded, frames run, buttons pressed), through the
// host's own setting of the server URLs.
public class StartTests
{
	static void start(string prefs, string server)
	{
		startProgram(prefs, server, 0);
	}

	/// <summary>
	/// Only the text is searched here, while press also matches texture names, so a button drawn as
	/// a texture can be pressed but not found by shows.
	/// </summary>
	static bool shows(string text)
	{
		return Engine.GuiRecords.Any(r => r.Text != null && r.Text.Contains(text));
	}

	static void press(string text)
	{
		// First throws when nothing matches, so a missing button fails the test at this line; when
		// several records match, the first one drawn is tapped.
		GuiRecord record = Engine.GuiRecords.First(r => (r.Text != null && r.Text.Contains(text)) || (r.TextureName != null && r.TextureName.Contains(text)));
		Engine.Tap(record.Rect.x + 0.5f * record.Rect.width, record.Rect.y + 0.5f * record.Rect.height);
		Engine.RunFrames(30);
	}

	static MatchControl matchControl()
	{
		return (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
	}

	[Fact]
	public void FirstStartOffersTheTutorialThenTheMainMenu()
	{
		start(newPrefsFile(), null);
		Assert.Equal(LoadStadiumAdvert.STATUS_CONNECTED, ((LoadStadiumAdvert)Camera.main.transform.parent.GetComponent(typeof(LoadStadiumAdvert))).status);
		Assert.True(shows("TUTORIAL BASICO"));
		press("CANCELAR");
		Assert.True(shows("AMISTOSO"));
		Assert.True(shows("OPCIONES"));
		Assert.Equal(0, Engine.ExceptionCount);
	}

	[Fact]
	public void WithoutServerTheNetworkErrorBoxLeadsOnToTheMainMenu()
	{
		start(prefsTutorialDone(), "file:///nonexistent-game-server/");
		Assert.True(shows(LanguageHandler.ErrorDeConexion));
		press("CONTINUAR");
		Assert.True(shows("AMISTOSO"));
		Assert.Equal(0, Engine.ExceptionCount);
	}

	[Fact]
	public void ANewerVersionOnTheServerShowsTheUpdateBox()
	{
		string server = Path.Combine(Path.GetTempPath(), "server-" + System.Guid.NewGuid().ToString("N"));
		string stock = new System.Uri(Program.ServerBase(null)).LocalPath;
		foreach (string file in Directory.GetFiles(stock, "*", SearchOption.AllDirectories))
		{
			// Each stock file is copied to the same relative path, so the copy serves the same
			// URLs as the stock server.
			string copy = Path.Combine(server, Path.GetRelativePath(stock, file));
			Directory.CreateDirectory(Path.GetDirectoryName(copy));
			File.Copy(file, copy);
		}
		// Only the copy's version.html is overwritten with "2", which leaves the stock server
		// unchanged for the other tests.
		File.WriteAllText(Path.Combine(server, "upgrade", "version.html"), "2");

		start(prefsTutorialDone(), server);
		// The expected text is read from the copied info.html, so the test follows whatever that
		// file says.
		Assert.True(shows(File.ReadAllText(Path.Combine(server, "upgrade", "info.html"))));
		Assert.False(shows("AMISTOSO"));
		press("MAS TARDE");
		Assert.True(shows("AMISTOSO"));
	}

	[Fact]
	public void OptionsAreKeptForTheNextStart()
	{
		string prefs = prefsTutorialDone();
		start(prefs, null);
		press("OPCIONES");
		MatchControl mc = matchControl();
		int focus = mc.selected_cam_focus_mode, invert = mc.selected_cam_invert, difficulty = mc.game_difficulty;
		press(LanguageHandler.camera_mode_name[focus]);
		press(invert == 1 ? LanguageHandler.CAMERA_INVERT_NO : LanguageHandler.CAMERA_INVERT_YES);
		press(LanguageHandler.game_difficulty_name[difficulty]);
		press(LanguageHandler.SONIDO_ACTIVADO);
		// One press moves the focus mode on by one and wraps to 0 past
		// FOCUS_MODE_REALTIME_SIDE_WIDE; a focus already at that last mode comes back as 0.
		Assert.Equal((focus + 1) % (CameraControl.FOCUS_MODE_REALTIME_SIDE_WIDE + 1), mc.selected_cam_focus_mode);
		// The invert setting only flips its sign: 1 becomes -1, and -1 becomes 1.
		Assert.Equal(-invert, mc.selected_cam_invert);
		Assert.False(mc.globalSoundControl.sound_enabled);
		int new_difficulty = mc.game_difficulty;
		int texture_detail = mc.texture_detail, lighting = mc.lighting_mode;
		press("toggle_RENDIMIENTO");
		press(LanguageHandler.texture_detail_name[texture_detail]);
		press(LanguageHandler.lighting_mode_name[lighting]);
		Assert.NotEqual(texture_detail, mc.texture_detail);
		Assert.NotEqual(lighting, mc.lighting_mode);
		// The values after the presses are the ones the restart must bring back.
		texture_detail = mc.texture_detail;
		lighting = mc.lighting_mode;
		press("ATRAS");
		Assert.True(shows("AMISTOSO"));

		start(prefs, null);
		// The MatchControl is looked up again because the restart sets up a new one.
		mc = matchControl();
		Assert.Equal((focus + 1) % (CameraControl.FOCUS_MODE_REALTIME_SIDE_WIDE + 1), mc.selected_cam_focus_mode);
		Assert.Equal(-invert, mc.selected_cam_invert);
		Assert.Equal(new_difficulty, mc.game_difficulty);
		Assert.False(mc.globalSoundControl.sound_enabled);
		Assert.Equal(texture_detail, mc.texture_detail);
		Assert.Equal(lighting, mc.lighting_mode);
		Assert.Equal(0, Engine.ExceptionCount);
	}

	[Fact]
	public void TheBackKeyLeavesTheOptions()
	{
		start(prefsTutorialDone(), null);
		press("OPCIONES");
		Assert.False(shows("AMISTOSO"));
		Engine.PressKey(KeyCode.Escape);
		Engine.RunFrames(5);
		Assert.True(shows("AMISTOSO"));
	}
}
