/// <summary>
/// The main page. Hyperstate decides whether the options' privacy link opens.
/// </summary>
public class MainScreentemMenu : GUIItemsManager
{
	public static MainScreentemMenu instance;
	public bool Hyperstate;

	void Start()
	{
		instance = this;
		Init();
	}

	/// <summary>
	/// Used while a theme's unlock dialog is up.
	/// </summary>
	public void DisableAllButtons()
	{
		foreach (GUIItemButton button in gameObject.GetComponentsInChildren<GUIItemButton>())
			button.enabled = false;
	}
}
