using UnityEngine;
using Xunit;

public class MenuTests : Stage
{
	// Keeps the loading screen's copy through the scene load, to be seen afterwards.
	class Kept : MonoBehaviour { void Awake() { DontDestroyOnLoad(gameObject); } }

	static GuiRotate Wheel() { return Host.All<GuiRotate>()[0]; }

	// Lets a quarter turn run and checks the stop the wheel reached.
	static void Stopped(GuiRotate.Position at, float degrees)
	{
		Host.Seconds(1);
		Assert.Equal(at, Wheel()._circlePosition);
		Assert.Equal(degrees, Wheel().transform.eulerAngles.y, 2);
	}

	[Fact]
	public void LoadingBarGrows()
	{
		Scenes.Menu();
		ScalingLoadingBar s = Host.All<ScalingLoadingBar>()[0];
		Transform bar = s._levelUpBar;
		Host.Frames(10);
		// The first ten frames make these three requests in this order; the banner is hidden on
		// the next frame.
		Assert.Equal(new[] { eEXTERNAL_REQ_TYPE.Initialize, eEXTERNAL_REQ_TYPE.InitExternalSDK, eEXTERNAL_REQ_TYPE.Initialize }, Ads.Requests.ConvertAll(r => r.Key));
		Host.Frame();
		Assert.True(Sent(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads));
		// Here the centre is half the scale minus 0.5, so 0.2 gives -0.4.
		Assert.Equal(0.2f, bar.localScale.x, 3);
		Assert.Equal(-0.4f, bar.position.x, 3);
		Host.Frames(27);
		// At 0.74 the bar stops growing, and the right end appears one frame later.
		Assert.Equal(0.74f, bar.localScale.x, 3);
		Assert.False(s._rightBar.gameObject.activeSelf);
		Host.Frame();
		Assert.Equal(0.74f, bar.localScale.x, 3);
		Assert.True(s._rightBar.gameObject.activeSelf);
	}

	[Theory]
	[InlineData(eEXTERNAL_Build_Type.Free, 2)]
	[InlineData(eEXTERNAL_Build_Type.CustomWithQuitOption, 1)]
	public void LoadingScreenLeaves(eEXTERNAL_Build_Type build, int seconds)
	{
		Ads.BuildType = build;
		Scenes.Menu();
		Host.All<ScalingLoadingBar>()[0]._timeInterval = 2;
		// At 50 frames a second, Free waits the full 2-second interval and CustomWithQuitOption
		// half of it. The screen is still there one frame past that and gone on the next.
		Host.Frames(seconds * 50 + 1);
		Assert.NotNull(GameObject.Find("Loading Screen"));
		Host.Frame();
		Assert.Null(GameObject.Find("Loading Screen"));
	}

	[Theory]
	[InlineData(0, 0)]
	[InlineData(1, 0)]
	[InlineData(2, 1)]
	[InlineData(3, 2)]
	public void LoadScreenKeepsOne(int saved, int kept)
	{
		// This is cleared first, so the 40 below shows that the screen sets it.
		Application.targetFrameRate = 0;
		PlayerPrefs.SetInt("valueOfLevelCome", saved);
		Scenes.Menu();
		LoadScreen l = Host.All<LoadScreen>()[0];
		Transform[] s = { l._screen1, l._screen2, l._screen3 };
		Host.Frame();
		Assert.Equal(40, Application.targetFrameRate);
		// Saved values 0 and 1 both keep the first screen; the other two are destroyed.
		for (int i = 0; i < 3; i++) Assert.Equal(i == kept, s[i] != null);
		Assert.True(s[kept].gameObject.activeSelf);
	}

	[Fact]
	public void WheelTurnsRightAndBack()
	{
		Scenes.Menu();
		Host.Frame();
		GUIItemButton[] a = { GameObject.Find("leftArrow").GetComponent<GUIItemButton>(), GameObject.Find("rightArrow").GetComponent<GUIItemButton>() };
		// The arrows are turned off first, so the test sees the wheel turn them back on when it
		// stops.
		a[0].enabled = a[1].enabled = false;
		// Tapping panel "4" turns the wheel to _second at 270 degrees, and tapping "3" brings it
		// back to _first at 0.
		Host.Tap(GameObject.Find("4"));
		Stopped(GuiRotate.Position._second, 270);
		Assert.True(a[0].enabled && a[1].enabled);
		a[0].enabled = a[1].enabled = false;
		Host.Tap(GameObject.Find("3"));
		Stopped(GuiRotate.Position._first, 0);
		Assert.True(a[0].enabled && a[1].enabled);
	}

	[Fact]
	public void ArrowsTurnWheel()
	{
		Scenes.Menu();
		Host.Frame();
		GuiRotate w = Wheel();
		GUIItemButton left = GameObject.Find("leftArrow").GetComponent<GUIItemButton>(), right = GameObject.Find("rightArrow").GetComponent<GUIItemButton>();
		// While a turn runs, the plane and both arrows are off. The left tap lands then, and the
		// turn started by the right tap still stops at _second, 270 degrees.
		Host.Tap(right.gameObject);
		Assert.False(w._rotateGUIPlane || left.enabled || right.enabled);
		Host.Tap(left.gameObject);
		Stopped(GuiRotate.Position._second, 270);
		Assert.True(w._rotateGUIPlane && left.enabled && right.enabled && !w.m_rotate);
		Host.Tap(left.gameObject);
		Stopped(GuiRotate.Position._first, 0);
	}

	[Fact]
	public void OptionButtonOpensOptions()
	{
		Scenes.Menu();
		Host.Frame();
		Host.Tap(GameObject.Find("Option"));
		Host.Frame();
		Assert.NotNull(GameObject.Find("Option Page(Clone)"));
		Assert.Null(GameObject.Find("Main Page(Clone)"));
		// Opening options stops the wheel loading level images and sets the game state to 2.
		Assert.Equal(GuiRotate.CanRotate.OFF, Wheel()._loadLevelImage);
		Assert.Equal(2, GameObject.Find("Game Handler").GetComponent<GameHandler>()._gameState);
	}

	// Theme p at the front (wheel position pos) with a saved "levelCount": scene loaded, 0 if locked.
	[Theory]
	[InlineData("1", 0, 0, 1)]
	[InlineData("2", 3, 51, 2)]
	[InlineData("2", 3, 50, 0)]
	[InlineData("3", 2, 61, 3)]
	[InlineData("3", 2, 60, 0)]
	public void FrontThemeTap(string p, int pos, int count, int scene)
	{
		// Theme 2 opens above a count of 50, and theme 3 above 60.
		PlayerPrefs.SetInt("levelCount", count);
		Scenes.Menu();
		Wheel()._loading.gameObject.AddComponent<Kept>();
		Host.Frame();
		GuiRotate w = Wheel();
		// Setting the wheel position directly puts the tapped theme at the front.
		w._circlePosition = (GuiRotate.Position)pos;
		GUIItemButton[] b = GameObject.Find("Main Page(Clone)").GetComponentsInChildren<GUIItemButton>();
		GameObject t = GameObject.Find(p);
		Renderer r = t.GetComponent<Renderer>();
		// The press is held for several frames so the pressed material can be seen before release
		// restores it.
		Host.Press(t.transform.position.x, t.transform.position.y);
		Host.Frame();
		Assert.Equal("theme " + p + " pressed", r.material.name);
		Host.Frames(3);
		Host.Release();
		Host.Frame();
		Assert.Equal("theme " + p, r.material.name);
		Assert.Equal(scene, Application.loadedLevel);
		bool open = scene > 0;
		Assert.Equal(open, GameObject.Find("Loading(Clone)") != null);
		// An opened theme saves 3 as the level target. A locked one shows its unlock popup and
		// turns off the wheel and the main page buttons.
		Assert.Equal(open ? 3 : 0, PlayerPrefs.GetInt("targetCoinsInThisLevel"));
		Assert.Equal(open, GameObject.Find("Unlock Theme " + p + "(Clone)") == null);
		Assert.Equal(open, w.enabled);
		Assert.All(b, x => Assert.Equal(open, x.enabled));
	}

	[Theory]
	[InlineData("coin Offline generationIn Limit(Clone)")]
	[InlineData("coin Offline generationIn OutLimit(Clone)")]
	public void PopupBlocksThemes(string popup)
	{
		Scenes.Menu();
		// Either offline-coin popup makes a theme tap do nothing: no scene load and no saved
		// target.
		Scenes.Make(popup);
		Host.Frame();
		Host.Tap(GameObject.Find("1"));
		Assert.Equal(0, Application.loadedLevel);
		Assert.False(PlayerPrefs.HasKey("targetCoinsInThisLevel"));
	}

	// Saved "level" and "levelCount", and how many themes that unlocks.
	[Theory]
	[InlineData(0, 50, 1)]
	[InlineData(0, 60, 2)]
	[InlineData(0, 61, 3)]
	[InlineData(1, 0, 3)]
	public void ThemeLocks(int level, int count, int n)
	{
		// A saved "level" of 1 unlocks all three themes whatever the count.
		PlayerPrefs.SetInt("level", level);
		PlayerPrefs.SetInt("levelCount", count);
		Scenes.Menu();
		Host.Frame();
		LokedUnlokedTheme t = Host.All<LokedUnlokedTheme>()[0];
		Assert.Equal(new[] { true, n > 1, n > 2 }, new[] { t._themeUnloked1, t._themeUnloked2, t._themeUnloked3 });
		// Objects ending in 2 stay shown while only theme 1 is open; those ending in 3 stay shown
		// until all three are.
		foreach (GameObject g in new[] { t._themeLokedGameObject12, t._themeLokedGameObject22, t._themeLokedGameObject32 })
			Assert.Equal(n < 2, g.activeSelf);
		foreach (GameObject g in new[] { t._themeLokedGameObject13, t._themeLokedGameObject23, t._themeLokedGameObject33 })
			Assert.Equal(n < 3, g.activeSelf);
	}

	// A first screen, then another: the rect that fits the design into it.
	[Theory]
	[InlineData(735, 550, 2940, 1100, 0.25f, 0, 0.5f, 1)]
	[InlineData(735, 550, 1470, 2200, 0, 0.25f, 1, 0.5f)]
	[InlineData(1000, 400, 1176, 880, 0, 0, 1, 1)]
	public void Letterbox(int w0, int h0, int w, int h, float x, float y, float width, float height)
	{
		// The fitted shape is 735:550 in every row. 2940×1100 is twice as wide for its height, so
		// half the width is used, starting at 0.25; 1470×2200 is half as wide, so half the height
		// is used. 1176×880 has the same shape and fills the view, whatever the first screen was.
		Camera c = Scenes.Camera();
		c.gameObject.AddComponent<ResizingViewport>();
		Host.SetScreen(w0, h0);
		Host.Frame();
		Host.SetScreen(w, h);
		Host.Frame();
		Assert.Equal(new Rect(x, y, width, height), c.rect);
	}
}
