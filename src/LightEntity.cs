using UnityEngine;

/// <summary>
/// Records whether a light is on; the scene controller reads and writes it.
/// </summary>
public class LightEntity : MonoBehaviour {

    /// <summary>
    /// False means off; a light begins off.
    /// </summary>
    public bool statue = false;
	// Use this for initialization
	void Start () 
    {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void setStatue(bool _isOpen)
    {
        this.statue = _isOpen;

    }
    public bool getStatue()
    {
        return this.statue;

    }
}
