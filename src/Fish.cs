using UnityEngine;
/// <summary>
/// Empty component.
/// </summary>
public class Fish:MonoBehaviour
{
		public Fish ()
		{
		}
		// Use this for initialization
		void Start ()
		{
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
}
