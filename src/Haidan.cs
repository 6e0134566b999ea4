using UnityEngine;

public class Haidan : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Spins ten degrees per second about the z axis, independent of frame rate.
		float spd = 10 * Time.deltaTime;
		transform.Rotate(new Vector3(0,0,1) * spd);
	}
	
	public void UpdatePosition()
	{
		transform.localPosition = new Vector3(-992, -713, -1);
	}
}
