// Builds in code the scenes that Unity would load from its scene files: the objects and field
// values that the scripts look up or read. Blank placeholders stand in for art.
using UnityEngine;
using Object = UnityEngine.Object;

public static class Scenes
{
	public static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	public static GameObject Hidden(string name, GameObject parent = null)
	{
		GameObject go = Make(name, parent);
		go.SetActive(false);
		return go;
	}

	public static GameObject Prefab(string name) { return Host.MakePrefab(new GameObject(name)); }

	// An object that takes taps: a box collider of its scale.
	public static GameObject Tappable(string name, GameObject parent, float x, float y, float size = 2)
	{
		GameObject go = Make(name, parent, x, y);
		go.transform.localScale = new Vector3(size, size, 0.1f);
		go.AddComponent<Collider>();
		return go;
	}

	public static T Button<T>(string name, GameObject parent, float x, float y) where T : Component
	{
		return Tappable(name, parent, x, y).AddComponent<T>();
	}

	public static GUIText Text(string name, GameObject parent = null) { return Make(name, parent).AddComponent<GUIText>(); }

	public static Camera Camera()
	{
		GameObject go = Make("Main Camera", null, 0, 0, -10);
		go.tag = "MainCamera";
		return go.AddComponent<Camera>();
	}

	static Material Art(string name) { return new Material { name = name }; }

	// Scene 0: the loading screen, the theme wheel, the main page and the level progress.
	public static void Menu()
	{
		Camera();
		GameObject loading = Make("Loading Screen", null, 0, 0, -5);
		GameObject bar = Make("loading bar", loading);
		LoadScreen load = loading.AddComponent<LoadScreen>();
		load._screen1 = Hidden("loading screen 1", loading).transform;
		load._screen2 = Hidden("loading screen 2", loading).transform;
		load._screen3 = Hidden("loading screen 3", loading).transform;
		ScalingLoadingBar loadingBar = loading.AddComponent<ScalingLoadingBar>();
		loadingBar._levelUpBar = bar.transform;
		loadingBar._rightBar = Hidden("right bar", loading).transform;

		GameObject mainPage = Make("MainPage");
		GameObject circle = Make("Circle", mainPage);
		GuiRotate wheel = circle.AddComponent<GuiRotate>();
		wheel.unpressImage1 = Art("theme 1");
		wheel.unpressImage2 = Art("theme 4");
		wheel.unpressImage3 = Art("theme 3");
		wheel.unpressImage4 = Art("theme 2");
		wheel._pressImage1 = Art("theme 1 pressed");
		wheel._pressImage2 = Art("theme 4 pressed");
		wheel._pressImage3 = Art("theme 3 pressed");
		wheel._pressImage4 = Art("theme 2 pressed");
		// Front, right, left and back of the wheel at its first stop.
		Tappable("1", circle, 0, 0).AddComponent<Renderer>().material = wheel.unpressImage1;
		Tappable("4", circle, 3, 0).AddComponent<Renderer>().material = wheel.unpressImage2;
		Tappable("2", circle, -3, 0).AddComponent<Renderer>().material = wheel.unpressImage4;
		Tappable("3", circle, 0, 3).AddComponent<Renderer>().material = wheel.unpressImage3;
		Button<GUIItemButton>("leftArrow", mainPage, -6, 0);
		Button<GUIItemButton>("rightArrow", mainPage, 6, 0);
		wheel._loading = Prefab("Loading").transform;
		wheel._unlockTheThemeGui2 = Prefab("Unlock Theme 2").transform;
		wheel._unlockTheThemeGui3 = Prefab("Unlock Theme 3").transform;

		GameObject page = Prefab("Main Page");
		page.AddComponent<MainScreentemMenu>();
		Button<GUIItemButton>("Option", page, -3, -4);
		Button<GUIItemButton>("Stats", page, 3, -4);
		Object.Instantiate(page);

		GameObject locks = Make("Theme Locks");
		LokedUnlokedTheme themes = locks.AddComponent<LokedUnlokedTheme>();
		themes._themeLokedGameObject12 = Make("lock 12", locks);
		themes._themeLokedGameObject13 = Make("lock 13", locks);
		themes._themeLokedGameObject22 = Make("lock 22", locks);
		themes._themeLokedGameObject23 = Make("lock 23", locks);
		themes._themeLokedGameObject32 = Make("lock 32", locks);
		themes._themeLokedGameObject33 = Make("lock 33", locks);
		wheel._lokedUnloked = themes;
		wheel._levelManage = LevelControls();
		Make("Game Handler").AddComponent<GameHandler>();
	}

	// Scene 1, the first theme: level progress with its bar, the coin stock and the HUD.
	public static void Level()
	{
		Camera();
		LevelManagement level = LevelControls();
		Make("CoinsAndTriggerContols").AddComponent<CoinsAndTrigger>();
		TotalCoins coins = Make("Total Coins").AddComponent<TotalCoins>();
		coins._totalCoinsRest = 20;
		level._totalCoinManage = coins;
		LevelbarShow levelBar = Make("Level Bar").AddComponent<LevelbarShow>();
		levelBar._levelUpBar = Make("level bar", null, 0, 4).transform;
		levelBar._levelScoreCoins = Text("level coins");
		GamePlayGUI hud = Make("HUD").AddComponent<GamePlayGUI>();
		hud._totalCoins = Text("coin stock");
		hud._gererateCoinsTimeGUI = Text("next coin in");
		hud._manageCoins = coins;
	}

	public static LevelManagement LevelControls()
	{
		GameObject controls = Make("LevelControls");
		LevelManagement level = controls.AddComponent<LevelManagement>();
		level._achievment = controls.AddComponent<Achievment>();
		level._levelNoCount = Text("level number", controls);
		level._levelIncresePopUp = Prefab("Level Up").transform;
		level._levelUpSound = Prefab("level up sound");
		level._levelUpPopUpGointCoins = Prefab("reward giant coin");
		level._levelUpPopUpShowerCoins = Prefab("reward shower");
		level._levelUpPopUpCloudCoins = Prefab("reward cloud");
		level._levelUpPopUpXp15 = Prefab("reward xp 15");
		level._levelUpPopUpXp30 = Prefab("reward xp 30");
		level._levelUpPopUpXp45 = Prefab("reward xp 45");
		level._levelUppopUpWall = Prefab("reward wall");
		level._levelUpPopUpShake = Prefab("reward shake");
		return level;
	}
}
