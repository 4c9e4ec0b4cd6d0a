using UnityEngine;

/// <summary>
/// States of a screen; it takes taps only once Settled.
/// </summary>
public enum eGUI_ITEMS_MANAGER_STATE
{
	Loading,
	Settled
}

/// <summary>
/// Base of a screen. Its GUIItems hand their taps to it through OnSelectedEvent.
/// </summary>
public class GUIItemsManager : MonoBehaviour
{
	protected eGUI_ITEMS_MANAGER_STATE meState;
	public ScreenManager _screenManager;// the manager that brought this screen up

	/// <summary>
	/// Called by the screens in Awake or Start. There are no entry animations, so the screen
	/// settles at once.
	/// </summary>
	protected void Init()
	{
		meState = eGUI_ITEMS_MANAGER_STATE.Settled;
	}

	public virtual void OnSelectedEvent(GUIItem item)
	{
	}
}
