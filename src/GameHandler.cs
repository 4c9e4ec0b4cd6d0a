using UnityEngine;

/// <summary>
/// Where the game is, for the Escape key: 1 on the main menu.
/// </summary>
public class GameHandler : MonoBehaviour
{
	public int _gameState = 1;
	public float _time;// when Escape last acted
	public float _timeInterval = 1;// the least time between two Escape actions
}
