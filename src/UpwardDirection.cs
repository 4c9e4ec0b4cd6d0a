/*
 * Once _timeinterval seconds have passed since Start, moves the object down its local y axis each
 * frame, while an assigned _ray spins about its z axis from the first frame.
 */
using UnityEngine;

public class UpwardDirection : MonoBehaviour
{

    private float y;
    private float distanceFromCamera;
    public float _speed = 0.01f;
    public float _timeinterval = 1;
    private float time;
    public Transform _ray;
    public int _speedOfRayRotate = 50;
    public float _speedMultipleyer = 1.5f;

    private Transform _transform;

    private float m_timeForUpDown = 0.1f;


    void Start()
    {
        time = Time.time;

        _transform = transform;
    }

    void Update()
    {

        if (Time.time - time > _timeinterval)
        {
            // Scaling by deltaTime makes _speed a distance per second, independent of frame rate.
            _transform.Translate(0, -_speed * Time.deltaTime, 0);
        }
        if (_ray != null)
        {
            _ray.Rotate(0, 0, _speedOfRayRotate * Time.deltaTime);
        }
    }
}
