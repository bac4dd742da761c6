// The host's part, as Unity plays it: builds the game's four scenes from src's scripts, starts
// "Main" and plays a player's commands from standard input, one a line (README).
using System;
using System.Linq;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Object = UnityEngine.Object;

public static class Program
{
	static void Main()
	{
		Register();
		Host.Load("Main");
		Host.Frame();
		Report();
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			try
			{
				Command(line);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
			Report();
		}
		if (!Host.quit)
			Application.Quit();
	}

	public static void Register()
	{
		Host.scenes["Main"] = MainMenu;
		Host.scenes["Options"] = Store;
		Host.scenes["Game"] = Game;
		Host.scenes["LoseScene"] = () => Add<Lose>(new GameObject("Lose"));
	}

	/// <summary>click X Y, frames N, tilt X, touch N, send OBJECT METHOD [NUMBER].</summary>
	public static void Command(string line)
	{
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (w.FirstOrDefault())
		{
			case "click":
				GUI.click = new Vector2(float.Parse(w[1]), float.Parse(w[2]));
				Host.Frame();
				break;
			case "frames":
				for (int i = int.Parse(w[1]); i > 0 && !Host.quit; i--)
					Host.Frame();
				break;
			case "tilt":
				Input.acceleration = new Vector3(float.Parse(w[1]), 0);
				break;
			case "touch":
				Input.touchCount = int.Parse(w[1]);
				break;
			case "send":
				(GameObject.Find(w[1]) ?? throw new ArgumentException("no active object " + w[1])).SendMessage(w[2], w.Length > 3 ? int.Parse(w[3]) : null);
				Host.Frame();
				break;
			default:
				Console.WriteLine("commands: click X Y, frames N, tilt X, touch N, send OBJECT METHOD [NUMBER], quit");
				break;
		}
	}

	static void Report()
	{
		Console.WriteLine("scene " + Host.scene);
		foreach (var d in GUI.drawn)
			Console.WriteLine("  " + d.Replace("\n", " / "));
		if (Graphics.drawn.Count > 0)
			Console.WriteLine("  effects: " + string.Join(", ", Graphics.drawn));
		foreach (var o in Host.objects.Where(o => o.activeSelf))
			Console.WriteLine($"  {o.name} {o.transform.position}" + (o.transform.rotation.eulerAngles.z != 0 ? $" turned {o.transform.rotation.eulerAngles.z:0}" : ""));
	}

	/// <summary>Adds a script with its art, fonts, clips and shaders as blank placeholders named after their field.</summary>
	static T Add<T>(GameObject o) where T : Component, new()
	{
		var c = o.AddComponent<T>();
		foreach (var f in typeof(T).GetFields().Where(f => f.FieldType.IsSubclassOf(typeof(Object)) && f.FieldType != typeof(GameObject) && !f.FieldType.IsSubclassOf(typeof(Component))))
			f.SetValue(c, Named((Object)Activator.CreateInstance(f.FieldType), typeof(T).Name + "." + f.Name));
		return c;
	}

	static T Named<T>(T o, string name) where T : Object
	{
		o.name = name;
		return o;
	}

	static Texture[] Art(params string[] names) => names.Select(n => Named(new Texture(), "Options." + n)).ToArray();

	static void MainMenu()
	{
		var cam = new GameObject("Main Camera");
		Add<MainScene>(cam);
		Add<Leaderboard>(cam);
	}

	static void Store()
	{
		var store = Add<Options>(new GameObject("Options"));
		store.icon = Art("icon1", "icon2", "icon3");
		store.locked = Art("locked2", "locked3");
		store.blocked = Art("blocked2", "blocked3");
	}

	/// <summary>A prefab with a box of width x height; one that moves at speed has a body, a sound and a Destroyer 15 ahead.</summary>
	static GameObject Prefab(string name, float speed, float width, float height)
	{
		var o = new GameObject(name, true);
		Add<Collider2D>(o).size = new Vector2(width, height);
		if (speed == 0)
			return o;
		Add<Rigidbody2D>(o).velocity = new Vector2(0, speed);
		Add<AudioSource>(o);
		Add<Destroyer>(o).limit = 15 * Math.Sign(speed);
		return o;
	}

	static void Game()
	{
		var player = new GameObject("Player");
		player.transform.position = new Vector3(0, -3);
		var control = Add<playerController>(player);
		control.groundCheck = player.transform;
		control.groundedRadius = 0.6f;
		control.ground = 1 << 8;
		control.jumpforce = 300;
		control.left = new GameObject("Left");
		control.right = new GameObject("Right");
		Add<Rigidbody2D>(player);
		Add<Collider2D>(player);
		Add<AudioSource>(player);

		var cam = new GameObject("Main Camera");
		cam.transform.position = new Vector3(0, 0, -10);
		Add<Camera>(cam);
		Add<AudioSource>(cam);
		Add<cameraController>(cam).target = player.transform;
		Add<SepiaTone>(cam).enabled = false;
		Add<Grayscale>(cam).enabled = false;
		Add<Blur>(cam).enabled = false;

		var pause = Add<Pause>(new GameObject("Pause"));
		pause.ps = new GameObject("PauseButton");
		pause.pl = new GameObject("PlayButton");
		pause.quit = new GameObject("MenuButton");
		pause.restart = new GameObject("RestartButton");
		pause.timer = 5;

		var missile = Prefab("Missile", 0, 1, 0.5f);
		Add<Rigidbody2D>(missile);
		Add<AudioSource>(missile);
		Add<autotarget>(missile).explosion = new GameObject("Explosion", true);
		Add<explosion>(missile.GetComponent<autotarget>().explosion);
		var circle = Prefab("Circle", -3, 1, 1);
		Add<rotationScript>(circle).angle = 90;
		Add<circleaudio>(circle);
		var star = Prefab("Star", -3, 1, 1);
		star.GetComponent<Collider2D>().isTrigger = true;
		Add<Star>(star);
		var clock = Prefab("Clock", -3, 1, 1);
		clock.GetComponent<Collider2D>().isTrigger = true;
		Add<SlowMotion>(clock);

		var spawner = Add<BlockGeneration>(new GameObject("BlockGeneration"));
		spawner.block = new[] { Prefab("Block", -3, 2, 1), circle };
		spawner.height = 12;
		spawner.deathblock = missile;
		spawner.liftblock = Prefab("Lift", 3, 3, 0.5f);
		spawner.player = player;
		spawner.clock = clock;
		spawner.star = star;
		spawner.plat1 = Prefab("Platform1", 0, 8, 1);
		spawner.plat2 = Prefab("Platform2", 0, 12, 1);
		spawner.plat3 = Prefab("Platform3", 0, 6, 1);
		spawner.plat1.layer = spawner.plat2.layer = spawner.plat3.layer = 8;
		spawner.timer = 2;
		spawner.timelimit = 1;
		spawner.deltat = 0.1f;
	}
}
