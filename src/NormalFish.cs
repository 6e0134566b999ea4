/*
 * Mirrors the fish child horizontally when its trigger collider enters an object named
 * right_RigibodyContainer or left_RigibodyContainer. The direction comes from the isRight flag,
 * which is set through SetOrientation.
 */
using UnityEngine;

public class NormalFish : MonoBehaviour {

	public int rowIndex = 0;
	public int columnIndex = 0;

	public GameObject fish;

	private bool isRight = false;

 	private int curRotationSpd = 0 + 28;
	
	public void UpdatePosition()
	{
	}
	/// <summary>
	/// Setup the with tag.
	/// </summary>
	public void setPahtWithTag(int _index){
	}
	public void RunActionWithPath(int _pathIndex){
		switch (_pathIndex) {
		case 0:
			break;
		}
	}
	public bool GetOrientation()
	{
		return isRight;
	}
	
	public void SetOrientation(bool orientation)
	{
		isRight = orientation;
	}
	/// <summary>
	/// When facing right, the right container sets x scale to 1 and the left one to −1; when facing
	/// left, only the right container reacts, setting −1. Every branch sets z scale to 0.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		if (GetOrientation()) {
			if(other.gameObject.name.Equals("right_RigibodyContainer")){
				fish.transform.localScale = new UnityEngine.Vector3(1.0f, 1.0f,0.0f);
			}else if(other.gameObject.name.Equals("left_RigibodyContainer")){
				UnityEngine.Debug.Log ("left_RigibodyContainer--->OnTriggerEnter is exe---&& other.name :"+other.name);
				fish.transform.localScale = new UnityEngine.Vector3(-1.0f, 1.0f,0.0f);
			}			
		} else {
			if(other.gameObject.name.Equals("right_RigibodyContainer")){
				fish.transform.localScale = new UnityEngine.Vector3(-1.0f, 1.0f, 0.0f);
			}
		}
		
	}
}
