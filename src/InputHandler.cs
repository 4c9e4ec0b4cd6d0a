using UnityEngine;

/// <summary>
/// How far the mouse moved since the frame before, in pixels, while the button is held.
/// </summary>
public class InputHandler : MonoBehaviour
{
	public static InputHandler instance;
	private Vector3 m_lastPosition;
	private Vector3 m_delta;

	void Awake()
	{
		instance = this;
	}

	void Update()
	{
		if (Input.GetMouseButton(0) && !Input.GetMouseButtonDown(0))
			m_delta = Input.mousePosition - m_lastPosition;
		else
			m_delta = Vector3.zero;
		m_lastPosition = Input.mousePosition;
	}

	public Vector3 deltaXAndDeltaY()
	{
		return m_delta;
	}
}
