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

	// Scene 0: the loading screen, the theme wheel, the main page with its options and stats, and
	// the level progress.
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
		wheel._loading = Prefab("Loading").transform;
		wheel._unlockTheThemeGui2 = Prefab("Unlock Theme 2").transform;
		wheel._unlockTheThemeGui3 = Prefab("Unlock Theme 3").transform;

		GameObject page = Prefab("Main Page");
		Button<GUIItemButton>("leftArrow", page, -6, 0);
		Button<GUIItemButton>("rightArrow", page, 6, 0);
		Button<GUIItemButton>("Option", page, -3, -4);
		page.AddComponent<MainScreentemMenu>()._optionScreen = Options(page.transform).transform;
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
		// A small first level, so that a few coins show a level-up; the save at a theme's opening
		// carries it to the theme's scene.
		wheel._levelManage._targetCoinsInThisLevel = wheel._levelManage._coinsInthisLevel = 3;
		Make("Game Handler").AddComponent<GameHandler>();
	}

	// "ScreenManager Option<level>", which brings up "Option Page<level>": its buttons and icons, the
	// stats it opens, and mainPage, which its back button brings up.
	public static GameObject Options(Transform mainPage, string level = "")
	{
		GameObject page = Prefab("Option Page" + level);
		OptionPageManage o = page.AddComponent<OptionPageManage>();
		string[] names = { "OnSound", "OffSound", "OnFX", "OffFX", "back from option" + level, "HyperLink", "player stats", "OnOpt", "OffOpt" };
		GUIItemButton[] b = new GUIItemButton[names.Length];
		for (int i = 0; i < b.Length; i++) b[i] = Button<GUIItemButton>(names[i], page, 3 * i - 12, -6);
		o._OptOutOn = b[7];
		o._OptOutoff = b[8];
		o._privacyPolicy = b[5].gameObject;
		o.OptOutText = Make("opt text", page);
		o.OptOutMesg = Make("opt message", page);
		o._soundOn = Make("sound on", page).transform;
		o._soundOff = Make("sound off", page).transform;
		o._fxOn = Make("fx on", page).transform;
		o._fxOff = Make("fx off", page).transform;
		o._mainPageScreen = mainPage;
		o._pauseImage = Prefab("pause").transform;
		o._statsPageScreen = Stats(mainPage).transform;
		o._bgForStatsPage = Prefab("BgForStatsPage").transform;
		o._clickSound = Prefab("click");
		ScreenManager m = Prefab("ScreenManager Option" + level).AddComponent<ScreenManager>();
		m._screens = new[] { page };
		return m.gameObject;
	}

	// "ScreenManagerForStats", which brings up "stats 1"; the zone buttons switch to "stats 1" to
	// "stats 3", and the back button brings up mainPage.
	public static GameObject Stats(Transform mainPage)
	{
		ScreenManager m = Prefab("ScreenManagerForStats").AddComponent<ScreenManager>();
		m._screens = new GameObject[3];
		string[] names = { "zone1", "zone2", "zone3", "backFromStats" };
		for (int zone = 0; zone < 3; zone++)
		{
			GameObject s = m._screens[zone] = Prefab("stats " + (zone + 1));
			StatsZoneGUIManager z = s.AddComponent<StatsZoneGUIManager>();
			z._statsZone = (StatsZoneGUIManager.Stats)zone;
			z._mainpage = mainPage;
			z._clickSound = Prefab("click");
			z._coinCollected = Text("coins collected", s);
			z._currentLevel = Text("current level", s);
			z._giftItemCollected = Text("gifts collected", s);
			z._playTime = Text("play time", s);
			z._offlineTimeForCoinGeneration = Text("offline coin time", s);
			z._onlineTimeForCoinGeneration = Text("online coin time", s);
			z._coinlimit = Text("coin limit", s);
			for (int i = 0; i < names.Length; i++) Button<GUIItemButton>(names[i], s, 3 * i - 5, -6);
		}
		return m.gameObject;
	}

	// Scene 1, the first theme: the coin controls, level progress with its bar, the coin stock and
	// the HUD.
	public static void Level()
	{
		Camera();
		LevelManagement level = LevelControls();
		Make("CoinsAndTriggerContols").AddComponent<CoinsAndTrigger>();
		Make("ListOfAllCoins");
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
		// The reward popups: each a reward screen with its ok button, which spawns its reward.
		string[] rewards = { "xp 15", "xp 30", "xp 45", "cloud", "giant", "shake", "shower", "wall" };
		string[] oks = { "okXp15", "okXp30", "okXp45", "okCloud", "okGiant", "okShake", "okShower", "okWall" };
		GameObject[] popups = new GameObject[8];
		for (int i = 0; i < 8; i++)
		{
			popups[i] = Prefab("reward " + rewards[i]);
			ScreenForLevelUp screen = popups[i].AddComponent<ScreenForLevelUp>();
			GameObject coins = Prefab(rewards[i] + " coins");
			switch (i)
			{
			case 0: screen._xp15 = coins; break;
			case 1: screen._xp30 = coins; break;
			case 2: screen._xp45 = coins; break;
			case 3: screen._cloud = coins; break;
			case 4: screen._giant = coins; break;
			case 5: screen._shake = coins; break;
			case 6: screen._shower = coins; break;
			default: screen._wall = coins; break;
			}
			Button<GUIItemButton>(oks[i], popups[i], 0, -4);
		}
		level._levelUpPopUpXp15 = popups[0];
		level._levelUpPopUpXp30 = popups[1];
		level._levelUpPopUpXp45 = popups[2];
		level._levelUpPopUpCloudCoins = popups[3];
		level._levelUpPopUpGointCoins = popups[4];
		level._levelUpPopUpShake = popups[5];
		level._levelUpPopUpShowerCoins = popups[6];
		level._levelUppopUpWall = popups[7];
		return level;
	}
}
