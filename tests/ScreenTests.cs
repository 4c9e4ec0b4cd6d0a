/*
 * Tests for the reward screen, the options page and the stats pages. Each test builds its scene
 * from `Scenes` helpers and drives it with `Host` taps, frames and seconds. It then asserts on
 * objects found by name, on `PlayerPrefs` values and on requests recorded by `Ads` through `Sent`.
 * `Wheel` and `Options` set up shared pieces that many tests reuse.
 */
using UnityEngine;
using Xunit;

public class ScreenTests : Stage
{
	/// <summary>
	/// Index i names both the button and the reward prefab "reward"+i, in the same order as the
	/// fields assigned below, so `RewardScreen` uses one index for the button it taps and the clone
	/// it expects.
	/// </summary>
	static readonly string[] Oks = { "okXp15", "okXp30", "okXp45", "okCloud", "okGiant", "okShake", "okShower", "okWall" };

	/// <summary>
	/// `GameObject.Find` returns null when nothing has that name, so a misspelt name hands null to
	/// `Host.Tap` rather than failing here.
	/// </summary>
	static void Tap(string name)
	{
		Host.Tap(GameObject.Find(name));
		Host.Frame();
	}

	/// <summary>
	/// The wheel starts OFF so that a test can detect a screen switching it to ON; the four objects
	/// named "1" to "4" each get a `Renderer`.
	/// </summary>
	static GuiRotate Wheel()
	{
		Scenes.Camera();
		GuiRotate wheel = Scenes.Make("Circle").AddComponent<GuiRotate>();
		wheel._loadLevelImage = GuiRotate.CanRotate.OFF;
		foreach (string panel in new[] { "1", "2", "3", "4" }) Scenes.Make(panel).AddComponent<Renderer>();
		return wheel;
	}

	/// <summary>
	/// For each of the eight buttons, the test checks the whole sequence. A rating request is sent
	/// at once, and background ads go from Deactivate to Activate after one second. The tap then
	/// sends a full-screen ad request with "3", leaves only the chosen reward's clone, re-enables
	/// coin controls, destroys the screen and deactivates background ads again.
	/// </summary>
	[Theory]
	[InlineData(0)] [InlineData(1)] [InlineData(2)] [InlineData(3)]
	[InlineData(4)] [InlineData(5)] [InlineData(6)] [InlineData(7)]
	public void RewardScreen(int ok)
	{
		Ads.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Deactivate;
		Scenes.Camera();
		CoinsAndTrigger controls = Scenes.Make("CoinsAndTriggerContols").AddComponent<CoinsAndTrigger>();
		controls.coinControls = false;
		GameObject list = Scenes.Make("ListOfAllCoins");
		GameObject coin = Scenes.Make("special");
		coin.tag = "specialCoins";
		GameObject screen = Scenes.Prefab("reward screen");
		ScreenForLevelUp s = screen.AddComponent<ScreenForLevelUp>();
		GameObject[] r = new GameObject[8];
		for (int i = 0; i < 8; i++)
		{
			r[i] = Scenes.Prefab("reward" + i);
			// Buttons sit at x = 3*i-10, from -10 for i=0 up to 11 for i=7, three units apart.
			Scenes.Button<GUIItemButton>(Oks[i], screen, 3 * i - 10, -5);
		}
		s._xp15 = r[0]; s._xp30 = r[1]; s._xp45 = r[2]; s._cloud = r[3];
		s._giant = r[4]; s._shake = r[5]; s._shower = r[6]; s._wall = r[7];
		Object.Instantiate(screen);
		Host.Frame();
		Assert.True(Sent(eEXTERNAL_REQ_TYPE.RateApplication));
		Assert.Equal(eEXTERNAL_BackGround_FullAds.Deactivate, Ads.ExternalBackGroundAds);
		Host.Seconds(1);
		Assert.Equal(eEXTERNAL_BackGround_FullAds.Activate, Ads.ExternalBackGroundAds);
		Tap(Oks[ok]);
		Assert.True(Sent(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads, "3"));
		// The screen clone's name also begins with "reward", so a single match means it is gone
		// and only the chosen reward's clone is left.
		Transform reward = Assert.Single(Host.All<Transform>().FindAll(t => t.name.StartsWith("reward")));
		Assert.Equal("reward" + ok + "(Clone)", reward.name);
		Assert.Equal(new Vector3(0.033f, 0.23f, 0.2f), reward.position);
		Assert.Equal(new Vector3(90, 0, 0), reward.eulerAngles);
		Assert.True(controls.coinControls);
		// Index 4 is the `_giant` reward; it is the only case where the special coin keeps a null
		// parent instead of moving under "ListOfAllCoins".
		Assert.Equal(ok == 4 ? null : list.transform, coin.transform.parent);
		Assert.Null(GameObject.Find("reward screen(Clone)"));
		Assert.Equal(eEXTERNAL_BackGround_FullAds.Deactivate, Ads.ExternalBackGroundAds);
	}

	// Brings up scene 0's options, or with "Level" those of a level, and returns the page.
	static OptionPageManage Options(string level = "")
	{
		// An empty level selects "Option Page(Clone)" and "Level" selects "Option
		// PageLevel(Clone)". The page is looked up only after two frames.
		Object.Instantiate(Scenes.Options(Scenes.Prefab("Main Page").transform, level));
		Host.Frames(2);
		return GameObject.Find("Option Page" + level + "(Clone)").GetComponent<OptionPageManage>();
	}

	[Fact]
	public void OptionsStoreSoundAndFx()
	{
		Wheel();
		OptionPageManage o = Options();
		// A stored "sound" of 1 goes with volume 0 and the off icon showing, so 1 records sound
		// turned off; tapping "OffSound" later stores 0 and restores volume 1.
		Tap("OnSound");
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.Equal(0, AudioListener.volume);
		Assert.True(o._soundOff.gameObject.activeSelf);
		Assert.False(o._soundOn.gameObject.activeSelf);
		Tap("OnFX");
		Assert.Equal(1, PlayerPrefs.GetInt("fx"));
		Assert.True(o._fxOff.gameObject.activeSelf);
		Assert.False(o._fxOn.gameObject.activeSelf);
		Tap("OffSound");
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.Equal(1, AudioListener.volume);
		Assert.True(o._soundOn.gameObject.activeSelf);
		// Opening player stats removes the option page and its screen manager, adds the stats
		// manager and places the stats background at (0.5, 0.5, 0).
		Tap("player stats");
		Assert.Null(GameObject.Find("Option Page(Clone)"));
		Assert.Null(GameObject.Find("ScreenManager Option(Clone)"));
		Assert.NotNull(GameObject.Find("ScreenManagerForStats(Clone)"));
		Assert.Equal(new Vector3(0.5f, 0.5f, 0), GameObject.Find("BgForStatsPage(Clone)").transform.position);
	}

	[Theory]
	[InlineData("", "Main Page(Clone)")]
	[InlineData("Level", "pause(Clone)")]
	public void OptionsBack(string level, string shown)
	{
		GuiRotate wheel = Wheel();
		Options(level);
		Tap("back from option" + level);
		Assert.NotNull(GameObject.Find(shown));
		Assert.Null(GameObject.Find("Option Page" + level + "(Clone)"));
		Assert.Null(GameObject.Find("ScreenManager Option" + level + "(Clone)"));
		// Only going back to the main page sets the wheel to ON; going back to the pause screen
		// leaves it OFF.
		Assert.Equal(level == "" ? GuiRotate.CanRotate.ON : GuiRotate.CanRotate.OFF, wheel._loadLevelImage);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void HyperLinkNeedsHyperstate(bool on)
	{
		Wheel();
		Scenes.Make("Main").AddComponent<MainScreentemMenu>().Hyperstate = on;
		Options();
		// The banner hide request is expected in both cases, but a URL is expected to open only
		// when `Hyperstate` is true.
		Tap("HyperLink");
		Assert.True(Sent(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads));
		Assert.Equal(on ? "https://privacy.example/privacy-policy" : null, Host.OpenedURL);
	}

	[Fact]
	public void OptOutFollowsMicStatus()
	{
		Wheel();
		OptionPageManage o = Options();
		// The page opens with the opt-out "on" icon showing; "OnOpt" sends `MicStatus` "1" and
		// swaps the icons, and "OffOpt" sends "0" and swaps them back.
		Assert.True(o._OptOutOn.gameObject.activeSelf);
		Assert.False(o._OptOutoff.gameObject.activeSelf);
		Tap("OnOpt");
		Assert.True(Sent(eEXTERNAL_REQ_TYPE.MicStatus, "1"));
		Assert.True(o._OptOutoff.gameObject.activeSelf);
		Assert.False(o._OptOutOn.gameObject.activeSelf);
		Tap("OffOpt");
		Assert.True(Sent(eEXTERNAL_REQ_TYPE.MicStatus, "0"));
		Assert.True(o._OptOutOn.gameObject.activeSelf);
		Assert.False(o._OptOutoff.gameObject.activeSelf);
	}

	[Theory]
	[InlineData(eEXTERNAL_Build_Type.Premium)]
	[InlineData(eEXTERNAL_Build_Type.Custom)]
	[InlineData(eEXTERNAL_Build_Type.CustomWithQuitOption)]
	public void PaidBuildsHideOptOut(eEXTERNAL_Build_Type build)
	{
		Ads.BuildType = build;
		Wheel();
		OptionPageManage o = Options();
		// For each of the three paid build types, the opt-out text, message, privacy link and both
		// toggles must all be inactive.
		foreach (GameObject go in new[] { o.OptOutText, o.OptOutMesg, o._privacyPolicy, o._OptOutOn.gameObject, o._OptOutoff.gameObject })
			Assert.False(go.activeSelf);
	}

	[Fact]
	public void EscapeReturnsToMainPage()
	{
		GuiRotate wheel = Wheel();
		GameHandler handler = Scenes.Make("Game Handler").AddComponent<GameHandler>();
		handler._gameState = 2;
		Options();
		// With game state 2, Escape is expected to return to the main page, set the state to 1 and
		// turn the wheel ON without requesting a quit.
		Host.Key(KeyCode.Escape, true);
		Host.Frame();
		Assert.NotNull(GameObject.Find("Main Page(Clone)"));
		Assert.Null(GameObject.Find("Option Page(Clone)"));
		Assert.Null(GameObject.Find("ScreenManager Option(Clone)"));
		Assert.Equal(1, handler._gameState);
		Assert.Equal(GuiRotate.CanRotate.ON, wheel._loadLevelImage);
		Assert.False(Host.QuitRequested);
	}

	static StatsZoneGUIManager Zone(string name) { return GameObject.Find(name + "(Clone)").GetComponent<StatsZoneGUIManager>(); }

	[Fact]
	public void StatsZonesAndBack()
	{
		// Stats page 1 must show these two stored values as text, next to the expected values 30
		// and 40.
		PlayerPrefs.SetInt("thatTimecoinInserted", 123);
		PlayerPrefs.SetInt("levelCount", 4);
		GuiRotate wheel = Wheel();
		Object.Instantiate(Scenes.Stats(Scenes.Prefab("Main Page").transform));
		Object.Instantiate(Scenes.Prefab("BgForStatsPage"));
		Host.Frames(2);
		StatsZoneGUIManager z = Zone("stats 1");
		Assert.Equal("123", z._coinCollected.text);
		Assert.Equal("4", z._currentLevel.text);
		Assert.Equal("30", z._onlineTimeForCoinGeneration.text);
		Assert.Equal("40", z._coinlimit.text);
		// Each zone tap destroys the page that was showing before it opens the next one.
		Tap("zone2");
		Assert.Null(GameObject.Find("stats 1(Clone)"));
		Assert.Equal("123", Zone("stats 2")._currentLevel.text);
		Tap("zone3");
		Assert.Null(GameObject.Find("stats 2(Clone)"));
		Assert.Equal("123", Zone("stats 3")._offlineTimeForCoinGeneration.text);
		Tap("zone1");
		Assert.Null(GameObject.Find("stats 3(Clone)"));
		Assert.Equal("4", Zone("stats 1")._currentLevel.text);
		Tap("backFromStats");
		Assert.NotNull(GameObject.Find("Main Page(Clone)"));
		Assert.Null(GameObject.Find("stats 1(Clone)"));
		Assert.Null(GameObject.Find("ScreenManagerForStats(Clone)"));
		Assert.Null(GameObject.Find("BgForStatsPage(Clone)"));
		Assert.Equal(GuiRotate.CanRotate.ON, wheel._loadLevelImage);
	}
}
