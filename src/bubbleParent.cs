/*
 * Raises a bubble 3 units per frame and grows it until its x scale reaches 5. It destroys the
 * bubble once it passes a height limit chosen in Start, and fades a child sprite over the last 200
 * units.
 */
using UnityEngine;

public class bubbleParent : MonoBehaviour {

	bool bo_isPlay;
	int in_TempTag;
	float fl_speed = 3.0f;
	float fl_lifeDistance;
	TweenAlpha twA_bubble;

	// Use this for initialization
	void Start () {
		// Bubbles spawned above y = 0 get the full 580 limit, and lower ones get a random limit
		// from 310 to 580.
		if(transform.localPosition.y > 0)
		{
			fl_lifeDistance = 580;
		}else
		{
			fl_lifeDistance = Random.Range(310f,580f);
		}
	}
	
	// Update is called once per frame
	void Update () {

		if(transform.localPosition.y > fl_lifeDistance)
		{
			Destroy(gameObject);
		}
		else
		{
			transform.localPosition = new Vector3(
				transform.localPosition.x,
				transform.localPosition.y+(fl_speed),
				transform.localPosition.z);


			if(transform.localScale.x < 5)
			{
				transform.localScale = new Vector3(
					(transform.localScale.x)+0.005f,
					(transform.localScale.y)+0.005f,
					transform.localScale.z);
			}
		}

				if(fl_lifeDistance - transform.localPosition.y <= 200)
				{
					// Alpha drops 0.02 per frame. The 200-unit window at 3 units per frame lasts
					// about 67 frames, enough for about 1.33 of fade.
					SpriteRenderer m_sprR = 
						transform.FindChild("littleBubbleAni").FindChild("ABCDE").GetComponent<SpriteRenderer>();
					Color m_clTemp = m_sprR.color;

					m_clTemp.a -= 0.02f;

					m_sprR.color = m_clTemp;
				}
		

	}
}
