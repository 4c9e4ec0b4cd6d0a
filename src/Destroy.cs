using UnityEngine;

public class Destroy : MonoBehaviour
{

    private float time;
    public float _timeInterval = 1;

    // Use this for initialization
    void Start()
    {
        time = Time.time;
    }

    // Update is called once per frame
    void Update()
    {
        // Strict comparison, so removal comes on the first frame after the interval has fully
        // passed, never at Start.
        if (Time.time - time > _timeInterval)
        {
            Destroy(gameObject);
        }
    }
}
