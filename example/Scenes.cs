// The game's scenes, built in code as the Unity project's scene files would hold them (scene files
// are not written): each object is named after the script field that holds it. A prefab is an
// asset, not a scene object: it is made, taken out of the scene, and cloned by Instantiate.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Build is the builder that Host.Start gives to Engine.build. Engine.Open calls it after dropping
/// the old scene's unkept objects, then sends Awake to the objects it made.
/// </summary>
public static class Scenes
{
	public static void Build(string scene)
	{
		// Loading builds nothing and only asks for StartScreen, which Open builds before Loading
		// runs any frame. An unknown name builds an empty scene.
		if (scene == "Loading")
			Application.LoadLevel("StartScreen");
		else if (scene == "StartScreen")
			StartScreen();
		else if (scene == "Game")
			Game();
		else if (scene == "TryAgain")
			TryAgain();
	}

	static GameObject Make(string name, string tag = "Untagged", GameObject parent = null, bool active = true)
	{
		// The constructor adds the object to Engine.objects. An object made inactive, and
		// everything under it, gets no Awake and no frame messages until a script switches it on.
		GameObject o = new GameObject(name) { tag = tag, activeSelf = active };
		if (parent != null)
			o.transform.parent = parent.transform;
		return o;
	}

	static T Add<T>(string name) where T : Component, new()
	{
		return Make(name).AddComponent<T>();
	}

	static Canvas Canvas(string name, bool enabled)
	{
		Canvas c = Add<Canvas>(name);
		c.enabled = enabled;
		return c;
	}

	static GameObject Prefab(GameObject o)
	{
		// Destroy takes the object and its descendants out of the scene list, but they stay linked
		// and are returned, so Instantiate can still copy them. A clone adds (Clone) to the root's
		// name only.
		Object.Destroy(o);
		return o;
	}

	// A drivable vehicle: its collider, tagged Player, lies the given path below the root.
	static GameObject Vehicle(string name, params string[] path)
	{
		// Vehicle("jeep", "LandRover", "LandRover_1") makes jeep > LandRover > LandRover_1 and
		// puts the Player tag and the Collider on LandRover_1 alone, so contacts name the deepest
		// child.
		GameObject root = Make(name), o = root;
		foreach (string child in path)
			o = Make(child, "Untagged", o);
		o.tag = "Player";
		o.AddComponent<Collider>();
		return Prefab(root);
	}

	static GameObject Goal(string tag, float x, float z)
	{
		// Named and tagged alike, so FindGameObjectWithTag, used by the enter command, finds it by
		// the level name. As a root object, its position is its world position.
		GameObject o = Make(tag, tag);
		o.transform.position = new Vector3(x, 0, z);
		return o;
	}

	static void StartScreen()
	{
		PlayScreen p = Add<PlayScreen>("PlayScreen");
		p.StartCanvas = Canvas("StartCanvas", false);
		p.LevelCanvas = Canvas("LevelCanvas", false);
		p.LoadingCanvas = Canvas("LoadingCanvas", false);
		p.QuitCanvas = Canvas("QuitCanvas", false);
		p.soundon = Make("soundon");
		p.soundoff = Make("soundoff");
		p.button = Add<AudioSource>("button");
		LevelSetting l = Add<LevelSetting>("LevelSetting");
		l.loadingScreen = Canvas("loadingScreen", false);
		l.btn = new GameObject[19];
		l.loc = new GameObject[19];
		for (int i = 0; i < 19; i++)
		{
			// Names run btn2 to btn20 and loc2 to loc20. As children of LevelCanvas, they are left
			// out of Look while that canvas is off, and every button starts locked.
			l.btn[i] = Make("btn" + (i + 2), "Untagged", p.LevelCanvas.gameObject);
			l.btn[i].AddComponent<Button>().interactable = false;
			l.loc[i] = Make("loc" + (i + 2), "Untagged", p.LevelCanvas.gameObject);
		}
		l.button = p.button;
		Add<AudioSource>("music").gameObject.AddComponent<BackAudio>();
	}

	static void Game()
	{
		GameManagement g = Add<GameManagement>("GameManagement");
		g.jeep = Vehicle("jeep", "LandRover", "LandRover_1");
		g.cougar = Vehicle("cougar", "body_1");
		g.Buffalo = Vehicle("Buffalo", "mrap_buffalo_veh_1");
		g.movelessjeep = Prefab(Make("movelessjeep", "Jeep"));
		g.movelessCougar = Prefab(Make("movelessCougar"));
		g.movelessBuffalo = Prefab(Make("movelessBuffalo"));
		// The trailer's fields are wired before it is made a prefab. MemberwiseClone copies the
		// field values, so each clone points at the same vehicle prefabs.
		LoaderDetect loader = Make("movelessTrailer", "Trailer").AddComponent<LoaderDetect>();
		loader.jeep = g.jeep;
		loader.cougar = g.cougar;
		loader.MoveLessJeep = g.movelessjeep;
		loader.MoveLessCougar = g.movelessCougar;
		loader.Buffalo = g.Buffalo;
		g.movelessTrailer = Prefab(loader.gameObject);

		// Starts inactive, so simple and the Simple and locker children under it stay out of the
		// frames until a script switches it on.
		g.simple = Make("simple", "Player", null, false);
		g.simple.AddComponent<Collider>();
		g.SimpleBuffalo = Make("SimpleBuffalo", "Untagged", g.simple);
		g.SimpleJeep = Make("SimpleJeep", "Untagged", g.simple);
		g.SimpleCougar = Make("SimpleCougar", "Untagged", g.simple);
		g.SimpleCougar2 = Make("SimpleCougar2", "Untagged", g.simple);
		g.locker1 = Make("locker1", "Untagged", g.simple);
		g.locker2a = Make("locker2a", "Untagged", g.simple);
		g.locker2b = Make("locker2b", "Untagged", g.simple);
		g.FirstTen = Make("FirstTen");
		g.SecondTen = Make("SecondTen");
		g.CrashImage = Make("CrashImage", "Untagged", null, false);
		g.CrashText = Make("CrashText", "Untagged", null, false);
		// The crash meter starts at 0%, and Destroyer on simple holds its Text.
		g.CrashText.AddComponent<Text>().text = "0%";
		g.simple.AddComponent<Destroyer>().Crash = g.CrashText.GetComponent<Text>();
		g.timing = Add<Text>("timing");
		g.yesSir = Add<AudioSource>("yesSir");
		g.OneTwo = Add<AudioSource>("OneTwo");
		g.LeftRight = Add<AudioSource>("LeftRight");

		Add<Arrows>("Arrows").arrow = Prefab(Make("arrow"));
		Add<ToAim>("pointer");
		PauseSetting s = Add<PauseSetting>("PauseSetting");
		// The driving canvas starts on; the pause and quit canvases start off.
		s.RCCCanvas = Canvas("RCCCanvas", true);
		s.pauseCanvas = Canvas("pauseCanvas", false);
		s.QuitCanvas = Canvas("QuitCanvas", false);
		s.button = Add<AudioSource>("button");

		Goal("Level2", -45, -57).AddComponent<Camp3Detect>();
		UnloadTruck u = Goal("Level3", -95.39f, -114).AddComponent<UnloadTruck>();
		u.jeep = g.jeep;
		u.cougar = g.cougar;
		u.MoveLessJeep = g.movelessjeep;
		u.MoveLessCougar = g.movelessCougar;
		Goal("Level5", 65, 178).AddComponent<camp2Detect>();
		// Level6 and Level9 carry no script of their own.
		Goal("Level6", 18.5f, 200);
		Goal("Level8", 78, -105).AddComponent<camp8Detect>();
		Goal("Level9", 32, -70);
		Goal("Level10", 80, -8).AddComponent<Camp10Destect>();

		// Engine.Run moves each Rigidbody by velocity times deltaTime after FixedUpdate, and only
		// while time runs.
		Add<Rigidbody>("traffic1").gameObject.AddComponent<addVelocity>();
		Add<Rigidbody>("traffic2").gameObject.AddComponent<addVelocity2>();
		// Obstacles for the crash command, which picks the first active object with the tag and a
		// Collider: in the scene as built here, crash Untagged reaches wall, crash onedestroy the
		// barrier and crash Never the grass.
		Make("wall").AddComponent<Collider>();
		Make("barrier", "onedestroy").AddComponent<Collider>();
		Make("grass", "Never").AddComponent<Collider>();
	}

	static void TryAgain()
	{
		EndingScreen e = Add<EndingScreen>("EndingScreen");
		e.tryBtn = Make("tryBtn");
		e.nextBtn = Make("nextBtn");
		// loadImage starts inactive; the result images and both buttons start shown.
		e.loadImage = Make("loadImage", "Untagged", null, false);
		e.imageFailed = Make("imageFailed");
		e.imageComplete = Make("imageComplete");
		e.button = Add<AudioSource>("button");
	}
}
