/*
 * Keeps its GameObject inactive by deactivating it on Awake and whenever it is enabled.
 */
using UnityEngine;

// 無効にしておく.
public class NcDontActive : NcEffectBehaviour
{
	void Awake()
	{
		gameObject.active = false;
	}

	void OnEnable()
	{
		gameObject.active = false;
	}
}
