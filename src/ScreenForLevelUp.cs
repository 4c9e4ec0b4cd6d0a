/*
 * Level-up reward pop-up. Each "ok" button spawns its matching prefab into the scene, re-enables
 * coin controls, files loose special coins under the coin list and removes the pop-up. Opening the
 * pop-up requests an app rating. The background full-screen ad flag is turned on one second after
 * Start and turned off again in OnDestroy.
 */
using UnityEngine;
using System.Collections;

public class ScreenForLevelUp : GUIItemsManager
{
	public GameObject _xp15;
	public GameObject _xp30;
	public GameObject _xp45;
	public GameObject _cloud;
	public GameObject _giant;
	public GameObject _shake;
	public GameObject _shower;
	public GameObject _wall;
    public Transform _parent;
    /// <summary>
    /// Fixed world position for every spawned reward; each one is rotated 90 degrees about X.
    /// </summary>
    public Vector3 _placeWhereInstantiate = new Vector3(0.033f, 0.23f, 0.2f);
    void Awake()
    {
        Init();
    }
   

    void Start()
    {
        ExternalInterfaceHandler.Instance.SendRequest( eEXTERNAL_REQ_TYPE.RateApplication, string.Empty, null);
        // When "ListOfAllCoins" is absent, _parent keeps its inspector value, which may be null;
        // in that case the reparenting below leaves the coins at the root.
        if(GameObject.Find("ListOfAllCoins")!= null)
        {
             _parent = GameObject.Find("ListOfAllCoins").transform;
 
        }
      
        // If the pop-up is destroyed within that second, Unity stops the coroutine along with it,
        // so Activate is never set after the Deactivate in OnDestroy.
        StartCoroutine(Dealay());
    }
    IEnumerator Dealay()
    {
	yield return new WaitForSeconds(1f);

        ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;
    }
	public override void OnSelectedEvent(GUIItem item)
	{
		
		if (meState == eGUI_ITEMS_MANAGER_STATE.Settled) 
		{
            // Every settled selection, including names that match no button, first requests a
            // full-screen ad with the argument "3".
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads, "3", null);
			if(item.name =="okXp15")
			{   
                // Each branch follows the same steps: spawn the prefab, set coinControls, adopt
                // any object tagged "specialCoins" that has no parent, then Destroy the pop-up.
                // Destroy takes effect at the end of the frame, so the later name checks still
                // run.
                Instantiate(_xp15, _placeWhereInstantiate, Quaternion.Euler(90, 0, 0));
                GameObject.Find("CoinsAndTriggerContols").GetComponent<CoinsAndTrigger>().coinControls = true;
                foreach (GameObject f in GameObject.FindGameObjectsWithTag("specialCoins"))
                {
                    if (f.transform.parent == null)
                    {
                        f.transform.parent = _parent;
                    }
                }
				Destroy(gameObject);
			}
			if(item.name =="okXp30")
			{

                Instantiate(_xp30, _placeWhereInstantiate, Quaternion.Euler(90, 0, 0));
                GameObject.Find("CoinsAndTriggerContols").GetComponent<CoinsAndTrigger>().coinControls = true;
                foreach (GameObject f in GameObject.FindGameObjectsWithTag("specialCoins"))
                {
                    if (f.transform.parent == null)
                    {
                        f.transform.parent = _parent;
                    }
                }
				Destroy(gameObject);
			}
            if (item.name == "okXp45")
			{
                Instantiate(_xp45, _placeWhereInstantiate, Quaternion.Euler(90, 0, 0));
                GameObject.Find("CoinsAndTriggerContols").GetComponent<CoinsAndTrigger>().coinControls = true;
                foreach (GameObject f in GameObject.FindGameObjectsWithTag("specialCoins"))
                {
                    if (f.transform.parent == null)
                    {
                        f.transform.parent = _parent;
                    }
                }
				Destroy(gameObject);
			}
            if (item.name == "okCloud")
			{
                Instantiate(_cloud, _placeWhereInstantiate, Quaternion.Euler(90, 0, 0));
                GameObject.Find("CoinsAndTriggerContols").GetComponent<CoinsAndTrigger>().coinControls = true;
                foreach (GameObject f in GameObject.FindGameObjectsWithTag("specialCoins"))
                {
                    if (f.transform.parent == null)
                    {
                        f.transform.parent = _parent;
                    }
                }
				Destroy(gameObject);
			}
            // The giant reward skips the special-coin reparenting that every other branch
            // performs.
            if (item.name == "okGiant")
			{
                Instantiate(_giant, _placeWhereInstantiate, Quaternion.Euler(90, 0, 0));
                GameObject.Find("CoinsAndTriggerContols").GetComponent<CoinsAndTrigger>().coinControls = true;
				Destroy(gameObject);
			}
            if (item.name == "okShake")
			{
                Instantiate(_shake, _placeWhereInstantiate, Quaternion.Euler(90, 0, 0)); ;
                GameObject.Find("CoinsAndTriggerContols").GetComponent<CoinsAndTrigger>().coinControls = true;
                foreach (GameObject f in GameObject.FindGameObjectsWithTag("specialCoins"))
                {
                    if (f.transform.parent == null)
                    {
                        f.transform.parent = _parent;
                    }
                }
				Destroy(gameObject);
			}
            if (item.name == "okShower")
			{
                Instantiate(_shower, _placeWhereInstantiate, Quaternion.Euler(90, 0, 0));
                GameObject.Find("CoinsAndTriggerContols").GetComponent<CoinsAndTrigger>().coinControls = true;
                foreach (GameObject f in GameObject.FindGameObjectsWithTag("specialCoins"))
                {
                    if (f.transform.parent == null)
                    {
                        f.transform.parent = _parent;
                    }
                }
				Destroy(gameObject);
			}
            if (item.name == "okWall")
			{
                Instantiate(_wall, _placeWhereInstantiate, Quaternion.Euler(90, 0, 0));
                GameObject.Find("CoinsAndTriggerContols").GetComponent<CoinsAndTrigger>().coinControls = true;
                foreach (GameObject f in GameObject.FindGameObjectsWithTag("specialCoins"))
                {
                    if (f.transform.parent == null)
                    {
                        f.transform.parent = _parent;
                    }
                }
				Destroy(gameObject);
			}
		}
	}

    /// <summary>
    /// Pairs with Dealay: the background ad flag is cleared whenever the pop-up goes away, whether
    /// through a button or a scene change.
    /// </summary>
    void OnDestroy()
    {
        ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Deactivate;
    }

}
