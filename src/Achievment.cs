using UnityEngine;

/// <summary>
/// Saves that a milestone was reached, under a key of its kind and number; saving again changes
/// nothing.
/// </summary>
public class Achievment : MonoBehaviour
{
	public void SaveAchievmentCoins(int coins)
	{
		save("AchievmentCoins", coins);
	}

	public void saveAchievmentGcCoins(int coins)
	{
		save("AchievmentGcCoins", coins);
	}

	public void saveAchievmentLevel(int level)
	{
		save("AchievmentLevel", level);
	}

	public void saveAcheimentTheme(int theme)
	{
		save("AchievmentTheme", theme);
	}

	void save(string kind, int number)
	{
		PlayerPrefs.SetInt(kind + number, 1);
	}
}
