/*
 * Spawns bubbles endlessly. Start begins a coroutine that waits and calls createBubble, and
 * createBubble starts the next wait, so one chain runs per component. Each bubble is a new
 * GameObject under gobj_bubbleContainer with a bubbleParent component, plus a child instance of
 * the littleBubble_Pra resource named littleBubbleAni, the name bubbleParent looks up.
 */
using UnityEngine;
using System.Collections;

public class gun_0 : MonoBehaviour {

	public int in_gunTag;

	public GameObject gobj_bubbleContainer;

	// Use this for initialization
	void Start () {

		wait2CreateBubble();
	}

	void wait2CreateBubble()
	{
		StartCoroutine("waitingTime");
	}

	IEnumerator waitingTime()
	{
		switch(in_gunTag)
		{

		case 10:

			// Tag 10 fires on a fixed 0.85 s beat. Other tags wait a random 1 to 9 s.
			float fl_TempTime = 0.85f;
			yield return new WaitForSeconds(fl_TempTime);
			createBubble();

			break;

		default:
			
			fl_TempTime = RandomTime();
			yield return new WaitForSeconds(fl_TempTime);
			createBubble();
			break;
		}
	}

	void createBubble()
	{

		float fl_tempS = RandomS();

		GameObject gbj_bubble = new GameObject();
		gbj_bubble.name = "bubble";
		gbj_bubble.transform.parent = gobj_bubbleContainer.transform;
		// RandomS gives a starting scale of 0.5 to 1.5.
		gbj_bubble.transform.localScale = new Vector3(fl_tempS,fl_tempS,0);
		gbj_bubble.AddComponent<bubbleParent>();
		switch(in_gunTag)
		{
		
		case 0:
		case 1:
		case 2:
		case 3:
		case 4:
		case 5:
		case 6:
		case 7:
		case 8:
		case 9:
			// Tags 0 to 9 split x from -960 to 960 into ten 192-unit lanes at y = -640. For
			// example, tag 2 spawns between -576 and -384.
			gbj_bubble.transform.localPosition = new Vector3(RandomX(-960+(192*in_gunTag),-960+(192*(in_gunTag+1))),-640,0);
			break;
		
		case 10:
			gbj_bubble.transform.localPosition = new Vector3(-325,275,0);
			break;
		}

		GameObject gobj_littleBubble = 
			(GameObject)(Instantiate(Resources.Load("littleBubble_Pra")));
		gobj_littleBubble.name = "littleBubbleAni";
		gobj_littleBubble.transform.parent = gbj_bubble.transform;
		gobj_littleBubble.transform.localPosition = Vector3.zero;
		gobj_littleBubble.transform.localScale = new Vector3(5,5,0);


		// Chains the next wait, so spawning never stops while the component is active.
		wait2CreateBubble();

	}

	float RandomX(float MinX, float MaxX)
	{
		return Random.Range(MinX,MaxX);
	}

	float RandomS()
	{
		return Random.Range(5f,15f)/10;
	}

	float RandomTime()
	{
		return Random.Range(0f,8f)+1;
	}
	
}
