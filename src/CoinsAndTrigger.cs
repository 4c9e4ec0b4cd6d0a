using UnityEngine;

/// <summary>
/// Whether the player's coin controls are on; off while a level-up reward is chosen.
/// </summary>
public class CoinsAndTrigger : MonoBehaviour
{
	public bool coinControls = true;
}
