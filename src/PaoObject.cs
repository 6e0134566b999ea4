using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// A bubble holding one pearl-group prefab chosen by count, from one to ten.
/// </summary>
public class PaoObject : MonoBehaviour {
	public GameObject onePearl,twoPearl,threePearl,fourPearl,fivePearl,sixPearl,sevenPearl,eightPearl,ninePearl,tenPearl;
	public int _myPearlCount;
	public tk2dSpriteAnimator _tk2dPaopao;
	public List<GameObject> _myPearlList = new List<GameObject> ();
	public void init(int ballCount)
	{
		GeneratePaoWithCount(ballCount);
    }
	// Use this for initialization
	void Start () {
	
	}
	
	bool growing;

	// Hiding the bubble ends a step before it clears the flag, so growth starts afresh here.
	void OnEnable () {
		growing = false;
	}

	// Update is called once per frame
	void Update () {
		// One growth step at a time: the next starts only when the last has added its 0.01.
		if (transform.localScale.x < 2.4f && !growing) {
			growing = true;
			StartCoroutine (DaylyUpdate(gameObject));
		}
	}
	/// <summary>
	/// Sets the bal count.
	/// </summary>
	public void setBallCount(int _ballCount){
		_myPearlCount = _ballCount;
	}
	/// <summary>
	/// Gets the bal count.
	/// </summary>
	public int getBallCount(){
		return _myPearlCount;
	}

	IEnumerator DaylyUpdate(GameObject _obj) {
		float delayTime = 0.5f;
		while (delayTime > 0)
		{
			yield  return 0;
			delayTime -= Time.deltaTime;
		}
		gameObject.transform.localScale += new Vector3(0.01f,0.01f,0);
		growing = false;
	}
	/// <summary>
	/// Generates the pao with count.
	/// </summary>
	/// <param name="_ballCount">count  range id [1,10]</param>
	public void GeneratePaoWithCount(int _ballCount) {
		UnityEngine.Debug.Log ("the myPearList------------------>count:" + _myPearlList.Count);
		// With an empty list the prefab comes from the numbered fields; otherwise from the list at
		// index count minus one, which must exist.
		if (_myPearlList.Count == 0) {
			CreatePearlWithCount(_ballCount);
		} else {
			GameObject _myObject = Instantiate(_myPearlList[_ballCount-1]) as GameObject;
			UnityEngine.Debug.Log("THE no out of range  IS"+_ballCount);
			_myObject.transform.parent = this.gameObject.transform;
			_myObject.transform.localScale = new Vector3(0.4f,0.4f,0);
			// The world position is used as a local offset, so the pearl lands away from the
			// bubble unless the bubble sits near the origin.
			_myObject.transform.localPosition = new Vector3(this.gameObject.transform.position.x + 5f,this.gameObject.transform.position.y + 5f,0);
		}
	}
	/// <summary>
	/// Creates the pearl with count.
	/// </summary>
	/// <param name="_ballCount">_ball count.</param>
	public void CreatePearlWithCount(int _ballCount){
		// Counts outside one to ten create nothing.
		switch(_ballCount){
			case 1:
			GameObject a = (GameObject)Instantiate(onePearl);
			initPaoObject(a);
			break;
		    case 2:
			a = (GameObject)Instantiate(twoPearl);
			initPaoObject(a);
			break;
		    case 3:
			a = (GameObject)Instantiate(threePearl);
			initPaoObject(a);
			break;
		    case 4:
			a = (GameObject)Instantiate(fourPearl);
			initPaoObject(a);
			break;
		    case 5:
			a = (GameObject)Instantiate(fivePearl);
			initPaoObject(a);
			break;
		    case 6:
			a = (GameObject)Instantiate(sixPearl);
			initPaoObject(a);
			break;
		    case 7:
			a = (GameObject)Instantiate(sevenPearl);
			initPaoObject(a);
			break;
		    case 8:
			a = (GameObject)Instantiate(eightPearl);
			initPaoObject(a);
			break;
		    case 9:
			a = (GameObject)Instantiate(ninePearl);
			initPaoObject(a);
			break;
		    case 10:
			a = (GameObject)Instantiate(tenPearl);
			initPaoObject(a);
			break;
		    default: break;
		}
	}

	public void initPaoObject(GameObject _object){
		_object.transform.parent = this.gameObject.transform;
		_object.transform.localScale = new Vector3(0.4f, 0.4f, 0);
		// As above, the bubble's world position is written as the local position.
		_object.transform.localPosition = new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y, 0);
	}
	//开始动画
	public void PlayUndoneAnimation()
	{
		// The animator must sit on this object itself, unlike PaoEntity, which uses a named child.
		_tk2dPaopao = this.gameObject.GetComponent<tk2dSpriteAnimator>();
		_tk2dPaopao.Play();
		Debug.Log("PlayUndoneAnimation fnished ");
	}
}
