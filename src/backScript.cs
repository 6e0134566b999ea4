/*
 * A MonoBehaviour whose Start, Update and BackPressed bodies are all empty.
 */
using UnityEngine;

public class backScript : MonoBehaviour
{
	void Start ()
	{
	
	}
	

	void Update ()
	{
	
	}

	public void BackPressed ()
	{
	}
}
