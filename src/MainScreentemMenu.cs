using UnityEngine;

/// <summary>
/// The main page. Its arrows turn the theme wheel and its option button opens the options.
/// Hyperstate decides whether the options' privacy link opens.
/// </summary>
public class MainScreentemMenu : GUIItemsManager
{
	public static MainScreentemMenu instance;
	public bool Hyperstate;
	public Transform _optionScreen;// "ScreenManager Option", which brings up "Option Page"

	void Start()
	{
		instance = this;
		Init();
	}

	/// <summary>
	/// An arrow turns the wheel a quarter while it is at rest; GuiRotate turns the arrows back on
	/// at the stop. The options' back button or Escape undoes what "Option" does here.
	/// </summary>
	public override void OnSelectedEvent(GUIItem item)
	{
		if (meState != eGUI_ITEMS_MANAGER_STATE.Settled)
			return;
		GuiRotate wheel = GameObject.Find("MainPage/Circle").GetComponent<GuiRotate>();
		switch (item.name)
		{
		case "rightArrow":
		case "leftArrow":
			if (!wheel._rotateGUIPlane)
				break;
			wheel._rotateGUIPlane = false;
			GameObject.Find("leftArrow").GetComponent<GUIItemButton>().enabled = false;
			GameObject.Find("rightArrow").GetComponent<GUIItemButton>().enabled = false;
			if (item.name == "rightArrow")
				wheel.m_rotateRight = true;
			else
				wheel.m_rotate = true;
			break;
		case "Option":
			Instantiate(_optionScreen, Vector3.zero, Quaternion.identity);
			wheel._loadLevelImage = GuiRotate.CanRotate.OFF;
			GameObject.Find("Game Handler").GetComponent<GameHandler>()._gameState = 2;
			Destroy(gameObject);
			break;
		}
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
