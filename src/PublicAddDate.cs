/*
 * Holds a static helper that bumps one of the twenty saved Label counters, using the same logic as
 * PublicDateClass.setNewLabelAmount.
 */
using UnityEngine;

public class PublicAddDate : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	

		

	}
	public static void setNewLabelAmount(int randomIndex)
	{
		
		int maxCount = 10;
		// A counter already at 9 triggers a new random pick while any counter is below 9; counters
		// above 9 are left unchanged.
		if(PlayerPrefs.GetInt("Label"+randomIndex,0) == maxCount-1)
		{
			bool hasRoom = false;
			for(int i = 1 ; i <= 20 ; i ++)
			{
				if(PlayerPrefs.GetInt("Label"+i,0) < maxCount-1)
				{
					hasRoom = true;
				}
			}
			if(hasRoom)
			{
				PublicAddDate.setNewLabelAmount(Random.Range(1,21));
			}
			
			
		}
		else
		{
			if(PlayerPrefs.GetInt("Label"+randomIndex,0) < maxCount )
			{
				
				PlayerPrefs.SetInt("Label"+randomIndex,PlayerPrefs.GetInt("Label"+randomIndex)+1);
				
				
			}
		}
		
		
		
	}
}
