/*
 * Plays Unity's part for the game's scripts: builds the scene in code, then reads commands from
 * standard input, one a line (touch X Y PHASE, wait SECONDS, enter|stay|exit A B), plays frames
 * and prints one status line after each.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class Scene
{
	public const float frame = 0.02f;
	public Core core;
	public TubeBuilder tubeBuilder;
	public AudioSource jump, crash;
	public StartSwitch startButton;
	public PauseSwitch pauseButton;
	public SoundSwitch soundButton;

	public static void Main()
	{
		var scene = new Scene();
		Console.WriteLine(scene.Status());
		string line;
		while ((line = Console.ReadLine()) != null)
			Console.WriteLine(scene.Run(line));
	}

	/// <summary>
	/// Builds the scene on a 480 x 800 screen that shows the world from (-3, -5) to (3, 5), and
	/// plays its first frame.
	/// </summary>
	public Scene()
	{
		Engine.Clear();
		Screen.width = 480;
		Screen.height = 800;
		Make("camera", 0, 0, -10).AddComponent<Camera>().orthographicSize = 5;

		GameObject player = Make("player", -1, -1);
		core = Make("core", 0, 0).AddComponent<Core>();
		core.player = player.AddComponent<Player>();
		core.player.obstacleTags = new[] { "obstacle" };
		core.player.scoreTags = new[] { "score" };
		player.AddComponent<Rigidbody2D>();
		Box(player, 0.5f, 0.5f);
		player.AddComponent<Rotor>();

		GameObject water = Make("water", 0, -2.5f, 1);
		core.water = water.AddComponent<FluidPhysics>();
		core.water.density = 1;
		core.water.gravity = 10;
		Box(water, 6, 5);

		// Over the play field below the buttons, nearer the camera than the player and the water.
		GameObject gameArea = Make("gameArea", 0, -0.5f, -1);
		core.gameArea = gameArea.AddComponent<GestureDetector>();
		gameArea.AddComponent<ObjectTapable>();
		Box(gameArea, 6, 9);

		GameObject background = Make("background", 0, 0, 5);
		core.background = background.AddComponent<RandomBackground>();
		core.background.textures = new[] { new Texture { name = "day" }, new Texture { name = "night" } };
		core.background.material = background.AddComponent<Renderer>().material = new Material();
		background.AddComponent<Scroller>();
		core.clouds = new[] { Cloud("cloud1"), Cloud("cloud2") };

		GameObject spawner = Make("spawner", 3.5f, 0);
		spawner.layer = 8;
		core.spawner = spawner.AddComponent<Spawner>();
		core.spawner.delay = 2;
		core.spawner.initialDelay = 1;
		core.spawner.speed = 2;
		core.spawner.builder = tubeBuilder = spawner.AddComponent<TubeBuilder>();
		tubeBuilder.verticalDeviation = 1;
		tubeBuilder.holeSize = 2;
		GameObject tube = Make("tube", 0, 0);
		tube.prefab = true;
		tubeBuilder.prototype = tube.AddComponent<Destroyable>();
		tubeBuilder.prototype.destroyerTags = new[] { "destroyer" };
		tubeBuilder.prototype.destroyOnTouch = true;
		tube.AddComponent<Mover>().direction = Vector3.left;
		Tubes tubes = tube.AddComponent<Tubes>();
		tubes.topTube = Part(tube, "top", 2, 4, "obstacle");
		tubes.bottomTube = Part(tube, "bottom", -2, 4, "obstacle");
		tubes.hole = Part(tube, "hole", 0, 1, "score");
		Box(Make("wall", -3.5f, 0), 0.2f, 10).gameObject.tag = "destroyer";

		core.statesInit = new Core.StatesInit
		{
			started = new Core.EnvConfiguration { playerKinematic = true, backgroundSpeed = 0.02f, cloudSpeeds = new[] { 0.01f, 0.02f } },
			running = new Core.RunningConfiguration { playerEnabled = true, playerRotorSpeed = 90, backgroundSpeed = 0.1f, cloudSpeeds = new[] { 0.05f, 0.08f },
				descendSpeed = 3, playerInitialPosition = Make("playerStart", -1, -1).transform },
			gameOver = new Core.GameOverConfiguration { playerEnabled = true, playerKinematic = true, cloudSpeeds = new[] { 0f, 0f },
				newTopScoreFormat = "new best {0}", gameOverScoreFormat = "score {0}, best {1}", gameOverText = "game over" },
			paused = new Core.PausedConfiguration { playerEnabled = true, playerKinematic = true, cloudSpeeds = new[] { 0f, 0f }, blinkDelay = 0.5f },
		};
		core.gui = new Core.GuiEnv { scoreLabel = Label("score"), gameOverScoreLabel = Label("gameOverScore"), gameOverLabel = Label("gameOver"), pausedLabel = Make("paused", 0, 0) };
		core.gui.pausedLabel.SetActive(false);

		pauseButton = Button<PauseSwitch>("pause", 0);
		pauseButton.core = core;
		startButton = Button<StartSwitch>("start", 200);
		startButton.core = core;
		soundButton = Button<SoundSwitch>("sound", 400);
		soundButton.jump = jump = soundButton.gameObject.AddComponent<AudioSource>();
		soundButton.gameOver = crash = soundButton.gameObject.AddComponent<AudioSource>();
		soundButton.player = core.player;
		Make("ads", 0, 0).AddComponent<GoogleAds>();
		Engine.Frame(frame);
	}

	static GameObject Make(string name, float x, float y, float z = 0)
	{
		var g = new GameObject(name);
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	static Collider2D Box(GameObject g, float width, float height)
	{
		Collider2D c = g.AddComponent<Collider2D>();
		c.size = new Vector2(width, height);
		return c;
	}

	static Scroller Cloud(string name)
	{
		GameObject cloud = Make(name, 0, 3, 4);
		cloud.AddComponent<Renderer>().material = new Material();
		return cloud.AddComponent<Scroller>();
	}

	static GameObject Part(GameObject parent, string name, float y, float height, string tag)
	{
		GameObject part = Make(name, 0, y);
		part.tag = tag;
		part.transform.parent = parent.transform;
		Box(part, 1, height);
		return part;
	}

	static GUIText Label(string name)
	{
		GUIText label = Make(name, 0, 0).AddComponent<GUIText>();
		label.enabled = false;
		return label;
	}

	/// <summary>
	/// A button in the strip at the top of the screen, 80 pixels square.
	/// </summary>
	static T Button<T>(string name, float left) where T : Switch
	{
		GameObject button = Make(name, 0, 0);
		button.AddComponent<GUITexture>().pixelInset = new Rect(left, 720, 80, 80);
		button.AddComponent<GuiTapable>();
		button.AddComponent<GestureDetector>();
		T s = button.AddComponent<T>();
		s.textureOn = Make(name + "On", 0, 0);
		s.textureOff = Make(name + "Off", 0, 0);
		s.textureOff.SetActive(false);
		return s;
	}

	/// <summary>
	/// Plays one command and returns the status line, or a one-line error.
	/// </summary>
	public string Run(string line)
	{
		string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		float x, y;
		TouchPhase phase;
		GameObject a = null, b = null;
		if (w.Length == 4 && w[0] == "touch" && Number(w[1], out x) && Number(w[2], out y) && Enum.TryParse(w[3], out phase))
		{
			Input.touches = new[] { new Touch { position = new Vector2(x, y), phase = phase } };
			Engine.Frame(frame);
			Input.touches = new Touch[0];
		}
		else if (w.Length == 2 && w[0] == "wait" && Number(w[1], out x))
			for (int i = (int)Math.Round(x / frame); i > 0; --i)
				Engine.Frame(frame);
		else if (w.Length == 3 && Array.IndexOf(new[] { "enter", "stay", "exit" }, w[0]) >= 0
			&& (a = GameObject.Find(w[1])) != null && (b = GameObject.Find(w[2])) != null)
		{
			string message = "OnTrigger" + char.ToUpper(w[0][0]) + w[0].Substring(1) + "2D";
			Engine.Frame(frame, () => {
				a.SendMessage(message, b.GetComponent<Collider2D>());
				b.SendMessage(message, a.GetComponent<Collider2D>());
			});
		}
		else
			return "error: cannot read '" + line + "'";
		return Status();
	}

	static bool Number(string s, out float value)
	{
		return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	public string Status()
	{
		var tubes = new List<string>();
		foreach (Destroyable d in core.spawner.Spawned)
			tubes.Add(d.transform.position.x.ToString("F2", CultureInfo.InvariantCulture));
		return string.Format("{0} | score {1} | game over {2} {3} | paused label {4} | tubes {5} [{6}] | player {7} v {8} | background {9} | sounds jump {10} game over {11} | best {12}",
			core.Machine.CurrentState.GetType().Name, Shown(core.gui.scoreLabel), Shown(core.gui.gameOverLabel),
			Shown(core.gui.gameOverScoreLabel), core.gui.pausedLabel.activeSelf ? "shown" : "hidden", tubes.Count,
			string.Join(" ", tubes), (Vector2)core.player.transform.position, core.player.rigidbody2D.velocity,
			core.background.material.mainTexture.name, jump.timesPlayed, crash.timesPlayed, PlayerPrefs.GetInt(C.Prefs.SCORE, 0));
	}

	static string Shown(GUIText label)
	{
		return label.enabled ? "'" + label.text + "'" : "-";
	}
}
