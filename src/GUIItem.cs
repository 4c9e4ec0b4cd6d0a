using UnityEngine;

/// <summary>
/// An item of a screen. A tap, pressed and released on its collider, goes to the nearest
/// GUIItemsManager up its parents; its name is its object's name.
/// </summary>
public class GUIItem : MonoBehaviour
{
	private bool m_pressed;

	void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			m_pressed = IsUnderMouse();
		}
		else if (Input.GetMouseButtonUp(0))
		{
			if (m_pressed && IsUnderMouse())
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					GUIItemsManager manager = t.GetComponent<GUIItemsManager>();
					if (manager != null)
					{
						manager.OnSelectedEvent(this);
						break;
					}
				}
			}
			m_pressed = false;
		}
	}

	bool IsUnderMouse()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		return Physics.Raycast(ray, out hit, 1000) && hit.collider.gameObject == gameObject;
	}
}
