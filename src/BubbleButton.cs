/*
 * Turns a press on this object into a scene load or a native Android call, chosen by the
 * inspector-set in_ButtonTag.
 */
using UnityEngine;

public class BubbleButton : MonoBehaviour {

	public int in_ButtonTag;

	// Use this for initialization
	void Start () {

		// NGUI's onPress fires on both press and release, so the callback acts only when the flag
		// is true.
		UIEventListener.Get(gameObject).onPress = bubbleButtonCallBack;
	
	}

	void bubbleButtonCallBack(GameObject obj, bool bo_TempPressDown)
	{
		if(bo_TempPressDown)
		{
			// Tags 0 to 3 load build indices 1 to 4. Tags not listed do nothing.
			switch(in_ButtonTag)
			{
			case 0:
				Debug.Log("0");
				Application.LoadLevel(1);
				break;
			case 1:
				Debug.Log("1");
				Application.LoadLevel(2);
				break;
			case 2:
				Debug.Log("2");
				Application.LoadLevel(3);
				break;
			case 3:
				Debug.Log("3");
				Application.LoadLevel(4);
				break;
			case 4:
				Application.LoadLevel("parentCenter");
				break;
			case 5:
				Application.LoadLevel(5);
				break;

			case 6:
				Application.LoadLevel(7);
				break;

			case 10:
			
				// Calls a static Java method through the Android bridge.
				AndroidJavaClass jc = new AndroidJavaClass("com.ixmero.seaperceive1.UnityPlayerNativeActivity");
				jc.CallStatic("sendMSG_ShowMoreApp");
				break;
			}
		}
	}
}
