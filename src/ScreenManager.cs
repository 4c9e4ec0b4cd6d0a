using UnityEngine;

/// <summary>
/// Brings up its screens, held as prefabs and found by name. Each screen comes up as a root object
/// of its own and knows this manager as its _screenManager.
/// </summary>
public class ScreenManager : MonoBehaviour
{
	public GameObject[] _screens;// the first comes up at Start
	private GameObject m_currentScreen;

	void Start()
	{
		if (_screens.Length > 0)
			BringUp(_screens[0]);
	}

	/// <summary>
	/// Closes the screen this manager brought up and brings up the one with that name.
	/// </summary>
	public void LoadScreen(string name)
	{
		foreach (GameObject screen in _screens)
		{
			if (screen.name == name)
			{
				Destroy(m_currentScreen);
				BringUp(screen);
				return;
			}
		}
	}

	void BringUp(GameObject screen)
	{
		m_currentScreen = (GameObject)Instantiate(screen);
		m_currentScreen.GetComponent<GUIItemsManager>()._screenManager = this;
	}
}
