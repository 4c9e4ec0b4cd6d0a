/*
 * Links another GameObject to an effect so that runtime effect speed changes are forwarded to it.
 * Create adds the component and sets the link.
 */
using UnityEngine;

// 連動オブジェクトの切り離し.
public class NcDetachObject : NcEffectBehaviour
{
	public GameObject m_LinkGameObject = null;	// 連動オブジェクト


	public static void Create(GameObject parentObj, GameObject linkObject) {
		NcDetachObject component = parentObj.AddComponent<NcDetachObject>();
		component.m_LinkGameObject = linkObject;	// 連動オブジェクト
	}


	public override void OnUpdateEffectSpeed(float fSpeedRate, bool bRuntime) {
		if(bRuntime)
			NcEffectBehaviour.AdjustSpeedRuntime(m_LinkGameObject, fSpeedRate);
	}

}
