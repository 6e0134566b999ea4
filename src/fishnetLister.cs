/*
 * Handles one net's hits. The first fish it touches stops and loses its collider. If that fish's
 * tag equals InstanceFishes.randomAnswer, a right answer is counted and shooting closes; otherwise
 * the fish is hidden. After the net's move ends, the net is removed 0.5 s later.
 */
using UnityEngine;

public class fishnetLister : MonoBehaviour
{
		float colliderCount;
		// Use this for initialization
		void Start ()
		{
				colliderCount = 0;
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}




		
		void AnimationEnd (string f)
		{
				BoxCollider2D collider2 = transform.GetComponent<BoxCollider2D> ();
				collider2.isTrigger = true;
				Invoke ("destroyNet", 0.5f);
		}

		void destroyNet ()
		{
				Destroy (this.gameObject);
		}

		void OnTriggerEnter2D (Collider2D other)
		{
				// colliderCount limits each net to a single catch.
				if (colliderCount > 0) {
						return;
				}
		
				// Other nets are skipped. Once a right fish is caught, isCollider blocks every net
				// until beginGameRandom clears it for the next round.
				if (other.tag != "FishnetTag" && DountAnswer.isCollider == false) {
						colliderCount++;
						// Only the caught fish loses its collider, so it can't be hit again.
						other.gameObject.GetComponent<BoxCollider2D>().enabled=false;
						if (other.gameObject != null) {
				
								// Stops the fish's swim tween, which InstanceFishes named after
								// the fish.
								iTween.StopByName (other.gameObject, other.name);
								if (other.tag == InstanceFishes.randomAnswer.ToString ()) {
										DountAnswer.isCollider = true;
										GameObject curOpbject = GameObject.Find ("Answer_Container");
										curOpbject.GetComponent<DountAnswer> ().RightAnswer ();
										InstanceFishnet.isCanTouch = false;
										other.gameObject.GetComponent<fishself> ().rightAnswerFishEnter ();
										return;
								} else {
										other.gameObject.GetComponent<fishself> ().removeSelf ();
										return;
								}
						}
				}
		}

}
