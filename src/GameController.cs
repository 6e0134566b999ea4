using UnityEngine;

/// <summary>
/// Start button handler for this scene; a click loads the "Untitled" tracing scene.
/// </summary>
public class GameController : MonoBehaviour {

	public GameObject _startBtn;
	
	// Use this for initialization
	void Start () {
		UIEventListener.Get(_startBtn).onClick = EventListener;
	}
	/// <summary>
	/// Events the listener.
	/// </summary>
	/// <param name="gameObject">Game object.</param>
	private void EventListener(GameObject gameObject){
		Application.LoadLevel("Untitled");
	}
	// Update is called once per frame
	void Update () {
	
	}
}
