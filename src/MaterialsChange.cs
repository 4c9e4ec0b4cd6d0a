using UnityEngine;

/// <summary>
/// How many of this item the player has: the count saved under the item's name.
/// </summary>
public class MaterialsChange : MonoBehaviour
{
	public int _noOfThatItem;

	void Update()
	{
		_noOfThatItem = PlayerPrefs.GetInt(name);
	}
}
