/*
 * Starting from WALL1, spawns three copies of _wallSoundPart at _timeIterval, +0.15 and +0.3
 * seconds after Start, then destroys its own object; _wallSound records which spawn comes next, so
 * each fires once.
 */
using UnityEngine;


public class WallSoundEffect : MonoBehaviour
{

    private float time;

    public GameObject _wallSoundPart;
    public wallSoundTime _wallSound;
    public float _timeIterval = 1;

    public enum wallSoundTime
    {
        WALL1, WALL2, WALL3
    }

    void Start()
    {
        time = Time.time;
    }

    void Update()
    {
        // Only one branch can run per frame, so even after a long frame the spawns land on
        // separate frames.
        if (Time.time - time > _timeIterval
                                   && _wallSound == wallSoundTime.WALL1)
        {
            Instantiate(_wallSoundPart);
            _wallSound = wallSoundTime.WALL2;
        }
        else if (Time.time - time > _timeIterval + 0.15f
                                   && _wallSound == wallSoundTime.WALL2)
        {
            Instantiate(_wallSoundPart);
            _wallSound = wallSoundTime.WALL3;
        }
        else if (Time.time - time > _timeIterval + 0.3f
                                   && _wallSound == wallSoundTime.WALL3)
        {
            Instantiate(_wallSoundPart);
            Destroy(gameObject);
        }
    }
}
