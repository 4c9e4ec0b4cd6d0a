/*
 * Draws the level progress bar from LevelManagement's public fields, scaling a bar along x and
 * showing the coin count over the target each frame.
 */
using UnityEngine;

public class LevelbarShow : MonoBehaviour {
	public LevelManagement _levelManage;
	private  float _levelfactor;
	
	 private float _scalefactor;

	public Transform _levelUpBar;
	private float xPosition;
	private float xScaleBeforeGame;
	private float _totalCoinsTillNow;
	private	float _targetCoins;
	public GUIText _levelScoreCoins;
	 private int _leveleCount;
	// Use this for initialization
	void Start () {
		_levelManage=GameObject.Find("LevelControls").GetComponent<LevelManagement>();
		xPosition= _levelUpBar.position.x;
		xScaleBeforeGame=_levelUpBar.localScale.x;
		
		
		
	}
	// Update is called once per frame
	void Update () {
		
		
		_levelfactor = ( _levelManage._totalcoinsInsertedInThisLevel+_levelManage._differenceValue)/ _levelManage._coinsInthisLevel;
		 _scalefactor=xScaleBeforeGame*_levelfactor ;
		_levelUpBar.localScale=new Vector3(_scalefactor,_levelUpBar.localScale.y,0);
		// Keeps the bar's left edge fixed: with start x 0 and width 2, a fill of 0.5 gives scale 1
		// and x -0.5, so the left edge stays at -1.
		_levelUpBar.position=new Vector3(xPosition-xScaleBeforeGame/2+ _scalefactor/2  , _levelUpBar.position.y, _levelUpBar.position.z);
		_levelScoreCoins.text=_levelManage._thatTimecoinInserted.ToString()+"/"+_levelManage._targetCoinsInThisLevel.ToString();
		

	}
		void OnApplicationQuit()
		{
			
			
		}
}
