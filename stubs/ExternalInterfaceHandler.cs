// Stand-in for the native bridge to the ad, rating and microphone services (an ad service, not
// rebuilt): it shows no ads, keeps each request it is sent, in order, and answers only MicStatus.
using System.Collections.Generic;
using UnityEngine;

public enum eEXTERNAL_REQ_TYPE { Initialize, InitExternalSDK, Hide_Banner_Ads, Show_FullScreen_Ads, RateApplication, MicStatus }
public enum eEXTERNAL_BackGround_FullAds { Activate, Deactivate }
public enum eEXTERNAL_Build_Type { Free, Premium, Custom, CustomWithQuitOption }
public delegate void ExternalInterfaceCallBack(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus);

public class ExternalInterfaceHandler : MonoBehaviour
{
	static ExternalInterfaceHandler instance;
	public readonly List<KeyValuePair<eEXTERNAL_REQ_TYPE, string>> Requests = new List<KeyValuePair<eEXTERNAL_REQ_TYPE, string>>();
	public eEXTERNAL_BackGround_FullAds ExternalBackGroundAds;
	// The unpaid build; only a test's own call sets another.
	public eEXTERNAL_Build_Type BuildType = eEXTERNAL_Build_Type.Free;
	public bool IsMicOn;

	public static ExternalInterfaceHandler Instance
	{
		get
		{
			if (instance == null)
			{
				GameObject go = new GameObject("ExternalInterfaceHandler");
				DontDestroyOnLoad(go);
				instance = go.AddComponent<ExternalInterfaceHandler>();
			}
			return instance;
		}
	}

	public void SendRequest(eEXTERNAL_REQ_TYPE type)
	{
		SendRequest(type, null, null);
	}

	// A MicStatus request stores "1" as on and "0" as off, and answers with that status.
	public void SendRequest(eEXTERNAL_REQ_TYPE type, string data, ExternalInterfaceCallBack callBack)
	{
		Requests.Add(new KeyValuePair<eEXTERNAL_REQ_TYPE, string>(type, data));
		if (type != eEXTERNAL_REQ_TYPE.MicStatus)
			return;
		IsMicOn = data == "1";
		if (callBack != null)
			callBack(type, data, data);
	}
}
