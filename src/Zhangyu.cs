using UnityEngine;

/// <summary>
/// Has empty lifecycle methods and an empty UpdatePosition.
/// </summary>
public class Zhangyu : MonoBehaviour
{
    
	
	// Use this for initialization
	void Start ()
	{
	    
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void UpdatePosition()
    {
        
    }
}
