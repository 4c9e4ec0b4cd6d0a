using UnityEngine;

/// <summary>
/// Counts the offline coin-generation popups; LevelManagement resets it on pause.
/// </summary>
public class CoinGenerationCheck : MonoBehaviour
{
	public int _offlineCoinGenerationCheckPopUp;
}
