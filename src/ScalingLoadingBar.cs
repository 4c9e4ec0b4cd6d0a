using UnityEngine;

public class ScalingLoadingBar : MonoBehaviour {
	private float _levelfactor;
	private float _scalefactor;
	public	Transform _levelUpBar;// the yellow bar u see while launching game
	private float xPosition;
	private float xScaleBeforeGame;
	public	 Transform _rightBar;
	float _totalCoinsTillNow;
	float _targetCoins;
	public float _fDelay;
	public float _speed=1;// set the speed of the loading bar
	public float _timeInterval=1;//the fallback time
	
	void Start( )
		{
		ExternalInterfaceHandler.Instance.SendRequest(  eEXTERNAL_REQ_TYPE.Initialize );
		ExternalInterfaceHandler.Instance.SendRequest(  eEXTERNAL_REQ_TYPE.InitExternalSDK );
		ExternalInterfaceHandler.Instance.SendRequest( eEXTERNAL_REQ_TYPE.Initialize );
		xPosition = _levelUpBar.position.x;
		xScaleBeforeGame = _levelUpBar.localScale.x;
		// Invoke looks the method up by name, so renaming Hidebanner silently stops the banner
		// being hidden.
		Invoke("Hidebanner",0.2f);//hide banner
		iPhoneSpeaker.ForceToSpeaker();
		
				}
	void Hidebanner()
		{
		 ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads);
					}
	 
	void Update () 
				{
					ScaleTheBar();
					LoadGame();
				}
	void  LoadGame()
		{
			switch( ExternalInterfaceHandler.Instance.BuildType )
					{
					// This build type always waits 1 second and ignores _timeInterval.
					case eEXTERNAL_Build_Type.CustomWithQuitOption: 
								 
								if( Time.timeSinceLevelLoad - time > 1  ){ 
																			Destroy(gameObject);
																			}
		                       break;
					default:
							 if( Time.timeSinceLevelLoad - time > _timeInterval  ){ 
																					Destroy(gameObject);
																					}
	                        break;
					}
		}
	float growth;
	float time;
	void CrossPromotionOnLaunchAds()
	{
		if( Application.loadedLevel == 0   && Time.realtimeSinceStartup < 10 )
		{
			CrossPromotionAppsHandler.Instance.GetPromotedApp(false, new CrossPromotionCallBack( NextScene ) );
			LoadScreen.Instance._QuitBackButtonAds = true;
		}
		
	}
	void NextScene()
	{
		LoadScreen.Instance._QuitBackButtonAds = false;
	}
	void ScaleTheBar()
		{
		// Growth is per frame, not time-based, and stops once x scale reaches 0.73.
		if(_levelUpBar.localScale.x<0.73f )
			{		
		    growth += _speed;//the speed of scale
						}//if the bar is 	not fullscale
			else  if( Time.timeSinceLevelLoad-time>0.1f)
						_rightBar.gameObject.SetActive(true);//metalic pattern decorationontherght side turns active
			
					// With xScaleBeforeGame 1 and _speed 1, growth stops at 37, giving scale 0.74.
					_levelfactor  = growth /50 ;//adds increment to the scaling
					_scalefactor = xScaleBeforeGame*_levelfactor;//total scale factor
		
            _levelUpBar.localScale = new Vector3( _scalefactor,_levelUpBar.localScale.y,0 );//applying scale
			// Keeps the bar's left edge fixed while it grows to the right, treating one unit of
			// scale as one unit of width.
			_levelUpBar.position = new Vector3( (xPosition-xScaleBeforeGame/2)+_scalefactor/2,_levelUpBar.position.y , _levelUpBar.position.z);//setting position
					}//ScaleTheBar
	}
