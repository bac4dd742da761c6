using System.Collections.Generic;
using System.IO;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>One short test a job (shared/JOBS.md), through the example's scenes and src's scripts.</summary>
public class Jobs
{
	static readonly string Prefs = Path.GetTempFileName();

	static Jobs()
	{
		System.Environment.SetEnvironmentVariable("PLAYERPREFS", Prefs);
		Program.Register();
	}

	public Jobs()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("platform", 1);
		Pause.paused = Pause.slow = false;
		Pause.time = BlockGeneration.time = 0;
		Time.timeScale = 1;
		Input.touchCount = 0;
		Input.acceleration = new Vector3(0, 0);
		Host.quit = false;
		Random.InitState(1);
	}

	static void Load(string scene)
	{
		Host.Load(scene);
		Host.Frame();
	}

	static void Run(string command) => Program.Command(command);
	static bool Drew(params string[] parts) => GUI.drawn.Any(d => parts.All(d.Contains));
	static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();
	static GameObject Spawn(System.Func<BlockGeneration, GameObject> prefab, Vector3 at) =>
		Object.Instantiate(prefab(Get<BlockGeneration>("BlockGeneration")), at, Quaternion.identity);

	[Fact]
	public void MenuStartsStoresAndExits()
	{
		PlayerPrefs.SetFloat("Stars", 7);
		Load("Main");
		Assert.Equal(1, PlayerPrefs.GetInt("platform"));
		Assert.True(Drew("\"START\"") && Drew("\"STORE\"") && Drew("\"EXIT\"") && Drew("Box \"7\""));
		BlockGeneration.time = 9;
		Run("click 960 300");
		Assert.Equal("Game", Host.scene);
		Assert.Equal(0, BlockGeneration.time);
		Load("Main");
		Run("click 960 500");
		Assert.Equal("Options", Host.scene);
		Load("Main");
		Run("click 960 750");
		Assert.True(Host.quit);
		Assert.Contains("platform=1", File.ReadAllLines(Prefs));
	}

	[Fact]
	public void MenuKeepsThePlatformOnceABestExists()
	{
		PlayerPrefs.SetInt("CheckFirst", 1);
		PlayerPrefs.SetInt("platform", 3);
		Load("Main");
		Assert.Equal(3, PlayerPrefs.GetInt("platform"));
	}

	[Fact]
	public void MenuTogglesTiltAndSound()
	{
		Load("Main");
		Assert.True(Drew("MainScene.noacceler") && Drew("MainScene.sound "));
		Run("click 1790 100");
		Assert.Equal(1, PlayerPrefs.GetInt("acceleration"));
		Assert.True(Drew("MainScene.acceler "));
		Run("click 1570 100");
		Assert.Equal(1, PlayerPrefs.GetInt("soundoff"));
		Assert.True(Drew("MainScene.nosound"));
		Run("click 1790 100");
		Run("click 1570 100");
		Assert.Equal(0, PlayerPrefs.GetInt("acceleration") + PlayerPrefs.GetInt("soundoff"));
	}

	[Fact]
	public void TiltMovesThePlayerWithTheArrowsHidden()
	{
		PlayerPrefs.SetInt("acceleration", 1);
		Load("Game");
		Assert.Null(GameObject.Find("Left"));
		Assert.Null(GameObject.Find("Right"));
		var body = Get<Rigidbody2D>("Player");
		Run("tilt 0.5");
		Run("frames 1");
		Assert.Equal(5f, body.velocity.x);
		Run("tilt -0.5");
		Run("frames 1");
		Assert.Equal(-5f, body.velocity.x);
		Run("tilt 0.05");
		Run("frames 1");
		Assert.Equal(0f, body.velocity.x);
	}

	[Fact]
	public void ArrowsMoveThePlayerWhileTouched()
	{
		Load("Game");
		Assert.NotNull(GameObject.Find("Left"));
		var player = GameObject.Find("Player");
		Run("touch 1");
		Run("send Player Move 1");
		float x = player.transform.position.x;
		Run("frames 6");
		Assert.Equal(x + 0.5f, player.transform.position.x, 3);
		Run("touch 0");
		Run("frames 1");
		Assert.Equal(0f, Get<Rigidbody2D>("Player").velocity.x);
	}

	[Fact]
	public void MusicPlaysUnlessSoundIsOff()
	{
		Load("Game");
		var music = Get<AudioSource>("Main Camera");
		Assert.True(music.isPlaying);
		PlayerPrefs.SetInt("soundoff", 1);
		Run("frames 1");
		Assert.False(music.isPlaying);
	}

	[Fact]
	public void StoreBuysAndSelectsPlatforms()
	{
		PlayerPrefs.SetFloat("Stars", 250);
		Load("Options");
		Assert.True(Drew("Options.icon1") && Drew("Options.locked2") && Drew("Options.blocked3"));
		Run("click 960 540");
		Assert.Equal(2, PlayerPrefs.GetInt("platform"));
		Assert.Equal(50f, PlayerPrefs.GetFloat("Stars"));
		Assert.Contains("p2=1", File.ReadAllLines(Prefs));
		Run("frames 1");
		Assert.True(Drew("Options.icon2") && Drew("\"SELECTED\"", "x 780"));
		Run("click 1320 540");
		Assert.Equal(2, PlayerPrefs.GetInt("platform"));
		Assert.Equal(50f, PlayerPrefs.GetFloat("Stars"));
		Run("click 600 540");
		Assert.Equal(1, PlayerPrefs.GetInt("platform"));
		Run("send Options loadmenu");
		Assert.Equal("Main", Host.scene);
	}

	[Fact]
	public void RunScoresRealTimeOnTheChosenPlatform()
	{
		PlayerPrefs.SetInt("platform", 3);
		PlayerPrefs.SetFloat("best", 2);
		PlayerPrefs.SetFloat("Stars", 4);
		Load("Game");
		Assert.Equal(45f, GameObject.Find("Platform3(Clone)").transform.rotation.eulerAngles.z);
		Run("frames 119");
		Assert.Equal(2.5f, BlockGeneration.time, 3);
		Assert.True(Drew("Score 3", "0.24, 0.33") && Drew("Box \"4\""));
		PlayerPrefs.SetInt("CheckFirst", 1);
		Pause.Slow();
		Run("frames 60");
		Assert.Equal(3.75f, BlockGeneration.time, 3);
		Assert.True(Drew("Score 4", "0.20, 0.60"));
		Run("send Pause Paused");
		Run("frames 60");
		Assert.Equal(3.75f, BlockGeneration.time, 3);
	}

	[Fact]
	public void BlocksFallInShrinkingIntervalsWithPickups()
	{
		Load("Game");
		var spawner = Get<BlockGeneration>("BlockGeneration");
		spawner.deathblock = spawner.liftblock;
		var intervals = new List<float>();
		var seen = new HashSet<string>();
		for (int i = 0; i < 60 * 60; i++)
		{
			float before = spawner.timer;
			Host.Frame();
			if (spawner.timer > before)
				intervals.Add(spawner.timer);
			seen.UnionWith(Host.objects.Select(o => o.name));
		}
		Assert.Equal(1.9f, intervals[0], 3);
		Assert.Equal(1.8f, intervals[1], 3);
		Assert.Equal(intervals[^2], intervals[^1]);
		Assert.InRange(intervals[^1], 0.9f, 1f);
		Assert.Subset(seen, new HashSet<string> { "Block(Clone)", "Circle(Clone)", "Lift(Clone)", "Star(Clone)" });
	}

	[Fact]
	public void JumpPushesUpOnlyFromTheGroundAndUnpaused()
	{
		Load("Game");
		var body = Get<Rigidbody2D>("Player");
		var sound = Get<AudioSource>("Player");
		Run("send Pause Paused");
		Run("send Player Jump");
		Assert.Equal(0f, body.velocity.y);
		Run("send Pause Paused");
		Run("send Player Jump");
		Assert.Equal(6f, body.velocity.y, 3);
		Assert.True(sound.isPlaying);
		Assert.Equal("playerController.jump", sound.clip.name);
		Run("frames 30");
		Run("send Player Jump");
		Assert.Equal(6f, body.velocity.y, 3);
	}

	[Fact]
	public void CameraFollowsAboveSeven()
	{
		Load("Game");
		var player = GameObject.Find("Player").transform;
		var cam = GameObject.Find("Main Camera").transform;
		player.position = new Vector3(0, 10);
		Run("frames 1");
		Assert.Equal(3f, cam.position.y, 3);
		player.position = new Vector3(0, 5);
		Run("frames 1");
		Assert.Equal(0f, cam.position.y);
	}

	[Fact]
	public void MissileHomesExplodesAndEndsTheRun()
	{
		Load("Game");
		var missile = Spawn(g => g.deathblock, new Vector3(25, 2));
		Run("frames 10");
		Assert.Equal(25 - 10 / 6f, missile.transform.position.x, 3);
		Assert.InRange(missile.transform.position.y, -3f, 1.5f);
		Assert.True(missile.GetComponent<AudioSource>().isPlaying);
		Run("send Pause Paused");
		Assert.False(missile.GetComponent<AudioSource>().isPlaying);
		Run("send Pause Paused");
		for (int i = 0; missile && i < 300; i++)
			Host.Frame();
		Assert.False(missile);
		Assert.NotNull(GameObject.Find("Explosion(Clone)"));
		Assert.NotNull(GameObject.Find("Player"));
		Run("frames 9");
		Assert.Null(GameObject.Find("Player"));
		Run("frames 1");
		Assert.Equal("LoseScene", Host.scene);
	}

	[Fact]
	public void MissileSparesPlatformsAndGoesPastThirty()
	{
		Load("Game");
		var hit = Spawn(g => g.deathblock, new Vector3(4.6f, -4));
		var stray = Spawn(g => g.deathblock, new Vector3(31, 0));
		Run("frames 10");
		Assert.False(hit);
		Assert.False(stray);
		Assert.NotNull(GameObject.Find("Platform1(Clone)"));
	}

	[Fact]
	public void StarAddsASavedStar()
	{
		PlayerPrefs.SetFloat("Stars", 4);
		Load("Game");
		var star = Spawn(g => g.star, GameObject.Find("Player").transform.position);
		Run("frames 1");
		Assert.Equal(5f, PlayerPrefs.GetFloat("Stars"));
		Assert.Contains("Stars=5", File.ReadAllLines(Prefs));
		Assert.Equal("Star.audio", star.GetComponent<AudioSource>().clip.name);
		Assert.True(star.GetComponent<AudioSource>().isPlaying);
		Run("frames 60");
		Assert.False(star);
	}

	[Fact]
	public void ClockSlowsTimeUntilPausesTimer()
	{
		Load("Game");
		Get<Pause>("Pause").timer = 1;
		var music = Get<AudioSource>("Main Camera");
		var at = GameObject.Find("Player").transform.position;
		Spawn(g => g.clock, at);
		Run("frames 1");
		Assert.Equal(0.66f, Time.timeScale);
		Assert.Equal(0.75f, music.pitch);
		Assert.Contains("SepiaTone.shader", Graphics.drawn);
		Run("frames 60");
		Spawn(g => g.clock, at);
		Run("frames 40");
		Assert.Equal(0.66f, Time.timeScale);
		Run("frames 60");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, music.pitch);
		Assert.DoesNotContain("SepiaTone.shader", Graphics.drawn);
	}

	[Fact]
	public void PauseFreezesAndItsMenuLeavesUnpaused()
	{
		Load("Game");
		var music = Get<AudioSource>("Main Camera");
		Run("send Pause Paused");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(new[] { "Grayscale.shader", "Blur.shader" }, Graphics.drawn);
		Assert.False(music.isPlaying);
		Run("send Pause Paused");
		Assert.Equal(1f, Time.timeScale);
		Assert.Empty(Graphics.drawn);
		Assert.True(music.isPlaying);
		Run("send Pause Paused");
		BlockGeneration.time = 5;
		Run("send Pause loadmenu");
		Assert.Equal("Main", Host.scene);
		Assert.False(Pause.paused);
		Assert.Equal(0, BlockGeneration.time, 1);
		Load("Game");
		Run("send Pause Paused");
		Run("send Pause reload");
		Assert.Equal("Game", Host.scene);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void LoseSavesANewBestAndShowsIt()
	{
		PlayerPrefs.SetFloat("best", 5);
		BlockGeneration.time = 12.4f;
		Load("LoseScene");
		Assert.Equal(1, PlayerPrefs.GetInt("CheckFirst"));
		Assert.Contains("best=12.4", File.ReadAllLines(Prefs));
		Assert.True(Drew("YOU LOSE\nSCORE 12\nBEST 12"));
		BlockGeneration.time = 3;
		Load("LoseScene");
		Assert.True(Drew("SCORE 3\nBEST 12"));
		Run("send Lose loadmenu");
		Assert.Equal("Main", Host.scene);
		Load("LoseScene");
		Run("send Lose reload");
		Assert.Equal("Game", Host.scene);
	}

	[Fact]
	public void LeaderboardGetsTheRoundedBestAndShowsIt()
	{
		PlayerPrefs.SetFloat("best", 41.6f);
		Host.later.Clear();
		PlayGamesPlatform.Instance.authenticated = false;
		Load("Main");
		Assert.False(PlayGamesPlatform.Instance.authenticated);
		Run("frames 1");
		Assert.Same(PlayGamesPlatform.Instance, Social.Active);
		Assert.True(PlayGamesPlatform.Instance.authenticated);
		Assert.Equal(42, PlayGamesPlatform.Instance.scores[GPGSIds.leaderboard_leaderboard]);
		var output = new StringWriter();
		System.Console.SetOut(output);
		Run("click 1360 100");
		Assert.Contains("Leaderboard " + GPGSIds.leaderboard_leaderboard + ": local player 42", output.ToString());
	}

	[Fact]
	public void BlocksAndExplosionsLeaveSpinAndSound()
	{
		Load("Game");
		var block = Spawn(g => g.block[0], new Vector3(5, -9.9f));
		var circle = Spawn(g => g.block[1], GameObject.Find("Player").transform.position);
		var sound = circle.GetComponent<AudioSource>();
		var boom = Spawn(g => g.deathblock.GetComponent<autotarget>().explosion, new Vector3(-5, 0));
		Run("frames 1");
		Assert.True(block && boom);
		Assert.True(sound.isPlaying);
		Assert.Equal("circleaudio.audio", sound.clip.name);
		sound.clip = null;
		circle.transform.position = new Vector3(-5, 5);
		Run("frames 1");
		circle.transform.position = GameObject.Find("Player").transform.position;
		Run("frames 58");
		Assert.Null(sound.clip);
		Assert.False(block || boom);
		Assert.Equal(90f, circle.transform.rotation.eulerAngles.z, 2);
	}

	[Fact]
	public void EffectsDrawOnlyWhileEnabledWithAShader()
	{
		Load("Game");
		Assert.Empty(Graphics.drawn);
		var blur = Get<Blur>("Main Camera");
		blur.shader = null;
		Run("send Pause Paused");
		Assert.False(blur.enabled);
		Assert.Equal(new[] { "Grayscale.shader" }, Graphics.drawn);
	}
}
