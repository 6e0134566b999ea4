/*
 * Slides the panel left by 124.5 units each frame after BeginMoveAction, moving the clip offset
 * the opposite way so the content scrolls, and stops at x = -6225. Starting from x = 0 that takes
 * 50 frames. The stop then updates the label of the twentieth slot.
 */
using UnityEngine;

public class ScrollViewMoveAction : MonoBehaviour 
{
	private bool isAction ;
	private bool isChange;

	public void BeginMoveAction()
	{
		this.isAction = true;
		this.isChange = true;

	}
	// Use this for initialization
	void Start () 
	{
		isAction = false;
		isChange = false;
		

	
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		//矫正
		if(transform.localPosition.x <= -6225 && isChange)
		{
			// Snapping to exactly -6225, with clipOffset 6225, removes any overshoot left by the
			// last step.
			isChange = false;
			isAction = false;
			transform.localPosition = new Vector3(-6225f,transform.localPosition.y,transform.localPosition.z);
			//设置裁减的面板
			transform.GetComponent<UIPanel>().clipOffset = new Vector2(6225f,0);
			//更改其赢家鱼的大小
			
			GameObject curObject = InitScrollView.item_labelArray[19] as GameObject;
			HookAmountLabel curScript = curObject.GetComponent<HookAmountLabel>();
			curScript.changeAmount(false);
			curScript.changeAmountLabel();

		}

		
	
	
		if(this.isAction)
	    {
		    float curDistance = -124.5f;
			transform.localPosition = new Vector3(transform.localPosition.x + curDistance,transform.localPosition.y,transform.localPosition.z);
			//设置跟着改变其裁剪的数值
			Vector2 curClipOffSet = transform.GetComponent<UIPanel>().clipOffset;
			transform.GetComponent<UIPanel>().clipOffset = new Vector2(curClipOffSet.x - curDistance,curClipOffSet.y);
		}
	}
}
