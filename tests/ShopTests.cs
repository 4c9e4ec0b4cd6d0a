/*
 * Tests for the item shop controls. The constructor builds a camera and a "Controls" object with
 * `InputHandler` and `ItemPageControls`. It also adds an "owned" page with a count text, a "none"
 * page, a background, a tips object and a tappable ring item at (3, 1). Tests tap, drag or wait,
 * then check which pages exist, the camera position and the ring's rotation. The last test runs
 * three `RotateSlots` reels and counts the coins they pay out.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class ShopTests : Stage
{
	/// <summary>
	/// xUnit creates a new instance for each test, so these fields are rebuilt by the constructor
	/// every time.
	/// </summary>
	ItemPageControls shop;
	GameObject ring, hit, tips;

	public ShopTests()
	{
		Scenes.Camera();
		GameObject controls = Scenes.Make("Controls");
		controls.AddComponent<InputHandler>();
		shop = controls.AddComponent<ItemPageControls>();
		shop._mainCamera = Camera.main.transform;
		shop._shopObject = Page("owned");
		shop._shopObject.gameObject.AddComponent<NoOfItem>()._noOfItem = Scenes.Text("count", shop._shopObject.gameObject);
		shop._shopObjectNoItem = Page("none");
		shop._bg = Scenes.Prefab("bg").transform;
		shop._tutorialsOnOff = tips = Scenes.Make("tips");
		ring = Scenes.Make("ring", Scenes.Make("shelf"), 3, 1);
		// The tappable child is named "ring", which is also the `PlayerPrefs` key the tests set to
		// choose between the owned page and the none page.
		hit = Scenes.Tappable("ring", ring, 3, 1);
		hit.tag = "item";
		hit.AddComponent<MaterialsChange>();
	}

	static Transform Page(string name)
	{
		GameObject page = Scenes.Prefab(name);
		page.tag = "itemStoreGui";
		return page.transform;
	}

	/// <summary>
	/// Each axis is compared to three decimal places.
	/// </summary>
	static void Near(float x, float y, float z, Vector3 v)
	{
		Assert.Equal(x, v.x, 3);
		Assert.Equal(y, v.y, 3);
		Assert.Equal(z, v.z, 3);
	}

	[Theory]
	[InlineData(1, "owned(Clone)", "none(Clone)")]
	[InlineData(0, "none(Clone)", "owned(Clone)")]
	public void ItemTapOpensItsPageAndGlidesThere(int count, string page, string other)
	{
		// A count of 0 leaves the key unset, and the test then expects the "none" page.
		if (count > 0) PlayerPrefs.SetInt("ring", count);
		Host.Tap(hit);
		Host.Seconds(1);
		Assert.NotNull(GameObject.Find(page));
		Assert.Null(GameObject.Find(other));
		Assert.NotNull(GameObject.Find("bg(Clone)"));
		Assert.False(tips.activeSelf);
		Near(3, 0.4f, -4.5f, Camera.main.transform.position);
		Assert.Equal(50, ring.transform.eulerAngles.y, 3);
	}

	[Theory]
	[InlineData("Level11", "Upgrate1", 0, "g10(Clone)")]
	[InlineData("Level23", "Upgrate3", 2, "g32(Clone)")]
	[InlineData("Level34", "Upgrate4", 4, "g44(Clone)")]
	public void GroupTapOpensOneUpgradePage(string name, string key, int level, string page)
	{
		foreach (FieldInfo f in typeof(ItemPageControls).GetFields())
			if (f.Name.StartsWith("_itemGroupGui") && f.Name.Length == 15) f.SetValue(shop, Page("g" + f.Name.Substring(13)));
		PlayerPrefs.SetInt(key, level);
		GameObject group = Scenes.Tappable(name, Scenes.Make("group", null, 0, 3), 0, 3);
		group.tag = "itemGroup";
		// The test taps, waits a second and taps again. For example "Level23" with Upgrate3 at 2
		// expects the page "g32".
		Host.Tap(group);
		Host.Seconds(1);
		Host.Tap(group);
		Assert.NotNull(GameObject.Find(page));
		Assert.Single(GameObject.FindGameObjectsWithTag("itemStoreGui"));
		Near(-2, 2, -7, Camera.main.transform.position);
	}

	[Theory]
	[InlineData(10, 0.69f, -0.07f, -12)]
	[InlineData(-10, 7.6f, -0.07f, -12)]
	[InlineData(5, -0.14f, 0, -10)]
	public void FlickSnapsCameraToAPage(float dx, float x, float y, float z)
	{
		// The test presses at (0, -20), moves by dx and releases. A move of 10 or -10 snaps the
		// camera to a page at x 0.69 or 7.6, while a move of 5 leaves it near home at z -10.
		Host.Press(0, -20);
		Host.Frame();
		Host.MoveMouse(dx, -20);
		Host.Frame();
		Host.Release();
		Host.Seconds(1);
		Near(x, y, z, Camera.main.transform.position);
	}

	[Fact]
	public void ClosingStopsSpinAndSendsCameraHome()
	{
		Host.Tap(hit);
		Host.Seconds(1);
		shop._cameraAtSamePlace();
		Host.Seconds(1);
		float y = ring.transform.eulerAngles.y;
		Host.Frames(5);
		// The yaw staying the same across five frames shows the ring has stopped spinning.
		Assert.Equal(y, ring.transform.eulerAngles.y);
		Assert.Null(ring.GetComponent<RotateObject>());
		Assert.True(tips.activeSelf);
		Near(0, 0, -10, Camera.main.transform.position);
	}

	[Fact]
	public void PageShowsCountOfSelectedItem()
	{
		PlayerPrefs.SetInt("ring", 3);
		Host.Tap(hit);
		Host.Frames(2);
		GUIText text = GameObject.Find("owned(Clone)/count").GetComponent<GUIText>();
		Assert.Equal("3", text.text);
		PlayerPrefs.SetInt("ring", 4);
		Host.Frame();
		Assert.Equal("4", text.text);
	}

	// sameFrame: Row3 and Row2 come first in the frame and stop together with Row1.
	[Theory]
	[InlineData(true, false)]
	[InlineData(false, false)]
	[InlineData(true, true)]
	public void EqualArmedReelsPayOnce(bool armed, bool sameFrame)
	{
		Random.InitState(1);
		Transform coins = Scenes.Make("coins").transform;
		for (int i = 0; i < 3; i++)
		{
			// With sameFrame, the rows are created Row3 first and all share a 2 second interval;
			// otherwise the intervals are 2, 2.5 and 3. Reels sit at x 0, 200 and 400.
			RotateSlots row = Scenes.Make("Row" + (sameFrame ? 3 - i : i + 1), null, i * 200).AddComponent<RotateSlots>();
			row._luckyNo = 0;
			row._rotateslot = armed || i > 0;
			row._timeInterval = sameFrame ? 2 : 2 + i / 2f;
			row._parentOfAllCoins = coins;
			foreach (FieldInfo f in typeof(RotateSlots).GetFields())
				if (f.FieldType == typeof(Transform) && f.GetValue(row) == null) f.SetValue(row, Scenes.Prefab(f.Name).transform);
		}
		Host.Seconds(4);
		int v = GameObject.Find("Row1").GetComponent<RotateSlots>()._value;
		// All three reels must come to rest at y = -180 times Row1's value.
		for (int i = 1; i <= 3; i++) Assert.Equal(-180 * v, GameObject.Find("Row" + i).transform.position.y);
		Assert.Equal(armed ? 1 : 0, coins.childCount);
		if (armed) Assert.Equal("_third2(Clone)", coins.GetChild(0).name);
	}
}
