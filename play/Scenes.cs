// The host's build settings and scenes: what the scene files of the Unity project hold, made in code
// with the inspector values the scripts read. Blank placeholder textures and clips stand for the art.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Host.AddLevel appends on every call, so without this guard a second Start would add the
	/// seven scenes again after the first seven.
	/// </summary>
	static bool registered;

	/// <summary>
	/// Registers the build settings (0 "manue", 1 to 6 "level1".."level6") on an 800 x 480 screen,
	/// then starts the game in scene 0.
	/// </summary>
	public static void Start()
	{
		if (!registered)
		{
			// The size is set before any scene is built; with it, TimerFormat.getFontSize(20)
			// gives Min(800, 480) / 20 = 24.
			Screen.width = 800;
			Screen.height = 480;
			Host.AddLevel("manue", Menu);
			// Six calls add "level1" to "level6" at build indices 1 to 6, all built by the same
			// Level method.
			for (int i = 1; i <= 6; i++)
				Host.AddLevel("level" + i, Level);
			registered = true;
		}
		Host.Start();
	}

	/// <summary>
	/// The texture's name is all that tells the placeholders apart, for instance in the show
	/// command's output.
	/// </summary>
	static Texture2D Blank(string name) { return new Texture2D(1, 1) { name = name }; }

	static GameObject Make(string name, float x, float y, float z, GameObject parent = null)
	{
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, y, z);
		if (parent != null)
			g.transform.SetParent(parent.transform);
		return g;
	}

	public static void Menu()
	{
		live_manue menu = new GameObject("menu").AddComponent<live_manue>();
		menu.imagearray = new Texture2D[6];
		for (int i = 0; i < 6; i++)
			menu.imagearray[i] = Blank(i == 0 ? "locked preview" : "level " + i + " preview");
		// All rects count from the top-left of the 800 x 480 screen; playPos, for instance, ends
		// at x 780 and y 460, inside it.
		menu.levelFramePos = new Rect(40, 100, 720, 340);
		menu.listviewback = new Rect(60, 110, 680, 330);
		menu.descriptionpos = new Rect(200, 5, 400, 90);
		menu.descriptionimgpos = new Rect(210, 10, 80, 80);
		menu.leveltextpos = new Rect(300, 30, 200, 40);
		menu.playPos = new Rect(630, 400, 150, 60);
		menu.playStyle.normal.background = Blank("play");
		menu.levelFrame = Blank("level frame");
		menu.progressBarEmpty = Blank("progress empty");
		menu.progressBarFull = Blank("progress full");
		menu.loadingtexture = Blank("loading");
		menu.onbuttonclick = new AudioClip { name = "click" };
		// The menu music plays from the scene's start.
		menu.audio.Play();
	}

	/// <summary>
	/// Every level index from 1 to 6 builds this same scene.
	/// </summary>
	public static void Level()
	{
		GameObject truck = Make("truck", 0, 0, 0);
		truck.tag = "Player";
		truck.AddComponent<Rigidbody>();
		truck.AddComponent<AudioSource>();
		truck.AddComponent<Collider>();
		truck.AddComponent<dumpertuchsteering>();
		dumperscript driver = truck.AddComponent<dumperscript>();
		// The truck stands at the origin, so these wheel positions are also offsets from it: one
		// unit to each side and two forward or back.
		driver.FrontLeftWheel = Make("FrontLeftWheel", -1, 0, 2, truck).AddComponent<WheelCollider>();
		driver.FrontRightWheel = Make("FrontRightWheel", 1, 0, 2, truck).AddComponent<WheelCollider>();
		driver.BackLeftWheel = Make("BackLeftWheel", -1, 0, -2, truck).AddComponent<WheelCollider>();
		driver.BackRightWheel = Make("BackRightWheel", 1, 0, -2, truck).AddComponent<WheelCollider>();
		driver.GearRatio = new float[] { 4, 3, 2, 1 };
		driver.mainskin = new GUISkin { name = "mainskin" };
		Make("Camera", 0, 5, -10, truck);
		Make("leftendicater", -1, 1, -3, truck).AddComponent<Renderer>();
		Make("rightendicater", 1, 1, -3, truck).AddComponent<Renderer>();
		// The parking area at z 60 lies at the same point as the JetTarget made below.
		Make("parkingarea", 0, 0, 60).AddComponent<Collider>();
		GameObject road = Make("road", 0, -1, 500);
		// The road's bounds are centred on its position (0, -1, 500) with a length of 1000, so
		// they cover z from 0 to 1000.
		road.AddComponent<Collider>().bounds = new Bounds(road.transform.position, new Vector3(50, 1, 1000));
		// The two AI cars stand 100 units apart, at z 50 and z 150, matching
		// GameConstants.ComputerCarDistance.
		GameObject first = Make("aicar1", 0, 0, 50), second = Make("aicar2", 0, 0, 150);
		foreach (GameObject car in new[] { first, second })
		{
			car.tag = "Aicar";
			car.AddComponent<Collider>();
			AICarControlScript traffic = car.AddComponent<AICarControlScript>();
			traffic.playerCar = truck;
			// Each car's SecondComputerCar points to the other car.
			traffic.SecondComputerCar = car == first ? second : first;
			traffic.track = road;
		}
		Make("JetStartingPos", 0, 40, -100);
		Make("JetEndPos", 0, 40, 300);
		// The jet begins at the same point as JetStartingPos.
		GameObject jet = Make("jet", 0, 40, -100);
		jet.AddComponent<AudioSource>();
		JetBomber bomber = jet.AddComponent<JetBomber>();
		bomber.TargetPos = Make("JetTarget", 0, 0, 60).transform;
		bomber.Bomb_prefab = Rocket();
		Health_Bar health = Make("healthbar", 0, 0, 0).AddComponent<Health_Bar>();
		for (int i = 0; i < 10; i++)
			typeof(Health_Bar).GetField("health" + i).SetValue(health, Blank("health" + i));
		GameObject score = Make("score", 0, 0, 0);
		score.AddComponent<Timer>();
		Make("scoretext", 0, 0, 0, score).AddComponent<Text>().text = "0";
		Make("walker", 5, 0, 10).AddComponent<motion>().WalkZ = 1.5f;
	}

	/// <summary>
	/// The jet's bomb: a homing rocket kept out of the scene, as a prefab is.
	/// </summary>
	static GameObject Rocket()
	{
		// The rocket starts in the scene like any object and leaves it only at the Host.Prefab
		// call at the end.
		GameObject rocket = Make("rocket", 0, 0, 0);
		rocket.AddComponent<Rigidbody>();
		rocket.AddComponent<Collider>();
		RocketPrefab_Script script = rocket.AddComponent<RocketPrefab_Script>();
		script.fuseDelay = 0.5f;
		script.smokePrefab = Make("smoke", 0, 0, -1, rocket).AddComponent<ParticleSystem>();
		script.smokePrefab.emissionRate = 50;
		script.missileClip = new AudioClip { name = "missile" };
		script.explosionClip = new AudioClip { name = "explosion" };
		// The explosion has no parent, so it needs its own Host.Prefab call; the smoke, a child of
		// the rocket, leaves the scene along with it.
		script.explosion_Prefab = Make("explosion", 0, 0, 0);
		Host.Prefab(script.explosion_Prefab);
		Host.Prefab(rocket);
		return rocket;
	}
}
