using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static FriendlyMatch;

// The stadium and its adverts from the game server (stubs/gameserver/advert: 2 advertisers, the stadium texture of
// 512x512), and the crowd's emotion following the match.
public class StadiumTests
{
	static LoadStadiumAdvert load_stadium_advert;

	// a friendly of 1'5'' in the pre-game menu, from a fresh start of the program (the adverts not yet loaded)
	static void toStadiumPreGameMenu(int _seed)
	{
		toPreGameMenu(_seed);
		load_stadium_advert = (LoadStadiumAdvert)Camera.main.transform.parent.GetComponent(typeof(LoadStadiumAdvert));
	}

	static SimpleMsgBoxHandler halftimeAdvert()
	{
		return UnityEngine.Object.FindObjectsOfType(typeof(SimpleMsgBoxHandler)).Cast<SimpleMsgBoxHandler>().Single(h => h.gameObject.activeInHierarchy && h.gameObject.name.StartsWith("prefab_halftime_advert"));
	}

	// the stadium's boards show the server's advert texture (512x512, not the 1024x128 placeholder) and turn from one
	// advertiser to the next in play; the half-time advert shows the advertiser of the index kept in PlayerPrefs, and
	// its OK moves the index on, back to 0 past the advert count (2): at half time 0 -> 1, at the end 1 -> 0
	[Fact]
	public void TheServersAdvertsAreShownAndTheHalftimeAdvertIndexMovesOnAndWraps()
	{
		Material publicidad;
		System.Collections.Generic.List<int> shown = new System.Collections.Generic.List<int>();
		System.Collections.Generic.List<int> saved = new System.Collections.Generic.List<int>();
		float offset_y;
		bool turned = false;

		toStadiumPreGameMenu(7);
		Assert.True(LoadStadiumAdvert.advert_loaded);
		Assert.Equal(2, LoadStadiumAdvert.NUM_ADVERTISERS);
		Assert.Equal(2, StadiumAdvertRotator.total_adverts);
		Assert.Equal(512, load_stadium_advert.advertisement_stadium_texture.width);
		Assert.Equal(512, load_stadium_advert.advertisement_stadium_texture.height);
		Assert.Equal(2, load_stadium_advert.advertisement_url.Length);
		Assert.All(load_stadium_advert.advertisement_url, u => Assert.False(string.IsNullOrEmpty(u)));
		publicidad = ((MeshRenderer)GameObject.Find("Publicidad").GetComponent(typeof(MeshRenderer))).sharedMaterial;
		Assert.Same(load_stadium_advert.advertisement_stadium_texture, publicidad.mainTexture);
		Assert.Equal(0, LoadStadiumAdvert.CURRENT_HALFTIME_ADVERTISER);

		mc.match_finish_mode = MatchControl.FINISH_MODE_SECOND_HALF;
		press("JUGAR");
		offset_y = publicidad.mainTextureOffset.y;
		Assert.True(play(() =>
		{
			turned |= publicidad.mainTextureOffset.y != offset_y;
			return shows(LanguageHandler.EndgameTitle);
		}, 12000, () =>
		{
			// the advert shown is the current advertiser's, downloaded from the server (256x256)
			Assert.Same(load_stadium_advert.advertisement_halftime_textures[LoadStadiumAdvert.CURRENT_HALFTIME_ADVERTISER], halftimeAdvert().background);
			shown.Add(LoadStadiumAdvert.CURRENT_HALFTIME_ADVERTISER);
			Engine.RunFrames(5);
			Assert.Equal(256, load_stadium_advert.advertisement_halftime_textures[LoadStadiumAdvert.CURRENT_HALFTIME_ADVERTISER].width);
			Engine.RunFrame();
		}));
		saved.Add(PlayerPrefs.GetInt(LoadStadiumAdvert.PLAYER_PREF_CURRENT_HALFTIME_ADVERT_INDEX));

		Assert.True(turned);
		Assert.Equal(new int[] { 0, 1 }, shown.ToArray());
		Assert.Equal(0, LoadStadiumAdvert.CURRENT_HALFTIME_ADVERTISER);
		Assert.Equal(new int[] { 0 }, saved.ToArray());
		Assert.Equal(0, Engine.ExceptionCount);
	}

	// the crowd's emotion (SoundControl.emotion_fader) rises while the ball is near the rival's goal in play, and after
	// the goal, with the ball waiting for the kickoff, it falls back to silence
	[Fact]
	public void TheCrowdsEmotionRisesNearTheGoalAndFallsBackAfterIt()
	{
		PlayerControl shooter;
		SoundFader emotion;
		float max_volume = 0;

		toStadiumPreGameMenu(3);
		press("JUGAR");
		Engine.RunFrames(2);
		Assert.True(play(() => mc.cobro == MatchControl.COBRO_NO && mc.estado_cobro == MatchControl.ESTADO_COBRO_NO, 1000, () => { }));
		Assert.NotNull(mc.crowd_object);
		emotion = mc.globalSoundControl.emotion_fader;
		Assert.Equal(SoundFader.STATE_STOPPED, emotion.state);

		// team 0 with the ball 8 m from the goal of team 1, whose players are away on the half-way line
		shooter = ballBeforeRivalGoal(8);
		Engine.RunFrames(10);
		Assert.Equal(SoundFader.STATE_FADING_IN, emotion.state);
		Assert.True(emotion.audio_source.isPlaying);
		Assert.True(emotion.audio_source.volume > 0);

		// the shot and the goal
		mc.shoot_target_control.moveTo_ShootMode(0, 1.2f);
		mc.ball_control.shoot(shooter, false);
		for (int f = 0; f < 90 && mc.cobro == MatchControl.COBRO_NO; f++)
		{
			Engine.RunFrame();
			max_volume = Mathf.Max(max_volume, emotion.audio_source.volume);
		}
		Assert.Equal(MatchControl.COBRO_SAQUE_GOAL, mc.cobro);
		Assert.Equal(new int[] { 1, 0 }, mc.score);
		Assert.True(max_volume > 0.3f);
		Engine.RunFrames(45);
		Assert.Equal(SoundFader.STATE_STOPPED, emotion.state);
		Assert.Equal(0f, emotion.audio_source.volume);
		Assert.False(emotion.audio_source.isPlaying);
		Assert.Equal(0, Engine.ExceptionCount);
	}

	// in a mode that needs the connection (here the friendly played as a Latam 2015 match), the server gone when the
	// replay of a goal starts: the time stops under the reconnect box, which tries again while the server does not
	// answer; once it answers, the box goes and the replay goes on
	[Fact]
	public void AReplayWithoutTheServerWaitsUnderTheReconnectBoxUntilTheServerAnswers()
	{
		toPlay(4);
		mc.gameControl.game_mode = GameControl.GAME_MODE_LATAM2015;
		PlayerControl shooter = ballBeforeRivalGoal(6);
		mc.shoot_target_control.moveTo_ShootMode(0, 1.2f);
		mc.ball_control.shoot(shooter, false);
		Assert.True(play(() => mc.cinematic_handler.cinematic_id == CinematicHandler.CINEMATIC_ID_GOAL, 200));
		Program.PointUrlsAt(new Uri(Path.Combine(Path.GetTempPath(), "no-server-" + Guid.NewGuid().ToString("N")) + "/").AbsoluteUri);
		Assert.True(play(() => mc.replay_mode == MatchControl.REPLAY_MODE_ON, 600));

		Engine.RunFrames(90);
		Assert.NotNull(mc.gameControl.ingame_reconnect_msgbox);
		Assert.Equal(0, Time.timeScale);
		float replay_time = mc.replay_time;
		Engine.RunFrames(90);
		Assert.Equal(replay_time, mc.replay_time);
		Assert.True(mc.gameControl.ingame_reconnect_msgbox != null);

		Program.PointUrlsAt(Program.ServerBase(null));
		Engine.RunFrames(90);
		Assert.True(mc.gameControl.ingame_reconnect_msgbox == null);
		Assert.Equal(MatchControl.REPLAY_TIMESCALE, Time.timeScale);
		Engine.RunFrames(10);
		Assert.True(mc.replay_time > replay_time);
		Assert.Equal(0, Engine.ExceptionCount);
	}

	// the match's crowd: each stand sits one person (a particle) on each of its seats, the stands' flags are painted in
	// the colours of the two teams and wave (their texture frame moves on)
	[Fact]
	public void TheCrowdFillsTheSeatsOfBothStandsAndTheFlagsWaveInTheTeamsColours()
	{
		toPlay(4);
		CrowdControl[] stands = mc.crowd_object.GetComponentsInChildren<CrowdControl>();
		Assert.Equal(2, stands.Length);
		foreach (CrowdControl stand in stands)
		{
			Vector3[] seats = stand.GetComponent<MeshFilter>().mesh.vertices;
			ParticleSystem people = stand.GetComponentInChildren<CrowdCharactersEmmiter>().GetComponent<ParticleSystem>();
			ParticleSystem.Particle[] sitting = new ParticleSystem.Particle[people.particleCount];
			people.GetParticles(sitting);
			Assert.Equal(seats.Length, sitting.Length);
			Assert.Equal(seats[seats.Length - 1].y, sitting.Max(q => q.position.y));
		}

		Assert.Equal(UniformData.flags_colors[mc.gameControl.team_uniform_data[0].uniform_main_color_index], mc.bandera_tribuna01a_material.color);
		Assert.Equal(UniformData.flags_colors[mc.gameControl.team_uniform_data[1].uniform_main_color_index], mc.bandera_tribuna02b_material.color);
		Vector2 frame = mc.bandera_tribuna01a_material.mainTextureOffset;
		Engine.RunFrames(5);
		Assert.NotEqual(frame, mc.bandera_tribuna01a_material.mainTextureOffset);
	}

	// a stand of two character groups, half and half: the seats are shared out so that every person of both groups sits
	// on a seat of his own
	[Fact]
	public void AStandOfTwoGroupsSeatsEveryPersonOfBoth()
	{
		toPlay(4);
		CrowdControl stand = mc.crowd_object.GetComponentInChildren<CrowdControl>();
		GameObject tribuna = new GameObject("Tribuna03");
		((MeshFilter)tribuna.AddComponent(typeof(MeshFilter))).sharedMesh = stand.GetComponent<MeshFilter>().sharedMesh;
		tribuna.AddComponent(typeof(MeshRenderer));
		CrowdControl two_groups = (CrowdControl)tribuna.AddComponent(typeof(CrowdControl));
		two_groups.prefab_crowd_character_emmiter = stand.prefab_crowd_character_emmiter;
		two_groups.num_character_groups = 2;
		two_groups.crowd_characters_type = new int[2];
		two_groups.crowd_characters_population_percent = new float[] { 0.5f, 0.5f };
		Engine.RunFrames(5);

		Vector3[] seats = tribuna.GetComponent<MeshFilter>().mesh.vertices;
		Vector3[] sitting = tribuna.GetComponentsInChildren<CrowdCharactersEmmiter>().SelectMany(e =>
		{
			ParticleSystem.Particle[] people = new ParticleSystem.Particle[e.GetComponent<ParticleSystem>().particleCount];
			e.GetComponent<ParticleSystem>().GetParticles(people);
			return people.Select(q => q.position);
		}).ToArray();
		Assert.Equal(seats.OrderBy(v => v.x).ThenBy(v => v.y).ThenBy(v => v.z), sitting.OrderBy(v => v.x).ThenBy(v => v.y).ThenBy(v => v.z));
	}
}
