/*
 * Fits the camera viewport to the aspect ratio set in ResizingDefaultSizes. It uses the smaller of
 * the width and height scale factors and centres the result, with bars along the other axis. Start
 * seeds ratio; Update recomputes it every frame and writes the camera rect only when it changes.
 */
using UnityEngine;
 
public class ResizingViewport : MonoBehaviour
{
    public static ResizingViewport instance;
    private Rect tempRect;
    public float ratio;
    bool isTooWide;

    void Start()
    {
        instance = this;
        ratio = Screen.width / ResizingDefaultSizes.Instance.DefaultResolutionWidth;

        // Taking the smaller factor keeps the whole default area on screen. For example, a
        // 1470x550 screen against 735x550 gives factors of 2 and 1, so ratio is 1.
        if (ratio > Screen.height / ResizingDefaultSizes.Instance.DefaultResolutionHeight)
        {
            ratio = Screen.height / ResizingDefaultSizes.Instance.DefaultResolutionHeight;
            isTooWide = true;
        }
    }

    void Awake()
    {
    }

    // Update is called once per frame
    void Update () 
	{
		
		ratio = Screen.width / ResizingDefaultSizes.Instance.DefaultResolutionWidth;		
		if (ratio > Screen.height / ResizingDefaultSizes.Instance.DefaultResolutionHeight)
        {
            ratio = Screen.height / ResizingDefaultSizes.Instance.DefaultResolutionHeight;
            isTooWide = true;
        }
        else 
        {
            isTooWide = false;
        }
		if (isTooWide && tempRect.width != (ResizingDefaultSizes.Instance.DefaultResolutionWidth*ratio)/Screen.width)
		{
            ratio = Screen.height / ResizingDefaultSizes.Instance.DefaultResolutionHeight;
			// In that example the width becomes 735*1/1470 = 0.5 of the screen and x becomes 0.25,
			// which centres it.
			tempRect.width = (ResizingDefaultSizes.Instance.DefaultResolutionWidth*ratio)/Screen.width;
		    tempRect.height = 1;
			tempRect.x = (1-tempRect.width)/2;
			tempRect.y = 0;
		}else if(!isTooWide && (tempRect.width != 1 || tempRect.height != (ResizingDefaultSizes.Instance.DefaultResolutionHeight*(ratio/Screen.height)))){
			ratio = Screen.width / ResizingDefaultSizes.Instance.DefaultResolutionWidth;
	        tempRect.width = 1;
            tempRect.height = (ResizingDefaultSizes.Instance.DefaultResolutionHeight*ratio)/Screen.height;
            tempRect.x = 0;
		    tempRect.y = (1-tempRect.height)/2;
		}
		
		if(GetComponent<Camera>().rect != tempRect){
            GetComponent<Camera>().rect = tempRect;
		}
	}
}
