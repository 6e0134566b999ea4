/*
 * Plays out a caught fish's result. A right fish moves and shrinks into the next answer slot, then
 * marks the slot filled and asks InstanceFishes to start the next round. A wrong fish is hidden
 * after 0.5 s.
 */
using UnityEngine;
using System.Collections;
public class fishself:MonoBehaviour
{
		DountAnswer answerScript;
		// Use this for initialization
		void Start ()
		{
		 
		}
	
		// Update is called once per frame
		void Update ()
		{

		}

		public void rightAnswerFishEnter ()
		{
				Hashtable args = new Hashtable ();
				args.Add ("easeType", iTween.EaseType.linear);
				args.Add ("time", 0.5f);
				args.Add ("delay", .5f);
				args.Add ("loopType", iTween.LoopType.none);
				GameObject control = GameObject.Find ("Answer_Container");
				answerScript = control.GetComponent<DountAnswer> ();
				// The slot index is the right-answer count minus one, so the first right fish goes
				// to AnswerList[0]. fishnetLister has already raised the count.
				Vector3 pos = answerScript.AnswerList [answerScript.getRightAnswersCount() - 1].transform.position;
				args.Add ("x", pos.x);
				args.Add ("y", pos.y);
				args.Add ("z", pos.z);
				iTween.MoveTo (this.transform.gameObject, args);
				iTween.ScaleTo (this.transform.gameObject, iTween.Hash ("scale", new Vector3 (0.5f, 0.5f, 0.5f), "time", 0.5f, "delay", 0.5f));
				// The 1 s wait covers the 0.5 s delay plus the 0.5 s move and scale.
				Invoke ("AnimationMoveEnd", 1.0f);
		}

		void AnimationMoveEnd ()
		{
				Debug.Log ("rightAnswer" + (answerScript.getRightAnswersCount () - 1));
				this.transform.gameObject.GetComponent<UISprite>().enabled = false;
				answerScript.AnswerList [answerScript.getRightAnswersCount () - 1].GetComponent<UISprite> ().spriteName = "s1_dount_2";
				GameObject curobj = GameObject.Find ("Container_Fishes");
				curobj.GetComponent<InstanceFishes> ().replayFishGame ();
		}

		public void removeSelf ()
		{
				Invoke ("selfDestory", 0.5f);
		}

		void selfDestory ()
		{
				// The fish is only hidden, not destroyed.
				gameObject.GetComponent<UISprite>().enabled = false;
		}
}
