/*
 * Shows one of three intro screens, chosen by the stored value "valueOfLevelCome", and destroys
 * the other screens. Before that it publishes itself as Instance and caps the frame rate at 40.
 */
using UnityEngine;
public class LoadScreen : MonoBehaviour
{
  public Transform _screen1;
  public Transform _screen2;
  public Transform _screen3;
  public bool _QuitBackButtonAds;
  public static LoadScreen Instance;
  private void Start()
  {
    Instance = this;
    Application.targetFrameRate = 40;
    // Values 0 and 1 both show screen 1. Any value outside 0 to 3 leaves all three screens as they
    // were.
    switch (PlayerPrefs.GetInt("valueOfLevelCome"))
    {
      case 0:
        _screen1.gameObject.SetActive(true);
        Destroy(_screen2.gameObject);
        Destroy(_screen3.gameObject);
        break;
      case 1:
        _screen1.gameObject.SetActive(true);
        Destroy(_screen2.gameObject);
        Destroy(_screen3.gameObject);
        break;
      case 2:
        _screen2.gameObject.SetActive(true);
        Destroy(_screen3.gameObject);
        Destroy(_screen1.gameObject);
        break;
      case 3:
        Destroy(_screen1.gameObject);
        Destroy(_screen2.gameObject);
        _screen3.gameObject.SetActive(true);
        break;
      default:
        break;
    }
  }
}
