// Stand-in for the base class of the outside effects package: only what NcDetachObject,
// NcDontActive and EffectScriptSample use.
using UnityEngine;

public class NcEffectBehaviour : MonoBehaviour
{
	public virtual void OnUpdateEffectSpeed(float fSpeedRate, bool bRuntime)
	{
	}

	// Hands a speed change to every effect of the target and its children.
	public static void AdjustSpeedRuntime(GameObject target, float fSpeedRate)
	{
		foreach (NcEffectBehaviour effect in target.GetComponentsInChildren<NcEffectBehaviour>())
			effect.OnUpdateEffectSpeed(fSpeedRate, true);
	}
}
