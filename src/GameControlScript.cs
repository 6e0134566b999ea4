/*
 * Runs the pattern rounds. initQuestion lays out a row of animal copies that follows the Level's
 * repeating pattern, hides one of them behind a question sprite, and places three answer options
 * in shuffled slots, one flagged as the answer. showQuesByStep reveals one row animal per second,
 * then the options and their bubbles. A correct click reaches AnswerCorrect, which fills the gap,
 * removes the options and sends the row away through AnimalScript.MoveAway. Each animal that
 * leaves calls DestroyOneQuestion, and when none remain the next round starts; after three rounds
 * level 0 is loaded.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameControlScript : MonoBehaviour {

	/// <summary>
	/// Level selects the pattern; only values 1 to 6 fill the lists that the code after the switch
	/// indexes.
	/// </summary>
	public int Level = 0;

	/// <summary>
	/// Prefabs each round draws from. The code fetches AnimalScript, UISprite and UISpriteAnimation
	/// from their copies.
	/// </summary>
	public GameObject animal1;
	public GameObject animal2;
	public GameObject animal3;
	public GameObject animal4;
	public GameObject animal5;
	public GameObject animal6;

    public GameObject homeBtn;
	
	/// <summary>
	/// Bubble1 to Bubble3 are bound to AnswerList entries 0, 1 and 2, both for the click effect and
	/// for their position on screen.
	/// </summary>
	GameObject Bubble1;
	GameObject Bubble2;
	GameObject Bubble3;

	GameObject PanleObj;
	GameObject QuesSpr;

	private GameObject AnswerSpr;

	/// <summary>
	/// questionObjList holds the row in placement order, so an index into it is also an index into
	/// ansList. AnswerList holds the options as first animal, second animal, third, so pattern
	/// numbers 1, 2 and 3 map to indices 0, 1 and 2.
	/// </summary>
	private List<GameObject> questionObjList;
	private List<GameObject> AnswerList;

	/// <summary>
	/// questionInScreen counts row animals not yet destroyed; showStep is the next row index to
	/// reveal.
	/// </summary>
	private int questionInScreen = 0;
	private int showStep = 0;

	/// <summary>
	/// Decremented before each round, so starting at 4 gives rounds at 3, 2 and 1 before it reaches
	/// 0.
	/// </summary>
	private int nowIndex = 4;

	// Use this for initialization
	void Awake () {
		PanleObj = GameObject.Find("Panel");
		QuesSpr = GameObject.Find("QuesSprite");
		questionObjList = new List<GameObject>();
		AnswerList = new List<GameObject>();

		Bubble1 = GameObject.Find("Bubble1");
		Bubble2 = GameObject.Find("Bubble2");
		Bubble3 = GameObject.Find("Bubble3");
	}

	// Use this for initialization
	void Start () {
		initQuestion();

        UIEventListener.Get(homeBtn).onClick = GotoHomeAction;
	}

    void GotoHomeAction(GameObject _object)
    {
        Application.LoadLevel(0);
    }

	// Update is called once per frame
	void Update () {
		
	}

	//产生新问题
	void initQuestion()
	{
		nowIndex--;
		// At 0 the session ends: a random int from 1 to 19 (Random.Range excludes the int max)
		// goes to PublicDateClass and level 0 loads.
		if (nowIndex == 0)
		{
			PublicDateClass.setNewLabelAmount(Random.Range(1,20));
			Application.LoadLevel(0);
			return;
		}
		//初始化动物列表

		List<GameObject> AnimalList = new List<GameObject>();
		AnimalList.Add(animal1);
		AnimalList.Add(animal2);
		AnimalList.Add(animal3);
		AnimalList.Add(animal4);
		AnimalList.Add(animal5);
		AnimalList.Add(animal6);


		// Clear drops only references; the previous row's objects are destroyed by AnimalScript as
		// they leave.
		questionObjList.Clear();
		
		showStep = 0;


		// QuesSpr stays hidden until the reveal reaches the hidden slot.
		QuesSpr.GetComponent<UISprite>().enabled = false;
		// For each row position, the 1-based option that matches the animal there.
		List<int> ansList = new List<int>();

		switch (Level)
		{
//AB式（1-1）
		case 1:
			// Case 1 alternates two animals. The body places two and advances i inside, so i runs
			// 0,1 then 2,3 then 4,5: six animals 300 apart from x −750 to 750, with ansList
			// 1,2,1,2,1,2.
			for(int i=0; i < 6; i++)
				ansList.Add(i % 2 + 1);
			int iAni1 = Random.Range(0, AnimalList.Count);
			GameObject iAni1Ob = AnimalList[iAni1];
			AnimalList.RemoveAt(iAni1);

			int iAni2 = Random.Range(0, AnimalList.Count);
			GameObject iAni2Ob = AnimalList[iAni2];
			AnimalList.RemoveAt(iAni2);

			for (int i=0; i < 5; i++)
			{
				GameObject tmpOb = NGUITools.AddChild(PanleObj, iAni1Ob);
				tmpOb.transform.localPosition = new Vector3(-750 + i * 300, 250, 0f);
				questionObjList.Add(tmpOb);
				i++;
				GameObject tmpOb2 = NGUITools.AddChild(PanleObj, iAni2Ob);
				tmpOb2.transform.localPosition = new Vector3(-750 + i * 300, 250, 0f);
				questionObjList.Add(tmpOb2);
			}

			//选项随机加入1、2
			int iAni3 = Random.Range(0, AnimalList.Count);
			GameObject iAni3Ob = AnimalList[iAni3];


			GameObject ansOb1 = NGUITools.AddChild(PanleObj, iAni1Ob);
			GameObject ansOb2 = NGUITools.AddChild(PanleObj, iAni2Ob);

			GameObject ansOb3 = NGUITools.AddChild(PanleObj, iAni3Ob);

			ansOb1.GetComponent<AnimalScript>().closeTouch = false;
			ansOb2.GetComponent<AnimalScript>().closeTouch = false;
			ansOb3.GetComponent<AnimalScript>().closeTouch = false;

			List<GameObject> randomArray1 = new List<GameObject>();
			randomArray1.Add(ansOb1);
			randomArray1.Add(ansOb2);
			randomArray1.Add(ansOb3);

			// Each pass moves a random remaining option into slot i, giving x −325, 0 and 325 at y
			// −130 in random order, while AnswerList keeps the fixed order.
			for (int i=0; i < 3; i++)
			{
				int randTmp = Random.Range(0, randomArray1.Count);

				randomArray1[randTmp].transform.localPosition = new Vector3((i-1) * 325, -130f, 0f);
				randomArray1.RemoveAt(randTmp);
			}

			AnswerList.Clear();
			AnswerList.Add(ansOb1);
			AnswerList.Add(ansOb2);
			AnswerList.Add(ansOb3);

			questionInScreen = 6;
			break;

//ABB式（1-2）
		case 2:
			// Case 2 cycles three animals with ansList 1,2,3,1,2,3; all three become options, so
			// there is no distractor.
			for(int i=0; i < 6; i++)
				ansList.Add(i % 3 + 1);
			int iAni4 = Random.Range(0, AnimalList.Count);
			GameObject iAni4Ob = AnimalList[iAni4];
			AnimalList.RemoveAt(iAni4);

			int iAni5 = Random.Range(0, AnimalList.Count);
			GameObject iAni5Ob = AnimalList[iAni5];
			AnimalList.RemoveAt(iAni5);

			int iAni6 = Random.Range(0, AnimalList.Count);
			GameObject iAni6Ob = AnimalList[iAni6];
			AnimalList.RemoveAt(iAni6);

			// The body places three and advances i twice inside, so i runs 0–2 then 3–5.
			for (int i=0; i < 4; i++)
			{
				GameObject tmpOb = NGUITools.AddChild(PanleObj, iAni4Ob);
				tmpOb.transform.localPosition = new Vector3(-750 + i * 300, 250, 0f);
				questionObjList.Add(tmpOb);
				i++;
				GameObject tmpOb2 = NGUITools.AddChild(PanleObj, iAni5Ob);
				tmpOb2.transform.localPosition = new Vector3(-750 + i * 300, 250, 0f);
				questionObjList.Add(tmpOb2);
				i++;
				GameObject tmpOb3 = NGUITools.AddChild(PanleObj, iAni6Ob);
				tmpOb3.transform.localPosition = new Vector3(-750 + i * 300, 250, 0f);
				questionObjList.Add(tmpOb3);
			}

			//选项随机加入1、2、3
			GameObject ansOb4 = NGUITools.AddChild(PanleObj, iAni4Ob);
			GameObject ansOb5 = NGUITools.AddChild(PanleObj, iAni5Ob);
			GameObject ansOb6 = NGUITools.AddChild(PanleObj, iAni6Ob);

			ansOb4.GetComponent<AnimalScript>().closeTouch = false;
			ansOb5.GetComponent<AnimalScript>().closeTouch = false;
			ansOb6.GetComponent<AnimalScript>().closeTouch = false;

			List<GameObject> randomArray2 = new List<GameObject>();
			randomArray2.Add(ansOb4);
			randomArray2.Add(ansOb5);
			randomArray2.Add(ansOb6);

			for (int i=0; i < 3; i++)
			{
				int randTmp = Random.Range(0, randomArray2.Count);

				randomArray2[randTmp].transform.localPosition = new Vector3((i-1) * 325, -130f, 0f);
				randomArray2.RemoveAt(randTmp);
			}

			AnswerList.Clear();
			AnswerList.Add(ansOb4);
			AnswerList.Add(ansOb5);
			AnswerList.Add(ansOb6);

			questionInScreen = 6;
			break;

//AAB式（1-3）
		case 3:
			// Case 3 is A, A, B twice: ansList 1,1,2,1,1,2, with i running 0–2 then 3–5.
			for(int i=0; i < 6; i++)
			{
				if (i % 3 == 2)
				ansList.Add(2);
				else
					ansList.Add(1);
			}
			int iAni7 = Random.Range(0, AnimalList.Count);
			GameObject iAni7Ob = AnimalList[iAni7];
			AnimalList.RemoveAt(iAni7);

			int iAni8 = Random.Range(0, AnimalList.Count);
			GameObject iAni8Ob = AnimalList[iAni8];
			AnimalList.RemoveAt(iAni8);

			for (int i=0; i < 5; i++)
			{
				GameObject tmpOb = NGUITools.AddChild(PanleObj, iAni7Ob);
				tmpOb.transform.localPosition = new Vector3(-750 + i * 300, 250, 0f);
				questionObjList.Add(tmpOb);
				i++;
				GameObject tmpOb2 = NGUITools.AddChild(PanleObj, iAni7Ob);
				tmpOb2.transform.localPosition = new Vector3(-750 + i * 300, 250, 0f);
				questionObjList.Add(tmpOb2);
				i++;
				GameObject tmpOb3 = NGUITools.AddChild(PanleObj, iAni8Ob);
				tmpOb3.transform.localPosition = new Vector3(-750 + i * 300, 250, 0f);
				questionObjList.Add(tmpOb3);
			}

			//选项随机加入1、1、2
			int iAni9 = Random.Range(0, AnimalList.Count);
			GameObject iAni9Ob = AnimalList[iAni9];


			GameObject ansOb7 = NGUITools.AddChild(PanleObj, iAni7Ob);
			GameObject ansOb8 = NGUITools.AddChild(PanleObj, iAni8Ob);

			GameObject ansOb9 = NGUITools.AddChild(PanleObj, iAni9Ob);

			ansOb7.GetComponent<AnimalScript>().closeTouch = false;
			ansOb8.GetComponent<AnimalScript>().closeTouch = false;
			ansOb9.GetComponent<AnimalScript>().closeTouch = false;

			List<GameObject> randomArray3 = new List<GameObject>();
			randomArray3.Add(ansOb7);
			randomArray3.Add(ansOb8);
			randomArray3.Add(ansOb9);

			for (int i=0; i < 3; i++)
			{
				int randTmp = Random.Range(0, randomArray3.Count);

				randomArray3[randTmp].transform.localPosition = new Vector3((i-1) * 325, -130f, 0f);
				randomArray3.RemoveAt(randTmp);
			}

			AnswerList.Clear();
			AnswerList.Add(ansOb7);
			AnswerList.Add(ansOb8);
			AnswerList.Add(ansOb9);

			questionInScreen = 6;
			break;

//ABA式（1-4）
		case 4:
			// Case 4 is A, B, B twice: ansList 1,2,2,1,2,2, matching the placement below.
			for(int i=0; i < 6; i++)
			{
				if (i % 3 == 0)
					ansList.Add(1);
				else
					ansList.Add(2);
			}
			int iAni4a = Random.Range(0, AnimalList.Count);
			GameObject iAni4aOb = AnimalList[iAni4a];
			AnimalList.RemoveAt(iAni4a);

			int iAni4b = Random.Range(0, AnimalList.Count);
			GameObject iAni4bOb = AnimalList[iAni4b];
			AnimalList.RemoveAt(iAni4b);

			for (int i=0; i < 5; i++)
			{
				GameObject tmpOb = NGUITools.AddChild(PanleObj, iAni4aOb);
				tmpOb.transform.localPosition = new Vector3(-750 + i * 300, 250, 0f);
				questionObjList.Add(tmpOb);
				i++;
				GameObject tmpOb2 = NGUITools.AddChild(PanleObj, iAni4bOb);
				tmpOb2.transform.localPosition = new Vector3(-750 + i * 300, 250, 0f);
				questionObjList.Add(tmpOb2);
				i++;
				GameObject tmpOb3 = NGUITools.AddChild(PanleObj, iAni4bOb);
				tmpOb3.transform.localPosition = new Vector3(-750 + i * 300, 250, 0f);
				questionObjList.Add(tmpOb3);
			}

			//选项随机加入1、1、2
			int iAni4c = Random.Range(0, AnimalList.Count);
			GameObject iAni4cOb = AnimalList[iAni4c];


			GameObject ansOb10 = NGUITools.AddChild(PanleObj, iAni4aOb);
			GameObject ansOb11 = NGUITools.AddChild(PanleObj, iAni4bOb);

			GameObject ansOb12 = NGUITools.AddChild(PanleObj, iAni4cOb);

			ansOb10.GetComponent<AnimalScript>().closeTouch = false;
			ansOb11.GetComponent<AnimalScript>().closeTouch = false;
			ansOb12.GetComponent<AnimalScript>().closeTouch = false;

			List<GameObject> randomArray4 = new List<GameObject>();
			randomArray4.Add(ansOb10);
			randomArray4.Add(ansOb11);
			randomArray4.Add(ansOb12);

			for (int i=0; i < 3; i++)
			{
				int randTmp = Random.Range(0, randomArray4.Count);

				randomArray4[randTmp].transform.localPosition = new Vector3((i-1) * 325, -130f, 0f);
				randomArray4.RemoveAt(randTmp);
			}

			AnswerList.Clear();
			AnswerList.Add(ansOb10);
			AnswerList.Add(ansOb11);
			AnswerList.Add(ansOb12);

			questionInScreen = 6;
			break;

//ABBA式（1-5）
		case 5:
			// Case 5 fills nine positions A BBB A BB A B, and ansList lists them in the same
			// order.
			ansList.Add(1);
			ansList.Add(2);
			ansList.Add(2);
			ansList.Add(2);
			ansList.Add(1);
			ansList.Add(2);
			ansList.Add(2);
			ansList.Add(1);
			ansList.Add(2);
			int iAni5a = Random.Range(0, AnimalList.Count);
			GameObject iAni5aOb = AnimalList[iAni5a];
			AnimalList.RemoveAt(iAni5a);

			int iAni5b = Random.Range(0, AnimalList.Count);
			GameObject iAni5bOb = AnimalList[iAni5b];
			AnimalList.RemoveAt(iAni5b);

			// bRunLength shrinks after each A, so the runs of B are 3, 2 and 1. i advances inside
			// the inner loop and again in the for, which puts A at 0, 4 and 7 and ends at 9.
			int bRunLength = 3;
			for (int i=0; i < 9; i++)
			{
				// heightnum is 0,1,2,3,4,3,2,1,0 for i 0 to 8, so the nine animals form an arch
				// from y 20 to 420, placed 210 apart from x −840 to 840.
				int heightnum = i < 5 ? i:8-i;
				GameObject tmpOb = NGUITools.AddChild(PanleObj, iAni5aOb);
				tmpOb.transform.localPosition = new Vector3(-840 + i * 210, 20 + heightnum * 100, 0f);
				questionObjList.Add(tmpOb);
				for (int j=0; j < bRunLength; j++)
				{
					i++;
					heightnum = i < 5 ? i:8-i;
					GameObject tmpOb2 = NGUITools.AddChild(PanleObj, iAni5bOb);
					tmpOb2.transform.localPosition = new Vector3(-840 + i * 210, 20 + heightnum * 100, 0f);
					questionObjList.Add(tmpOb2);
				}
				bRunLength--;
			}

			//选项随机加入1、1、2
			int iAni5c = Random.Range(0, AnimalList.Count);
			GameObject iAni5cOb = AnimalList[iAni5c];


			GameObject ansOb13 = NGUITools.AddChild(PanleObj, iAni5aOb);
			GameObject ansOb14 = NGUITools.AddChild(PanleObj, iAni5bOb);

			GameObject ansOb15 = NGUITools.AddChild(PanleObj, iAni5cOb);

			ansOb13.GetComponent<AnimalScript>().closeTouch = false;
			ansOb14.GetComponent<AnimalScript>().closeTouch = false;
			ansOb15.GetComponent<AnimalScript>().closeTouch = false;

			List<GameObject> randomArray5 = new List<GameObject>();
			randomArray5.Add(ansOb13);
			randomArray5.Add(ansOb14);
			randomArray5.Add(ansOb15);

			for (int i=0; i < 3; i++)
			{
				int randTmp = Random.Range(0, randomArray5.Count);

				randomArray5[randTmp].transform.localPosition = new Vector3((i-1) * 325, -130f, 0f);
				randomArray5.RemoveAt(randTmp);
			}

			AnswerList.Clear();
			AnswerList.Add(ansOb13);
			AnswerList.Add(ansOb14);
			AnswerList.Add(ansOb15);

			questionInScreen = 9;
			break;

//AABB式（1-6）
		case 6:
			ansList.Add(1);
			ansList.Add(1);
			ansList.Add(1);
			ansList.Add(2);
			ansList.Add(1);
			ansList.Add(1);
			ansList.Add(2);
			ansList.Add(1);
			ansList.Add(2);
			int iAni6a = Random.Range(0, AnimalList.Count);
			GameObject iAni6aOb = AnimalList[iAni6a];
			AnimalList.RemoveAt(iAni6a);

			int iAni6b = Random.Range(0, AnimalList.Count);
			GameObject iAni6bOb = AnimalList[iAni6b];
			AnimalList.RemoveAt(iAni6b);

			// Case 6 is AAA B AA B A B: aRunLength shrinks 3, 2, 1, and each run of A is followed
			// by one B at positions 3, 6 and 8.
			int aRunLength = 3;
			for (int i=0; i < 9; i++)
			{
				int heightnum = i < 5 ? i:8-i;
				for (int j=0; j < aRunLength; j++)
				{
					// Recomputed for each copy because the inner loop advances i.
					heightnum = i < 5 ? i:8-i;
					GameObject tmpOb = NGUITools.AddChild(PanleObj, iAni6aOb);
					tmpOb.transform.localPosition = new Vector3(-840 + i * 210, 20 + heightnum * 100, 0f);
					questionObjList.Add(tmpOb);
					i++;
				}
				aRunLength--;
				heightnum = i < 5 ? i:8-i;
				GameObject tmpOb2 = NGUITools.AddChild(PanleObj, iAni6bOb);
				tmpOb2.transform.localPosition = new Vector3(-840 + i * 210, 20 + heightnum * 100, 0f);
				questionObjList.Add(tmpOb2);
			}

			//选项随机加入1、1、2
			int iAni6c = Random.Range(0, AnimalList.Count);
			GameObject iAni6cOb = AnimalList[iAni6c];


			GameObject ansOb16 = NGUITools.AddChild(PanleObj, iAni6aOb);
			GameObject ansOb17 = NGUITools.AddChild(PanleObj, iAni6bOb);

			GameObject ansOb18 = NGUITools.AddChild(PanleObj, iAni6cOb);

			ansOb16.GetComponent<AnimalScript>().closeTouch = false;
			ansOb17.GetComponent<AnimalScript>().closeTouch = false;
			ansOb18.GetComponent<AnimalScript>().closeTouch = false;

			List<GameObject> randomArray6 = new List<GameObject>();
			randomArray6.Add(ansOb16);
			randomArray6.Add(ansOb17);
			randomArray6.Add(ansOb18);

			for (int i=0; i < 3; i++)
			{
				int randTmp = Random.Range(0, randomArray6.Count);

				randomArray6[randTmp].transform.localPosition = new Vector3((i-1) * 325, -130f, 0f);
				randomArray6.RemoveAt(randTmp);
			}

			AnswerList.Clear();
			AnswerList.Add(ansOb16);
			AnswerList.Add(ansOb17);
			AnswerList.Add(ansOb18);

			questionInScreen = 9;
			break;

		default:
			break;
		}

		//随机选出一个问题加入答案列表
		int randNum = Random.Range(0,questionObjList.Count);

		QuesSpr.transform.localPosition = questionObjList[randNum].transform.localPosition;
		AnswerSpr = questionObjList[randNum];
		AnswerSpr.transform.localPosition = new Vector3(2000, 100, 0);

		
		// The hidden animal's pattern number selects the matching option. For example, in case 4
		// with randNum 2, ansList[2] is 2, so AnswerList[1], the B copy, becomes the answer.
		AnswerList[ansList[randNum]-1].GetComponent<AnimalScript>().isAnswer = true;

		for (int i=0; i < AnswerList.Count; i++)
		{
			// Random.Range(-3,4) yields −3 to 3, with 0 turned into 1. iTween RotateBy takes z in
			// full turns, so each option spins one to three turns per 5 s in either direction,
			// looping.
			int randCol = Random.Range(-3,4);
			randCol = randCol == 0 ? 1:randCol;
			iTween.RotateBy(AnswerList[i],iTween.Hash("z",randCol, "time",5.0f, "looptype",iTween.LoopType.loop, "easetype",iTween.EaseType.linear));
		}
		

		// Needs three options here, which every case from 1 to 6 supplies.
		AnswerList[0].GetComponent<AnimalScript>().HoldBubble = Bubble1;
		AnswerList[1].GetComponent<AnimalScript>().HoldBubble = Bubble2;
		AnswerList[2].GetComponent<AnimalScript>().HoldBubble = Bubble3;

		// The reveal starts after 1 s and repeats every 1 s.
		InvokeRepeating("showQuesByStep", 1, 1);
	}

	void showQuesByStep()
	{
		// After the last row animal, the options are shown and each bubble moves onto its option.
		// CancelInvoke stops every Invoke on this component, including the repeat calling this
		// method.
		if (showStep == questionObjList.Count)
		{
			CancelInvoke();

			for (int i=0; i < AnswerList.Count; i++)
			{
				AnswerList[i].GetComponent<UISprite>().enabled = true;
			}


			Bubble1.transform.localPosition = AnswerList[0].transform.localPosition;
			Bubble2.transform.localPosition = AnswerList[1].transform.localPosition;
			Bubble3.transform.localPosition = AnswerList[2].transform.localPosition;
		}
		else
		{
			questionObjList[showStep].GetComponent<UISprite>().enabled = true;

			// The parked answer stays off screen, so QuesSpr is shown in its slot instead.
			if (questionObjList[showStep].transform.localPosition.x == 2000)
			{
				QuesSpr.GetComponent<UISprite>().enabled = true;
			}
		}

		showStep++;
	}

	public void AnswerCorrect()
	{
		// The hidden animal returns to the slot QuesSpr held, and QuesSpr and the bubbles park at
		// x 2000.
		AnswerSpr.transform.localPosition = QuesSpr.transform.localPosition;
		QuesSpr.transform.localPosition = new Vector3(2000, 1, 0);

		Bubble1.transform.localPosition = new Vector3(2000, 1, 0);
		Bubble2.transform.localPosition = new Vector3(2000, 1, 0);
		Bubble3.transform.localPosition = new Vector3(2000, 1, 0);

		for (int i=0; i < AnswerList.Count; i++)
		{
			Destroy(AnswerList[i]);
		}

		// Row animals loop their sprite animation for 1.5 s before AnimalsMoveAway sends each one
		// along its tag's path.
		for (int i=0; i < questionObjList.Count; i++)
		{
			questionObjList[i].GetComponent<UISpriteAnimation>().loop = true;
			questionObjList[i].GetComponent<UISpriteAnimation>().Play();
		}

		Invoke("AnimalsMoveAway", 1.5f);
	}

	void AnimalsMoveAway()
	{
		for (int i=0; i < questionObjList.Count; i++)
		{
			questionObjList[i].gameObject.GetComponent<AnimalScript>().MoveAway();
		}
	}

	public void DestroyOneQuestion()
	{
		// Called once per departing row animal. questionInScreen starts at the row size (6 or 9),
		// so the last departure starts the next round.
		questionInScreen -- ;
		if (questionInScreen == 0)
		{
			initQuestion();
		}
	}
}
