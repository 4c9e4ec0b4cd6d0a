// Stand-in for the cross-promotion ad service (not rebuilt): no app is promoted here, so it calls
// the callback at once.
public delegate void CrossPromotionCallBack();

public class CrossPromotionAppsHandler
{
	public static readonly CrossPromotionAppsHandler Instance = new CrossPromotionAppsHandler();

	public void GetPromotedApp(bool showOnLaunch, CrossPromotionCallBack callBack)
	{
		callBack();
	}
}
