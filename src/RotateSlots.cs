/*
 * Drives one reel of a three-reel slot display and pays out when all three reels land on the same
 * symbol. Each reel object, found by the names Row1, Row2 and Row3, runs its own copy of this
 * script. Start records the resting position and start time, then Update slides the reel down each
 * frame until it stops. Row1 stops first and picks the stop index for all three reels, with a
 * spread set by _luckyNo, while the other reels wait for Row1 before snapping to their index. Once
 * all three have stopped on equal values with _rotateslot set, one instance spawns a prize prefab
 * under _parentOfAllCoins.
 */
using UnityEngine;

public class RotateSlots : MonoBehaviour {
	/// <summary>
	/// World position taken in Start; every stop is measured down from here and the wrap-around
	/// snaps back to it.
	/// </summary>
	Vector3 m_prePosition;
	/// <summary>
	/// Time.time when the spin began, set in Start; the reel spins until _timeInterval seconds have
	/// passed since this.
	/// </summary>
	public float m_time;
	/// <summary>
	/// Units moved per frame, not per second, so the spin speed follows the frame rate.
	/// </summary>
	public int _speed = 50;
	public float _timeInterval = 2f;
	Transform _transform;
	/// <summary>
	/// Stop index for this reel, written by Row1's instance for all three reels; each step is 180
	/// units below the start.
	/// </summary>
	public int m_value;
	/// <summary>
	/// Copy of m_value taken when the reel stops; the match check compares these across the three
	/// rows.
	/// </summary>
	public int _value;
	/// <summary>
	/// True while the reel spins; it is cleared once the reel stops and nothing in this class sets
	/// it back, so a new spin needs other code to set it and reset m_time.
	/// </summary>
	[HideInInspector]
	public bool m_run = true;

	/// <summary>
	/// Level from 0 to 9 that sets how widely the stop values spread: level k draws a base from 0
	/// to 8 - k and each reel from base to base + k, so higher levels make a match less likely, and
	/// level 9 allows 0 to 9. Any other value, such as the default 10, matches no case and leaves
	/// m_value as it was.
	/// </summary>
	public int _luckyNo = 10;
	/// <summary>
	/// Arms the payout; all three rows must hold true, and the payout clears all three so one match
	/// pays only once.
	/// </summary>
	public bool _rotateslot;

	/// <summary>
	/// Three prize prefabs per symbol 0 to 7, in order: the _first group for symbol 0 through the
	/// _eight group for symbol 7, with one of the three chosen at random.
	/// </summary>
	public Transform _first1; 
	public Transform _first2;
	public Transform _first3;
	public Transform _second1;
	public Transform _second2;
	public Transform _second3;
	public Transform _third1;
	public Transform _third2; 
	public Transform _third3;
	public Transform _four1;
	public Transform _four2;
	public Transform _four3;
	public Transform _five1;
	public Transform _five2;
	public Transform _five3;
	public Transform _six1;
	public Transform _six2;
	public Transform _six3;
	public Transform _seven1;
	public Transform _seven2;
	public Transform _seven3;
	public Transform _eight1;
	public Transform _eight2;
	public Transform _eight3;
	/// <summary>
	/// Single prizes for symbols 8 and 9, spawned with no random choice.
	/// </summary>
	public Transform _coinGroup5;
	public Transform _silverCoinGroup2;

	 /// <summary>
	 /// Which of the three prefabs to spawn for symbols 0 to 7, from 1 to 3.
	 /// </summary>
	 int prizeNo;

	/// <summary>
	/// Parent given to every spawned prize.
	/// </summary>
	public Transform _parentOfAllCoins;

	/// <summary>
	/// Caches the transform and records position and time, which the first Update reads.
	/// </summary>
	void Start () {
		_transform = transform;
		m_prePosition = _transform.position;
		m_time = Time.time;
	}

	void Update () {
		// Spin phase: the reel moves down _speed units each frame until _timeInterval seconds have
		// passed since m_time, and the other rows spin on until Row1 has picked their values. The
		// movement is per frame, not per second.
		if ((Time.time - m_time < _timeInterval || gameObject.name != "Row1" && GameObject.Find ("Row1").GetComponent<RotateSlots> ().m_run) && m_run) {
			_transform.Translate(0, -_speed, 0); 
		}
		else if (m_run) {
			// Example at level 2: the base is drawn from 0 to 6, say 4, then each reel gets 4, 5
			// or 6 on its own draw, so the three match one time in nine.
			switch (_luckyNo) {
				case 0: 
					// Level 0 gives a spread of one value, so all three rows always stop on the
					// same symbol, from 0 to 8.
					int baseForLuck0 = Random.Range(0, 9);
					// Only Row1's instance writes the values. When Row2 or Row3 reach this switch
					// they draw a base but change nothing, and keep the m_value Row1 already set.
					switch (gameObject.name) {
						case "Row1":
							GameObject.Find ("Row1").GetComponent<RotateSlots> ().m_value = Random.Range (baseForLuck0, baseForLuck0 + 1);
							GameObject.Find ("Row2").GetComponent<RotateSlots> ().m_value = Random.Range (baseForLuck0, baseForLuck0 + 1);
							GameObject.Find ("Row3").GetComponent<RotateSlots> ().m_value = Random.Range (baseForLuck0, baseForLuck0 + 1);
							break;
						}
					break;
				case 1: 
					// Level 1: base from 0 to 7, each reel gets base or base + 1, so a match comes
					// up one time in four.
					int baseForLuck1 = Random.Range(0, 8);
					switch (gameObject.name) {
					case "Row1":
						GameObject.Find ("Row1").GetComponent<RotateSlots> ().m_value = Random.Range (baseForLuck1, baseForLuck1 + 2);
						GameObject.Find ("Row2").GetComponent<RotateSlots> ().m_value = Random.Range (baseForLuck1, baseForLuck1 + 2);
						GameObject.Find ("Row3").GetComponent<RotateSlots> ().m_value = Random.Range (baseForLuck1, baseForLuck1 + 2);
						break;
					}
					break;
				case 2: 
					int baseForLuck2 = Random.Range(0, 7);
					switch (gameObject.name) {
					case "Row1":
						GameObject.Find ("Row1").GetComponent<RotateSlots> ().m_value = Random.Range (baseForLuck2, baseForLuck2 + 3);
						GameObject.Find ("Row2").GetComponent<RotateSlots> ().m_value = Random.Range (baseForLuck2, baseForLuck2 + 3);
						GameObject.Find ("Row3").GetComponent<RotateSlots> ().m_value = Random.Range (baseForLuck2, baseForLuck2 + 3);
						break;
					}
					break;
				case 3: 
					int baseForLuck3 = Random.Range(0, 6);
					switch (gameObject.name) {
					case "Row1":
						GameObject.Find ("Row1").GetComponent<RotateSlots> ().m_value = Random.Range (baseForLuck3, baseForLuck3 + 4);
						GameObject.Find ("Row2").GetComponent<RotateSlots> ().m_value = Random.Range (baseForLuck3, baseForLuck3 + 4);
						GameObject.Find ("Row3").GetComponent<RotateSlots> ().m_value = Random.Range (baseForLuck3, baseForLuck3 + 4);
						break;
					}
					break;
				case 4: 
					int baseForLuck4 = Random.Range(0, 5);
					switch (gameObject.name) {
					case "Row1":
						GameObject.Find ("Row1").GetComponent<RotateSlots> ().m_value = Random.Range (baseForLuck4, baseForLuck4 + 5);
						GameObject.Find ("Row2").GetComponent<RotateSlots> ().m_value = Random.Range (baseForLuck4, baseForLuck4 + 5);
						GameObject.Find ("Row3").GetComponent<RotateSlots> ().m_value = Random.Range (baseForLuck4, baseForLuck4 + 5);
						break;
					}
					break;
				case 5: 
					int baseForLuck5 = Random.Range(0, 4);
					switch (gameObject.name) {
					case "Row1":
						GameObject.Find ("Row1").GetComponent<RotateSlots> ().m_value = Random.Range (baseForLuck5, baseForLuck5 + 6);
						GameObject.Find ("Row2").GetComponent<RotateSlots> ().m_value = Random.Range (baseForLuck5, baseForLuck5 + 6);
						GameObject.Find ("Row3").GetComponent<RotateSlots> ().m_value = Random.Range (baseForLuck5, baseForLuck5 + 6);
						break;
					}
					break;
				case 6: 
					int baseForLuck6 = Random.Range(0, 3);
					switch (gameObject.name) {
					case "Row1":
						GameObject.Find ("Row1").GetComponent<RotateSlots> ().m_value = Random.Range (baseForLuck6, baseForLuck6 + 7);
						GameObject.Find ("Row2").GetComponent<RotateSlots> ().m_value = Random.Range (baseForLuck6, baseForLuck6 + 7);
						GameObject.Find ("Row3").GetComponent<RotateSlots> ().m_value = Random.Range (baseForLuck6, baseForLuck6 + 7);
						break;
					}
					break;
				case 7: 
					int baseForLuck7 = Random.Range(0, 2);
					switch (gameObject.name) {
					case "Row1":
						GameObject.Find ("Row1").GetComponent<RotateSlots> ().m_value = Random.Range (baseForLuck7, baseForLuck7 + 8);
						GameObject.Find ("Row2").GetComponent<RotateSlots> ().m_value = Random.Range (baseForLuck7, baseForLuck7 + 8);
						GameObject.Find ("Row3").GetComponent<RotateSlots> ().m_value = Random.Range (baseForLuck7, baseForLuck7 + 8);
						break;
					}
					break;
				case 8: 
					int baseForLuck8 = Random.Range(0, 1);
					switch (gameObject.name) {
					case "Row1":
						GameObject.Find ("Row1").GetComponent<RotateSlots> ().m_value = Random.Range (baseForLuck8, baseForLuck8 + 9);
						GameObject.Find ("Row2").GetComponent<RotateSlots> ().m_value = Random.Range (baseForLuck8, baseForLuck8 + 9);
						GameObject.Find ("Row3").GetComponent<RotateSlots> ().m_value = Random.Range (baseForLuck8, baseForLuck8 + 9);
						break;
					}
					break;
				case 9: 
					// Level 9 fixes the base at 0 and gives each reel 0 to 9; it is the only level
					// that can produce 9.
					int baseForLuck9 = Random.Range(0, 1);
					switch (gameObject.name) {
					case "Row1":
						GameObject.Find ("Row1").GetComponent<RotateSlots> ().m_value = Random.Range (baseForLuck9, baseForLuck9 + 10);
						GameObject.Find ("Row2").GetComponent<RotateSlots> ().m_value = Random.Range (baseForLuck9, baseForLuck9 + 10);
						GameObject.Find ("Row3").GetComponent<RotateSlots> ().m_value = Random.Range (baseForLuck9, baseForLuck9 + 10);
						break;
					}
					break;
			}
			// Taken after the switch, so Row1 copies its fresh pick; Row2 and Row3 only reach this
			// branch after Row1 has stopped, so their m_value is already set.
			_value = m_value;
			// Snaps to the stop 180 units per step below the start; value 3 lands 540 below
			// m_prePosition.
			_transform.position = m_prePosition - new Vector3(0, 180 * m_value, 0);
			m_run = false;
		}
			// Checked every frame, whether spinning or not: once world y drops below -1620 the
			// reel jumps back to its starting position, which makes the downward slide loop.
			if (_transform.position.y < -1620) {
			_transform.position = m_prePosition ;
		}
		// Every reel instance runs this check. Clearing _rotateslot on all three first keeps the
		// other instances from paying the same match again in this frame or later ones.
		if (GameObject.Find ("Row1").GetComponent<RotateSlots> ().m_run == false && GameObject.Find ("Row2").GetComponent<RotateSlots> ().m_run == false && GameObject.Find ("Row3").GetComponent<RotateSlots> ().m_run == false && 
			GameObject.Find ("Row1").GetComponent<RotateSlots> ()._value == GameObject.Find ("Row2").GetComponent<RotateSlots> ()._value && GameObject.Find ("Row2").GetComponent<RotateSlots> ()._value == GameObject.Find ("Row3").GetComponent<RotateSlots> ()._value &&
			GameObject.Find("Row1").GetComponent<RotateSlots>()._rotateslot==true && GameObject.Find ("Row2").GetComponent<RotateSlots> ()._rotateslot == true &&
			GameObject.Find ("Row3").GetComponent<RotateSlots> ()._rotateslot == true) {
			GameObject.Find ("Row1").GetComponent<RotateSlots> ()._rotateslot = false;
			GameObject.Find ("Row2").GetComponent<RotateSlots> ()._rotateslot = false;
			GameObject.Find ("Row3").GetComponent<RotateSlots> ()._rotateslot = false;
			// The symbol is read from Row1, which equals the other two here.
			switch (GameObject.Find("Row1").GetComponent<RotateSlots> ()._value) {
				case 0:
					// Random.Range with ints excludes the upper bound, so prizeNo is 1, 2 or 3
					// with equal chance.
					prizeNo = Random.Range (1, 4);
					switch (prizeNo) {
						case 1:
							 // Every prize spawns at the same fixed world point with no rotation
							 // and goes under _parentOfAllCoins.
							 Transform coin1 = Instantiate(_first1,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
							coin1.parent = _parentOfAllCoins;
							break;
						case 2:
							 Transform coin2 = Instantiate(_first2,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
							coin2.parent = _parentOfAllCoins;
							break;
						case 3:
							 Transform coin3 = Instantiate(_first3,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
							coin3.parent = _parentOfAllCoins;
							break;
					}
					break;
				case 1:
					prizeNo = Random.Range (1, 4);
					switch (prizeNo) {
						case 1:
							 Transform coin1 = Instantiate(_second1,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
							coin1.parent = _parentOfAllCoins;
							break;
						case 2:
							 Transform coin2 = Instantiate(_second2,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
							coin2.parent = _parentOfAllCoins;
							break;
						case 3:
							 Transform coin3 = Instantiate(_second3,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
							coin3.parent = _parentOfAllCoins;
							break;
					}
					break;
				case 2:
					prizeNo = Random.Range (1, 4);
					switch (prizeNo) {
					case 1:
							 Transform coin1 = Instantiate(_third1,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
							coin1.parent = _parentOfAllCoins;
							break;
					case 2:
							 Transform coin2 = Instantiate(_third2,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
							coin2.parent = _parentOfAllCoins;
							break;
					case 3:
							 Transform coin3 = Instantiate(_third3,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
							coin3.parent = _parentOfAllCoins;
							break;
					}
					break;
			case 3:
				prizeNo = Random.Range (1, 4);
				switch (prizeNo) {
				case 1:
					Transform coin1 = Instantiate(_four1,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					coin1.parent = _parentOfAllCoins;
					break;
				case 2:
					Transform coin2 = Instantiate(_four2,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					coin2.parent = _parentOfAllCoins;
					break;
				case 3:
					Transform coin3 = Instantiate(_four3,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					coin3.parent = _parentOfAllCoins;
					break;
				}
				break;
			case 4:
				prizeNo = Random.Range (1, 4);
				switch (prizeNo) {
				case 1:
					Transform coin1 = Instantiate(_five1,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					coin1.parent = _parentOfAllCoins;
					break;
				case 2:
					Transform coin2 = Instantiate(_five2,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					coin2.parent = _parentOfAllCoins;
					break;
				case 3:
					Transform coin3 = Instantiate(_five3,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					coin3.parent = _parentOfAllCoins;
					break;
				}
				break;
			case 5:
				prizeNo = Random.Range (1, 4);
				switch (prizeNo) {
				case 1:
					Transform coin1 = Instantiate(_six1,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					coin1.parent = _parentOfAllCoins;
					break;
				case 2:
					Transform coin2 = Instantiate(_six2,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					coin2.parent = _parentOfAllCoins;
					break;
				case 3:
					Transform coin3 = Instantiate(_six3,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					coin3.parent = _parentOfAllCoins;
					break;
				}
				break;
			case 6:
				prizeNo = Random.Range (1, 4);
				switch (prizeNo) {
				case 1:
					Transform coin1 = Instantiate(_seven1,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					coin1.parent = _parentOfAllCoins;
					break;
				case 2:
					Transform coin2 = Instantiate(_seven2,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					coin2.parent = _parentOfAllCoins;
					break;
				case 3:
					Transform coin3 = Instantiate(_seven3,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					coin3.parent = _parentOfAllCoins;
					break;
				}
				break;
			case 7:
				prizeNo = Random.Range (1, 4);
				switch (prizeNo) {
				case 1:
					Transform coin1 = Instantiate(_eight1,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					coin1.parent = _parentOfAllCoins;
					break;
				case 2:
					Transform coin2 = Instantiate(_eight2,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					coin2.parent = _parentOfAllCoins;
					break;
				case 3:
					Transform coin3 = Instantiate(_eight3,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					coin3.parent = _parentOfAllCoins;
					break;
				}
				break;
			// Symbols 8 and 9 each have a single prize group, so no prizeNo is drawn.
			case 8:
					Transform coinGroup = Instantiate(_coinGroup5,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					coinGroup.parent = _parentOfAllCoins;
					break;
			// Reached only at _luckyNo 9, the one level whose range includes 9.
			case 9:
					Transform silverGroup = Instantiate(_silverCoinGroup2,new Vector3(1,6,1.45f),Quaternion.identity) as Transform;
					silverGroup.parent = _parentOfAllCoins;
					break;
			}
			}
	}
	}
