using UnityEngine;

public class right_fish_Animation : MonoBehaviour {

    private GameCoreController gameCoreController;

    // Use this for initialization
    void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
       
        // Moves right at one unit per second regardless of frame rate.
        this.transform.Translate(Vector3.right * Time.deltaTime);	
	}
}
