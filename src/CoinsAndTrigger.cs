using UnityEngine;

/// <summary>
/// The player's coin controls: while they are on, each press of the mouse button drops a coin from
/// the stock, which the level progress counts in. Off while a level-up reward is chosen.
/// </summary>
public class CoinsAndTrigger : MonoBehaviour
{
	public bool coinControls = true;

	void Update()
	{
		if (!coinControls || !Input.GetMouseButtonDown(0))
			return;
		TotalCoins stock = GameObject.Find("Total Coins").GetComponent<TotalCoins>();
		if (stock._totalCoinsRest <= 0)
			return;
		stock._totalCoinsRest--;
		LevelManagement level = GameObject.Find("LevelControls").GetComponent<LevelManagement>();
		level._thatTimecoinInserted++;
		level._totalcoinsInsertedInThisLevel++;
		level._totalCoinsInserted++;
	}
}
