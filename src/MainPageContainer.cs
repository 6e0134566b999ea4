using UnityEngine;

public class MainPageContainer : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
		// Escape is the Android Back key. Either key asks the Java activity to show the exit
		// dialog.
		if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Home))
		{
			AndroidJavaClass jc = new AndroidJavaClass("com.ixmero.seaperceive1.UnityPlayerNativeActivity");
			jc.CallStatic("showExitDialog","test");
		}
	}
}
