/*
 * Builds a horizontal row of twenty fish slots when the scene wakes, and stores per-slot objects
 * in static lists that other scripts read by index. Awake first has PublicDateClass.getHookFish
 * respawn the saved hooked fish. It then gives each slot a frozen fish image and a label, and
 * shows a shadow sprite where the stored count is zero. It depends on PublicDateClass.Awake having
 * already filled fishAmountDic and HookFishesArray, and on prefabList holding at least twenty
 * prefabs. Start schedules a one-off check 0.2 s later that may start the ScrollViewMoveAction
 * slide.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class InitScrollView : MonoBehaviour 
{
	//初始化界面的Prefab
	public GameObject prefabItem;
	//滑动条
	public GameObject ScrollPanel;
	//鱼影集合的图片
	public UIAtlas fish_shadow_Atlas;
	//鱼影图片集
	public static UIAtlas fish_UIAtlas;
	//滑动距离
	public float distans;
	//存放鱼预置体的List
	public List<GameObject> prefabList;
	//存放鱼的Prefab名与其的键值对
	public static Dictionary<string,GameObject> prefabDic;
	//存放放置鱼预置体的容器数组
	public static ArrayList itemSprArray;
	//存放放置鱼的坐标数据的数组
	public static ArrayList item_labelArray;
	//存放鱼预置体的数组
	public static ArrayList item_fishesArray;
	//存放鱼prefab自带的image集合的数组
	public static ArrayList fishPrefab_UIAlasArray;
	//存放鱼自己带的image资源名的数组
	public static ArrayList fishPrefab_NameArray;
	
	
	
	//放置鱼的坐标数据的预置体
	public GameObject prefabLabel;
	//预置体滑动条
	public GameObject scrollView;

	void Awake()
	{
		
		fish_UIAtlas = fish_shadow_Atlas;
		itemSprArray = new ArrayList();
		item_labelArray = new ArrayList();
		item_fishesArray = new ArrayList();
		fishPrefab_UIAlasArray = new ArrayList();
		item_fishesArray = new ArrayList();
		fishPrefab_NameArray = new ArrayList();
		prefabDic = new Dictionary<string, GameObject>();
		
		PublicDateClass.getHookFish(prefabList,GameObject.Find("Container-fishs"));
		
		for(int i = 0 ; i < 20 ; i ++)
		{
			
			GameObject curItemObject = NGUITools.AddChild(gameObject,prefabItem);
			int curTag = i+1;
			curItemObject.name = "item" + curTag;
			curItemObject.tag = curTag.ToString();
			// Slot i sits distans*i to the right of and 33 below the prefab's own position; for
			// example, i=3 with distans 300 lands 900 to the right, named item4 with tag "4".
			curItemObject.transform.localPosition = new Vector3(curItemObject.transform.localPosition.x + distans * i,curItemObject.transform.localPosition.y - 33,curItemObject.transform.localPosition.z);
			prefabDic.Add(curItemObject.name,prefabList[i]);
			Dictionary<string,int> tempFishDic = PublicDateClass.fishAmountDic;
			GameObject curFish  = NGUITools.AddChild(curItemObject,prefabList[i]);
			curFish.name = "fish";
			curFish.tag = curTag.ToString();
			curFish.transform.localScale = new Vector3(.8f,.8f,.8f);
			
			curFish.transform.localPosition = new Vector3(-12,0,0);
			UISprite curSprite =  curFish.GetComponent<UISprite>();
			curSprite.depth = -1;
			
			UISpriteAnimation curAnmaAtion = curFish.GetComponent<UISpriteAnimation>();
			curAnmaAtion.framesPerSecond = 0;
			
			item_fishesArray.Add(curFish);
			curFish.AddComponent<Hook_fishSymble>();
			//将旧动画鱼纹理图集放到数组中去存储
			UISprite curUISprite = curFish.GetComponent<UISprite>();
			// Recorded before the shadow swap below so that Hook_fishSymble.changeAtlasSpirteAtlas
			// can restore the real sprite; the list index i equals the tag minus one.
			fishPrefab_UIAlasArray.Add(curUISprite.atlas);
			fishPrefab_NameArray.Add(curUISprite.spriteName);
			
			//如果某个点鱼数为０，就成为鱼影
			if(tempFishDic[curItemObject.name] < 1)
			{

				// A slot whose fishAmountDic count is below one shows the shadow sprite named
				// "s_10_fish_" plus its number, such as s_10_fish_4 for item4, the same naming
				// Hook_fishSymble uses.
				curUISprite.atlas = fish_shadow_Atlas;
				curUISprite.spriteName = "s_10_fish_" + (i+1);
				
				
			}
			
			
			GameObject curLabelObject = NGUITools.AddChild(curItemObject,prefabLabel);
			curLabelObject.transform.localPosition = new Vector3(-9,-80f,0.0f);

			curLabelObject.tag = curItemObject.tag;
			//保存Label
			item_labelArray.Add(curLabelObject);
			//保存对应的容器
			itemSprArray.Add(curItemObject);
			
		}
		
		
		
	}

	// Use this for initialization
	void Start () 
	{


		Invoke("fromCalviDex",0.2f);
	}
	/// <summary>
	/// Resets the "Jun" preference to "False" before starting the slide, so the slide runs once per
	/// setting of that flag rather than on every load.
	/// </summary>
	void fromCalviDex()
	{
		if(PlayerPrefs.GetString("Jun","False") == "Ture")
		{
			PlayerPrefs.SetString("Jun","False");
			scrollView.GetComponent<ScrollViewMoveAction>().BeginMoveAction();

		
		}
	}
	// Update is called once per frame
	void Update () 
	{
	   
	

	
	}
}
