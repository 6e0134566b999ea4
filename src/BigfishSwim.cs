/*
 * Moves a sprite back and forth across a fixed box in local space, shifting it by a whole-unit
 * step every frame and picking a new random step each time it passes an edge. The sprite travels
 * diagonally, and each axis reverses on its own.
 */
using UnityEngine;

public class BigfishSwim : MonoBehaviour {

	

	/// <summary>
	/// 0 means heading toward negative x and 1 toward positive x; Update changes it only when the
	/// matching edge is passed.
	/// </summary>
	int in_Direction;
	/// <summary>
	/// 0 means rising and 1 sinking, with edges at y = 660 and y = -660.
	/// </summary>
	int in_DirectionY;
	int in_SpeedX;
	int in_SpeedY;

	// Use this for initialization
	void Start () {

		in_Direction = 0;
		in_DirectionY = 0;
		in_SpeedX = RandomSpeedX();
		in_SpeedY = RandomSpeedY();
	
	}

	int RandomSpeedX()
	{
		// Integer Range excludes its upper bound, so this yields a step of 1 to 5 units per frame.
		return Random.Range(0,5)+1;
	}

	int RandomSpeedY()
	{
		// Likewise, this yields a step of 1 to 3.
		return Random.Range(0,3)+1;
	}
	
	// Update is called once per frame
	void Update () {

		//-1208 ~ 1208

		if(in_Direction == 0)
		{
			if(transform.localPosition.x < -1208)
			{
				// Mirroring the x scale turns the sprite to face its new heading, and the flip at
				// the far edge turns it back.
				transform.localScale = new Vector3(transform.localScale.x*-1,transform.localScale.y,transform.localScale.z);
				in_Direction = 1;
				in_SpeedX = RandomSpeedX();
			}
		}
		else if(in_Direction == 1)
		{
			if(transform.localPosition.x > 1208)
			{
				transform.localScale = new Vector3(transform.localScale.x*-1,transform.localScale.y,transform.localScale.z);
				in_Direction = 0;
				in_SpeedX = RandomSpeedX();
			}
		}

		// -660 ~ 660
		if(in_DirectionY == 0)
		{
			if(transform.localPosition.y > 660)
			{
				in_DirectionY = 1;
				in_SpeedY = RandomSpeedY();
			}
		}
		else if(in_DirectionY == 1)
		{
			if(transform.localPosition.y < -660)
			{
				in_DirectionY = 0;
				in_SpeedY = RandomSpeedY();
			}
		}

		// Steps are applied per frame with no time scaling. For example, speed 3 starting from x =
		// 0 needs about 403 frames to pass -1208.
		if(in_Direction == 0 && in_DirectionY == 0)
		{
			transform.localPosition = new Vector3(
				transform.localPosition.x-in_SpeedX,
				transform.localPosition.y+in_SpeedY,
				transform.localPosition.z);
		}
		else if(in_Direction == 1 && in_DirectionY == 0)
		{
			transform.localPosition = new Vector3(
				transform.localPosition.x+in_SpeedX,
				transform.localPosition.y+in_SpeedY,
				transform.localPosition.z);
		}
		else if(in_Direction == 0 && in_DirectionY == 1)
		{
			transform.localPosition = new Vector3(
				transform.localPosition.x-in_SpeedX,
				transform.localPosition.y-in_SpeedY,
				transform.localPosition.z);
		}
		else if(in_Direction == 1 && in_DirectionY == 1)
		{
			transform.localPosition = new Vector3(
				transform.localPosition.x+in_SpeedX,
				transform.localPosition.y-in_SpeedY,
				transform.localPosition.z);
		}
	
	}
}
