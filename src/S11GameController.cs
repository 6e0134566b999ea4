/*
 * Runs a Unity puzzle scene built from thirteen paired puzzle and shadow containers, showing one
 * pair at a time. Awake looks both sets up by name, hides them all and shows the first pair. Start
 * then fills the static map from piece names to box names and hooks the home button to reload
 * scene 0. updateGameLevel takes a stage number and swaps the visible pair for the next one; on
 * the last stage of each route it hides the pair and schedules GameOver, which reloads scene 0
 * after three seconds.
 */
using UnityEngine;
using System.Collections.Generic;

public class S11GameController : MonoBehaviour
{
	//屏幕游戏界面 
	public enum ScreenResolution
	{
		HTC720T,
		MI1080V,
	}

	public enum Level
	{
	   ONE,
	   TWO,
	   THREE,
	   FOUR,
	   FIVE,
	   SIX,
	   SEVEN,
	   EIGHT,
	   NINE,
	   ELEVEN,
	   TWELVE,
	   THIRTEEN,
	}
	/// <summary>
	/// Static, so it keeps its value across scene reloads; within this class it is only written by
	/// case 1 of updateGameLevel, which sets it to TWO.
	/// </summary>
	public static Level currentLevel = Level.ONE;

	public GameObject homeBtn;

	private List<string> fish1List = new List<string> ();//使用LIST存储

	//记录点字典结构
	public static Dictionary<string,string> fishCollect = new Dictionary<string,string>();
	public static List<string> fish1BoxList = new List<string> ();
	public static List<string> fish2BoxList = new List<string> ();
	public static List<string> fish3BoxList = new List<string> ();
	public static List<string> fish4BoxList = new List<string> ();
	public static List<string> fish5BoxList = new List<string> ();
	public static List<string> fish6BoxList = new List<string> ();
	public static List<string> fish7BoxList = new List<string> ();
	public static List<string> fish8BoxList = new List<string> ();

	/// <summary>
	/// Index i holds the container whose name ends in i+1 (index 0 is the unsuffixed one), and
	/// updateGameLevel addresses containers only by these indices, so the fill order in Awake must
	/// not change.
	/// </summary>
	private List<GameObject> _PuzzleContainerList = new List<GameObject> ();
	private List<GameObject> _ShadowContainerList = new List<GameObject>();


	/// <summary>
	/// The lookups must happen before any container is deactivated, because GameObject.Find does
	/// not return inactive objects and a missing name leaves a null entry that fails at the
	/// SetActive calls below.
	/// </summary>
	void Awake ()
	{
		homeBtn = GameObject.Find ("HomeSprite");

		GameObject gc1 = GameObject.Find ("ShadowContainer");
		GameObject gc2 = GameObject.Find ("ShadowContainer_2");
		GameObject gc3 = GameObject.Find ("ShadowContainer_3");
		GameObject gc4 = GameObject.Find ("ShadowContainer_4");
		GameObject gc5 = GameObject.Find ("ShadowContainer_5");
		GameObject gc6 = GameObject.Find ("ShadowContainer_6");
		GameObject gc7 = GameObject.Find ("ShadowContainer_7");
		GameObject gc8 = GameObject.Find ("ShadowContainer_8");
		GameObject gc9 = GameObject.Find ("ShadowContainer_9");
		GameObject gc10 = GameObject.Find ("ShadowContainer_10");
		GameObject gc11 = GameObject.Find ("ShadowContainer_11");
		GameObject gc12 = GameObject.Find ("ShadowContainer_12");
		GameObject gc13 = GameObject.Find ("ShadowContainer_13");

		// Adding in numeric order keeps list index equal to the name suffix minus one, which the
		// hard-coded indices in updateGameLevel depend on.
		_ShadowContainerList.Add (gc1);_ShadowContainerList.Add (gc2);
		_ShadowContainerList.Add (gc3);_ShadowContainerList.Add (gc4);
		_ShadowContainerList.Add (gc5);_ShadowContainerList.Add (gc6);
		_ShadowContainerList.Add (gc7);_ShadowContainerList.Add (gc8);
		_ShadowContainerList.Add (gc9);_ShadowContainerList.Add (gc10);
		_ShadowContainerList.Add (gc11);_ShadowContainerList.Add (gc12);
		_ShadowContainerList.Add (gc13);


		GameObject c1 = GameObject.Find ("PuzzleContainer");
		GameObject c2 = GameObject.Find ("PuzzleContainer_2");
		GameObject c3 = GameObject.Find ("PuzzleContainer_3");
		GameObject c4 = GameObject.Find ("PuzzleContainer_4");
		GameObject c5 = GameObject.Find ("PuzzleContainer_5");
		GameObject c6 = GameObject.Find ("PuzzleContainer_6");
		GameObject c7 = GameObject.Find ("PuzzleContainer_7");
		GameObject c8 = GameObject.Find ("PuzzleContainer_8");
		GameObject c9 = GameObject.Find ("PuzzleContainer_9");
		GameObject c10 = GameObject.Find ("PuzzleContainer_10");
		GameObject c11 = GameObject.Find ("PuzzleContainer_11");
		GameObject c12 = GameObject.Find ("PuzzleContainer_12");
		GameObject c13 = GameObject.Find ("PuzzleContainer_13");

		_PuzzleContainerList.Add (c1);_PuzzleContainerList.Add (c2);
		_PuzzleContainerList.Add (c3);_PuzzleContainerList.Add (c4);
		_PuzzleContainerList.Add (c5);_PuzzleContainerList.Add (c6);
		_PuzzleContainerList.Add (c7);_PuzzleContainerList.Add (c8);
		_PuzzleContainerList.Add (c9);_PuzzleContainerList.Add (c10);
		_PuzzleContainerList.Add (c11);_PuzzleContainerList.Add (c12);
		_PuzzleContainerList.Add (c13);

		// The bound 13 assumes both lists were filled with exactly thirteen entries above; a
		// different count would leave containers visible or index past the end.
		for (int i = 0; i < 13; i++) {//设置变量
			_PuzzleContainerList [i].SetActive (false);
		}
		for (int i = 0; i < 13; i++) {//设置变量
			_ShadowContainerList[i].SetActive(false);
		}
		//先全部关闭后打开第一个
		_PuzzleContainerList [0].SetActive (true);
		_ShadowContainerList [0].SetActive (true);

		// Logs the screen height in pixels for diagnostics only; nothing else reads this value.
		float height = Screen.height;
		Debug.Log ("mainScreenHight" + height);
	}

	//初始化数据
	private void InitData ()
	{
		// Dictionary.Add throws on a duplicate key, and the static map survives a scene reload, so
		// it is emptied before refilling; on the first load the Count check skips the clear.
		if (fishCollect.Count != 0) {
			fishCollect.Clear ();
		}
		// Groups 1 and 5 add five entries, groups 2 to 7 mostly six, 8, 9, 11, 12 and 13 add
		// seven, and group 10 adds ten, so the group sizes differ and each must be edited
		// separately.
		fishCollect.Add ("fish1_1", "fish1_box1");
		fishCollect.Add ("fish1_2", "fish1_box2");
		fishCollect.Add ("fish1_3", "fish1_box3");
		fishCollect.Add ("fish1_4", "fish1_box4");
		fishCollect.Add ("fish1_5", "fish1_box5");

		fishCollect.Add("fish2_1","fish2_box1");
		fishCollect.Add("fish2_2","fish2_box2");
		fishCollect.Add("fish2_3","fish2_box3");
		fishCollect.Add("fish2_4","fish2_box4");
		fishCollect.Add("fish2_5","fish2_box5");
		fishCollect.Add("fish2_6","fish2_box6");
		
		fishCollect.Add("fish3_1","fish3_box1");
		fishCollect.Add("fish3_2","fish3_box2");
		fishCollect.Add("fish3_3","fish3_box3");
		fishCollect.Add("fish3_4","fish3_box4");
		fishCollect.Add("fish3_5","fish3_box5");
		fishCollect.Add("fish3_6","fish3_box6");
		
		fishCollect.Add("fish4_1","fish4_box1");
		fishCollect.Add("fish4_2","fish4_box2");
		fishCollect.Add("fish4_3","fish4_box3");
		fishCollect.Add("fish4_4","fish4_box4");
		fishCollect.Add("fish4_5","fish4_box5");
		fishCollect.Add("fish4_6","fish4_box6");
		
		fishCollect.Add("fish5_1","fish5_box1");
		fishCollect.Add("fish5_2","fish5_box2");
		fishCollect.Add("fish5_3","fish5_box3");
		fishCollect.Add("fish5_4","fish5_box4");
		fishCollect.Add("fish5_5","fish5_box5");
		
		fishCollect.Add("fish6_1","fish6_box1");
		fishCollect.Add("fish6_2","fish6_box2");
		fishCollect.Add("fish6_3","fish6_box3");
		fishCollect.Add("fish6_4","fish6_box4");
		fishCollect.Add("fish6_5","fish6_box5");
		fishCollect.Add("fish6_6","fish6_box6");
		
		fishCollect.Add("fish7_1","fish7_box1");
		fishCollect.Add("fish7_2","fish7_box2");
		fishCollect.Add("fish7_3","fish7_box3");
		fishCollect.Add("fish7_4","fish7_box4");
		fishCollect.Add("fish7_5","fish7_box5");
		fishCollect.Add("fish7_6","fish7_box6");
		
		fishCollect.Add("fish8_1","fish8_box1");
		fishCollect.Add("fish8_2","fish8_box2");
		fishCollect.Add("fish8_3","fish8_box3");
		fishCollect.Add("fish8_4","fish8_box4");
		fishCollect.Add("fish8_5","fish8_box5");
		fishCollect.Add("fish8_6","fish8_box6");
		fishCollect.Add("fish8_7","fish8_box7");

		fishCollect.Add("fish9_1","fish9_box1");
		fishCollect.Add("fish9_2","fish9_box2");
		fishCollect.Add("fish9_3","fish9_box3");
		fishCollect.Add("fish9_4","fish9_box4");
		fishCollect.Add("fish9_5","fish9_box5");
		fishCollect.Add("fish9_6","fish9_box6");
		fishCollect.Add("fish9_7","fish9_box7");
		
		fishCollect.Add("fish10_1","fish10_box1");
		fishCollect.Add("fish10_2","fish10_box2");
		fishCollect.Add("fish10_3","fish10_box3");
		fishCollect.Add("fish10_4","fish10_box4");
		fishCollect.Add("fish10_5","fish10_box5");
		fishCollect.Add("fish10_6","fish10_box6");
		fishCollect.Add("fish10_7","fish10_box7");
		fishCollect.Add("fish10_8","fish10_box8");
		fishCollect.Add("fish10_9","fish10_box9");
		fishCollect.Add("fish10_10","fish10_box10");

		fishCollect.Add("fish11_1","fish11_box1");
		fishCollect.Add("fish11_2","fish11_box2");
		fishCollect.Add("fish11_3","fish11_box3");
		fishCollect.Add("fish11_4","fish11_box4");
		fishCollect.Add("fish11_5","fish11_box5");
		fishCollect.Add("fish11_6","fish11_box6");
		fishCollect.Add("fish11_7","fish11_box7");

		fishCollect.Add("fish12_1","fish12_box1");
		fishCollect.Add("fish12_2","fish12_box2");
		fishCollect.Add("fish12_3","fish12_box3");
		fishCollect.Add("fish12_4","fish12_box4");
		fishCollect.Add("fish12_5","fish12_box5");
		fishCollect.Add("fish12_6","fish12_box6");
		fishCollect.Add("fish12_7","fish12_box7");

		fishCollect.Add("fish13_1","fish13_box1");
		fishCollect.Add("fish13_2","fish13_box2");
		fishCollect.Add("fish13_3","fish13_box3");
		fishCollect.Add("fish13_4","fish13_box4");
		fishCollect.Add("fish13_5","fish13_box5");
		fishCollect.Add("fish13_6","fish13_box6");
		fishCollect.Add("fish13_7","fish13_box7");
	}


	/// <summary>
	/// Awake has already run by now, so homeBtn is set before the listener is attached. Assigning
	/// onClick with = replaces any handler already on that button.
	/// </summary>
	void Start ()
	{
		//调用相关方法
		InitData ();

		//监听按钮，返回主界面。
		UIEventListener.Get (homeBtn).onClick = GotoHome;
	}

	void Update ()
	{

	}
	/// <summary>
	/// 返回主界面
	/// </summary>
	private void GotoHome (GameObject _obj)
	{
		// Build index 0 is whatever scene is first in the build settings; the same call is used by
		// GameOver.
		Application.LoadLevel (0);
	}

	/// <summary>
	/// Each case hides the currently shown pair and shows the next one. Cases 1 to 7 walk indices
	/// 0, 1, 2, 3, 4, 10, 11, 12 and case 8 ends; cases 9 to 13 walk 8, 9, 10, 11, 12 and case 13
	/// ends. Any other number matches no case and changes nothing.
	/// </summary>
	void updateGameLevel (int _level)
	{
		Debug.Log ("The function is exe S11GameController.updateGameLevel()." + "The currentlevel :" + _level);

		// Example: with pair 0 showing, passing 1 hides index 0, shows index 1 and sets
		// currentLevel to TWO; passing 2 next then hides index 1 and shows index 2.
		switch (_level) {
		case 1:
			_PuzzleContainerList [0].SetActive (false);
			_ShadowContainerList[0].SetActive(false);
			_PuzzleContainerList [1].SetActive (true);
			_ShadowContainerList[1].SetActive(true);
			currentLevel = Level.TWO;//控制跨点
			break;
		case 2:
			_PuzzleContainerList [1].SetActive (false);
			_ShadowContainerList [1].SetActive (false);
			_PuzzleContainerList [2].SetActive (true);
			_ShadowContainerList [2].SetActive (true);
			break;
		case 3:
			_PuzzleContainerList [2].SetActive (false);
			_ShadowContainerList[2].SetActive(false);
			_PuzzleContainerList [3].SetActive (true);
			_ShadowContainerList[3].SetActive(true);
			break;
		case 4:
			_PuzzleContainerList [3].SetActive (false);
			_ShadowContainerList[3].SetActive(false);
			_PuzzleContainerList [4].SetActive (true);
			_ShadowContainerList[4].SetActive(true);
			break;
		case 5:
			_PuzzleContainerList [4].SetActive (false);
			_ShadowContainerList [4].SetActive (false);
			// Case 5 goes from index 4 straight to index 10, so the rest of this route reuses the
			// containers that cases 10 to 12 also switch between.
			_PuzzleContainerList [10].SetActive (true);
			_ShadowContainerList [10].SetActive (true);
			break;
		case 6:
			Debug.Log("ENTER 6 LEVEL -------------->");
			_PuzzleContainerList [10].SetActive (false);
			_ShadowContainerList [10].SetActive (false);
			_PuzzleContainerList [11].SetActive (true);
			_ShadowContainerList [11].SetActive (true);
			break;
		case 7:
			_PuzzleContainerList [11].SetActive (false);
			_ShadowContainerList [11].SetActive (false);
			_PuzzleContainerList [12].SetActive (true);
			_ShadowContainerList [12].SetActive (true);
			break;
		case 8:
			_PuzzleContainerList [12].SetActive (false);
			_ShadowContainerList[12].SetActive(false);
			// Invoke calls GameOver by name after three seconds, leaving no pair visible in the
			// meantime; renaming GameOver would silently break this call.
			Invoke ("GameOver", 3f);
			break;
		// A second route starting from index 8; it only behaves correctly if pair 8 is the one
		// showing when 9 is passed in.
		case 9:
			
			_PuzzleContainerList [8].SetActive (false);
			_ShadowContainerList [8].SetActive (false);
			_PuzzleContainerList [9].SetActive (true);
			_ShadowContainerList [9].SetActive (true);
			break;
		case 10:
			
			_PuzzleContainerList [9].SetActive (false);
			_ShadowContainerList [9].SetActive (false);
			_PuzzleContainerList [10].SetActive (true);
			_ShadowContainerList [10].SetActive (true);
			break;
		case 11:
			_PuzzleContainerList [10].SetActive (false);
			_ShadowContainerList [10].SetActive (false);
			_PuzzleContainerList [11].SetActive (true);
			_ShadowContainerList [11].SetActive (true);
			break;
		case 12:
			_PuzzleContainerList [11].SetActive (false);
			_ShadowContainerList [11].SetActive (false);
			_PuzzleContainerList [12].SetActive (true);
			_ShadowContainerList [12].SetActive (true);
			break;

				// Ends the second route the same way case 8 ends the first: hide the last pair and
				// reload scene 0 three seconds later.
				case 13:
			_PuzzleContainerList[12].SetActive(false);
			_ShadowContainerList[12].SetActive(false);
				Invoke("GameOver",3f);
				break;

		}	

	}

	/// <summary>
	/// Reached only through the delayed Invoke calls in updateGameLevel; it reloads the same scene
	/// as the home button.
	/// </summary>
	private void GameOver(){
		Application.LoadLevel(0);
	}
	
}
