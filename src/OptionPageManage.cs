/*
 * Drives the options screen: button selections become stored sound and FX settings, screen swaps,
 * banner-ad requests and mic-status requests, and each frame those settings are mirrored onto the
 * on/off icons and the global audio volume. Start must run Init first, since OnSelectedEvent acts
 * only once the inherited manager state reaches Settled. Escape handling reads and writes the
 * "Game Handler" object's state and timestamp, using _timeInterval to space out repeated quits or
 * closes. Opt-out buttons are shown only in free builds, and after each mic-status reply they are
 * refreshed from ExternalInterfaceHandler.Instance.IsMicOn.
 */
using UnityEngine;

public class OptionPageManage : GUIItemsManager
{
		
	/// <summary>
	/// Update toggles the sound and FX on/off icons from the "sound" and "fx" preferences, so any
	/// change made to them elsewhere is overwritten on the next frame.
	/// </summary>
	public Transform _soundOn = null;
    /// <summary>
    /// Assigned in Start after Init; nothing in this class reads it.
    /// </summary>
    public OptionPageManage _Instance;
	public Transform _soundOff = null;
	public Transform _fxOn = null;
	public Transform _fxOff = null;
	public Transform _mainPageScreen;
	public Transform _statsPageScreen;
	/// <summary>
	/// Prefab that hideOption spawns after it destroys the level option overlay.
	/// </summary>
	public Transform _pauseImage;
	public Transform _bgForStatsPage;
	public GameObject _clickSound;
	/// <summary>
	/// SetOptOUtButton checks only this reference for null before touching both opt-out buttons.
	/// </summary>
	public GUIItemButton _OptOutOn=null;
    public GUIItemButton _OptOutoff=null;
    public GameObject OptOutText;
    public GameObject OptOutMesg;
    public GameObject _privacyPolicy;
	// Use this for initialization
    void Start()
    {
        // Init comes first so that the inherited state can progress toward Settled before any
        // selection is handled.
        Init();
        _Instance = this;
        Custom();
    }

    void Custom()
    {
        // Free builds show the opt-out button that matches the current mic status. Premium, Custom
        // and CustomWithQuitOption hide the message, text, privacy link and both opt-out buttons.
        // Any other build type leaves them as placed.
        switch (ExternalInterfaceHandler.Instance.BuildType)
        {
            case eEXTERNAL_Build_Type.Free:
                SetOptOUtButton();
                break;
            case eEXTERNAL_Build_Type.Premium:
                OptOutMesg.SetActive(false);
                OptOutText.SetActive(false);
                _privacyPolicy.SetActive(false);
                _OptOutOn.gameObject.SetActive(false);
                _OptOutoff.gameObject.SetActive(false);
                break;
            case eEXTERNAL_Build_Type.Custom:
                OptOutMesg.SetActive(false);
                OptOutText.SetActive(false);
                _privacyPolicy.SetActive(false);
                _OptOutOn.gameObject.SetActive(false);
                _OptOutoff.gameObject.SetActive(false);
                break;
            case eEXTERNAL_Build_Type.CustomWithQuitOption :
                OptOutMesg.SetActive(false);
                OptOutText.SetActive(false);
                _privacyPolicy.SetActive(false);
                _OptOutOn.gameObject.SetActive(false);
                _OptOutoff.gameObject.SetActive(false);
                break;
        }
    }
    public override void OnSelectedEvent(GUIItem item)
	{

		// Selections that arrive before the manager has settled are dropped entirely, including
		// the click sound.
		if (meState == eGUI_ITEMS_MANAGER_STATE.Settled) 
        {
            // A fresh click-sound object is spawned for every accepted selection.
            Instantiate(_clickSound);
			Debug.Log ("------- IN derived Class.. GUI item selected : " + item.name);
			// Names are matched exactly. The sound and FX checks are separate ifs, so every later
			// check still runs after one of them matches.
			if (item.name =="OnSound")
			{
				PlayerPrefs.SetInt("sound",1);
			}
			else if(item.name =="OffSound")
			{
				PlayerPrefs.SetInt("sound",0);
			}	
			if (item.name =="OnFX")
			{
				PlayerPrefs.SetInt("fx",1);
			}
			else if(item.name =="OffFX")
			{
				PlayerPrefs.SetInt("fx",0);
			}

			// Returns to the main page: re-enables the circle rotation, removes the option screen
			// manager and page clones by name, and spawns the main page. GameObject.Find returns
			// null when a clone is absent, so both clones must exist or .gameObject throws.
			if(item.name =="back from option")
			{
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, "", null);
				GameObject.Find("Circle").GetComponent<GuiRotate>()._loadLevelImage = GuiRotate.CanRotate.ON;
				Destroy(GameObject.Find("ScreenManager Option(Clone)").gameObject);
				Destroy(GameObject.Find("Option Page(Clone)").gameObject);
				Instantiate(_mainPageScreen,Vector3.zero,Quaternion.identity);
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, "", null);
			}		
			
			// The level variant of the back button closes the overlay through hideOption instead
			// of rebuilding the main page.
			if(item.name =="back from optionLevel")
			{
                hideOption();             
			}

            if (item.name == "HyperLink")
            {
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, "", null);
                Debug.Log("hyperlink...");
                // The link opens only while the main menu's Hyperstate flag is true; the
                // banner-hide request is sent either way.
                if (MainScreentemMenu.instance.Hyperstate)
                {
                    Application.OpenURL("https://privacy.example/privacy-policy");
                }
            }

            // Swaps the options page for the stats page. Its background is spawned at (0.5, 0.5,
            // 0) before the stats screen.
            if (item.name =="player stats")
			{
				Destroy(GameObject.Find("ScreenManager Option(Clone)").gameObject);
				Destroy(GameObject.Find("Option Page(Clone)").gameObject);
				Instantiate(_bgForStatsPage,new Vector3(0.5f,0.5f,0),Quaternion.identity);
				Instantiate(_statsPageScreen,Vector3.zero,Quaternion.identity);
			
			}
            else if (item.name == "OnOpt")
            {
                // Requests mic status "1" here and "0" below. MicCallBack then redraws the opt-out
                // buttons from the reported mic flag, not from the value requested.
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.MicStatus, "1", this.MicCallBack);
            }
            else if (item.name == "OffOpt")
            {
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.MicStatus, "0", this.MicCallBack);
            }
		}
	}
	
	void Update()
	{
       
        // GetKey is true on every frame the key is held, so the branches that must not repeat
        // compare Time.timeSinceLevelLoad with the stored _time. For example, with _time 10 and
        // _timeInterval 0.5, a held key does nothing at 10.3, then acts at 10.6 and stores 10.6.
        if (Input.GetKey(KeyCode.Escape))
        {
            
            if (Input.GetKey(KeyCode.Escape))
            {
                  print(Application.loadedLevel);
               
                int presentLevel = Application.loadedLevel;              
                //To ensure that whether Banner AD shows or not
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, "", null);
                // Behaviour depends first on the loaded scene index and then on the game handler's
                // _gameState; combinations not listed do nothing. The banner-hide request above is
                // sent on every Escape frame.
                switch (presentLevel)
                {

                    case 0:

                        switch (GameObject.Find("Game Handler").GetComponent<GameHandler>()._gameState)
                        {


                            // On scene 0 in state 1, Escape quits the application once the
                            // interval has passed.
                            case 1:
                                if (Time.timeSinceLevelLoad - GameObject.Find("Game Handler").GetComponent<GameHandler>()._time > GameObject.Find("Game Handler").GetComponent<GameHandler>()._timeInterval)
                                {
                                    GameObject.Find("Game Handler").GetComponent<GameHandler>()._time = Time.timeSinceLevelLoad;
                                    Application.Quit();
                                }
                                break;

                            // State 2 on scene 0 rebuilds the main page at once, with no interval
                            // check, and moves to state 1 so that a later press can quit.
                            case 2:
                                GameObject.Find("Game Handler").GetComponent<GameHandler>()._time = Time.timeSinceLevelLoad;
                                GameObject.Find("Circle").GetComponent<GuiRotate>()._loadLevelImage = GuiRotate.CanRotate.ON;
                                Destroy(GameObject.Find("ScreenManager Option(Clone)").gameObject);
                                Destroy(GameObject.Find("Option Page(Clone)").gameObject);
                                Instantiate(_mainPageScreen, Vector3.zero, Quaternion.identity);
                                GameObject.Find("Game Handler").GetComponent<GameHandler>()._gameState = 1;
                                break;

                            case 3:
                                break;
                        }
                        break;                                                                    
                    case 1:
                        switch (GameObject.Find("Game Handler").GetComponent<GameHandler>()._gameState)
                        {
                            // In scenes 1 to 3, the matching state closes the option overlay once
                            // the interval has passed and moves the handler to state 2, so the
                            // next held frame no longer matches.
                            case 4:
                                if (Time.timeSinceLevelLoad - GameObject.Find("Game Handler").GetComponent<GameHandler>()._time > GameObject.Find("Game Handler").GetComponent<GameHandler>()._timeInterval)
                                {
                                    GameObject.Find("Game Handler").GetComponent<GameHandler>()._time = Time.timeSinceLevelLoad;
                                    hideOption();
                                    GameObject.Find("Game Handler").GetComponent<GameHandler>()._gameState = 2;
                                }
                                break;
                        }
                        break;
                    case 2:
                        switch (GameObject.Find("Game Handler").GetComponent<GameHandler>()._gameState)
                        {
                            case 1:
                                if (Time.timeSinceLevelLoad - GameObject.Find("Game Handler").GetComponent<GameHandler>()._time > GameObject.Find("Game Handler").GetComponent<GameHandler>()._timeInterval)
                                {
                                    GameObject.Find("Game Handler").GetComponent<GameHandler>()._time = Time.timeSinceLevelLoad;
                                    hideOption();
                                    GameObject.Find("Game Handler").GetComponent<GameHandler>()._gameState = 2;
                                }
                                break;
                        }
                        break;
                    case 3:
                        switch (GameObject.Find("Game Handler").GetComponent<GameHandler>()._gameState)
                        {
                            case 1:
                                if (Time.timeSinceLevelLoad - GameObject.Find("Game Handler").GetComponent<GameHandler>()._time > GameObject.Find("Game Handler").GetComponent<GameHandler>()._timeInterval)
                                {
                                    GameObject.Find("Game Handler").GetComponent<GameHandler>()._time = Time.timeSinceLevelLoad;
                                    hideOption();
                                    GameObject.Find("Game Handler").GetComponent<GameHandler>()._gameState = 2;
                                }
                                break;
                        }
                        break;                   
                }
            }
            // Runs after the scene switch on any scene and with no interval check, so state 4
            // closes the overlay and becomes state 2 on the first Escape frame.
            if (GameObject.Find("Game Handler").GetComponent<GameHandler>()._gameState == 4)
            {
                GameObject.Find("Game Handler").GetComponent<GameHandler>()._time = Time.timeSinceLevelLoad;
                hideOption();
                GameObject.Find("Game Handler").GetComponent<GameHandler>()._gameState = 2;
            }
        }
        // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install takes the 0 branch:
        // the on icon is shown and AudioListener.volume is 1. A value of 1 shows the off icon and
        // sets the volume to 0. Any other value leaves the icons and volume unchanged.
        if(PlayerPrefs.GetInt("sound") ==1)
		{
			_soundOff.gameObject.SetActive(true);
            _soundOn.gameObject.SetActive(false);
			AudioListener.volume = 0;
		}
		else if (PlayerPrefs.GetInt("sound") ==0)
		{
            _soundOn.gameObject.SetActive(true);
			_soundOff.gameObject.SetActive(false);
			AudioListener.volume = 1;
		}
		// Same mapping for the FX icons, with no volume change.
		if(PlayerPrefs.GetInt("fx") ==1)
		{
			_fxOff.gameObject.SetActive(true);
            _fxOn.gameObject.SetActive(false);	
		}
		else if (PlayerPrefs.GetInt("fx") ==0)
		{
            _fxOn.gameObject.SetActive(true);
			_fxOff.gameObject.SetActive(false);	
		}
	}

    /// <summary>
    /// Closes the level option overlay: hides banner ads, destroys both level clones by name and
    /// spawns the pause image.
    /// </summary>
    void hideOption()
    {
        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, "", null);
        Destroy(GameObject.Find("ScreenManager OptionLevel(Clone)"));
        Destroy(GameObject.Find("Option PageLevel(Clone)"));
        Instantiate(_pauseImage, Vector3.zero, Quaternion.identity);
    }

    #region Private Methods

    /// <summary>
    /// Generic call back by which we receive responses for the request sent to ExternalInterfaceHandler.
    /// </summary>
    /// <param name="reqType">Get the request type for which the received message is send response for.</param>
    /// <param name="requestedId">Get the requested id.</param>
    /// <param name="receivedStatus">Get the received status.</param>
    private void MicCallBack(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
    {
        // The parameters are ignored; the buttons are rebuilt from IsMicOn as it stands when the
        // reply arrives.
        this.SetOptOUtButton();
    }

    /// <summary>
    /// Shows the opt out buttons based on the mic status
    /// </summary>
    private void SetOptOUtButton()
    {
        // Returns without changes when the on button is unassigned; _OptOutoff is not checked.
        if (_OptOutOn == null)
        {
            return;
        }

        bool isMicOn = ExternalInterfaceHandler.Instance.IsMicOn;
        // Mic on shows the off button and hides the on button, so exactly one opt-out button is
        // visible afterwards.
        if (isMicOn)
        {
            _OptOutoff.gameObject.SetActive(true);
            _OptOutOn.gameObject.SetActive(false);
        }
        else // if not given consent, then...
        {
            _OptOutoff.gameObject.SetActive(false);
            _OptOutOn.gameObject.SetActive(true);
        }
    }

    #endregion

    }
