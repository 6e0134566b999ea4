/*
 * Runs a shape-tracing exercise for a circle, triangle or square outline. Update picks one routine
 * from currentShapeStatue. Each shape first fills its outline on its own while gameStatue is
 * aotuTrace, then switches to handTrace, where dragging a touch fills it further. When a shape
 * completes, handSprite appears. Clicking it calls eventListener, which hides the shape and shows
 * a fish; for the circle, a seven-second coroutine then loads scene "S2". Awake sets up the
 * starting state and wires the back button to return to "GameMenu".
 */
using UnityEngine;
using System.Collections;

public class GameCoreController : MonoBehaviour {
	public UISlider topBorder;
	public UISlider rightBorder;
	public UISlider bottomBoder;
	public UISlider leftBoder;
	public GameObject handSprite;
	public UIWidget shapeContainer;
	public GameObject heTunSprite;
	/// <summary>
	/// Awake overwrites this with circle, so a value set in the inspector does not survive.
	/// </summary>
	public SHAPETYPE currentShapeStatue;
	/// <summary>
	/// The side of the square outline that is currently filling; setBorderWithShape moves through
	/// top, right, bottom and left in that order.
	/// </summary>
	public SQUARE currentGreass;
	public GAMESTATUE gameStatue;
	//circle type statue property
	public UISprite circleBg;
	public UISprite circleFg;
	public GameObject circle_fish_1;
	public UIWidget circleShapeContainer;
	public UISprite focusSprite;
	//TRIENGLE STATUE PROPERTY
	public UIWidget triangleContainer;
	public UISprite triangleBg;
	public UISprite triangleFg;
	public GameObject triangle_fish_1;
	public GameObject backHome;
	public GameObject circleBlink;


	/// <summary>
	/// game current shape
	/// </summary>
	public enum SHAPETYPE{
		square,
		triangle,
		circle
	};
	/// <summary>
	/// Square greass position 
	/// </summary>
	public enum SQUARE{
		top,
		right,
		bottom,
		left
	};
	/// <summary>
	/// Game statue
	/// </summary>
	public enum GAMESTATUE{
		aotuTrace,//game auto trace
		handTrace//game hand trace
	};
	

	// Use this for initialization
	void Awake () {
		setBorderValueToZero ();
		currentShapeStatue = SHAPETYPE.circle;
		currentGreass = SQUARE.top;
		// Must stay after setBorderValueToZero, which sets handTrace as a side effect; this line
		// puts the exercise back into automatic tracing.
		gameStatue = GAMESTATUE.aotuTrace;
		UIEventListener.Get (handSprite).onClick = eventListener;
		UIEventListener.Get (backHome).onClick = BackHome;
	}
	/// <summary>
	/// Raises the back home event.
	/// </summary>
	/// <param name="gameObject">Game object.</param>
	private void BackHome(GameObject gameObject ){
		Application.LoadLevel ("GameMenu");
	}
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
		// Exactly one shape routine runs each frame, chosen by currentShapeStatue.
		switch(currentShapeStatue){
		case SHAPETYPE.square:
			setBorderWithShape(currentShapeStatue,currentGreass);		
			
			//check game screen normal working
			checkAutoTeranceFinish();
			break;
		case SHAPETYPE.circle:
			circleTest();
			break;
		case SHAPETYPE.triangle:
			triengleTest();
			break;
		}
		
	}
	private void triengleTest(){
		//auto trance 
		if(gameStatue == GAMESTATUE.aotuTrace){
			// The loop runs 99 times (i from 100 down to 2), so each frame adds 99 × 0.01 ×
			// deltaTime / 2 ≈ 0.495 × deltaTime. At 60 fps that is about 0.0083 per frame, so
			// filling from empty takes roughly two seconds.
			for(int i=100;i>1;i--){
				triangleFg.fillAmount += 0.01f * Time.deltaTime/2;
			}
			// A full fill ends automatic tracing; the nested check below then fires in the same
			// call and clears the fill, so the player traces from empty.
			if(triangleFg.fillAmount == 1.0f){
				Debug.Log("i====100");
				gameStatue = GAMESTATUE.handTrace;
			}

		//auto trance finished
		if(triangleFg.fillAmount ==1.0f && gameStatue == GAMESTATUE.handTrace){
			Debug.Log("circleFg.fillAmount == 1.0f && gameStatue == GAMESTATUE.handTrace exe");
			triangleFg.fillAmount = 0.0f;
		}
		}

		//if player action
		if(Input.touchCount >0){
			if(Input.GetTouch(0).phase == TouchPhase.Moved){

				// Each frame with a moving first touch adds 0.2 × deltaTime, about 0.0033 at 60
				// fps, so around five seconds of steady dragging fill the outline.
				triangleFg.fillAmount += 0.01f * Time.deltaTime * 20.0f;
				Vector2 touch = Input.GetTouch(0).deltaPosition;
				Debug.Log("touch.x="+touch.x.ToString("F4"));
				Debug.Log("touch.y="+touch.y.ToString("F4"));
				if(triangleFg.fillAmount == 1.0f){
					Debug.Log("circleFg.fillAmount == 1.0f");
					handSprite.SetActive(true);
					triangleContainer.active = false;
				}
			}
		}
	}
	/// <summary>
	/// Waits a little over three seconds, counting down deltaTime after each frame yield, then
	/// swaps the blink effect for the clickable hand and hides the circle outline.
	/// </summary>
	IEnumerator MoveToAction() {
		float timer = 3.0f;
		while ( timer >= 0)
		{
			yield  return 0;
			timer-= Time.deltaTime;
		}
		circleBlink.SetActive(false);
		handSprite.SetActive(true);
		circleShapeContainer.active = false;
	}



	private void circleTest(){
		//auto trance 
		if(gameStatue == GAMESTATUE.aotuTrace){
			// Same automatic rate as the triangle: about 0.495 × deltaTime per frame.
			for(int i=100;i>1;i--){
				circleFg.fillAmount += 0.01f * Time.deltaTime/2;
			}
			if(circleFg.fillAmount == 1.0f){
				Debug.Log("i====100");
				gameStatue = GAMESTATUE.handTrace;

			}

		//auto trance finished
		if(circleFg.fillAmount ==1.0f && gameStatue == GAMESTATUE.handTrace){
			Debug.Log("circleFg.fillAmount == 1.0f && gameStatue == GAMESTATUE.handTrace exe");
			// This runs once per automatic pass, because gameStatue is now handTrace and the whole
			// block is skipped from the next frame. MoveToAction then shows the hand after about
			// three seconds, whether or not the player has traced.
			circleFg.fillAmount = 0.0f;
			circleBlink.SetActive(true);
			StartCoroutine("MoveToAction");
		}
		}

		//if player action
		if(Input.touchCount >0){
			if(Input.GetTouch(0).phase == TouchPhase.Moved){
				circleFg.fillAmount += 0.01f * Time.deltaTime * 20.0f;
				Vector2 touch = Input.GetTouch(0).deltaPosition;
				Debug.Log("touch.x="+touch.x.ToString("F4"));
				Debug.Log("touch.y="+touch.y.ToString("F4"));
				if(circleFg.fillAmount == 1.0f){
					Debug.Log("circleFg.fillAmount == 1.0f");
					handSprite.SetActive(true);
					circleShapeContainer.active = false;
				}
			}
		}
	}
	/// <summary>
	///  Update select border with shape type
	/// </summary>
	/// <returns>void</returns>
	/// <param name="currentShape">Current shape.</param>
	/// <param name="currentGreass">Current greass.</param>
	private void setBorderWithShape(SHAPETYPE currentShape,SQUARE currentGreass){
		// Only the automatic phase moves the square's borders.
		if(gameStatue != GAMESTATUE.aotuTrace){
			return;
		}
		if(currentShape == SHAPETYPE.square){
			// The 99 iterations add 0.99 × deltaTime per frame to the active side's slider.
			for(int i=100;i>1;i--){
				switch(currentGreass){
					case SQUARE.top:
						topBorder.value+= 0.01F*Time.deltaTime;
						break;
					case SQUARE.right:
						rightBorder.value += 0.01F*Time.deltaTime;
						break;
					case SQUARE.bottom:
						bottomBoder.value += 0.01F*Time.deltaTime;
						break;
					case SQUARE.left:
						leftBoder.value += 0.01F*Time.deltaTime;
						break;
					default:
						break;
				}
				// The parameter currentGreass shadows the field of the same name, so these
				// assignments affect only the remaining iterations of this call.
				if(topBorder.value == 1){
					currentGreass = SQUARE.right;
				}
				//2
				if(rightBorder.value == 1){
					currentGreass = SQUARE.bottom;
				}
				//3
				if(bottomBoder.value == 1){
					currentGreass = SQUARE.left;
				}
				//4
				if(leftBoder.value == 1){
					currentGreass = SQUARE.top;
					setBorderValueToZero();
				}
			}
		}
	}
	/// <summary>
	/// Checks the auto teranceFinish.
	/// </summary>
	/// <returns><c>true</c>, if auto teranceFinish was checked, <c>false</c> otherwise.</returns>
	private bool checkAutoTeranceFinish(){
		// During handTrace, shows the hand once the left side's slider is full; the return value
		// is true in every case.
		if(gameStatue == GAMESTATUE.handTrace){
			if(leftBoder.value == 1){
				Debug.Log("checkAutoTeranceFinish is exe.......");
				handSprite.active = true;
			}
		}
		return true;
	}
	/// <summary>
	/// Sets the border value to zero.
	/// </summary>
	private void setBorderValueToZero(){
		// The start value is 0.02 rather than zero. This also sets gameStatue to handTrace, which
		// callers must override if automatic tracing should continue.
		gameStatue = GAMESTATUE.handTrace;//set game trace statue to hand
		topBorder.value = 0.02f;
		rightBorder.value = 0.02f;
		bottomBoder.value = 0.02f;
		leftBoder.value = 0.02f;
	}


	/// <summary>
	/// Counts down seven seconds the same way MoveToAction does, then loads scene "S2".
	/// </summary>
	IEnumerator LoadS2AfterDelay() {
		float timer = 7.0f;
		while ( timer >= 0)
		{
			yield  return 0;
			timer-= Time.deltaTime;
		}
		Application.LoadLevel("S2");
	}

	/// <summary>
	/// S2 controller eventListener function.
	/// </summary>
	/// <param name="gameObject">Game object.</param>
	private void eventListener(GameObject gameObject){
		// The hand's click response depends on the current shape. Each case hides that shape's
		// outline and the hand and shows its fish; only the circle case goes on to the next scene.
		switch(currentShapeStatue){
		case SHAPETYPE.square:
			Debug.Log(gameObject.name);
			shapeContainer.active = false;
			handSprite.SetActive(false);
			heTunSprite.SetActive(true);
			break;
		case SHAPETYPE.circle:
			circleShapeContainer.active = false;
			handSprite.SetActive(false);
			circle_fish_1.SetActive(true);
			StartCoroutine(LoadS2AfterDelay());
			break;
		case SHAPETYPE.triangle:
			triangleContainer.active = false;
			handSprite.SetActive(false);
			triangle_fish_1.SetActive(true);
			break;
		}		
	}
}
