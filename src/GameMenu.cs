/*
 * Binds four menu buttons in Awake to scene-loading handlers. The first loads "Untitled", the
 * second "s2" and the last "S8_scene", while the fourth handler does nothing.
 */
using UnityEngine;

public class GameMenu : MonoBehaviour {
	
	public GameObject goToS1Btn;
	public GameObject goToS2Btn;
	public GameObject goToS4Btn;
	public GameObject goToS8Btn;
	
	// Use this for initialization
	void Awake () {
		// Assigning onClick replaces any handler already set on each button's listener.
		UIEventListener.Get(goToS1Btn).onClick = GoTo_S1_Scene;
		UIEventListener.Get(goToS2Btn).onClick = GoTo_S2_Scene;
		UIEventListener.Get(goToS4Btn).onClick = GoTo_S4_Scene;
		UIEventListener.Get(goToS8Btn).onClick = GoTo_S8_Scene;
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void GoTo_S1_Scene(GameObject o)
	{
		Debug.Log("GoTo_S1_Scene");
		Application.LoadLevel("Untitled");
	}
	
	public void GoTo_S2_Scene(GameObject o)
	{
		Debug.Log("GoTo_S2_Scene");
		Application.LoadLevel("s2");
	}
	
	public void GoTo_S4_Scene(GameObject o)
	{
	}
	
	public void GoTo_S8_Scene(GameObject o)
	{
		Debug.Log("GoTo_S8_Scene");
		Application.LoadLevel("S8_scene");
	}
}
