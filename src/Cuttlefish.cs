/*
 * Moves a cuttlefish through repeated tweened drifts upward, followed by a sink. Start picks a
 * random sideways choice and calls cuttleMove, which aims the shared TweenPosition 300 units up,
 * shifted by 0 or 50 units to either side, over 7 seconds. Each onFinished counts a drift. After
 * every third drift, onFinished sets in_DirectionUD to the en_DirectionU state, and Update then
 * lowers the object 3 units per frame until y is at or below -506, when it starts the next drift.
 */
using UnityEngine;

public class Cuttlefish : MonoBehaviour {

	/// <summary>
	/// Values 0 to 2 are the results of RandomDirectionLR. en_DirectionU is used only for
	/// in_DirectionUD.
	/// </summary>
	enum CuttlefishDirection
	{
		en_DirectionM = 0,
		en_DirectionL,
		en_DirectionR,
		en_DirectionU,
		en_DirectionD,
	}
	
	TweenPosition twP_cuttleMove;
	bool bo_checkMovable;
	int in_DirectionLR;
	int in_DirectionUD;
	/// <summary>
	/// Counts finished drifts since the last sink, and stays between 0 and 2 between calls.
	/// </summary>
	int in_howManyTimes;

	// Use this for initialization
	void Start () {

		bo_checkMovable = true;
		in_howManyTimes = 0;
		in_DirectionUD = (int)CuttlefishDirection.en_DirectionM;
		in_DirectionLR = RandomDirectionLR();
		twP_cuttleMove = gameObject.GetComponent<TweenPosition>();
		EventDelegate.Add(twP_cuttleMove.onFinished, onFinished);
		cuttleMove();

	}

	// Update is called once per frame
	void Update () {

		if(in_DirectionUD == (int)CuttlefishDirection.en_DirectionU)
		{
			// No drift is started while sinking. The else branch starts the next drift on the
			// first frame y is at or below -506.
			if(transform.localPosition.y > -506 && bo_checkMovable == true)
			{
				transform.localPosition = 
					new Vector3(transform.localPosition.x,transform.localPosition.y-3,transform.localPosition.z);

			}
			else
			{
				in_DirectionUD = (int)CuttlefishDirection.en_DirectionM;
				in_DirectionLR = RandomDirectionLR();
				cuttleMove();
			}
		}
	}

	int RandomDirectionLR()
	{
		// Integer Range(0,3) gives 0, 1 or 2, which map to M, L or R.
		return Random.Range(0,3);
	}

	bool checkMovalbeLR()
	{
		if(transform.localPosition.x < -868 && in_DirectionLR == (int)CuttlefishDirection.en_DirectionL)
		{
			return false;
		}
		else if(transform.localPosition.x > 903 && in_DirectionLR == (int)CuttlefishDirection.en_DirectionR)
		{
			return false;
		}

		return true;
	}

	void cuttleMove()
	{
		switch(in_DirectionLR)
		{
		case (int)CuttlefishDirection.en_DirectionM:
			Debug.Log("CuttlefishDirection.en_DirectionM");
			// from is read from the current position, so each drift begins wherever the previous
			// drift or sink ended.
			twP_cuttleMove.from = transform.localPosition;
			twP_cuttleMove.to = new Vector3(
				transform.localPosition.x,
				transform.localPosition.y + 300,
				transform.localPosition.z);
			twP_cuttleMove.duration = 7;
			twP_cuttleMove.ResetToBeginning();
			break;

		case (int)CuttlefishDirection.en_DirectionL:
			Debug.Log("CuttlefishDirection.en_DirectionL");
			twP_cuttleMove.from = transform.localPosition;
			twP_cuttleMove.to = new Vector3(
				transform.localPosition.x-50,
				transform.localPosition.y + 300,
				transform.localPosition.z);
			twP_cuttleMove.duration = 7;
			twP_cuttleMove.ResetToBeginning();
			break;

		case (int)CuttlefishDirection.en_DirectionR:
			Debug.Log("CuttlefishDirection.en_DirectionR");
			twP_cuttleMove.from = transform.localPosition;
			twP_cuttleMove.to = new Vector3(
				transform.localPosition.x+50,
				transform.localPosition.y + 300,
				transform.localPosition.z);
			twP_cuttleMove.duration = 7;
			twP_cuttleMove.ResetToBeginning();
			break;
		}
		// A finished tween has disabled itself, so the next drift has to be played again.
		twP_cuttleMove.enabled = true;
	}

	void onFinished()
	{

		in_howManyTimes++;
		// For example, counts 1 and 2 start new drifts right away, while the third resets the
		// count to 0 and hands control to Update's sink.
		if(in_howManyTimes == 3)
		{
			in_howManyTimes = 0;
			in_DirectionUD = (int)CuttlefishDirection.en_DirectionU;
		}
		else
		{
			in_DirectionUD = (int)CuttlefishDirection.en_DirectionM;
			in_DirectionLR = RandomDirectionLR();
			cuttleMove();
		}


		Debug.Log("onFinished");
	}

}
