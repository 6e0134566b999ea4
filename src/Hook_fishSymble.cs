/*
 * Swaps the sprite on its own GameObject between the shared fish-shadow atlas and the fish's
 * original atlas and sprite, both chosen by the GameObject's numeric tag.
 */
using UnityEngine;

public class Hook_fishSymble : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}


	//改变当前图片的Atlas Sprite图集
	public void changeAtlasSpirteShadow()
	{
		UISprite curSprite = this.transform.GetComponent<UISprite>();
		
		curSprite.atlas = InitScrollView.fish_UIAtlas;
		curSprite.spriteName = "s_10_fish_" + this.transform.tag;
	}
	//改变当前图片自己带有的Atlas Sprite图集
	public void changeAtlasSpirteAtlas()
	{
		UISprite curSprite = this.transform.GetComponent<UISprite>();
		// Tag minus one indexes the arrays that InitScrollView.Awake filled in slot order, so tag
		// "4" restores the fourth recorded atlas and sprite name.
		int index = int.Parse(this.transform.tag)-1;
		
		curSprite.atlas = InitScrollView.fishPrefab_UIAlasArray[index] as UIAtlas;
		curSprite.spriteName =  InitScrollView.fishPrefab_NameArray[index] as string;
	}
}
