/*
 * Effect behaviour sample whose Awake, Start and OnDrawGizmos hooks are all empty.
 */
using UnityEngine;

public class EffectScriptSample: NcEffectBehaviour
{
	void Awake()
	{
	}

	void Start()
	{
	}

	void OnDrawGizmos()
	{
	}

}
