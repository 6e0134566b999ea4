using UnityEngine;
using System.Collections;

public class left_fish_Animation : MonoBehaviour {
	// Use this for initialization
	void Start ()
	{
        
	}
	
	// Update is called once per frame
	void Update () {
	    // Update runs every frame, so a new MoveToRight coroutine begins each frame.
	    StartCoroutine("MoveToRight");
	}

    /// <summary>
    /// After a 3 second wait the coroutine moves left once by one frame's distance.
    /// </summary>
    IEnumerator MoveToRight()
    {
        float _timer = 3f;
        while (_timer>=0f)
        {
            yield return 0;
            _timer -= Time.deltaTime;
        }
        this.transform.Translate(Vector3.left*Time.deltaTime);
    }
}
