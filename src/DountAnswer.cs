using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Tracks right catches and hands out question numbers 1 to 4, each naming a shape tag and an audio
/// clip.
/// </summary>
public class DountAnswer : MonoBehaviour
{
		public List<GameObject> AnswerList;
		List<int> questionList;
		int rightAnswerCount;
		public List<AudioClip>  audioList;
		public static bool isCollider;
		void Awake ()
		{
				isCollider = false;
				questionList = new List<int> ();
				questionList.Add (1);
				questionList.Add (2);
				questionList.Add (3);
				questionList.Add (4);
				// Five questions: each of 1..4 once plus one repeat; Random.Range with ints
				// excludes the upper bound 5.
				questionList.Add (Random.Range (1, 5));
				rightAnswerCount = 0;
		}
		// Use this for initialization
		void Start ()
		{
		}
	
	
		// Update is called once per frame
		void Update ()
		{
	
		}

		public void RightAnswer ()
		{
				rightAnswerCount++;
		}


		public int getRightAnswersCount ()
		{
				return rightAnswerCount;
		}

		/// <summary>
		/// Draws without replacement; a sixth call would hit an empty list, so callers must stop
		/// after five right answers.
		/// </summary>
		public int getRandomQuestion ()
		{
				int index = Random.Range (0, questionList.Count);
				int question = questionList [index];
				questionList.RemoveAt (index);
				// Question numbers start at 1, so clip index is question - 1 (question 3 plays
				// audioList[2]).
				this.transform.GetComponent<AudioSource> ().clip = audioList [question - 1];
		   this.transform.GetComponent<AudioSource>().Play();
		   return question;
		}
}
