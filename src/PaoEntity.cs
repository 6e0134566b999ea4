using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// A bubble that spawns fishCount copies of one creature prefab and grows while under 2.4 scale.
/// </summary>
public class PaoEntity : MonoBehaviour {

	public List<GameObject> fishList;
	public int fishCount;
	public GameObject prefab_zifish;
	public GameObject prefab_zhangfish;
	public GameObject prefab_haidan;
    public tk2dSpriteAnimator _tk2dPaopao;
	public enum FishType{ZHANGYU, ZIYU, HAIDAN};

	public FishType currentfishType = FishType.ZIYU;//default type is ziyu 


	public void init(int _fishCount)
	{
		UnityEngine.Debug.Log (">>>>>>>>>>>>>>>>>init>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>");
		// The list is replaced, so calling init again drops references to fish spawned earlier.
		fishList = new List<GameObject>();
		SetFishCount(_fishCount);

		DoGenerateFish();
		UnityEngine.Debug.Log ("PaoEntity init success!");
    }

	// Use this for initialization
	void Aweak () {
	
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	bool growing;

	// Hiding the bubble ends a step before it clears the flag, so growth starts afresh here.
	void OnEnable () {
		growing = false;
	}

	// Update is called once per frame
	void Update () {
		// One growth step at a time: the next starts only when the last has added its 0.01.
		if (transform.localScale.x < 2.4f && !growing) {
			growing = true;
			StartCoroutine (DaylyUpdate(gameObject));
		}
	}

	IEnumerator DaylyUpdate(GameObject _obj) {
		float delayTime = 3.0f;
		while ( delayTime > 0)
		{
			yield  return 0;
			delayTime -= Time.deltaTime;
		}
		gameObject.transform.localScale += new Vector3(0.01f,0.01f,0);
		growing = false;
	}

	public void SetFishCount(int _fishCount)
	{
		fishCount = _fishCount;
	}

	public int GetFishCount()
	{
		return fishCount;
	}
	//设置鱼的类型
	public void SetFishType(int type){
		if (type == 0) {
			this.currentfishType = FishType.ZHANGYU;
		}else if(type == 1){
			this.currentfishType = FishType.ZIYU;
		}else if(type == 2){
			this.currentfishType = FishType.HAIDAN;
		}
	}
	//生成鱼
	public void DoGenerateFish()
	{
		if (currentfishType == FishType.ZIYU) {
			DoGenerateFish(prefab_zifish);
		}else if(currentfishType == FishType.ZHANGYU){
			DoGenerateFish(prefab_zhangfish);
		}else if(currentfishType == FishType.HAIDAN){
			DoGenerateFish(prefab_haidan);
		}
	}

	/// <summary>
	/// // 生成鱼
	/// </summary>
	/// <param name="prefab_obj">Prefab object.</param>
	private void DoGenerateFish(GameObject prefab_obj)
	{
		// Every fish needs a NormalFish component on the prefab or the lookup below returns null.
		for (int i = 0; i < fishCount; i++)
		{
			GameObject fish = Instantiate(prefab_obj) as GameObject;
			fish.transform.parent = this.gameObject.transform;
			fish.transform.localScale = new Vector3(0.2f,0.2f,0);
			fish.transform.localPosition = new Vector3(-977f,-733,0);
			fishList.Add(fish);
			
			NormalFish component = fish.GetComponent<NormalFish>();
			component.setPahtWithTag(i);
		}
		Debug.Log("DoGenerateFish finished!");
	}
	//开始动画
	public void PlayUndoneAnimation()
	{
		// Requires a child named "s2_pao_Sprite" with a tk2dSpriteAnimator.
		_tk2dPaopao = transform.FindChild("s2_pao_Sprite").GetComponent<tk2dSpriteAnimator>();
		_tk2dPaopao.Play();
		Debug.Log("PlayUndoneAnimation fnished ");
	}
	
	public void HiddenAllFish()
	{
		// Uses fishCount, so fishList must hold at least that many entries.
		for(int i=0; i<fishCount;i++)
		{
			fishList[i].SetActive(false);
		}
	}
	
}
