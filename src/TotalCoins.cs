using UnityEngine;

/// <summary>
/// The player's coin stock. One coin is added each time the countdown runs out, while the stock is
/// at or below the cap; above the cap the countdown stops.
/// </summary>
public class TotalCoins : MonoBehaviour
{
	public int _totalCoinsRest;
	public float _timeForOneCoin = 30;
	private float m_timeLeft;

	void Start()
	{
		// Written by LevelManagement.saveData.
		if (PlayerPrefs.HasKey("totalRestCoin"))
			_totalCoinsRest = PlayerPrefs.GetInt("totalRestCoin");
		m_timeLeft = _timeForOneCoin;
	}

	void Update()
	{
		if (_totalCoinsRest > coinLimit())
			return;
		m_timeLeft -= Time.deltaTime;
		if (m_timeLeft <= 0)
		{
			_totalCoinsRest++;
			m_timeLeft += _timeForOneCoin;
		}
	}

	/// <summary>
	/// 50, plus 5 for each "Upgrate3" level from 1 to 4, as GamePlayGUI shows it.
	/// </summary>
	int coinLimit()
	{
		int upgrade = PlayerPrefs.GetInt("Upgrate3");
		return upgrade >= 1 && upgrade <= 4 ? 50 + 5 * upgrade : 50;
	}

	public float showTimeForNextCoins()
	{
		return m_timeLeft;
	}
}
