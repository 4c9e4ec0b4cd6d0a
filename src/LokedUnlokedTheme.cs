/*
 * Unlocks up to three themes from the stored "levelCount" and hides the lock objects of the
 * unlocked themes. Start compares the count against _level2 and _level3. When "level" equals 1,
 * Start first runs init, which lowers both thresholds to 1 and unlocks everything, and those
 * lowered thresholds then also govern Start's own check.
 */
using UnityEngine;

public class LokedUnlokedTheme : MonoBehaviour
{
  public bool _themeUnloked1 = false;
  public bool _themeUnloked2 = false;
  public bool _themeUnloked3 = false;
  public bool _themeUnloked4 = false;
  private int levelValue;
  private int i;
  public int _level2 = 50;
  public int _level3 = 60;
  public GameObject _themeLokedGameObject12;
  public GameObject _themeLokedGameObject13;
  public GameObject _themeLokedGameObject22;
  public GameObject _themeLokedGameObject23;
  public GameObject _themeLokedGameObject32;
  public GameObject _themeLokedGameObject33;

  private void Start()
  {
    // Whatever init unlocks stays unlocked, because Start only ever sets flags to true and hides
    // objects.
    if (PlayerPrefs.GetInt("level") == 1)
    this.init();
    this.levelValue = PlayerPrefs.GetInt("levelCount");
    // With the defaults 50 and 60, a count of 0 to 50 unlocks theme 1 only, 51 to 60 also unlocks
    // theme 2, and any other value unlocks all three. Both range checks include their ends, so a
    // count of 50 lands in the first case.
    if (this.levelValue >= 0 && this.levelValue <= this._level2)
    {
      this._themeUnloked1 = true;
    }
    else
    {
      if (this.levelValue >= this._level2 && this.levelValue <= this._level3)
      {
        this._themeUnloked1 = true;
        this._themeUnloked2 = true;
        // Unlike in init, the lock objects are used here without null checks, so they must be
        // assigned.
        this._themeLokedGameObject12.SetActive(false);
        this._themeLokedGameObject22.SetActive(false);
        this._themeLokedGameObject32.SetActive(false);
        return;
      }
      this._themeUnloked1 = true;
      this._themeUnloked2 = true;
      this._themeUnloked3 = true;
      this._themeLokedGameObject12.SetActive(false);
      this._themeLokedGameObject13.SetActive(false);
      this._themeLokedGameObject22.SetActive(false);
      this._themeLokedGameObject23.SetActive(false);
      this._themeLokedGameObject32.SetActive(false);
      this._themeLokedGameObject33.SetActive(false);
    }
  }
  public void init()
  {
    // Traced: levelValue 2 is above the new _level2 of 1 and outside the range 1 to 1, so init
    // always reaches the full unlock below.
    this._level2 = 1;
    this._level3 = 1;
    this.levelValue = 2;
    if (this.levelValue >= 0 && this.levelValue <= this._level2)
    {
      this._themeUnloked1 = true;
    }
    else
    {
      if (this.levelValue >= this._level2 && this.levelValue <= this._level3)
      {
        this._themeUnloked1 = true;
        this._themeUnloked2 = true;
        this._themeLokedGameObject12.SetActive(false);
        this._themeLokedGameObject22.SetActive(false);
        this._themeLokedGameObject32.SetActive(false);
        return;
      }
      this._themeUnloked1 = true;
      this._themeUnloked2 = true;
      this._themeUnloked3 = true;
      if (this._themeLokedGameObject12 != null)
      {
        this._themeLokedGameObject12.SetActive(false);
      }
      if (this._themeLokedGameObject13 != null)
      {
        this._themeLokedGameObject13.SetActive(false);
      }
      if (this._themeLokedGameObject22 != null)
      {
        this._themeLokedGameObject22.SetActive(false);
      }
      if (this._themeLokedGameObject23 != null)
      {
        this._themeLokedGameObject23.SetActive(false);
      }
      if (this._themeLokedGameObject32 != null)
      {
        this._themeLokedGameObject32.SetActive(false);
      }
      if (this._themeLokedGameObject33 != null)
      {
        this._themeLokedGameObject33.SetActive(false);
      }
    }
  }
}
