/*
 * Runs a colour-mixing screen: clicking an object in _bkArray opens or closes it, and the jelly in
 * _jellyArray[1] switches to an animation clip that matches the one or two objects now open.
 * EventListener is the hub. It reads each object's LightEntity on/off flag, keeps the open objects
 * in _lightList with the oldest first, sets _currentColorType through the colour-check methods and
 * then calls DoChangeColor. DalyAction flips the flag at the end of each click and switches the
 * object's light child after a short delay. The save button starts a path tween and a per-frame
 * shrink of the jelly, which ends by loading Main_scene.
 */
using UnityEngine; 
using System.Collections; 
using System.Collections.Generic; 
/**
 * s8 关卡主要流程控制类
 * 2013-12-27 *
 */
 
public class S8GameController : MonoBehaviour { 
	
	
	
	/// <summary>
	/// Holds eight single colours, one value for every pair of them (28) and none, 37 values in
	/// all. DoSigleCheckColor and DoCheckCurrentColor pick a value, and DoChangeColor maps each
	/// value to a clip name.
	/// </summary>
	public enum ColorType{
		red,
		green,
		black,
		yellow,
		orange,
		blue,
		white,
		purple,
		red_yellow,
		red_orange,
		yellow_orange,
     	red_blue,
		yellow_blue,
		orange_blue,
		red_green,
		yellow_green,
		orange_green,
		blue_green,
		red_white,
		yellow_white,
		orange_white,
		blue_white,
		green_white,
		red_purple,
		yello_purple,
		orange_purple,
		blue_purple,
		green_purple,
		white_purple,
		red_black,
		yellow_black,
		orange_black,
		blue_black,
		green_black,
		white_black,
		purple_black,
		none
	}
	/// <summary>
	/// Each clickable object needs a LightEntity, a tk2dSpriteAnimator and a child named
	/// light_Sprite. Its GameObject name decides its colour in DoSigleCheckColor.
	/// </summary>
	public GameObject[] _bkArray = new GameObject[8]; 
	/// <summary>
	/// DoChangeColor hides every entry but the last and shows only index 1 again. Index 1 is
	/// therefore the jelly whose clip changes and which the save button shrinks.
	/// </summary>
	public GameObject[] _jellyArray = new GameObject[3];
	public GameObject _saveBtn;
	private tk2dSpriteAnimator _jellyAnimator;
	/// <summary>
	/// Only slot 0 is used, as scratch space for the animator of the object just clicked.
	/// </summary>
	tk2dSpriteAnimator[] _tk2dBkArray = new tk2dSpriteAnimator[8]; 
	/// <summary>
	/// Starts as red, the enum's first value and so its default, until a click sets it.
	/// </summary>
	private ColorType _currentColorType;
	/// <summary>
	/// Holds the open objects in click order. On an opening click, DalyAction appends the object a
	/// second time, so the list ends with it twice until DoRemoveTheSeamElement drops the pair on
	/// the next opening click.
	/// </summary>
	public List<GameObject> _lightList = new List<GameObject>();
	bool _isBeikeClosed; 
	/// <summary>
	/// Set by the save button and never cleared here. Update reads it every frame.
	/// </summary>
	bool _isSave; 
	
	// Use this for initialization 
	void Start () { 
		// Every object in _bkArray shares EventListener, which tells the objects apart by the
		// GameObject that NGUI passes in.
		UIEventListener.Get(_saveBtn).onClick=SaveJeely;
		for (int i=0; i < _bkArray.Length; i++) {
			UIEventListener.Get(_bkArray[i]).onClick = EventListener;
		}
	} 
	
	void Update () { 
		
		if (_isSave) {  
			 
				Debug.Log("SaveJeely Update");
				// Shrinks by a fixed 0.002 per frame, not per second. From scale 1, the jelly
				// reaches the 0.2 limit after about 400 frames at any frame rate.
				_jellyArray[1].gameObject.transform.localScale-=new Vector3(0.002f,0.002f,0);
				if(_jellyArray[1].transform.localScale.x<0.2f){
					 
					_jellyArray[1].SetActive(false);
					Application.LoadLevel("Main_scene");
				}
		} 
	} 
	private void SaveJeely(GameObject _object){
		Debug.Log("SaveJeely exe");
		_isSave=true;
		// The path tween runs alongside the per-frame shrink in Update.
		iTweenEvent.GetEvent(_jellyArray[1].gameObject, "Jelly_path").Play();
	}
	private void EventListener(GameObject _object){ 
 		Debug.Log(_object.name); 
 		LightEntity light=_object.GetComponent<LightEntity>();
 		Debug.Log(">>>>>>>>>>>>>>>>>>light.statue is:===="+!light.getStatue());
 		// The flag still holds the state from before this click, because DalyAction flips it only
 		// at the end of this method. A false flag therefore means this click opens the object.
 		if(!light.getStatue()){ 
  			// Looks the animator up by name, so the clicked object's name must be unique among
  			// active objects for this to reach the clicked object itself.
  			_tk2dBkArray[0]=GameObject.Find(_object.name).GetComponent<tk2dSpriteAnimator>();
			// Drops the duplicate left by the previous opening click before the new object is
			// appended.
			DoRemoveTheSeamElement(_object);
			_lightList.Add(_object);
			// Example: with red and yellow open, the cleanup leaves [red, yellow]. Opening blue
			// gives [red, yellow, blue], so the oldest entry, red, is closed and removed, leaving
			// [yellow, blue].
			if(_lightList.Count>2)
			{
			
				for ( int i=0; i < _lightList.Count; i++) {
					Debug.Log("the lightlist element 'name is-----are2 ---> :"+_lightList[i].name);
				}
				DoCloseBkWithListIndex(_lightList[0]); 
				Debug.Log("the lightlist size is :"+_lightList.Count);
			} 
			_tk2dBkArray[0].Play("S8_bk_open");
			// Must run after the list update, because the mix is read from the list's first two
			// entries.
			DoCheckCurrentColor(_object);
			DoChangeColor();
  		}else{ 
				for ( int i=0; i < _lightList.Count; i++) {
					Debug.Log("the lightlist element 'name is-----are2 ---> :"+_lightList[i].name);
				}
			Debug.Log("enter ------2>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>"+_lightList.Count); 
			 _tk2dBkArray[0]=GameObject.Find(_object.name).GetComponent<tk2dSpriteAnimator>();
			_tk2dBkArray[0].Play("S8_bk_close");
			// The returned colour is not stored, so _currentColorType still holds the colour from
			// before this click for the comparison below.
			ColorType _colorType=DoReturnCheckColor(_object);
			Debug.Log("close color type is :"+_colorType);
		
			// Matches only when the closing object was the one open object. With two open, the
			// current colour is a mix and never equals a single colour. In the match case the
			// jelly goes to the none clip.
			if(_colorType==_currentColorType)
			{
				_currentColorType=ColorType.none;
				_lightList.Clear();
				DoChangeColor();
			}else{
				// Otherwise the closed shell leaves the list and the colour falls back to the single
				// colour of the shell still open.
				_lightList.RemoveAll(o => o == _object);
				DoSigleCheckColor(_lightList[0]); 
				DoChangeColor();
			}
			// Runs a second refresh after either branch. Each call hides the jelly again and
			// starts another 0.5 s coroutine to show it.
			DoChangeColor();
  		}
  		// Started last because the coroutine flips the flag at once, before its first yield.
  		// Starting it earlier would let the branch above read the new state instead of the old
  		// one.
  		StartCoroutine(DalyAction(_object));
 	} 
	private void DoChangeJellyColorWhenClose(GameObject _object){ 
	} 
 

	/// <summary>
	/// Flips the object's flag immediately, then waits about 0.4 s, subtracting Time.deltaTime once
	/// per frame, before switching the light_Sprite child. On the closing path the light simply
	/// goes off. On the opening path the object is appended to _lightList again.
	/// </summary>
	IEnumerator DalyAction(GameObject _object){ 
 		Debug.Log("DalyAction::"+_object.name);
		LightEntity light=_object.GetComponent<LightEntity>();
		GameObject  _lightSprite=_object.gameObject.transform.FindChild("light_Sprite").gameObject;
		if(light.getStatue()){
			light.setStatue(false);
			float _countTime=0.4f;
			while(_countTime>=0){ 
  				yield return 0; 
  				_countTime-=Time.deltaTime; 
 			} 
			_lightSprite.SetActive(false);
		}else{
			light.setStatue(true);
			// This is the second append of the same object, after the one in EventListener, and it
			// produces the duplicate that DoRemoveTheSeamElement later removes.
			_lightList.Add(_object);
			float _countTime=0.4f;
			while(_countTime>=0){ 
  				yield return 0; 
  				_countTime-=Time.deltaTime; 
 			} 
			// A third shell may have closed this one meanwhile; then its light stays off.
			_lightSprite.SetActive(light.getStatue());
		}
		
 	} 
	/// <summary>
	/// Waits _time seconds one frame at a time, then shows jelly index 1 again. DoChangeColor
	/// passes 0.5, so each colour change leaves a short gap before the jelly reappears.
	/// </summary>
	IEnumerator DalyChangeColor(float _time){ 
		float _countTime=_time;
		while(_countTime>=0){ 
  				yield return 0; 
  				_countTime-=Time.deltaTime; 
 		} 
		_jellyArray[1].SetActive(true);
 	} 
	/// <summary>
	/// Sets the clicked object's single colour first, so with fewer than two entries that colour
	/// stands. With two or more entries, the first two names are matched in either order against
	/// every pair of the eight names. For example, [orienger_bk_Sprite, blue_bk_Sprite] gives
	/// orange_blue. If the two names are equal or not among the eight, no branch matches and the
	/// single colour stays.
	/// </summary>
	private void DoCheckCurrentColor(GameObject _object){  
		DoSigleCheckColor(_object);
		if(_lightList.Count<2){
			return;
		}
		//red
		if((_lightList[0].name.Equals("red_bk_Sprite")&&_lightList[1].name.Equals("yellow_bk_Sprite"))
			||(_lightList[1].name.Equals("red_bk_Sprite")&&_lightList[0].name.Equals("yellow_bk_Sprite"))){
			_currentColorType=ColorType.red_yellow;
		}else if((_lightList[0].name.Equals("red_bk_Sprite")&&_lightList[1].name.Equals("orienger_bk_Sprite"))
			||(_lightList[1].name.Equals("red_bk_Sprite")&&_lightList[0].name.Equals("orienger_bk_Sprite"))){
			_currentColorType=ColorType.red_orange;
		}else if((_lightList[0].name.Equals("yellow_bk_Sprite")&&_lightList[1].name.Equals("orienger_bk_Sprite"))
			||(_lightList[1].name.Equals("yellow_bk_Sprite")&&_lightList[0].name.Equals("orienger_bk_Sprite"))){
			_currentColorType=ColorType.yellow_orange;
		}else if((_lightList[0].name.Equals("red_bk_Sprite")&&_lightList[1].name.Equals("blue_bk_Sprite"))
			||(_lightList[1].name.Equals("red_bk_Sprite")&&_lightList[0].name.Equals("blue_bk_Sprite"))){
			_currentColorType=ColorType.red_blue;
		}else if((_lightList[0].name.Equals("blue_bk_Sprite")&&_lightList[1].name.Equals("yellow_bk_Sprite"))
			||(_lightList[1].name.Equals("blue_bk_Sprite")&&_lightList[0].name.Equals("yellow_bk_Sprite"))){
			_currentColorType=ColorType.yellow_blue;
		}else if((_lightList[0].name.Equals("orienger_bk_Sprite")&&_lightList[1].name.Equals("blue_bk_Sprite"))
			||(_lightList[1].name.Equals("orienger_bk_Sprite")&&_lightList[0].name.Equals("blue_bk_Sprite"))){
			_currentColorType=ColorType.orange_blue;
		}else if((_lightList[0].name.Equals("red_bk_Sprite")&&_lightList[1].name.Equals("green_bk_Sprite"))
			||(_lightList[1].name.Equals("red_bk_Sprite")&&_lightList[0].name.Equals("green_bk_Sprite"))){
			_currentColorType=ColorType.red_green;
		}else if((_lightList[0].name.Equals("yellow_bk_Sprite")&&_lightList[1].name.Equals("green_bk_Sprite"))
			||(_lightList[1].name.Equals("yellow_bk_Sprite")&&_lightList[0].name.Equals("green_bk_Sprite"))){
			_currentColorType=ColorType.yellow_green;
		}else if((_lightList[0].name.Equals("orienger_bk_Sprite")&&_lightList[1].name.Equals("green_bk_Sprite"))
			||(_lightList[1].name.Equals("orienger_bk_Sprite")&&_lightList[0].name.Equals("green_bk_Sprite"))){
			_currentColorType=ColorType.orange_green;
		}else if((_lightList[0].name.Equals("blue_bk_Sprite")&&_lightList[1].name.Equals("green_bk_Sprite"))
			||(_lightList[1].name.Equals("blue_bk_Sprite")&&_lightList[0].name.Equals("green_bk_Sprite"))){
			_currentColorType=ColorType.blue_green;
		}else if((_lightList[0].name.Equals("red_bk_Sprite")&&_lightList[1].name.Equals("white_bk_Sprite"))
			||(_lightList[1].name.Equals("red_bk_Sprite")&&_lightList[0].name.Equals("white_bk_Sprite"))){
			_currentColorType=ColorType.red_white;
		}else if((_lightList[0].name.Equals("yellow_bk_Sprite")&&_lightList[1].name.Equals("white_bk_Sprite"))
			||(_lightList[1].name.Equals("yellow_bk_Sprite")&&_lightList[0].name.Equals("white_bk_Sprite"))){
			_currentColorType=ColorType.yellow_white;
		}else if((_lightList[0].name.Equals("orienger_bk_Sprite")&&_lightList[1].name.Equals("white_bk_Sprite"))
			||(_lightList[1].name.Equals("orienger_bk_Sprite")&&_lightList[0].name.Equals("white_bk_Sprite"))){
			_currentColorType=ColorType.orange_white;
		}else if((_lightList[0].name.Equals("blue_bk_Sprite")&&_lightList[1].name.Equals("white_bk_Sprite"))
			||(_lightList[1].name.Equals("blue_bk_Sprite")&&_lightList[0].name.Equals("white_bk_Sprite"))){
			_currentColorType=ColorType.blue_white;
		}else if((_lightList[0].name.Equals("green_bk_Sprite")&&_lightList[1].name.Equals("white_bk_Sprite"))
			||(_lightList[1].name.Equals("green_bk_Sprite")&&_lightList[0].name.Equals("white_bk_Sprite"))){
			_currentColorType=ColorType.green_white;
		}else if((_lightList[0].name.Equals("purple_bk_Sprite")&&_lightList[1].name.Equals("red_bk_Sprite"))
			||(_lightList[1].name.Equals("purple_bk_Sprite")&&_lightList[0].name.Equals("red_bk_Sprite"))){
			_currentColorType=ColorType.red_purple;
		}else if((_lightList[0].name.Equals("purple_bk_Sprite")&&_lightList[1].name.Equals("orienger_bk_Sprite"))
			||(_lightList[1].name.Equals("purple_bk_Sprite")&&_lightList[0].name.Equals("orienger_bk_Sprite"))){
			_currentColorType=ColorType.orange_purple;
		}else if((_lightList[0].name.Equals("purple_bk_Sprite")&&_lightList[1].name.Equals("yellow_bk_Sprite"))
			||(_lightList[1].name.Equals("purple_bk_Sprite")&&_lightList[0].name.Equals("yellow_bk_Sprite"))){
			_currentColorType=ColorType.yello_purple;
		}else if((_lightList[0].name.Equals("blue_bk_Sprite")&&_lightList[1].name.Equals("purple_bk_Sprite"))
			||(_lightList[1].name.Equals("blue_bk_Sprite")&&_lightList[0].name.Equals("purple_bk_Sprite"))){
			_currentColorType=ColorType.blue_purple;
		}else if((_lightList[0].name.Equals("green_bk_Sprite")&&_lightList[1].name.Equals("purple_bk_Sprite"))
			||(_lightList[1].name.Equals("green_bk_Sprite")&&_lightList[0].name.Equals("purple_bk_Sprite"))){
			_currentColorType=ColorType.green_purple;
		}else if((_lightList[0].name.Equals("white_bk_Sprite")&&_lightList[1].name.Equals("purple_bk_Sprite"))
			||(_lightList[1].name.Equals("white_bk_Sprite")&&_lightList[0].name.Equals("purple_bk_Sprite"))){
			_currentColorType=ColorType.white_purple;
		}else if((_lightList[0].name.Equals("red_bk_Sprite")&&_lightList[1].name.Equals("black_bk_Sprite"))
			||(_lightList[1].name.Equals("red_bk_Sprite")&&_lightList[0].name.Equals("black_bk_Sprite"))){
			_currentColorType=ColorType.red_black;
		}else if((_lightList[0].name.Equals("yellow_bk_Sprite")&&_lightList[1].name.Equals("black_bk_Sprite"))
			||(_lightList[1].name.Equals("yellow_bk_Sprite")&&_lightList[0].name.Equals("black_bk_Sprite"))){
			_currentColorType=ColorType.yellow_black;
		}else if((_lightList[0].name.Equals("orienger_bk_Sprite")&&_lightList[1].name.Equals("black_bk_Sprite"))
			||(_lightList[1].name.Equals("orienger_bk_Sprite")&&_lightList[0].name.Equals("black_bk_Sprite"))){
			_currentColorType=ColorType.orange_black;
		}else if((_lightList[0].name.Equals("blue_bk_Sprite")&&_lightList[1].name.Equals("black_bk_Sprite"))
			||(_lightList[1].name.Equals("blue_bk_Sprite")&&_lightList[0].name.Equals("black_bk_Sprite"))){
			_currentColorType=ColorType.blue_black;
		}else if((_lightList[0].name.Equals("green_bk_Sprite")&&_lightList[1].name.Equals("black_bk_Sprite"))
			||(_lightList[1].name.Equals("green_bk_Sprite")&&_lightList[0].name.Equals("black_bk_Sprite"))){
			_currentColorType=ColorType.green_black;
		}else if((_lightList[0].name.Equals("white_bk_Sprite")&&_lightList[1].name.Equals("black_bk_Sprite"))
			||(_lightList[1].name.Equals("white_bk_Sprite")&&_lightList[0].name.Equals("black_bk_Sprite"))){
			_currentColorType=ColorType.white_black;
		}else if((_lightList[0].name.Equals("purple_bk_Sprite")&&_lightList[1].name.Equals("black_bk_Sprite"))
			||(_lightList[1].name.Equals("purple_bk_Sprite")&&_lightList[0].name.Equals("black_bk_Sprite"))){
			_currentColorType=ColorType.purple_black;
		}
	} 
	/// <summary>
	/// Maps an object name to its single colour and stores it. orienger_bk_Sprite is the name that
	/// maps to orange, and any name not listed gives none.
	/// </summary>
	private void DoSigleCheckColor(GameObject _object){
		if(_object.name.Equals("red_bk_Sprite")){
			_currentColorType=ColorType.red;
		}else if(_object.name.Equals("green_bk_Sprite")){
			_currentColorType=ColorType.green;
		}else if(_object.name.Equals("black_bk_Sprite")){
			_currentColorType=ColorType.black;
		}else if(_object.name.Equals("yellow_bk_Sprite")){
			_currentColorType=ColorType.yellow;
		}else if(_object.name.Equals("orienger_bk_Sprite")){
			_currentColorType=ColorType.orange;
		}else if(_object.name.Equals("blue_bk_Sprite")){
			_currentColorType=ColorType.blue;
		}else if(_object.name.Equals("white_bk_Sprite")){
			_currentColorType=ColorType.white;
		}else if(_object.name.Equals("purple_bk_Sprite")){
			_currentColorType=ColorType.purple;
		}else{
			_currentColorType=ColorType.none;
		}
	}
	/// <summary>
	/// Uses the same name mapping as DoSigleCheckColor but returns the result and leaves
	/// _currentColorType untouched, so EventListener can compare the two.
	/// </summary>
	private ColorType DoReturnCheckColor(GameObject _object){
		if(_object.name.Equals("red_bk_Sprite")){
			return ColorType.red;
		}else if(_object.name.Equals("green_bk_Sprite")){
			return ColorType.green;
		}else if(_object.name.Equals("black_bk_Sprite")){
			return ColorType.black;
		}else if(_object.name.Equals("yellow_bk_Sprite")){
			return ColorType.yellow;
		}else if(_object.name.Equals("orienger_bk_Sprite")){
			return ColorType.orange;
		}else if(_object.name.Equals("blue_bk_Sprite")){
			return ColorType.blue;
		}else if(_object.name.Equals("white_bk_Sprite")){
			return ColorType.white;
		}else if(_object.name.Equals("purple_bk_Sprite")){
			return ColorType.purple;
		}else{
			return ColorType.none;
		}
	}
	/// <summary>
	/// Hides jellies 0 through Length-2 and starts the coroutine that shows index 1 again 0.5 s
	/// later. It picks the clip for index 1 right away, so the clip is already chosen when the
	/// jelly reappears. Index 0 is never shown again here.
	/// </summary>
	private void DoChangeColor(){
		for (int i=0; i < _jellyArray.Length-1; i++) { 
			_jellyArray[i].SetActive(false);
		}
		StartCoroutine(DalyChangeColor(0.5f));
		_jellyAnimator=_jellyArray[1].GetComponent<tk2dSpriteAnimator>();
		Debug.Log("curren color is :"+_currentColorType);
		// Clip names must match the tk2d animation library exactly. Some mixes reuse another
		// colour's clip: red_yellow and yellow_orange play the orange clip, red_blue plays purple,
		// and yellow_blue plays green.
		switch(_currentColorType){
			case ColorType.red:
				_jellyAnimator.Play("red_jelly");
				break;
			case ColorType.green:
				_jellyAnimator.Play("green_jelly");
				break;
			case ColorType.black:
				_jellyAnimator.Play("black_jelly");
				break;
			case ColorType.yellow:
				_jellyAnimator.Play("yellow_jelly");
				break;
			case ColorType.orange:
				_jellyAnimator.Play("orienage_jelly");
				break;
			case ColorType.blue:
				_jellyAnimator.Play("blue_jelly");
				break;
			case ColorType.white:
				_jellyAnimator.Play("white_jelly");
				break;
			case ColorType.purple:
				_jellyAnimator.Play("purple_jelly");
				break;
			case ColorType.red_yellow:
				_jellyAnimator.Play("orienage_jelly");
				break;
			case ColorType.red_orange:
				_jellyAnimator.Play("red+orange_jelly");
				break;
			case ColorType.yellow_orange:
				_jellyAnimator.Play("orienage_jelly");
				break;
			case ColorType.red_blue:
				_jellyAnimator.Play("purple_jelly");
				break;
			case ColorType.yellow_blue:
				_jellyAnimator.Play("green_jelly");
				break;
			case ColorType.orange_blue:
				_jellyAnimator.Play("orange+blue_jelly");
				break;
			case ColorType.red_green:
				_jellyAnimator.Play("red_green_jelly");
				break;
			case ColorType.yellow_green:
				_jellyAnimator.Play("yellow_green_jelly");
				break;
			case ColorType.orange_green:
				_jellyAnimator.Play("orange+green_jelly");
				break;
			case ColorType.blue_green:
				_jellyAnimator.Play("blue+green_jelly");
				break;
			case ColorType.red_white:
				_jellyAnimator.Play("red+white_jelly");
				break;
			case ColorType.yellow_white:
				_jellyAnimator.Play("yellow+white_jelly");
				break;
			case ColorType.orange_white:
				_jellyAnimator.Play("orange+white_jelly");
				break;
			case ColorType.blue_white:
				_jellyAnimator.Play("blue+white_jelly");
				break;
			case ColorType.green_white:
				_jellyAnimator.Play("green+white_jelly");
				break;
			case ColorType.red_purple:
				_jellyAnimator.Play("purple+red_jelly");
				break;
			case ColorType.orange_purple:
				_jellyAnimator.Play("orange+purple_jelly");
				break;
			case ColorType.yello_purple:
				// This case also uses the red_green clip, as orange_black does below.
				_jellyAnimator.Play("red_green_jelly");
				break;
			case ColorType.blue_purple:
				_jellyAnimator.Play("blue+purple_jelly");
				break;
			case ColorType.green_purple:
				_jellyAnimator.Play("green+purple_jelly");
				break;
			case ColorType.white_purple:
				_jellyAnimator.Play("white+purple_jelly");
				break;
			case ColorType.red_black:
				_jellyAnimator.Play("red+black_jelly");
				break;
			case ColorType.yellow_black:
				_jellyAnimator.Play("yellow+black_jelly");
				break;
			case ColorType.orange_black:
				_jellyAnimator.Play("red_green_jelly");
				break;
			case ColorType.blue_black:
				_jellyAnimator.Play("blue+black_jelly");
				break;
			case ColorType.green_black:
				_jellyAnimator.Play("green+black_jelly");
				break;
			case ColorType.white_black:
				_jellyAnimator.Play("white+black_jelly");
				break;
			case ColorType.purple_black:
				_jellyAnimator.Play("purple+black_jelly");
				break;
			case ColorType.none:
				Debug.Log(">>>>>>>>>>>>>ColorType.none>>>>>>>>>>>>>.");
				// Reached after the lone open object closes, and for any name that matched no
				// colour.
				_jellyAnimator.Play("none_jelly");
				break;
		}
	}
	/// <summary>
	/// Scans adjacent pairs and removes the earlier entry of each same-named pair. Example: [red,
	/// yellow, yellow] matches at i=1, and RemoveAt(1) leaves [red, yellow]. After a removal the
	/// loop moves on without rechecking the shifted element.
	/// </summary>
	private void DoRemoveTheSeamElement(GameObject _object){
		for ( int i=0; i < _lightList.Count-1; i++) { 
			if(_lightList[i].gameObject.name.Equals(_lightList[i+1].gameObject.name)){
				_lightList.RemoveAt(i);
			}
		}
	}
	/// <summary>
	/// Closes the given object, which EventListener always passes as _lightList[0]. It plays the
	/// close clip, turns the object's light off at once, clears its flag and then removes index 0.
	/// Clearing the flag makes a DalyAction still pending for that object leave its light off.
	/// </summary>
	private void DoCloseBkWithListIndex(GameObject _object){
		
		 tk2dSpriteAnimator _aniSprite=GameObject.Find(_object.name).GetComponent<tk2dSpriteAnimator>();
		_aniSprite.Play("S8_bk_close");
		GameObject  _lightSprite=_object.gameObject.transform.FindChild("light_Sprite").gameObject;
		LightEntity light=_object.GetComponent<LightEntity>();
		light.setStatue(false);
		_lightSprite.SetActive(false);
		 _lightList.RemoveAt(0);
	}
}
