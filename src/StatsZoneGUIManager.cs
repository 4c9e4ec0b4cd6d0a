/*
 * Fills a stats page's labels from stored preferences at start, and routes its buttons to other
 * stats zones or back to the main page. _statsZone decides which keys fill which labels. Init must
 * run before any selection is accepted.
 */
using UnityEngine;

public class StatsZoneGUIManager : GUIItemsManager {
	
	public Transform _mainpage;
	public GUIText _coinCollected;
	public GUIText _currentLevel;
	public GUIText _giftItemCollected;
	public GUIText _playTime;
	public GUIText _offlineTimeForCoinGeneration;
	public GUIText _onlineTimeForCoinGeneration;
	public GUIText _coinlimit;
	public GameObject _clickSound;
	/// <summary>
	/// Set per prefab in the inspector; the first zone is the default.
	/// </summary>
	public Stats _statsZone = Stats.first;
	public enum Stats{first,second,third,fourth}
	// Use this for initialization
	void Awake()
	{
	}
	void Start () 
	{
		Init ();
		// Stats.first reads "levelCount" for the level label, shows the fixed values "30" and
		// "40", and leaves the offline label as placed. The other zones fill every label from
		// "thatTimecoinInserted". Missing keys show "0".
		switch (_statsZone)
		{
		case Stats.first:
		_coinCollected.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
		_currentLevel.text= PlayerPrefs.GetInt("levelCount").ToString();
		_giftItemCollected.text =PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
		_playTime.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString() ;
		_onlineTimeForCoinGeneration.text ="30" ;
		_coinlimit.text="40";
		break;
		case Stats.second:
		_coinCollected.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
		_currentLevel.text= PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
		_giftItemCollected.text =PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
		_playTime.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
		_offlineTimeForCoinGeneration.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
		_onlineTimeForCoinGeneration.text =PlayerPrefs.GetInt("thatTimecoinInserted").ToString() ;
		_coinlimit.text=PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
		break;
		case Stats.third:
		_coinCollected.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
		_currentLevel.text= PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
		_giftItemCollected.text =PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
		_playTime.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
		_offlineTimeForCoinGeneration.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
		_onlineTimeForCoinGeneration.text =PlayerPrefs.GetInt("thatTimecoinInserted").ToString() ;
		_coinlimit.text=PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
		break;
		case Stats.fourth:
		_coinCollected.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
		_currentLevel.text= PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
		_giftItemCollected.text =PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
		_playTime.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
		_offlineTimeForCoinGeneration.text = PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
		_onlineTimeForCoinGeneration.text =PlayerPrefs.GetInt("thatTimecoinInserted").ToString() ;
		_coinlimit.text=PlayerPrefs.GetInt("thatTimecoinInserted").ToString();
		break;
		}
	}
	public override void OnSelectedEvent(GUIItem item)
	{
		
		if (meState == eGUI_ITEMS_MANAGER_STATE.Settled) 
		{
            Instantiate(_clickSound);
			// Zone buttons load named screens through the inherited _screenManager. Names that
			// match no case do nothing beyond playing the click sound.
			switch (item.name)
			{
			case "zone1":
				_screenManager.LoadScreen("stats 1");
				break;
			case "zone2":
				_screenManager.LoadScreen("stats 2");
				break;
			case "zone3":
				_screenManager.LoadScreen("stats 3");
				break;
			// Restores the circle rotation, removes the stats screen manager and this page, spawns
			// the main page, then removes the background clone by name. Destroy(gameObject) takes
			// effect at the end of the frame, so the lines after it still run.
			case "backFromStats":
				GameObject.Find("Circle").GetComponent<GuiRotate>()._loadLevelImage = GuiRotate.CanRotate.ON;
				Destroy(GameObject.Find("ScreenManagerForStats(Clone)").gameObject);
				Destroy(gameObject);
				Instantiate(_mainpage,Vector3.zero,Quaternion.identity);
				Destroy(GameObject.Find("BgForStatsPage(Clone)"));
				break;
			}
		}
	}
}
