/*
 * Keeps the fishing scene's saved state in PlayerPrefs. Awake bumps a random label counter,
 * decides from the stored timestamp whether the fish have died, and loads the twenty per-item
 * counts into fishAmountDic. InitScrollView then calls getHookFish to respawn the saved hooked
 * fish. OnDisable writes the live hooked fish, the counts and the current time back, so the next
 * Awake measures elapsed time from the moment the scene was left.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

public class PublicDateClass : MonoBehaviour 
{
	public GameObject button;

	
	//键值对拼音和图片张数
	public static Dictionary<string,int> fishAmountDic;
	public static string LabelString = "Label";
	public static string StoreHookFishAmount = "HFAmount";
	
	public static ArrayList HookFishesArray;
	public string StoreYear = "year";
	public string StoreDay = "day";
	public string StoreMonth = "month";
	public string StoreHour = "hour";
	public string StoreMinute = "minute";


	
	
	
	public string itemString;
	
	/// <summary>
	/// Set by judgeFishesDie; when true, getHookFish marks every respawned fish as dead instead of
	/// keeping it.
	/// </summary>
	public static bool isDie ;
	
	//保存从当前预置体里面获得的鱼数据
	public static ArrayList HookFishDateArray;


	/// <summary>
	/// Key prefixes suffixed with a fish index 0..n-1, holding the prefab index, the "x,y" local
	/// position and the Y angle.
	/// </summary>
	public static string FishDatePrefab = "FDP";
	public static string FishDateLocalPostion = "FDLP";
	public static string FishDateAngle = "FDA";
	//保存烟雾的传染字段
	public static GameObject DieCircle;
	public GameObject GetDieCircle;
	
	//如果小进入系统时间减去本身预定义的时间就让鱼死
	public float DistanceTime;
	

	void Awake()
	{
		DieCircle = GetDieCircle;
		isDie = false;
		//当这个Scene01开启的时候随机一个几个Key的个数进行加1；
		PublicDateClass.setNewLabelAmount(Random.Range(1,21));
		

		judgeFishesDie();
		//获得当前保存鱼的个数
		if(!PlayerPrefs.HasKey(StoreHookFishAmount))
		{
			PlayerPrefs.SetInt(StoreHookFishAmount,0);
		}
		fishAmountDic = new Dictionary<string, int>();
		//存储钩了的鱼的容器
		HookFishesArray = new ArrayList();
		//存储通过预置体获得的鱼的数据
		HookFishDateArray = new ArrayList();
		//随机出数组的标签的提示

		for(int i = 1 ; i <= 20 ; i ++)
		{
			// Read after setNewLabelAmount, so this visit's bump shows here; missing keys read as
			// 0.
			fishAmountDic.Add("item"+i,getStoreString(PublicDateClass.LabelString + i));
		}


	
	

	}
	// Use this for initialization
	void Start () 
	{
		//添加返回上一级菜单场景
		UIEventListener.Get(button).onClick += EnterNextScene;
		
	
	}
	void EnterNextScene(GameObject button)
	{
		
		
		Application.LoadLevel(0);
		
		
	}

	//按照保存的数据，设置其在scrollView的容器中的坐标位置
	public static void getHookFish(List<GameObject> curPrefabList,GameObject parentObject)
	{
	

		// HFAmount is the count that the last OnDisable saved, or 0 on a first run because Awake
		// creates the key.
		int curIndex = PlayerPrefs.GetInt(PublicDateClass.StoreHookFishAmount);
		GameObject curGameObject;

		for(int i = 0; i < curIndex; i++)
		{
			
			int curFishPrefabIndex = PlayerPrefs.GetInt(FishDatePrefab + i);
			
			string curLocalString = PlayerPrefs.GetString(FishDateLocalPostion + i);
			
			string curAngleString = PlayerPrefs.GetString(FishDateAngle + i);
			
			
			// The saved prefab index selects from curPrefabList, and the tag stores that index
			// plus one to match the slot tags "1".."20".
			curGameObject = NGUITools.AddChild(parentObject,curPrefabList[curFishPrefabIndex]);
			// The name is built from HookFishesArray.Count, so that list must already exist; it
			// grows only for living fish.
			curGameObject.name = "fish" + PublicDateClass.HookFishesArray.Count;
			//为inspertor面板添加Tag指向他所在的prefabItem标签
			curGameObject.tag = ( curFishPrefabIndex + 1 ) + "";
			
			UISprite curSprite = curGameObject.GetComponent<UISprite>();

			
			curSprite.depth = 1;
			
			//查看是否有碰撞盒子
			BoxCollider curBoxCollider = curGameObject.GetComponent<BoxCollider>();
			if(!curBoxCollider)
			{
				BoxCollider tempBC = curGameObject.AddComponent<BoxCollider>();
				
				tempBC.center = new Vector3(0.0f,0.0f,0.0f);
				tempBC.size = new Vector3(curSprite.localSize.x,curSprite.localSize.y);
				
				tempBC.isTrigger = true;
				
			}
			else
			{
				curBoxCollider.enabled = true;
				
			}
			//查看是否有刚体
			
			Rigidbody curRigidbody = curGameObject.GetComponent<Rigidbody>();
			if(!curRigidbody)
			{
				curGameObject.AddComponent<Rigidbody>().useGravity = false;
			}
			
			
			//赋值大小和坐标与偏转角度
			
			curGameObject.transform.localPosition = new Vector3(float.Parse(curLocalString.Split(',')[0],CultureInfo.InvariantCulture),float.Parse(curLocalString.Split(',')[1],CultureInfo.InvariantCulture),0f);
			
			int angle = int.Parse(curAngleString);
			curGameObject.transform.localEulerAngles = new Vector3(0,angle,0);
			//动画
			Hook_FishDragLive curDragNew = curGameObject.AddComponent<Hook_FishDragLive>();
			
			curDragNew.isMove = true;
			curDragNew.isFirstDrag = false;
			// Angle 180 sets speed 2 and angle 0 sets speed -2; any other angle keeps
			// Hook_FishDragLive's own speed.
			if(angle == 180)
			{
				curDragNew.speed = 2.0f;
				
				
			}
			if(angle == 0)
			{
				curDragNew.speed = -2.0f;
				
				
			}
			//加载烟雾
			
			if(PublicDateClass.isDie)
			{
				// Dead fish get the smoke prefab and stop moving, and they stay out of
				// HookFishesArray, so the next save stores a count of 0 and they are not
				// respawned.
				GameObject curDieCircle = NGUITools.AddChild(curGameObject,PublicDateClass.DieCircle); 
				curDieCircle.transform.localPosition = new Vector3(5.0f,69.0f,0.0f);
				curGameObject.GetComponent<Hook_FishDragLive>().isMove = false;
				curGameObject.GetComponent<Hook_FishDragLive>().isDie = true;
				
			}
			else
			{
				PublicDateClass.HookFishesArray.Add(curGameObject);
			}

		}

		
		
	}

	/// <summary>
	/// Writes each tracked fish under its list index: the prefab index as tag minus one, the
	/// position as invariant-culture "x,y", and the Y angle as text, matching what getHookFish
	/// parses.
	/// </summary>
	void storeHookFishDate()
	{
		//保存过程中－－上一次打开场景生成的钩上了的鱼
		PlayerPrefs.SetInt(PublicDateClass.StoreHookFishAmount,PublicDateClass.HookFishesArray.Count);
		//将钩了的鱼生成的数据保存起来
		for(int i =0 ; i < PublicDateClass.HookFishesArray.Count ; i ++)
		{
			GameObject curFish = PublicDateClass.HookFishesArray[i] as GameObject;
			
			if(curFish)
			{

				//把所属的Prefab的ID写进数据
				PlayerPrefs.SetInt(PublicDateClass.FishDatePrefab + i,int.Parse(curFish.tag) - 1);
				//获得当前的坐标
				PlayerPrefs.SetString(PublicDateClass.FishDateLocalPostion + i,curFish.transform.localPosition.x.ToString(CultureInfo.InvariantCulture) + ","+ curFish.transform.localPosition.y.ToString(CultureInfo.InvariantCulture));
				//获得当前的偏转的角度
				PlayerPrefs.SetString(PublicDateClass.FishDateAngle + i,curFish.transform.localEulerAngles.y+"");
				
				
				
			}
			
			
			
			
			
		}
		
		
	}
	
	/// <summary>
	/// Approximates time in days as 30*month + day + hour/24 + minute/1440. For example, a stored
	/// 10 March 12:00 gives 100.5 and now 12 March 06:00 gives 102.25; the 1.75 gap kills the fish
	/// if DistanceTime is smaller. A different year sets isDie directly, and with no stored time
	/// the defaults equal now, so the gap is 0.
	/// </summary>
	void judgeFishesDie()
	{

		
		int curNewYear = System.DateTime.Now.Year;
		int curNewMonth = System.DateTime.Now.Month;
		int curNewDay = System.DateTime.Now.Day;
		int curNewHour = System.DateTime.Now.Hour;
		int curNewMinute = System.DateTime.Now.Minute;
		
		//获得当前的年时间
		int curStoreYear = PlayerPrefs.GetInt(StoreYear,curNewYear);
		int curStoreMonth = PlayerPrefs.GetInt(StoreMonth,curNewMonth);
		int curStoreDay = PlayerPrefs.GetInt(StoreDay,curNewDay);
		int curStoreHour = PlayerPrefs.GetInt(StoreHour,curNewHour);
		int curStoreMinute = PlayerPrefs.GetInt(StoreMinute,curNewMinute);
		if(curNewYear == curStoreYear)
		{
			
			//获得当前月
			float curMonth = 30 * curNewMonth + curNewDay + (float)curNewHour/24 + (float)curNewMinute/1440;

			
			//获得上一次月
			float storeMonth = 30 * curStoreMonth + curStoreDay + (float)curStoreHour/24 + (float)curStoreMinute/1440;
			
			if(curMonth - storeMonth > DistanceTime)
			{
				isDie = true;
				
				
			}
			
			
			
			
			
		}
		else
		{
			isDie = true;
			
		}

	}
	//游戏结束后，对显示的指向进行一次重置
	public void resetStoreString()
	{
		
		// Writes fishAmountDic back to Label1..LabelN, so a value that getStoreString capped is
		// saved as 9.
		for(int i = 1; i <= fishAmountDic.Count ; i ++)
		{
			
			PlayerPrefs.SetInt(LabelString + i,fishAmountDic["item"+i]);
			
		}
		
		
	}
	//根据传过来的KeyString获得存储的数据
	public int getStoreString(string curLabelString)
	{
		
		// Missing keys read as 0, and values above 9 come back as 9; a stored 12, for example,
		// returns 9.
		int curValue = PlayerPrefs.GetInt(curLabelString , 0);
		
		
		if(curValue > 9)
		{
			curValue = 9;
			
			
		}
		
		
		
		
		return curValue ;
		
		
	}
	/// <summary>
	/// Adds one to LabelN for the given N from 1 to 20. If that counter is already 9, it retries
	/// with a fresh random index while any counter is still below 9, and it does nothing once none
	/// is below 9.
	/// </summary>
	public static void setNewLabelAmount(int randomIndex)
	{
		
		int maxCount = 10;
		if(PlayerPrefs.GetInt("Label"+randomIndex,0) == maxCount-1)
		{
			bool hasRoom = false;
			for(int i = 1 ; i <= 20 ; i ++)
			{
				if(PlayerPrefs.GetInt("Label"+i,0) < maxCount-1)
				{
					hasRoom = true;
				}
			}
			if(hasRoom)
			{
				PublicDateClass.setNewLabelAmount(Random.Range(1,21));
			}


		}
		else
		{
			if(PlayerPrefs.GetInt("Label"+randomIndex,0) < maxCount )
			{
				
				PlayerPrefs.SetInt(PublicDateClass.LabelString+randomIndex,PlayerPrefs.GetInt(PublicDateClass.LabelString+randomIndex)+1);


			}
		}

		
		
	}
	void OnDisable()
	{
		// The timestamp written below is what judgeFishesDie compares with on the next Awake.
		storeHookFishDate();
		resetStoreString();
		//保存上一次游戏进入的时间
		int curYear = System.DateTime.Now.Year;
		int curMunth = System.DateTime.Now.Month;
		int curDay = System.DateTime.Now.Day;
		int curHour = System.DateTime.Now.Hour;
		int curMinute = System.DateTime.Now.Minute;
		PlayerPrefs.SetInt(StoreYear,curYear);
		PlayerPrefs.SetInt(StoreMonth,curMunth);
		PlayerPrefs.SetInt(StoreDay,curDay);
		PlayerPrefs.SetInt(StoreHour,curHour);
		PlayerPrefs.SetInt(StoreMinute,curMinute);

		
	}
}
