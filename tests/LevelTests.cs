using UnityEngine;
using Xunit;

public class LevelTests : Stage
{
	static LevelManagement Progress() { return GameObject.Find("LevelControls").GetComponent<LevelManagement>(); }
	static string Shown(string name) { return GameObject.Find(name).GetComponent<GUIText>().text; }
	static TotalCoins Stock() { return GameObject.Find("Total Coins").GetComponent<TotalCoins>(); }

	[Fact]
	public void LevelRisesAtTarget()
	{
		Scenes.Level();
		LevelManagement level = Progress();
		level._totalGcCoins = 2;
		Host.Frame();
		// Inserting 105 coins reaches level 2: a target of 210, 110 in the level, a difference of
		// 5, and the per-level count of 99 cleared.
		level._thatTimecoinInserted = 105;
		level._totalGcCoins = 30;
		level._totalcoinsInsertedInThisLevel = 99;
		Host.Frame();
		Assert.Equal(2, level._levelCount);
		Assert.Equal(210, level._targetCoinsInThisLevel);
		Assert.Equal(110, level._coinsInthisLevel);
		Assert.Equal(5f, level._differenceValue);
		Assert.Equal(0f, level._totalcoinsInsertedInThisLevel);
		Assert.Equal("2", level._levelNoCount.text);
		// A level-up brings its effect, its sound and one reward, and turns coin drops off. The
		// 105 coins and 30 gc coins earn their achievements.
		Assert.NotNull(GameObject.Find("Level Up(Clone)"));
		Assert.NotNull(GameObject.Find("level up sound(Clone)"));
		Assert.Single(Host.All<Transform>().FindAll(t => t.name.StartsWith("reward")));
		Assert.False(GameObject.Find("CoinsAndTriggerContols").GetComponent<CoinsAndTrigger>().coinControls);
		Assert.Equal(1, PlayerPrefs.GetInt("AchievmentCoins100"));
		Assert.Equal(1, PlayerPrefs.GetInt("AchievmentGcCoins30"));
		// At 215 the next rise comes: level 3, with a target of 330.
		level._thatTimecoinInserted = 215;
		Host.Frame();
		Assert.Equal(3, level._levelCount);
		Assert.Equal(330, level._targetCoinsInThisLevel);
		Assert.Equal(5f, level._differenceValue);
		Assert.Equal(1, PlayerPrefs.GetInt("AchievmentLevel2"));
	}

	[Fact]
	public void PressesDropCoinsWhileControlsOnAndStockLasts()
	{
		Scenes.Level();
		Host.Frame();
		LevelManagement level = Progress();
		// With a target of 2, the second press levels up. The stock starts at 20 and each press
		// takes one.
		level._targetCoinsInThisLevel = 2;
		CoinsAndTrigger controls = GameObject.Find("CoinsAndTriggerContols").GetComponent<CoinsAndTrigger>();
		Host.Tap(controls.gameObject);
		Assert.Equal(19, Stock()._totalCoinsRest);
		Assert.Equal(1f, level._totalcoinsInsertedInThisLevel);
		Host.Tap(controls.gameObject);
		Assert.Equal(2, level._levelCount);
		Assert.False(controls.coinControls);
		// Presses do nothing while controls are off or the stock is empty, so the totals stay at
		// 2.
		Host.Tap(controls.gameObject);
		controls.coinControls = true;
		Stock()._totalCoinsRest = 0;
		Host.Tap(controls.gameObject);
		Assert.Equal(0, Stock()._totalCoinsRest);
		Assert.Equal(2, level._thatTimecoinInserted);
		Assert.Equal(2, level._totalCoinsInserted);
	}

	[Fact]
	public void ProgressSavedOnPauseAndReadBack()
	{
		Host.AddScene(1, () => Scenes.LevelControls());
		Scenes.LevelControls();
		Host.Frame();
		Progress()._thatTimecoinInserted = 105;
		Host.Frame();
		// Pausing is what stores progress here; the reloaded scene reads it back.
		Host.Pause(true);
		Application.LoadLevel(1);
		Host.Frames(2);
		LevelManagement level = Progress();
		Assert.Equal(2, level._levelCount);
		Assert.Equal(105, level._thatTimecoinInserted);
		Assert.Equal(210, level._targetCoinsInThisLevel);
		Assert.Equal(110, level._coinsInthisLevel);
		Assert.Equal("2", level._levelNoCount.text);
	}

	[Fact]
	public void LevelBarGrowsFromItsLeftEdge()
	{
		Scenes.Level();
		Transform bar = GameObject.Find("level bar").transform;
		bar.localScale = new Vector3(2, 1, 1);
		Host.Frame();
		Progress()._thatTimecoinInserted = 105;
		Host.Frame();
		Progress()._totalcoinsInsertedInThisLevel = 50;
		Host.Frame();
		// The scale set above is replaced: 50 coins in the level give scale 1 at x -0.5.
		Assert.Equal(1f, bar.localScale.x);
		Assert.Equal(-0.5f, bar.position.x);
		Assert.Equal(4f, bar.position.y);
		Assert.Equal("105/210", Shown("level coins"));
	}

	[Fact]
	public void HudCountsDownToNextCoin()
	{
		Ads.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;
		Scenes.Level();
		Host.Seconds(5);
		// Five seconds in, the stock is 20 and the next coin is 25 seconds off, so coins come
		// every 30 seconds. Loading the level switches the background ads off.
		Assert.Equal("20", Shown("coin stock"));
		Assert.Equal("25", Shown("next coin in"));
		Assert.Equal(eEXTERNAL_BackGround_FullAds.Deactivate, Ads.ExternalBackGroundAds);
		Host.Seconds(25.1f);
		Assert.Equal("21", Shown("coin stock"));
	}

	[Theory]
	[InlineData(50, 0, 51)]
	[InlineData(51, 0, 51)]
	[InlineData(55, 1, 56)]
	public void CoinCap(int stock, int upgrade, int after)
	{
		PlayerPrefs.SetInt("Upgrate3", upgrade);
		Scenes.Level();
		Stock()._totalCoinsRest = stock;
		Host.Frame();
		// Without the upgrade the stock tops out at 51, while "Upgrate3" at 1 lets 55 still grow.
		// At the cap the countdown text is empty.
		Assert.Equal(after > stock ? "30" : "", Shown("next coin in"));
		Host.Seconds(30.1f);
		Assert.Equal(after, Stock()._totalCoinsRest);
	}

	[Fact]
	public void StockSavedOnQuitComesBack()
	{
		Host.AddScene(1, Scenes.Level);
		Scenes.Level();
		Host.Frame();
		Stock()._totalCoinsRest = 33;
		// Quitting is what stores the stock here.
		Host.Quit();
		Application.LoadLevel(1);
		Host.Frames(2);
		Assert.Equal("33", Shown("coin stock"));
	}
}
