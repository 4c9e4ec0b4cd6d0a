using UnityEngine;

/// <summary>
/// Spins its object about Y while it is there.
/// </summary>
public class RotateObject : MonoBehaviour
{
	public float _speed = 50;// degrees a second

	void Update()
	{
		transform.Rotate(0, _speed * Time.deltaTime, 0);
	}
}
