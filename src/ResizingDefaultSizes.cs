using UnityEngine;
 
/// <summary>
/// Holds the design resolution, 735x550 by default. If no scene copy has woken up, Instance creates
/// a persistent object with these defaults.
/// </summary>
public class ResizingDefaultSizes : MonoBehaviour {
	
	//Assign the default screen size of your game here. For instance, if you've build your game at a resolution of i.e. 640x480, set these values to 640, 480.
	public float DefaultResolutionWidth = 735f;
	public float DefaultResolutionHeight = 550f;

    private static ResizingDefaultSizes instance = null;

    void Awake()
    {
        // A scene copy replaces the stored instance, so its inspector values win.
        instance = this;
    }

    public static ResizingDefaultSizes Instance
    {
        get
        {
            if(instance == null)
            {
                GameObject go = new GameObject();

                instance = go.AddComponent<ResizingDefaultSizes>();
                go.name = "ResizingDefaultSizes";

                DontDestroyOnLoad(go);
            }
            return instance;
        }
    }
}
