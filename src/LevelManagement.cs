/*
 * Tracks the player's level from a running coin count, makes achievement calls when counters hit
 * listed values, and keeps its progress in PlayerPrefs. Start restores saved values on every run
 * after the first. Update then checks the GC, coin and level values against the Achievment
 * component each frame, raises the level when the coin count reaches the current target, and moves
 * the big-coin target on. OnApplicationPause and OnApplicationQuit write the state back through
 * saveData, guarded by a pause flag that Update sets again every frame. LevelbarShow reads the
 * public progress fields here to draw the level bar.
 */
using UnityEngine;

public class LevelManagement : MonoBehaviour {

	public  enum LevelForAchievment 
	{
		LEVEL2,
		LEVEL5,
		LEVEL10,
		LEVEL20,
		LEVEL30,
		LEVEL50,
		LEVEL100,
		LEVEL150,
		LEVEL200,
		LEVEL500,
		NONE
			
	};
	[SerializeField] public LevelForAchievment _levelAchievment;

	public int _levelCountForRate=2;
	/// <summary>
	/// Current level, starting at 1. It feeds both the level-up cost formula and the level
	/// achievement switch in Update.
	/// </summary>
	public int _levelCount=1;
	/// <summary>
	/// Together with _increseCoinsInAllLevel this sets a level's cost as base plus level times
	/// step, applied at each level-up in Update.
	/// </summary>
	public int _totalcoinsForOneLevel=100;
	/// <summary>
	/// Cumulative coin count at which the next level-up happens. It is never reset, only raised by
	/// each level's cost, because _thatTimecoinInserted also keeps counting across levels.
	/// </summary>
	public int _targetCoinsInThisLevel=100; 
	public int _increseCoinsInAllLevel=10;
	/// <summary>
	/// Coin cost of the current level, recomputed at each level-up. LevelbarShow divides by it to
	/// get the bar's fill.
	/// </summary>
	public int _coinsInthisLevel=100;
	/// <summary>
	/// Running coin count checked against the coin achievement cases and the level target. Nothing
	/// in this class increments it.
	/// </summary>
	public int _thatTimecoinInserted;
	/// <summary>
	/// Coins counted toward the current level for the bar. It is reset to 0 at each level-up.
	/// </summary>
	public float _totalcoinsInsertedInThisLevel;
	public Transform _levelIncresePopUp;
	public GUIText _levelNoCount;
	public int _totalCoinsInserted;
	/// <summary>
	/// Starts at _totalbigcoinInterval in Start and moves up by that interval whenever
	/// _totalCoinsInserted reaches it.
	/// </summary>
	public int _totalTargetForBigCoins;
	public int _totalbigcoinInterval=50;
	public Transform _bigCoins;
	public int _increseBigCoinDurationInEveryTime=10;
	public TotalCoins _totalCoinManage;
	/// <summary>
	/// Gates saveData in the pause and quit handlers. It is set true in Start and in every Update,
	/// and cleared after a save.
	/// </summary>
	bool pause;
	public Transform _smallCoins;
	
	/// <summary>
	/// At each level-up one of these eight prefabs is picked at random. Any of them may be left
	/// unassigned.
	/// </summary>
	public GameObject _levelUpPopUpShowerCoins;
	public GameObject _levelUpPopUpGointCoins;
	public GameObject _levelUpPopUpCloudCoins;
	public GameObject _levelUpPopUpXp15;
	public GameObject _levelUpPopUpXp30;
	public GameObject _levelUpPopUpXp45;
	public GameObject _levelUppopUpWall;
	public GameObject _levelUpPopUpShake;

	public Achievment _achievment;
	 bool levelAchievmentCalled;
	/// <summary>
	/// Starts at 0, so a GC count loaded at a milestone value makes the matching call on the first
	/// frame.
	/// </summary>
	int lastGcAchievment;
	/// <summary>
	/// GC count checked against the GC milestones and saved under the "GC" key.
	/// </summary>
	public int _totalGcCoins;
	public GameObject _levelUpSound;
	/// <summary>
	/// Coins counted past the previous target at the last level-up. LevelbarShow adds it to the
	/// bar, so the overshoot shows in the new level.
	/// </summary>
	public  float _differenceValue;
		// Use this for initialization
	void Start () {
		pause=true;
		// The big-coin target is not saved, so it restarts at one interval on each run.
		_totalTargetForBigCoins=_totalbigcoinInterval;
		// Start writes "first" as 1 at its end, so it reads as 1 on every later run. The very
		// first run keeps the inspector defaults; every later run loads the saved values.
		if (PlayerPrefs.GetInt ("first") == 1) {
			_levelCount=PlayerPrefs.GetInt("levelCount");
			// The level text is refreshed only here on load and at each level-up.
			_levelNoCount.text=_levelCount.ToString();
			 _thatTimecoinInserted=PlayerPrefs.GetInt("thatTimecoinInserted");
			_targetCoinsInThisLevel=PlayerPrefs.GetInt("targetCoinsInThisLevel");
			_totalcoinsInsertedInThisLevel=PlayerPrefs.GetFloat("totalcoinsInsertedInThisLevel");
			// A missing or zero saved cost reads as 0 and is replaced by 50, so LevelbarShow never
			// divides by a loaded zero.
			if(PlayerPrefs.GetInt("coinsInthisLevel")!=0)
			{
				_coinsInthisLevel=PlayerPrefs.GetInt("coinsInthisLevel");
			}
			else
			{
				_coinsInthisLevel=50;
			}
			_totalGcCoins=PlayerPrefs.GetInt("GC");
			}
		
		PlayerPrefs.SetInt ("first", 1);
	
	}
	
	// Update is called once per frame

	void Update () {

		// lastGcAchievment holds the last GC milestone awarded, so each milestone is awarded once
		// while the count stays on it, and the later ones still come.
		if(lastGcAchievment!=_totalGcCoins)
		{
				// Only the exact values 2, 30, 100 and 500 match. Any other count leaves
				// lastGcAchievment unchanged.
				switch(_totalGcCoins)
			{
			case 2:
				_achievment.saveAchievmentGcCoins(2);
				lastGcAchievment=2;

				break;
			case 30:
				_achievment.saveAchievmentGcCoins(30);
				lastGcAchievment=30;
				break;
			case 100:
				_achievment.saveAchievmentGcCoins(100);
				lastGcAchievment=100;
				break;
			case 500:
				_achievment.saveAchievmentGcCoins(500);
				lastGcAchievment=500;
				break;
					
			}
			
			
			
		}
		// After 5, each milestone matches a span of values: 20 to 49, 100 to 144, 500 to 544, 1000
		// to 1044, 10000 to 10044 and 5000000 to 5000034. A count that jumps past a milestone by
		// less than its span in one frame still reaches the call, while 5 matches only itself.
		// There is no latch, so the call repeats every frame while the count stays in a span.
		// Example: a count of 130 calls SaveAchievmentCoins(100) each frame until it passes 144.
		switch(_thatTimecoinInserted)
		{
		case 5:
			_achievment.SaveAchievmentCoins(5);
			break;
		case 20:
			_achievment.SaveAchievmentCoins(20);
			break;
		case 21:
			_achievment.SaveAchievmentCoins(20);
			break;
		case 22:
			_achievment.SaveAchievmentCoins(20);
			break;
		case 23:
			_achievment.SaveAchievmentCoins(20);
			break;
		case 24:
			_achievment.SaveAchievmentCoins(20);
			break;
		case 25:
			_achievment.SaveAchievmentCoins(20);
			break;
		case 26:
			_achievment.SaveAchievmentCoins(20);
			break;
		case 27:
			_achievment.SaveAchievmentCoins(20);
			break;
		case 28:
			_achievment.SaveAchievmentCoins(20);
			break;
		case 29:
			_achievment.SaveAchievmentCoins(20);
			break;
		case 30:
			_achievment.SaveAchievmentCoins(20);
			break;
		case 31:
			_achievment.SaveAchievmentCoins(20);
			break;
		case 32:
			_achievment.SaveAchievmentCoins(20);
			break;
		case 33:
			_achievment.SaveAchievmentCoins(20);
			break;
		case 34:
			_achievment.SaveAchievmentCoins(20);
			break;
		case 35:
			_achievment.SaveAchievmentCoins(20);
			break;
		case 36:
			_achievment.SaveAchievmentCoins(20);
			break;
		case 37:
			_achievment.SaveAchievmentCoins(20);
			break;
		case 38:
			_achievment.SaveAchievmentCoins(20);
			break;
		case 39:
			_achievment.SaveAchievmentCoins(20);
			break;
		case 40:
			_achievment.SaveAchievmentCoins(20);
			break;
		case 41:
			_achievment.SaveAchievmentCoins(20);
			break;
		case 42:
			_achievment.SaveAchievmentCoins(20);
			break;
		case 43:
			_achievment.SaveAchievmentCoins(20);
			break;
		case 44:
			_achievment.SaveAchievmentCoins(20);
			break;
		case 45:
			_achievment.SaveAchievmentCoins(20);
			break;
		case 46:
			_achievment.SaveAchievmentCoins(20);
			break;
		case 47:
			_achievment.SaveAchievmentCoins(20);
			break;
		case 48:
			_achievment.SaveAchievmentCoins(20);
			break;
		case 49:
			_achievment.SaveAchievmentCoins(20);
			break;
		case 100:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 101:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 102:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 103:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 104:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 105:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 106:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 107:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 108:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 109:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 110:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 111:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 112:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 113:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 114:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 115:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 116:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 117:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 118:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 119:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 120:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 121:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 122:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 123:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 124:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 125:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 126:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 127:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 128:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 129:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 130:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 131:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 132:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 133:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 134:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 135:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 136:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 137:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 138:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 139:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 140:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 141:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 142:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 143:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 144:
			_achievment.SaveAchievmentCoins(100);
			break;
		case 500:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 501:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 502:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 503:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 504:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 505:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 506:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 507:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 508:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 509:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 510:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 511:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 512:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 513:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 514:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 515:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 516:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 517:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 518:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 519:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 520:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 521:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 522:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 523:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 524:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 525:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 526:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 527:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 528:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 529:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 530:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 531:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 532:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 533:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 534:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 535:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 536:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 537:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 538:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 539:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 540:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 541:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 542:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 543:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 544:
			_achievment.SaveAchievmentCoins(500);
			break;
		case 1000:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1001:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1002:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1003:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1004:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1005:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1006:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1007:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1008:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1009:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1010:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1011:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1012:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1013:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1014:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1015:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1016:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1017:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1018:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1019:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1020:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1021:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1022:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1023:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1024:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1025:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1026:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1027:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1028:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1029:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1030:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1031:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1032:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1033:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1034:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1035:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1036:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1037:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1038:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1039:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1040:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1041:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1042:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1043:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 1044:
			_achievment.SaveAchievmentCoins(1000);
			break;
		case 10000:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10001:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10002:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10003:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10004:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10005:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10006:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10007:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10008:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10009:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10010:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10011:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10012:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10013:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10014:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10015:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10016:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10017:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10018:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10019:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10020:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10021:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10022:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10023:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10024:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10025:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10026:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10027:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10028:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10029:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10030:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10031:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10032:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10033:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10034:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10035:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10036:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10037:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10038:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10039:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10040:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10041:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10042:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10043:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 10044:
			_achievment.SaveAchievmentCoins(10000);
			break;
		case 5000000:
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000001:
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000002:
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000003:
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000004:
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000005:
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000006:
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000007:
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000008:
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000009:
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000010:
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000011:
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000012:
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000013:
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000014:
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000015:
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000016:
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000017:
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000018:
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000019:
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000020:
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000021:
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000022:
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000023:
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000024:
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000025:
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000026:
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000027:
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000028:
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000029:
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000030:
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000031:
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000032:
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000033:
			_achievment.SaveAchievmentCoins(5000000);
			break;
		case 5000034:
			_achievment.SaveAchievmentCoins(5000000);
			break;
			
		}
	// No latch here: while _levelCount equals a listed level, the matching save calls repeat every
	// frame. levelAchievmentCalled is set but never read.
	switch(_levelCount)
		{
		case 2:
		{
			_achievment.saveAchievmentLevel(2);
			levelAchievmentCalled=true;
			
			break;
		}
		// Level 10 makes two calls: the level save and saveAcheimentTheme(2).
		case 10:
		{
			_achievment.saveAchievmentLevel(10);
			_achievment.saveAcheimentTheme(2);
			levelAchievmentCalled=true;
			break;
		}
		case 25:
		{
			_achievment.saveAchievmentLevel(25);
			levelAchievmentCalled=true;
			break;
		}
		// Level 40 calls only the theme save, passing 40.
		case 40:
		{
			_achievment.saveAcheimentTheme(40);
			levelAchievmentCalled=true;
			break;
		}
		case 50:
		{
			_achievment.saveAchievmentLevel(50);
			levelAchievmentCalled=true;
			break;
		}
		
		case 100:
		{
			_achievment.saveAchievmentLevel(100);
			levelAchievmentCalled=true;
			break;
		}
		case 250:
		{_achievment.saveAchievmentLevel(250);
			levelAchievmentCalled=true;
			break;
		}
		
		case 500:
		{_achievment.saveAchievmentLevel(500);
			levelAchievmentCalled=true;
			break;
		}
			
		}
		// Sets the save guard again every frame, so the next pause or quit after any frame saves.
		pause = true;
		// At most one level is gained per frame. If the count passes several targets at once, each
		// following frame raises the level by one more until the target is ahead again.
		if (_thatTimecoinInserted>=_targetCoinsInThisLevel) {


			// Example with the defaults (cost 100, step 10, level 1, target 100): a count of 103
			// gives _differenceValue 3, a new cost of 110, a new target of 210 and then level 2.
			// The next level costs 120, with a target of 330.
			_differenceValue=_thatTimecoinInserted-_targetCoinsInThisLevel;
			_coinsInthisLevel=_totalcoinsForOneLevel+ _levelCount * _increseCoinsInAllLevel ;
				// Adds the same cost as the line above, computed from the level before it is
				// incremented, so the target and _coinsInthisLevel stay in step.
				_targetCoinsInThisLevel=_targetCoinsInThisLevel+_totalcoinsForOneLevel + _levelCount * _increseCoinsInAllLevel ;
			_levelCount=_levelCount+1;
			// Only the per-level counter is cleared. _differenceValue keeps the overshoot for the
			// bar.
			_totalcoinsInsertedInThisLevel=0;
			print("level increse");
			// The level-up popup appears at a fixed world position, whatever the camera or bar
			// position.
			Instantiate(_levelIncresePopUp,new Vector3(0,0.26089f,-1.11f),Quaternion.identity);
			if(_levelUpSound!=null)
			{
				// The sound prefab is optional and skipped when unassigned.
				Instantiate(_levelUpSound);

			}
			// The object is looked up by its exact name. If none is found, coinControls is left as
			// it is.
			if(GameObject.Find("CoinsAndTriggerContols")!=null)
			{
				GameObject.Find("CoinsAndTriggerContols").GetComponent<CoinsAndTrigger>().coinControls=false;
			}
			// Random.Range with int bounds excludes the upper bound, so randonNo is 1 to 8 and
			// each case below has an even chance. An unassigned prefab means that level-up shows
			// no extra popup.
			int randonNo=Random.Range(1,9);
			switch(randonNo)
			{

			case 1:
				if(_levelUpPopUpGointCoins!=null)
				Instantiate(_levelUpPopUpGointCoins);
				break;
			case 2:
			if(_levelUpPopUpShowerCoins!=null)
				Instantiate(_levelUpPopUpShowerCoins);
				break;
			case 3:
				if(_levelUpPopUpCloudCoins!=null)
					Instantiate(_levelUpPopUpCloudCoins);
				break;
			case 4:
				if(_levelUpPopUpXp15!=null)
			
				Instantiate(_levelUpPopUpXp15);
				break;
			case 5:
				if(_levelUpPopUpXp30!=null)
					Instantiate(_levelUpPopUpXp30);
				break;
			case 6:
				if(_levelUpPopUpXp45!=null)
					Instantiate(_levelUpPopUpXp45);
				break;
			case 7:
				if(_levelUppopUpWall!=null)
					Instantiate(_levelUppopUpWall);
				break;
			case 8:
				if(_levelUpPopUpShake!=null)
					Instantiate(_levelUpPopUpShake);
				break;
				
			}

			// The level text is updated after the increment, so it shows the new level.
			_levelNoCount.text=_levelCount.ToString();
		
		}
			// The target moves by at most one interval per frame. A count far beyond the target
			// catches up over several frames.
			if(_totalCoinsInserted>=_totalTargetForBigCoins)
		{
			_totalTargetForBigCoins=_totalTargetForBigCoins+_totalbigcoinInterval;
			
		}
	}
	/// <summary>
	/// Saves only while pause is still set, then clears it. A quit that follows a pause with no
	/// Update in between therefore does not save twice. It also zeroes
	/// _offlineCoinGenerationCheckPopUp on an object found by the name Unity gives an instantiated
	/// copy.
	/// </summary>
	void OnApplicationPause()
	{
	
		if (pause) {
						saveData ();
			pause=false;
			if(GameObject.Find("CoinGenerationCheck(Clone)")!=null)
			{
				GameObject.Find("CoinGenerationCheck(Clone)").GetComponent<CoinGenerationCheck>()._offlineCoinGenerationCheckPopUp=0;
			}
				} 


	
	}
	/// <summary>
	/// Uses the same guard as OnApplicationPause, but without the coin-generation reset.
	/// </summary>
	void OnApplicationQuit()
	{
		
		if (pause) {
			saveData ();
			pause=false;
				}
	
		
	}
	/// <summary>
	/// Writes the same keys Start reads, so a renamed key has to change in both places.
	/// totalRestCoin is also written here, taken from TotalCoins.
	/// </summary>
	public void saveData()
	{
		
		PlayerPrefs.SetInt("levelCount",_levelCount);
		// A missing TotalCoins reference skips only this one key.
		if (_totalCoinManage != null) {
						PlayerPrefs.SetInt ("totalRestCoin", _totalCoinManage._totalCoinsRest);
				}
		
		PlayerPrefs.SetInt("thatTimecoinInserted",_thatTimecoinInserted);
		PlayerPrefs.SetInt("targetCoinsInThisLevel",_targetCoinsInThisLevel);
		PlayerPrefs.SetFloat("totalcoinsInsertedInThisLevel",_totalcoinsInsertedInThisLevel);
		// A 0 stored here is replaced by 50 when Start loads it.
		PlayerPrefs.SetInt("coinsInthisLevel",_coinsInthisLevel);
		
		PlayerPrefs.SetInt("GC",_totalGcCoins);
		
	}
	
}
