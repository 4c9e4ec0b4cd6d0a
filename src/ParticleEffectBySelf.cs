/*
 * Spins the object about Z by _RotateSpeed degrees each frame and pulses its scale back and forth
 * between _Scale1 and _Scale2 times its starting scale, with each swing taking _ScaleDuration
 * seconds.
 */
using UnityEngine;

public class ParticleEffectBySelf : MonoBehaviour {//for scaling and rotating
	
	public float _RotateSpeed = 1;
	public float _ScaleDuration = 1;
	public float _Scale1 = 1.2f;
	public float _Scale2 = 0.8f;
	void Start () {
				time = Time.timeSinceLevelLoad;
				mOriginalScale = this.transform.localScale;
				}
	
	// Update is called once per frame
	void Update () {
		this.transform.Rotate (0,0,_RotateSpeed);//rotate the object
		
		if (mfCount < _ScaleDuration)
		{
			mfCount += Time.deltaTime;
			
			if (mbScaleUp)// if scalig up
				{
					// Interpolates from the swing's start factor to its target; with start 1.0,
					// target 1.2 and mfCount at half the duration, fSmooth is 1.1.
					float fSmooth = (_Scale1 - mfCurScale) * mfCount / _ScaleDuration;
													fSmooth += mfCurScale;
					mCurScale.Set(mOriginalScale.x * fSmooth, mOriginalScale.y * fSmooth, mOriginalScale.z * fSmooth);
						}
			else
				{
					float fSmooth = (_Scale2 - mfCurScale) * mfCount / _ScaleDuration;
												 fSmooth += mfCurScale;
												mCurScale.Set(mOriginalScale.x * fSmooth, mOriginalScale.y * fSmooth, mOriginalScale.z * fSmooth);
																	}
			this.transform.localScale = mCurScale;
				}
		else
			{
				// At the end of a swing, reverse direction and start the next swing from the
				// target just reached.
				if (mbScaleUp)
				{
					mbScaleUp = false;
					mfCurScale = _Scale1;
				}
				else
				{
					mbScaleUp = true;
					mfCurScale = _Scale2;
				}
				mfCount =0;
				}
	}
	private	float time;
	private Vector3 mCurScale = Vector3.zero;
	private Vector3 mOriginalScale = Vector3.zero;
	private bool mbScaleUp = true;
	private float mfCurScale = 1.0f;
	private float mfCount =0;
}
