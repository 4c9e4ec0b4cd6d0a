/*
 * Drives a four-position rotating menu: Update raycasts from the main camera onto colliders named
 * "1" to "4", and a tap on the collider in front for the current _circlePosition opens its theme,
 * while a tap on either neighbour starts a quarter turn. Update only sets the m_rotateRight or
 * m_rotate flag. FixedUpdate then calls both rotate methods, and the one whose flag is set turns
 * the yaw by 90 degrees until it lands, advances _circlePosition and clears the flag. Press
 * highlighting swaps renderer materials on mouse down, and reset restores them on release.
 * Children are held at a fixed world rotation while the parent turns.
 */
using UnityEngine;

public class GuiRotate : MonoBehaviour{
	
	public enum CanRotate 
	{
		ON,
		OFF
	}

	public enum image
	{
		front,
		back
	}

	public enum Position
	{
		_first,
		_second,
		_third,
		_fourth
	}

	public float time;
	public float timeInterval;

	public Material unpressImage1;
	public Material unpressImage2;
	public Material unpressImage3;
	public Material unpressImage4;
	public Material _pressImage1;
	public Material _pressImage2;
	public Material _pressImage3;
	public Material _pressImage4;

	public int _rotateByAngle = 120;
	public float _speed = 100f;
	public bool _rotateGUIPlane = true;
	public CanRotate _loadLevelImage;
	

	public image imagestate;		
	
	/// <summary>
	/// Decides which collider is in front and which are neighbours. Right turns step _first,
	/// _second, _third, _fourth and back to _first, and left turns go the other way. The four
	/// positions sit at yaw 0, 270, 180 and 90.
	/// </summary>
	public Position _circlePosition;

	private int totalAngle;
	public bool	m_rotate;
	public bool m_rotateRight;
	
	private Transform _transform;
	
	public enum RotationDir
	{
		left,
		right
	}

	public Transform _loading;
	public int _levelNo;
	private string nameAtMouseDown;
	private string nameAtMouseUp;
	private float timeAtMouseDown;
	private float timeAtMouseUp;
	private GameObject clickOn;

	public RotationDir _rotate;

	public bool callCondition;
	/// <summary>
	/// Holds the inspector _speed captured in Start. FixedUpdate copies it back into _speed
	/// whenever no turn is in progress.
	/// </summary>
	private float m_saveSpeed;
	public Transform _GUILoad;
	public Transform _unlockTheThemeGui2;
	public Transform _unlockTheThemeGui3;

	public LokedUnlokedTheme _lokedUnloked;
	public LevelManagement _levelManage;
	public MainScreentemMenu _mainMenuScript;

	public enum  Plateform
	{
		Ios,
		IosHigher,
		IosLower,
		Android,
		Other
	}

	public Plateform _Plateform;

	private Vector3 temp;

	void  Start ()
	{
		// _transform is cached here for FixedUpdate and both rotate methods.
		m_saveSpeed = _speed;
		_transform = transform;
		
		// Overrides any inspector choice, so the level loads below take the non-IosLower indices.
		_Plateform = Plateform.Android;
	}
	
	void  Update (){
		if (_loadLevelImage == CanRotate.ON){

			// Picking happens only while _loadLevelImage is ON. The ray from the pointer is tested
			// up to 1000 units, and nothing in this block runs when it hits no collider.
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit = new RaycastHit();


			
			if (Physics.Raycast (ray, out hit, 1000))
			{

				if(Input.GetMouseButtonDown(0))
				{
					nameAtMouseDown = hit.collider.name;
					timeAtMouseDown = Time.time;
					
					// Only the collider in front is highlighted: "1" at _first, "4" at _second,
					// "3" at _third and "2" at _fourth. Colliders "2" and "4" take the crossed
					// press materials _pressImage4 and _pressImage2, which matches the pairing in
					// reset.
					if((_circlePosition == Position._first && hit.collider.name == "1") || (_circlePosition == Position._second && hit.collider.name == "4") || (_circlePosition == Position._third && hit.collider.name == "3") || (_circlePosition == Position._fourth && hit.collider.name == "2"))
					{
						switch(hit.collider.name)
						{
						case "1":
							hit.transform.GetComponent<Renderer>().material = _pressImage1;
							clickOn = hit.transform.gameObject;
							print("12312231");
							break;
							
						case "2":
							hit.transform.GetComponent<Renderer>().material = _pressImage4;
							clickOn = hit.transform.gameObject;
							break;
							
						case "3":
							hit.transform.GetComponent<Renderer>().material = _pressImage3;
							clickOn = hit.transform.gameObject;
							break;
							
						case "4":
							hit.transform.GetComponent<Renderer>().material = _pressImage2;
							clickOn = hit.transform.gameObject;
							break;
						}
					}
				}
				else if(Input.GetMouseButtonUp(0))
				{
					nameAtMouseUp = hit.collider.name;
					timeAtMouseUp = Time.time;
					// Releasing restores all four unpress materials. The check at the end of
					// Update does the same when the release happens off any collider.
					reset();
				}
				else
				{
					// Frames with no button event zero both stored times. The tap test below can
					// therefore pass only on a mouse-up frame: on a press frame the difference is
					// negative, and on idle frames it is zero.
					timeAtMouseDown=0;
					timeAtMouseUp=0;
				}
				
				
				// Besides matching the press and release names, routing uses the collider hit on
				// this frame. Example at _second: releasing on "4" opens a theme, on "1" starts a
				// right turn and on "3" a left turn, while "2" matches no branch.
				if(nameAtMouseDown==nameAtMouseUp && (timeAtMouseUp-timeAtMouseDown)>0.05f)
				{
					
					if((_circlePosition == Position._first && hit.collider.name == "1") || (_circlePosition == Position._second && hit.collider.name == "4") || (_circlePosition == Position._third && hit.collider.name == "3") || (_circlePosition == Position._fourth && hit.collider.name == "2"))
					{
						// Theme launches are blocked while either coin popup clone exists in the
						// scene.
						if ( GameObject.Find("coin Offline generationIn Limit(Clone)") == null &&  GameObject.Find("coin Offline generationIn OutLimit(Clone)") == null)
						{
							switch(hit.collider.name)
							{
							case "1":
								// Loads only when theme 1 is unlocked and LoadScreen's
								// _QuitBackButtonAds is false. It saves data and spawns the
								// loading object before the level load. Unlike cases "2" and "3",
								// there is no else branch here.
								if(_lokedUnloked._themeUnloked1 && !LoadScreen.Instance._QuitBackButtonAds)
								{
									_levelManage.saveData();
									Instantiate(_loading, Vector3.zero, Quaternion.identity);
									
									if(_Plateform == Plateform.IosLower)
										Application.LoadLevel(4);
									else
										Application.LoadLevel(1);
								}
								break;
								
							case "2":
								if(_lokedUnloked._themeUnloked2 && !LoadScreen.Instance._QuitBackButtonAds)
								{
									_levelManage.saveData();
									Instantiate(_loading, Vector3.zero, Quaternion.identity);
									if(_Plateform == Plateform.IosLower)
										Application.LoadLevel(5);
									else
										Application.LoadLevel(2);
								}
								else
								{
									// This branch also runs for an unlocked theme when
									// _QuitBackButtonAds is true. It spawns the unlock prompt and
									// disables both this rotator on MainPage/Circle and the main
									// menu buttons, so taps stop until something re-enables them.
									Instantiate(_unlockTheThemeGui2, Vector3.zero, Quaternion.identity);
									GameObject.Find("MainPage/Circle").GetComponent<GuiRotate>().enabled = false;
									GameObject.Find("Main Page(Clone)").GetComponent<MainScreentemMenu>().DisableAllButtons();
								}
								break;
								
							case "3":
								if(_lokedUnloked._themeUnloked3 && !LoadScreen.Instance._QuitBackButtonAds)
								{
									_levelManage.saveData();
									Instantiate(_loading, Vector3.zero, Quaternion.identity);
									if(_Plateform == Plateform.IosLower)
										Application.LoadLevel(6);
									else
										Application.LoadLevel(3);
								}
								else
								{
									Instantiate(_unlockTheThemeGui3, Vector3.zero, Quaternion.identity);
									GameObject.Find("MainPage/Circle").GetComponent<GuiRotate>().enabled = false;
									GameObject.Find("Main Page(Clone)").GetComponent<MainScreentemMenu>().DisableAllButtons();
								}
								break;
								
							// Collider "4" in front launches nothing.
							case "4":
								break;
							}
							
						}
					}
					else if((_circlePosition == Position._first && hit.collider.name == "4") || (_circlePosition == Position._second && hit.collider.name == "1") || (_circlePosition == Position._third && hit.collider.name == "2") || (_circlePosition == Position._fourth && hit.collider.name == "3"))
					{
						// Only sets the flag. The turn itself runs in FixedUpdate through
						// RotateMainGUIRight.
						m_rotateRight = true;
						time = Time.time;
						timeInterval = 1f;
					}
					else if((_circlePosition == Position._first && hit.collider.name == "2") || (_circlePosition == Position._second && hit.collider.name == "3") || (_circlePosition == Position._third && hit.collider.name == "4") || (_circlePosition == Position._fourth && hit.collider.name == "1"))
					{
						m_rotate = true;
						time = Time.time;
						timeInterval = 1f;
					}
				}
			}
		}

		// Runs even when picking is OFF or the ray misses, so a highlight is still cleared when
		// the release happens off every collider.
		if(Input.GetMouseButtonUp(0))
		{
			reset();
		}
	}
	
	void FixedUpdate()
	{
		// Speed is restored only between turns, so a change to _speed made during a turn lasts
		// until that turn ends.
		if(!m_rotate && !m_rotateRight)
		{
			_speed = m_saveSpeed;
		}
		
		// With imagestate front, every child is set to world Euler (0,180,180) on each step. This
		// cancels the parent's yaw, so the images keep facing the same way.
		foreach(Transform child in _transform)
		{
			if(imagestate == image.front)
			{
				temp.x = 0;
				temp.y = 180;
				temp.z = 180;
				child.eulerAngles = temp;
			}
		}
		
		// Both are called on every step, and each does nothing unless its own flag is set. Inside
		// FixedUpdate, Time.deltaTime is the fixed step: with _speed 100 and a 0.02 s step, the
		// yaw moves 2 degrees per step, about 45 steps per quarter turn.
		RotateMainGUIRight();
		RotateMainGUILeft();
	}

	private void inWhichLevel()
	{
		switch(_circlePosition)
		{
		case Position._first:
			
			_levelNo = 1;
			break;
			
		case Position._second:
			
			_levelNo = 4;
			break;
			
		case Position._third:
			_levelNo = 3;
			
			break;
			
		case Position._fourth:
			_levelNo = 2;
			break;
		}
	}

	private void reset()
	{
		// Materials are looked up by object name on each call. "2" is paired with unpressImage4
		// and "4" with unpressImage2, as in the press swap.
		GameObject.Find("1").GetComponent<Renderer>().material = unpressImage1;
		GameObject.Find("2").GetComponent<Renderer>().material = unpressImage4;
		GameObject.Find("3").GetComponent<Renderer>().material = unpressImage3;
		GameObject.Find("4").GetComponent<Renderer>().material = unpressImage2;
	}
	
	/// <summary>
	/// Each right turn lowers the yaw by 90: 0→270, 270→180, 180→90, 90→0. At _first and _third a
	/// negative maxDelta makes MoveTowardsAngle push away from the given angle, so from 0 the yaw
	/// moves away from 90, down through 359 toward 270. On landing within 1 degree, the arrows are
	/// re-enabled, _rotateGUIPlane is set, _circlePosition advances and the flag clears.
	/// </summary>
	public void RotateMainGUIRight()
	{
		if(m_rotateRight)
		{
			switch(_circlePosition)
			{	
			case Position._first:
				_rotate = RotationDir.right;
				_transform.eulerAngles = new Vector3 (0, Mathf.MoveTowardsAngle(_transform.eulerAngles.y, 90,  - _speed * Time.deltaTime) , 0);
				if(Mathf.Abs(_transform.eulerAngles.y - 270) < 1)
				{
					GameObject.Find("leftArrow").GetComponent<GUIItemButton>().enabled = true;
					GameObject.Find("rightArrow").GetComponent<GUIItemButton>().enabled = true;
					_rotateGUIPlane = true;
					_circlePosition = Position._second;
					m_rotateRight = false;
				}
				break;
				
			case Position._second:
				_rotate = RotationDir.right;
				_transform.eulerAngles = new Vector3 (0, Mathf.MoveTowardsAngle(_transform.eulerAngles.y, 180,   _speed * Time.deltaTime) , 0);
				if(Mathf.Abs(_transform.eulerAngles.y - 180) < 1)
				{
					GameObject.Find("leftArrow").GetComponent<GUIItemButton>().enabled = true;
					GameObject.Find("rightArrow").GetComponent<GUIItemButton>().enabled = true;
					_rotateGUIPlane = true;
					_circlePosition = Position._third;
					m_rotateRight = false;
				}
				break;
				
			case Position._third:
				_rotate = RotationDir.right;
				
				_transform.eulerAngles = new Vector3 (0, Mathf.MoveTowardsAngle(_transform.eulerAngles.y, 270,  - _speed * Time.deltaTime) , 0);
				
				if(Mathf.Abs(_transform.eulerAngles.y -90) < 1)
				{
					GameObject.Find("leftArrow").GetComponent<GUIItemButton>().enabled = true;
					GameObject.Find("rightArrow").GetComponent<GUIItemButton>().enabled = true;
					_rotateGUIPlane = true;
					_circlePosition = Position._fourth;
					m_rotateRight = false;
				}
				break;
				
			case Position._fourth:
				_rotate = RotationDir.right;
				
				_transform.eulerAngles = new Vector3 (0, Mathf.MoveTowardsAngle(_transform.eulerAngles.y, 360,   _speed * Time.deltaTime) , 0);
				
				// The read-back yaw lies in [0,360), so arrival at 360 is tested as yaw near 0.
				if(Mathf.Abs(_transform.eulerAngles.y) < 1)
				{
					GameObject.Find("leftArrow").GetComponent<GUIItemButton>().enabled = true;
					GameObject.Find("rightArrow").GetComponent<GUIItemButton>().enabled = true;
					_rotateGUIPlane = true;
					_circlePosition = Position._first;
					m_rotateRight = false;
				}
				break;
			}
		}
		
	}
	
	/// <summary>
	/// Mirrors the right turn but raises the yaw by 90: 0→90, 90→180, 180→270, 270→0. At _first the
	/// negative maxDelta pushes away from 270, so the yaw climbs from 0 toward 90 and the position
	/// becomes _fourth.
	/// </summary>
	public void RotateMainGUILeft()
	{
		if(m_rotate)
		{
			switch(_circlePosition)
			{	
			case Position._first:
				_rotate = RotationDir.left;
				_transform.eulerAngles = new Vector3 (0, Mathf.MoveTowardsAngle(_transform.eulerAngles.y, 270,  - _speed * Time.deltaTime) , 0);
				if(Mathf.Abs(_transform.eulerAngles.y -90) < 1)
				{
					GameObject.Find("leftArrow").GetComponent<GUIItemButton>().enabled = true;
					GameObject.Find("rightArrow").GetComponent<GUIItemButton>().enabled = true;
					_rotateGUIPlane = true;
					_circlePosition = Position._fourth;
					m_rotate = false;
				}
				break;
				
			case Position._fourth:
				_rotate = RotationDir.left;
				_transform.eulerAngles = new Vector3 (0, Mathf.MoveTowardsAngle(_transform.eulerAngles.y, 180,   _speed * Time.deltaTime) , 0);
				if(Mathf.Abs(_transform.eulerAngles.y -180)<1)
				{
					GameObject.Find("leftArrow").GetComponent<GUIItemButton>().enabled = true;
					GameObject.Find("rightArrow").GetComponent<GUIItemButton>().enabled = true;
					_rotateGUIPlane = true;
					_circlePosition = Position._third;
					m_rotate = false;
				}
				break;
				
			case Position._third:
				_rotate = RotationDir.left;
				_transform.eulerAngles = new Vector3 (0, Mathf.MoveTowardsAngle(_transform.eulerAngles.y, 90,  - _speed * Time.deltaTime) , 0);
				if(Mathf.Abs(_transform.eulerAngles.y -270)<1)
				{
					GameObject.Find("leftArrow").GetComponent<GUIItemButton>().enabled = true;
					GameObject.Find("rightArrow").GetComponent<GUIItemButton>().enabled = true;
					_rotateGUIPlane = true;
					_circlePosition = Position._second;
					m_rotate = false;
				}
				break;
				
			case Position._second:
				_rotate = RotationDir.left;
				_transform.eulerAngles = new Vector3 (0, Mathf.MoveTowardsAngle(_transform.eulerAngles.y, 0,   _speed * Time.deltaTime) , 0);
				
				if(Mathf.Abs(_transform.eulerAngles.y) < 1)
				{
					GameObject.Find("leftArrow").GetComponent<GUIItemButton>().enabled = true;
					GameObject.Find("rightArrow").GetComponent<GUIItemButton>().enabled = true;
					_rotateGUIPlane = true;
					_circlePosition = Position._first;
					m_rotate = false;
				}
				break;
			}
		}
	}

	void CheckIosDevice()
	{
	}
}
