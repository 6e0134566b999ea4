/*
 * Runs rounds of the fishing game. Awake spawns two random fish from each of four prefab lists
 * under "Container_Fishes", tags them 1, 2, 4 and 3, and starts the first round. Each resetFishes
 * round picks a question through DountAnswer, spreads the fish over shuffled positions and speeds,
 * and swims them back and forth with iTween. After a right catch, fishself calls replayFishGame.
 * That method swims all fish out and starts the next round 1.1 s later, or loads scene 0 once
 * there are five right answers.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class InstanceFishes:MonoBehaviour
{
		public List<GameObject> fishSquarePrefabs;
		public List<GameObject> fishCirclePrefabs;
		public List<GameObject> fishTrianglePrefabs;
		public List<GameObject> fishEllipsePrefabs;
		public List<Vector3> initPositions;
		public  List<float> fishMoveSpeed;
		public int fishesNumber;
		protected	int RightNumber;
		public GameObject button;
		private GameObject fishParent;
		private List<GameObject> NewFishGameobject;
		public GameObject AnswerContainer;
		/// <summary>
		/// This is the tag value of this round's right fish; fishnetLister compares each caught
		/// fish's tag against it.
		/// </summary>
		public static int randomAnswer;
		void Awake ()
		{
				fishParent = GameObject.Find ("Container_Fishes");
				// GetRandomFish makes 8 fish, so fishesNumber can't exceed 8, and initPositions
				// and fishMoveSpeed need at least fishesNumber entries.
				NewFishGameobject = GetRandomFish ();
				resetFishes ();
		}

		void beginGameRandom ()
		{
		  DountAnswer.isCollider = false;
				randomAnswer =AnswerContainer.GetComponent<DountAnswer> ().getRandomQuestion ();
		}

		void backMainScene ()
		{
				// Random.Range with ints excludes the upper bound, so the amount is 1 to 19.
				PublicAddDate.setNewLabelAmount(Random.Range(1,20));
				Application.LoadLevel (0);
		}

		public void replayFishGame ()
		{
				// After five right answers, scene 0 loads after 1 s and no new round starts.
				if (AnswerContainer.GetComponent<DountAnswer> ().getRightAnswersCount () == 5) {
						Invoke ("backMainScene", 1f);
						return;
				}
			
				for (int i = 0; i < fishesNumber; i++) {
						GameObject curentObj = NewFishGameobject [i];
						// Each swim tween is named after its fish, so it can be stopped by name
						// before the exit move.
						iTween.StopByName (curentObj, curentObj.name);
						float exitX = 1200f;
						// Fish at y = 0 exit to local x -1200 and all others to +1200. The target
						// is converted to world x because the move is given in world space.
						if (curentObj.transform.localEulerAngles.y == 0f) {
								exitX = -exitX;
						}
			   
						float CurY = curentObj.transform.localPosition.y;
						float CurZ = curentObj.transform.localPosition.z;
						iTween.MoveTo (curentObj, iTween.Hash (new object[]{
			"position",new Vector3(curentObj.transform.parent.TransformPoint(exitX,CurY,CurZ).x,curentObj.transform.position.y,curentObj.transform.position.z),
			"time",1f,
			"easeType",iTween.EaseType.linear,
			"loopType",iTween.LoopType.none
		})); 
				}
				// 1.1 s lets the 1 s exit move finish before the fish are repositioned.
				Invoke ("resetFishes", 1.1f);
		}

		public void resetFishes ()
		{
			  beginGameRandom ();
				// Positions are drawn without repetition. Speeds are drawn the same way from a
				// copy, so fishMoveSpeed keeps its order.
				List<Vector3> positions = GetRandomPositionLish (initPositions);
				List<float> speeds = new List<float> ();
				foreach (float item in fishMoveSpeed) {
						speeds.Add (item);
				}

				for (int i = 0; i < fishesNumber; i++) {
						int index = Random.Range (0, speeds.Count);
						float speed = speeds [index];
						speeds.RemoveAt (index);
						GameObject curentObj = NewFishGameobject [i];
						//set fish Position
						Vector3 v3 = positions [i];
						curentObj.transform.localScale = new Vector3 (1, 1, 1);
						curentObj.transform.localPosition = new Vector3 (v3.x, v3.y, v3.z);
						// Fish starting left of centre get y = 180; fishMoveAnimation sets the
						// facing again.
						if (v3.x < 0) {
								curentObj.transform.localEulerAngles = new Vector3 (0, 180, 0);
						}
			   
						//set fish mytpe set
						UISprite cursprite = curentObj.GetComponent<UISprite> ();
						cursprite.MakePixelPerfect ();
						cursprite.type = UIBasicSprite.Type.Simple;
						cursprite.depth = 4;
						// Setting the sprite name renames the GameObject, for example to "fish3".
						// iTween and AnimationEndFish find the fish by this name.
						cursprite.name = "fish" + i;
						UISpriteAnimation animation = curentObj.GetComponent<UISpriteAnimation> ();
						animation.framesPerSecond = Random.Range (3, 5);
			   
						// This 30 x 30 box is what a net's collider hits in fishnetLister.
						BoxCollider2D collider2 = curentObj.AddComponent<BoxCollider2D> ();
						collider2.center = new Vector3 (0, 0, 0);
						collider2.size = new Vector3 (30, 30);

						curentObj.AddComponent<fishself> ();
						fishMoveAnimation (cursprite, speed);
						curentObj.GetComponent<UISprite> ().enabled = true;
						// Reopens shooting, which fishnetLister closes after a right catch.
						InstanceFishnet.isCanTouch = true;
				}
		}

		// Use this for initialization
		void Start ()
		{
				// The button loads scene 0 directly, without reporting an amount.
				UIEventListener.Get (button).onClick += EnterNextScene;



		}

		void EnterNextScene (GameObject button)
		{
				Application.LoadLevel (0);
		}
	
	
		// Update is called once per frame
		void Update ()
		{
	
		}

		List<GameObject> GetRandomFish ()
		{
				List<GameObject> newFishList = new List<GameObject> ();
				List<GameObject> newSquare = GetRandomLish (fishSquarePrefabs, 2);
				List<GameObject> newTriangle = GetRandomLish (fishTrianglePrefabs, 2);
				List<GameObject> newCircle = GetRandomLish (fishCirclePrefabs, 2);
				List<GameObject> newEllipse = GetRandomLish (fishEllipsePrefabs, 2);
				for (int i = 0; i < 2; i++) {
						GameObject newSquareO = NGUITools.AddChild (fishParent, newSquare [i]);
						newSquareO.tag = 1.ToString ();
						newFishList.Add (newSquareO);
						GameObject newTriangleO = NGUITools.AddChild (fishParent, newTriangle [i]);
						newTriangleO.tag = 2.ToString ();
						newFishList.Add (newTriangleO);
						GameObject newCircleO = NGUITools.AddChild (fishParent, newCircle [i]);
						newCircleO.tag = 4.ToString ();
						newFishList.Add (newCircleO);
						GameObject EllipseO = NGUITools.AddChild (fishParent, newEllipse [i]);
						EllipseO.tag = 3.ToString ();
						newFishList.Add (EllipseO);
				}
				return newFishList;
		}



		/// <summary>
		/// Picks fishesNumber distinct entries by swapping each pick to the end of the live range,
		/// which reorders the passed list in place. For example, picking index 0 from [A,B,C]
		/// returns A and leaves [C,B,A].
		/// </summary>
		List<Vector3> GetRandomPositionLish (List<Vector3> SList)
		{
				int Count = SList.Count;
				List<Vector3> newList = new List<Vector3> ();
				for (int i = 0; i < fishesNumber; i++) {
						int currenIndex = Random.Range (0, Count);
						newList.Add (SList [currenIndex]);
						SList [currenIndex] = SList [Count - 1];
						SList [Count - 1] = newList [i];
						Count--;
				}
				return newList;
		}

		/// <summary>
		/// Picks curNumber entries. Each picked slot is overwritten with the last live entry and
		/// the range shrinks, so picks within one call stay distinct while the passed list changes
		/// in place.
		/// </summary>
		List<GameObject> GetRandomLish (List<GameObject> SList, int curNumber)
		{
				int Count = SList.Count;
				List<GameObject> newList = new List<GameObject> ();
				for (int i = 0; i < curNumber; i++) {
						int currenIndex = Random.Range (0, Count);
						newList.Add (SList [currenIndex]);
						SList [currenIndex] = SList [Count - 1];
						Count--;
				}
				return newList;
		}




		/// <summary>
		/// Tweens the fish to the far side at local x ±1200 in a pingPong loop at moveSpeed. Fish
		/// away from x = 0 start after a random whole delay of 0, 1 or 2 s.
		/// </summary>
		void fishMoveAnimation (UISprite curFish, float moveSpeed)
		{
				Hashtable args = new Hashtable ();
				args.Add ("easeType", iTween.EaseType.linear);
				args.Add ("speed", moveSpeed);
				float delay = 0;
				if (curFish.transform.localPosition.x < 0 || curFish.transform.localPosition.x > 0) {
						delay = Random.Range (0,3);
				}
				args.Add ("delay", delay);
				args.Add ("loopType", "pingPong");
				GameObject control = GameObject.Find ("Container_Fishes");
				// Callbacks go to the Container_Fishes object, the same object Awake uses as the
				// fish parent.
				args.Add ("oncomplete", "AnimationEndFish");
				args.Add ("oncompleteparams", curFish.name);
				args.Add ("oncompletetarget", control);
				args.Add ("onupdate", "AnimationUpdate");
				args.Add ("onupdatetarget", control);
				args.Add ("onupdateparams", true);
				args.Add ("name", curFish.name);
				// A fish left of centre heads for +1200 and faces y = 180; any other fish heads
				// for -1200 and faces y = 0.
				Vector3 curV = new Vector3 (1200, curFish.transform.localPosition.y, curFish.transform.localPosition.z);
				if (curFish.transform.localPosition.x < 0) {
						args.Add ("x", curFish.parent.transform.TransformPoint (curV).x);
				} else {
						args.Add ("x", curFish.parent.transform.TransformPoint (new Vector3 (-1200, curFish.transform.localPosition.y, curFish.transform.localPosition.z)).x);
				}
				if (curFish.transform.localPosition.x > 0) {
						curFish.transform.localEulerAngles = new Vector3 (0, 0, 0);
				} else {
						curFish.transform.localEulerAngles = new Vector3 (0, 180, 0);
				}
				args.Add ("y", curFish.transform.position.y);
				args.Add ("z", 0);
				// The fish is found by name, so its name must be unique for the right object to
				// move.
				iTween.MoveTo (GameObject.Find (curFish.name), args);
				
		}

		void AnimationUpdate (bool f)
		{
				
		}

		/// <summary>
		/// When the tween reports completion, turns the fish: right of centre gets y = 0, otherwise
		/// y = 180.
		/// </summary>
		void AnimationEndFish (string fishName)
		{
				GameObject obj = GameObject.Find (fishName);
				if (obj != null) {
						if (obj.transform.localPosition.x > 0) {
								obj.transform.localEulerAngles = new Vector3 (0, 0, 0);
						} else {
								obj.transform.localEulerAngles = new Vector3 (0, 180, 0);
						}
				}
				
		}
}
