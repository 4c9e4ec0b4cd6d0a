using UnityEngine;

public class WavePointForParticle : MonoBehaviour {

	public Transform [] _wavePoint;
	public Transform _particle;
	
	/// <summary>
	/// First target is waypoint 1, not 0.
	/// </summary>
	int i = 1;
    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		_particle.GetComponent<Rigidbody>().velocity = (_wavePoint[i].position - _particle.position).normalized*0.5f;
		if(Vector3.Distance(_wavePoint[i].position, _particle.position) < 0.01f){
			// Wraps after index 5; _wavePoint needs six or more entries.
			if(i < 5)
				i++;
			else
				i =0;
		}
	}
}
