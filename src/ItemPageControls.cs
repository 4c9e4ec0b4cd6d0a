/*
 * Turns taps and horizontal drags on a 3D scene into camera moves and the opening of item panels.
 * Update first checks for a tap, meaning the same collider is under the pointer at press and
 * release and the two are less than a second apart. A tap on an "item" or "itemGroup" collider
 * opens a panel and sets the camera's glide target near it. While the button is held, Update pans
 * the camera sideways instead, and a large per-frame delta snaps the target to one of two page
 * positions. When the button is up, the camera glides to the target, and _cameraAtSamePlace undoes
 * a selection by sending it back to the stored page position.
 */
using System;
using UnityEngine;

/// <summary>
/// State shared between frames has two parts. The press and release names and times drive tap
/// detection, while _cameraBackPosition, multiplier and the three differences drive the glide.
/// Update writes all of them, and _cameraAtSamePlace retargets the glide without touching the
/// differences.
/// </summary>
public class ItemPageControls : MonoBehaviour
{
  public enum SwipeMovement
  {
    RightLeft,
    touch,
    back,
  }
  /// <summary>
  /// Limits on the camera's world x for drag panning. Each limit is checked before a drag step is
  /// taken, so a single step can carry the camera slightly past it.
  /// </summary>
  public float _minCameraXposition = -0.5f;
  public float _maxCameraPosition = 6.5f;
  public Transform _mainCamera;
  /// <summary>
  /// Resting position for the camera after a selection is undone. It starts as the camera's initial
  /// placement and is replaced by a page anchor whenever a large swipe is detected.
  /// </summary>
  private Vector3 _cameraPosition;
  public float _minCameraYPosition;
  public float _maxCameraYposition;
  private float _timeIntervalForFlick = 1f;
  /// <summary>
  /// Scale for drag panning: each step is this value times 7 times the frame time times the input x
  /// delta.
  /// </summary>
  public float _speedForCameraShift = 0.2f;
  /// <summary>
  /// Glide rate: each second the camera covers this many times the per-axis distance recorded when
  /// the target was set, further scaled by multiplier.
  /// </summary>
  public float _speedForPositionShift = 2f;
  public Transform _shopObject;
  public Transform _shopObjectNoItem;
  public ItemPageControls.SwipeMovement _movement;
  /// <summary>
  /// Press and release times and collider names. A tap needs both names equal and non-null, and the
  /// hold must last strictly between 0 and 1 second.
  /// </summary>
  private float inputTime;
  private float outTime;
  private string inputGameObjectName;
  private string outputGameObjectName;
  /// <summary>
  /// Current glide target. The camera moves toward it on every frame where the button is not held
  /// or an itemStoreGui object exists.
  /// </summary>
  private Vector3 _cameraBackPosition;
  /// <summary>
  /// Parent of the last tapped item or group. It receives a RotateObject, and _cameraAtSamePlace
  /// later restores its rotation.
  /// </summary>
  public GameObject saveGameObjectValue;
  public Transform _loading;
  public Transform _first;
  public Transform _destroyItemPage;
  public Transform _bg;
  public string _selectItemName;
  public Transform _itemGroupGui;
  public Transform _itemGroupGui10;
  public Transform _itemGroupGui11;
  public Transform _itemGroupGui12;
  public Transform _itemGroupGui13;
  public Transform _itemGroupGui14;
  public Transform _itemGroupGui2;
  public Transform _itemGroupGui20;
  public Transform _itemGroupGui21;
  public Transform _itemGroupGui22;
  public Transform _itemGroupGui23;
  public Transform _itemGroupGui24;
  public Transform _itemGroupGui3;
  public Transform _itemGroupGui30;
  public Transform _itemGroupGui31;
  public Transform _itemGroupGui32;
  public Transform _itemGroupGui33;
  public Transform _itemGroupGui34;
  public Transform _itemGroupGui4;
  public Transform _itemGroupGui40;
  public Transform _itemGroupGui41;
  public Transform _itemGroupGui42;
  public Transform _itemGroupGui43;
  public Transform _itemGroupGui44;
  public GameObject _tutorialsOnOff;
  /// <summary>
  /// Per-axis distances from the camera to the target, frozen when the target is set. Because each
  /// axis then moves at a speed proportional to its own distance, all three axes arrive together.
  /// </summary>
  private float xDifference;
  private float yDifference;
  private float zDifference;
  private float multiplier;

  /// <summary>
  /// The home position and the glide target both start at the camera's placement. The differences
  /// start at zero, so no glide happens until a tap or swipe sets them, and each of those paths
  /// also sets multiplier to 1.
  /// </summary>
  private void Start()
  {
    this._cameraPosition = this._mainCamera.position;
    this._cameraBackPosition = this._mainCamera.position;
    this.multiplier = 5f;
  }

  /// <summary>
  /// When the button is not held, each axis moves by MoveTowards with step multiplier × difference
  /// × speed × frame time. For example, difference 4, multiplier 1, speed 2 and 0.02 s frames give
  /// 0.16 per frame, so the camera arrives in 0.5 s without overshooting.
  /// </summary>
  private void Update()
  {
    // On press, store the time and the collider under the pointer within 100 units. A miss clears
    // the name, so a press on empty space can never complete a tap.
    if (Input.GetMouseButtonDown(0))
    {
      this.inputTime = Time.time;
      Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
      RaycastHit hitInfo;
      if (Physics.Raycast(ray, out hitInfo, 100f))
        this.inputGameObjectName = hitInfo.collider.name;
      else
        this.inputGameObjectName = null;
    }
    // On release, cast from the release point so that press and release must land on the same
    // collider. A miss leaves the stored release name unchanged.
    if (Input.GetMouseButtonUp(0))
    {
      this.outTime = Time.time;
      Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
      RaycastHit hitInfo;
      if (Physics.Raycast(ray, out hitInfo, 100f))
        this.outputGameObjectName = hitInfo.collider.name;
    }
    // The times change only on press and release, so this first holds in the release frame. The
    // names are cleared at once, so the same tap is handled only once. Example: a press at 3.20 s
    // and a release at 3.65 s on one collider gives 0.45 s, which counts as a tap; a 1.2 s hold
    // does not.
    if (this.inputGameObjectName == this.outputGameObjectName && this.inputGameObjectName != null && this.outTime - this.inputTime < 1f && this.outTime - this.inputTime > 0f)
    {
      this.inputGameObjectName = null;
      this.outputGameObjectName = null;
      Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
      RaycastHit hitInfo;
      // The third ray also uses the release point, and GetMouseButtonUp limits the action to the
      // release frame itself.
      if (Physics.Raycast(ray, out hitInfo, 100f) && Input.GetMouseButtonUp(0))
      {
        // An item opens only when no itemStoreGui-tagged object and no "Shop Page from
        // item(Clone)" object exist, so a second panel cannot open over one that is already
        // showing.
        if (hitInfo.collider.tag == "item" && GameObject.FindGameObjectWithTag("itemStoreGui") == null && GameObject.Find("Shop Page from item(Clone)") == null)
        {
          // The target sits in front of and below the item's parent: a parent at (3, 0, 0) gives
          // (3, -0.6, -4.5).
          this._cameraBackPosition = hitInfo.collider.transform.parent.transform.position - new Vector3(0.0f, 0.6f, 4.5f);
          this._tutorialsOnOff.SetActive(false);
          // The stored int keyed by the collider's name picks the panel. A value above zero uses
          // _shopObject; zero, a negative value or a missing key (GetInt returns 0) uses
          // _shopObjectNoItem.
          if (PlayerPrefs.GetInt(hitInfo.collider.name) > 0)
          {
            UnityEngine.Object.Instantiate(this._shopObject, Vector3.zero, Quaternion.identity);
          }
          else
          {
            UnityEngine.Object.Instantiate(this._shopObjectNoItem, Vector3.zero, Quaternion.identity);
          }
          // The background prefab is instantiated at the origin together with either panel.
          UnityEngine.Object.Instantiate(this._bg, Vector3.zero, Quaternion.identity);
          // A RotateObject is added on each selection. _cameraAtSamePlace destroys the component
          // it finds and zeroes the rotation.
          hitInfo.transform.parent.gameObject.AddComponent<RotateObject>().enabled = true;
          this.saveGameObjectValue = hitInfo.transform.parent.gameObject;
          this._selectItemName = hitInfo.collider.name;
          // Taken after the new target is set, so the glide across all three axes takes the same
          // time. With multiplier 1 and _speedForPositionShift 2 it lasts about 0.5 s.
          this.xDifference = Mathf.Abs(this._mainCamera.position.x - this._cameraBackPosition.x);
          this.yDifference = Mathf.Abs(this._mainCamera.position.y - this._cameraBackPosition.y);
          this.zDifference = Mathf.Abs(this._mainCamera.position.z - this._cameraBackPosition.z);
          this.multiplier = 1f;
        }
        else if (hitInfo.collider.tag == "itemGroup" && GameObject.FindGameObjectWithTag("itemStoreGui") == null)
        {
          // Groups only require that no itemStoreGui object exists, and their target uses a larger
          // offset: a collider at (4, 1, 0) gives (2, 0, -7).
          this._cameraBackPosition = hitInfo.collider.transform.position - new Vector3(2f, 1f, 7f);
          hitInfo.transform.parent.gameObject.AddComponent<RotateObject>().enabled = true;
          this.saveGameObjectValue = hitInfo.transform.parent.gameObject;
          this._selectItemName = hitInfo.collider.name;
          this.xDifference = Mathf.Abs(this._mainCamera.position.x - this._cameraBackPosition.x);
          this.yDifference = Mathf.Abs(this._mainCamera.position.y - this._cameraBackPosition.y);
          this.zDifference = Mathf.Abs(this._mainCamera.position.z - this._cameraBackPosition.z);
          this.multiplier = 1f;
          // The name's last digit selects the upgrade key and panel set: Level11, Level21 and
          // Level31 all read Upgrate1 and use _itemGroupGui10 to 14, and digits 2 to 4 follow the
          // same pattern. The stored value 0 to 4 picks the panel, so Level23 with Upgrate3 at 2
          // opens _itemGroupGui32. A value outside 0 to 4, or an unlisted name, opens no panel,
          // but the camera still glides and the object still rotates.
          switch (hitInfo.collider.name)
          {
            case "Level11":
              switch (PlayerPrefs.GetInt("Upgrate1"))
              {
                case 0:
                  UnityEngine.Object.Instantiate(this._itemGroupGui10, Vector3.zero, Quaternion.identity);
                  break;
                case 1:
                  UnityEngine.Object.Instantiate(this._itemGroupGui11, Vector3.zero, Quaternion.identity);
                  break;
                case 2:
                  UnityEngine.Object.Instantiate(this._itemGroupGui12, Vector3.zero, Quaternion.identity);
                  break;
                case 3:
                  UnityEngine.Object.Instantiate(this._itemGroupGui13, Vector3.zero, Quaternion.identity);
                  break;
                case 4:
                  UnityEngine.Object.Instantiate(this._itemGroupGui14, Vector3.zero, Quaternion.identity);
                  break;
              }
              break;
            case "Level12":
              switch (PlayerPrefs.GetInt("Upgrate2"))
              {
                case 0:
                  UnityEngine.Object.Instantiate(this._itemGroupGui20, Vector3.zero, Quaternion.identity);
                  break;
                case 1:
                  UnityEngine.Object.Instantiate(this._itemGroupGui21, Vector3.zero, Quaternion.identity);
                  break;
                case 2:
                  UnityEngine.Object.Instantiate(this._itemGroupGui22, Vector3.zero, Quaternion.identity);
                  break;
                case 3:
                  UnityEngine.Object.Instantiate(this._itemGroupGui23, Vector3.zero, Quaternion.identity);
                  break;
                case 4:
                  UnityEngine.Object.Instantiate(this._itemGroupGui24, Vector3.zero, Quaternion.identity);
                  break;
              }
              break;
            case "Level13":
              switch (PlayerPrefs.GetInt("Upgrate3"))
              {
                case 0:
                  UnityEngine.Object.Instantiate(this._itemGroupGui30, Vector3.zero, Quaternion.identity);
                  break;
                case 1:
                  UnityEngine.Object.Instantiate(this._itemGroupGui31, Vector3.zero, Quaternion.identity);
                  break;
                case 2:
                  UnityEngine.Object.Instantiate(this._itemGroupGui32, Vector3.zero, Quaternion.identity);
                  break;
                case 3:
                  UnityEngine.Object.Instantiate(this._itemGroupGui33, Vector3.zero, Quaternion.identity);
                  break;
                case 4:
                  UnityEngine.Object.Instantiate(this._itemGroupGui34, Vector3.zero, Quaternion.identity);
                  break;
              }
              break;
            case "Level14":
              switch (PlayerPrefs.GetInt("Upgrate4"))
              {
                case 0:
                  UnityEngine.Object.Instantiate(this._itemGroupGui40, Vector3.zero, Quaternion.identity);
                  break;
                case 1:
                  UnityEngine.Object.Instantiate(this._itemGroupGui41, Vector3.zero, Quaternion.identity);
                  break;
                case 2:
                  UnityEngine.Object.Instantiate(this._itemGroupGui42, Vector3.zero, Quaternion.identity);
                  break;
                case 3:
                  UnityEngine.Object.Instantiate(this._itemGroupGui43, Vector3.zero, Quaternion.identity);
                  break;
                case 4:
                  UnityEngine.Object.Instantiate(this._itemGroupGui44, Vector3.zero, Quaternion.identity);
                  break;
              }
              break;
            // The second row repeats the first row's mapping of column n to Upgrate n.
            case "Level21":
              switch (PlayerPrefs.GetInt("Upgrate1"))
              {
                case 0:
                  UnityEngine.Object.Instantiate(this._itemGroupGui10, Vector3.zero, Quaternion.identity);
                  break;
                case 1:
                  UnityEngine.Object.Instantiate(this._itemGroupGui11, Vector3.zero, Quaternion.identity);
                  break;
                case 2:
                  UnityEngine.Object.Instantiate(this._itemGroupGui12, Vector3.zero, Quaternion.identity);
                  break;
                case 3:
                  UnityEngine.Object.Instantiate(this._itemGroupGui13, Vector3.zero, Quaternion.identity);
                  break;
                case 4:
                  UnityEngine.Object.Instantiate(this._itemGroupGui14, Vector3.zero, Quaternion.identity);
                  break;
              }
              break;
            case "Level22":
              switch (PlayerPrefs.GetInt("Upgrate2"))
              {
                case 0:
                  UnityEngine.Object.Instantiate(this._itemGroupGui20, Vector3.zero, Quaternion.identity);
                  break;
                case 1:
                  UnityEngine.Object.Instantiate(this._itemGroupGui21, Vector3.zero, Quaternion.identity);
                  break;
                case 2:
                  UnityEngine.Object.Instantiate(this._itemGroupGui22, Vector3.zero, Quaternion.identity);
                  break;
                case 3:
                  UnityEngine.Object.Instantiate(this._itemGroupGui23, Vector3.zero, Quaternion.identity);
                  break;
                case 4:
                  UnityEngine.Object.Instantiate(this._itemGroupGui24, Vector3.zero, Quaternion.identity);
                  break;
              }
              break;
            case "Level23":
              switch (PlayerPrefs.GetInt("Upgrate3"))
              {
                case 0:
                  UnityEngine.Object.Instantiate(this._itemGroupGui30, Vector3.zero, Quaternion.identity);
                  break;
                case 1:
                  UnityEngine.Object.Instantiate(this._itemGroupGui31, Vector3.zero, Quaternion.identity);
                  break;
                case 2:
                  UnityEngine.Object.Instantiate(this._itemGroupGui32, Vector3.zero, Quaternion.identity);
                  break;
                case 3:
                  UnityEngine.Object.Instantiate(this._itemGroupGui33, Vector3.zero, Quaternion.identity);
                  break;
                case 4:
                  UnityEngine.Object.Instantiate(this._itemGroupGui34, Vector3.zero, Quaternion.identity);
                  break;
              }
              break;
            case "Level24":
              switch (PlayerPrefs.GetInt("Upgrate4"))
              {
                case 0:
                  UnityEngine.Object.Instantiate(this._itemGroupGui40, Vector3.zero, Quaternion.identity);
                  break;
                case 1:
                  UnityEngine.Object.Instantiate(this._itemGroupGui41, Vector3.zero, Quaternion.identity);
                  break;
                case 2:
                  UnityEngine.Object.Instantiate(this._itemGroupGui42, Vector3.zero, Quaternion.identity);
                  break;
                case 3:
                  UnityEngine.Object.Instantiate(this._itemGroupGui43, Vector3.zero, Quaternion.identity);
                  break;
                case 4:
                  UnityEngine.Object.Instantiate(this._itemGroupGui44, Vector3.zero, Quaternion.identity);
                  break;
              }
              break;
            // The third row maps column n to Upgrate n in the same way.
            case "Level31":
              switch (PlayerPrefs.GetInt("Upgrate1"))
              {
                case 0:
                  UnityEngine.Object.Instantiate(this._itemGroupGui10, Vector3.zero, Quaternion.identity);
                  break;
                case 1:
                  UnityEngine.Object.Instantiate(this._itemGroupGui11, Vector3.zero, Quaternion.identity);
                  break;
                case 2:
                  UnityEngine.Object.Instantiate(this._itemGroupGui12, Vector3.zero, Quaternion.identity);
                  break;
                case 3:
                  UnityEngine.Object.Instantiate(this._itemGroupGui13, Vector3.zero, Quaternion.identity);
                  break;
                case 4:
                  UnityEngine.Object.Instantiate(this._itemGroupGui14, Vector3.zero, Quaternion.identity);
                  break;
              }
              break;
            case "Level32":
              switch (PlayerPrefs.GetInt("Upgrate2"))
              {
                case 0:
                  UnityEngine.Object.Instantiate(this._itemGroupGui20, Vector3.zero, Quaternion.identity);
                  break;
                case 1:
                  UnityEngine.Object.Instantiate(this._itemGroupGui21, Vector3.zero, Quaternion.identity);
                  break;
                case 2:
                  UnityEngine.Object.Instantiate(this._itemGroupGui22, Vector3.zero, Quaternion.identity);
                  break;
                case 3:
                  UnityEngine.Object.Instantiate(this._itemGroupGui23, Vector3.zero, Quaternion.identity);
                  break;
                case 4:
                  UnityEngine.Object.Instantiate(this._itemGroupGui24, Vector3.zero, Quaternion.identity);
                  break;
              }
              break;
            case "Level33":
              switch (PlayerPrefs.GetInt("Upgrate3"))
              {
                case 0:
                  UnityEngine.Object.Instantiate(this._itemGroupGui30, Vector3.zero, Quaternion.identity);
                  break;
                case 1:
                  UnityEngine.Object.Instantiate(this._itemGroupGui31, Vector3.zero, Quaternion.identity);
                  break;
                case 2:
                  UnityEngine.Object.Instantiate(this._itemGroupGui32, Vector3.zero, Quaternion.identity);
                  break;
                case 3:
                  UnityEngine.Object.Instantiate(this._itemGroupGui33, Vector3.zero, Quaternion.identity);
                  break;
                case 4:
                  UnityEngine.Object.Instantiate(this._itemGroupGui34, Vector3.zero, Quaternion.identity);
                  break;
              }
              break;
            case "Level34":
              switch (PlayerPrefs.GetInt("Upgrate4"))
              {
                case 0:
                  UnityEngine.Object.Instantiate(this._itemGroupGui40, Vector3.zero, Quaternion.identity);
                  break;
                case 1:
                  UnityEngine.Object.Instantiate(this._itemGroupGui41, Vector3.zero, Quaternion.identity);
                  break;
                case 2:
                  UnityEngine.Object.Instantiate(this._itemGroupGui42, Vector3.zero, Quaternion.identity);
                  break;
                case 3:
                  UnityEngine.Object.Instantiate(this._itemGroupGui43, Vector3.zero, Quaternion.identity);
                  break;
                case 4:
                  UnityEngine.Object.Instantiate(this._itemGroupGui44, Vector3.zero, Quaternion.identity);
                  break;
              }
              break;
          }
        }
      }
    }
    // Dragging is ignored while an itemStoreGui object exists. In that case the else branch keeps
    // gliding toward the target even with the button held.
    if (Input.GetMouseButton(0) && GameObject.FindGameObjectWithTag("itemStoreGui") == null)
    {
      // The camera moves against the finger along its own local x axis. A negative delta moves it
      // toward +x only while it is below _maxCameraPosition, and a positive delta moves it toward
      // -x only while it is above _minCameraXposition. Example: speed 0.2, a 0.02 s frame and a
      // delta of -10 give 0.2 × 7 × 0.02 × 10 = 0.028 units.
      if (InputHandler.instance.deltaXAndDeltaY().x < 0f && this._mainCamera.position.x < this._maxCameraPosition)
        this._mainCamera.Translate(-this._speedForCameraShift * 7f * Time.deltaTime * InputHandler.instance.deltaXAndDeltaY().x, 0.0f, 0.0f);
      else if (InputHandler.instance.deltaXAndDeltaY().x > 0f && this._mainCamera.position.x > this._minCameraXposition)
        this._mainCamera.Translate(-this._speedForCameraShift * 7f * Time.deltaTime * InputHandler.instance.deltaXAndDeltaY().x, 0.0f, 0.0f);
      // A per-frame delta beyond ±5 snaps both the target and the home position to a page anchor:
      // a rightward delta gives x 0.69 and a leftward one gives x 7.6. The differences are
      // recomputed on each such frame, but the camera only glides there once the button is
      // released.
      if (InputHandler.instance.deltaXAndDeltaY().x > 5f)
      {
        this._cameraBackPosition = new Vector3(0.69f, -0.07f, -12f);
        this._cameraPosition = new Vector3(0.69f, -0.07f, -12f);
        this.multiplier = 1f;
        this.xDifference = Mathf.Abs(this._mainCamera.position.x - this._cameraBackPosition.x);
        this.yDifference = Mathf.Abs(this._mainCamera.position.y - this._cameraBackPosition.y);
        this.zDifference = Mathf.Abs(this._mainCamera.position.z - this._cameraBackPosition.z);
      }
      else if (InputHandler.instance.deltaXAndDeltaY().x < -5f)
      {
        this._cameraBackPosition = new Vector3(7.6f, -0.07f, -12f);
        this._cameraPosition = new Vector3(7.6f, -0.07f, -12f);
        this.multiplier = 1f;
        this.xDifference = Mathf.Abs(this._mainCamera.position.x - this._cameraBackPosition.x);
        this.yDifference = Mathf.Abs(this._mainCamera.position.y - this._cameraBackPosition.y);
        this.zDifference = Mathf.Abs(this._mainCamera.position.z - this._cameraBackPosition.z);
      }
    }
    else
      this._mainCamera.position = new Vector3(Mathf.MoveTowards(this._mainCamera.position.x, this._cameraBackPosition.x, this.multiplier * this.xDifference * this._speedForPositionShift * Time.deltaTime), Mathf.MoveTowards(this._mainCamera.position.y, this._cameraBackPosition.y, this.multiplier * this.yDifference * this._speedForPositionShift * Time.deltaTime), Mathf.MoveTowards(this._mainCamera.position.z, this._cameraBackPosition.z, this.zDifference * this.multiplier * this._speedForPositionShift * Time.deltaTime));
  }

  /// <summary>
  /// Does nothing until an item or group has been tapped. The target becomes the home position,
  /// which a swipe may have moved to a page anchor. The return glide reuses the differences from
  /// the last tap or swipe rather than recomputing them.
  /// </summary>
  public void _cameraAtSamePlace()
  {
    if (this.saveGameObjectValue != null)
    {
      // The rotation is stopped and reset to zero before the camera starts moving away.
      UnityEngine.Object.Destroy(this.saveGameObjectValue.GetComponent<RotateObject>());
      this.saveGameObjectValue.transform.eulerAngles = Vector3.zero;
      this._cameraBackPosition = this._cameraPosition;
      // Tutorials hidden by an item tap are shown again; an itemGroup tap never hides them.
      this._tutorialsOnOff.SetActive(true);
    }
  }
}
