/*
 * Drives one animal copy in the pattern puzzle. A click on an answer option either plays the
 * bubble burst, the success animation and sounds and reports to GameControlScript after 0.3 s, or
 * shakes the option and plays the wrong feedback. After a correct round GameControlScript calls
 * MoveAway, which tweens the animal along a path chosen by its tag. Update then destroys the
 * animal once it leaves the screen and tells the controller, whose count of remaining animals
 * starts the next round.
 */
using UnityEngine;

public class AnimalScript : MonoBehaviour {

	AudioSource correctSound;
	AudioSource wrongSound;
	AudioSource breakSound;

	/// <summary>
	/// GameControlScript sets isAnswer on the one option that matches the hidden animal; closeTouch
	/// makes OnClick do nothing.
	/// </summary>
	public bool isAnswer = false;
	public bool closeTouch = false;

	public float KValue = 0.0f;
	public float EndPositonY = 0.0f;
	public float Speed = 0.0f;

	tk2dSpriteAnimator donutAni;

	public GameObject HoldBubble;

	/// <summary>
	/// Sounds are found by scene object name, so those objects must exist whenever an animal is
	/// instantiated.
	/// </summary>
	void Awake()
	{
		correctSound = GameObject.Find("correctSound").GetComponent<AudioSource>();
		wrongSound = GameObject.Find("wrongSound").GetComponent<AudioSource>();
		breakSound = GameObject.Find("bubbleBreak").GetComponent<AudioSource>();
	}

	// Use this for initialization
	void Start () {
		donutAni = GameObject.Find("AnimatedSprite").GetComponent<tk2dSpriteAnimator>();
	}
	
	// Update is called once per frame
	void Update () {
		// animal6 leaves sideways, so it is removed by x; other tags are removed once y passes
		// 750. A tween that ends short of these limits leaves the animal alive, and the round
		// never reaches its count of zero.
		if (transform.tag == "animal6")
		{
			if (transform.localPosition.x < -1100)
			{
				Camera.main.GetComponent<GameControlScript>().DestroyOneQuestion();
				Destroy(gameObject);
			}
			return;
		}

		if (transform.localPosition.y > 750)
		{
			Camera.main.GetComponent<GameControlScript>().DestroyOneQuestion();
			Destroy(gameObject);
		}
	}

	void OnClick()
	{
		if (closeTouch)
			return;

		// CorrectCall waits 0.3 s so the bubble animation and sounds start before AnswerCorrect
		// destroys the options and parks the bubbles.
		if (isAnswer)
		{
			HoldBubble.GetComponent<BubbleAnimation>().Play();
			Invoke("CorrectCall", 0.3f);

			donutAni.Play("right");
			correctSound.Play();
			breakSound.Play();
		}
		else
		{
			iTween.ShakePosition(gameObject, iTween.Hash("amount",new Vector3(0.2f,0,0), "time",0.1f));
			donutAni.Play("wrong");
			wrongSound.Play();
		}
	}

	void CorrectCall()
	{
		Camera.main.GetComponent<GameControlScript>().AnswerCorrect();
	}

	/// <summary>
	/// For animal1, 2, 3 and 5 the animal follows the line through its position with slope KValue
	/// until y reaches EndPositonY: b = y − K·x, end x = (EndY − b)/K. For example, (100, 200) with
	/// K 2 and EndY 800 gives b 0 and end (400, 800). animal4 rises straight up, animal6 uses
	/// EndPositonY as its target x, and Speed lets iTween derive the duration from the distance.
	/// </summary>
	public void MoveAway()
	{
		if (transform.tag == "animal1")
		{
			Vector3 NP1 = (transform.localPosition);			//原始位置
			float n1 = NP1.y - KValue * NP1.x;					//正比例函数中的b
			Vector3 EndPosition = new Vector3((EndPositonY-n1) / KValue, EndPositonY, NP1.z);
			iTween.MoveTo(gameObject, iTween.Hash("position",EndPosition, "speed",Speed, "islocal",true, "easetype",iTween.EaseType.linear));
			return;
		}

		if (transform.tag == "animal2")
		{
			Vector3 NP1 = (transform.localPosition);			//原始位置
			float n1 = NP1.y - KValue * NP1.x;					//正比例函数中的b
			Vector3 EndPosition = new Vector3((EndPositonY-n1) / KValue, EndPositonY, NP1.z);
			iTween.MoveTo(gameObject, iTween.Hash("position",EndPosition, "speed",Speed, "islocal",true, "easetype",iTween.EaseType.linear));
			return;
		}

		if (transform.tag == "animal3")
		{
			Vector3 NP1 = (transform.localPosition);			//原始位置
			float n1 = NP1.y - KValue * NP1.x;					//正比例函数中的b
			Vector3 EndPosition = new Vector3((EndPositonY-n1) / KValue, EndPositonY, NP1.z);
			iTween.MoveTo(gameObject, iTween.Hash("position",EndPosition, "speed",Speed, "islocal",true, "easetype",iTween.EaseType.linear));
			return;
		}

		if (transform.tag == "animal4")
		{
			Vector3 NP1 = (transform.localPosition);			//原始位置
			Vector3 EndPosition = new Vector3(NP1.x, EndPositonY, NP1.z);
			iTween.MoveTo(gameObject, iTween.Hash("position",EndPosition, "speed",Speed, "islocal",true, "easetype",iTween.EaseType.linear));
			return;
		}

		if (transform.tag == "animal5")
		{
			Vector3 NP1 = (transform.localPosition);			//原始位置
			float n1 = NP1.y - KValue * NP1.x;					//正比例函数中的b
			Vector3 EndPosition = new Vector3((EndPositonY-n1) / KValue, EndPositonY, NP1.z);
			iTween.MoveTo(gameObject, iTween.Hash("position",EndPosition, "speed",Speed, "islocal",true, "easetype",iTween.EaseType.linear));
			return;
		}

		if (transform.tag == "animal6")
		{
			Vector3 NP1 = (transform.localPosition);			//原始位置
			Vector3 EndPosition = new Vector3(EndPositonY, NP1.y, NP1.z);
			iTween.MoveTo(gameObject, iTween.Hash("position",EndPosition, "speed",Speed, "islocal",true, "easetype",iTween.EaseType.linear));
			return;
		}



	}
}
