/*
 * Press handler for three buttons selected by in_ButtonTag. Tag 0 brings the about texture in
 * front (depth 5 over 3), tag 1 does the same for the communication texture, and tag 2 loads
 * another scene.
 */
using UnityEngine;

public class parentCenter : MonoBehaviour
{
	public int in_ButtonTag;//button标签，0为左边，1为右边，2为返回
	
	public GameObject gobj_about;
	public GameObject gobj_communication;
	

	private void Start(){
		UIEventListener.Get(gameObject).onPress = buttonAbout;
	}


	/// <summary>
	/// NGUI onPress fires on both press and release, and isPress isn't checked, so both events run
	/// this.
	/// </summary>
	public void buttonAbout(GameObject go, bool isPress){
		switch(in_ButtonTag){
			case 0:
			gobj_about.GetComponent<UITexture>().depth = 5;
			gobj_communication.GetComponent<UITexture>().depth = 3;
			break;
			case 1:
			gobj_about.GetComponent<UITexture>().depth = 3;
			gobj_communication.GetComponent<UITexture>().depth = 5;
			break;
			case 2:
			Application.LoadLevel("RenZhiShouYe");
			break;
		}
	}
}
