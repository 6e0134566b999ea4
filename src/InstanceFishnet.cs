/*
 * Fires nets. While isCanTouch is set, each press above world y = canTouchY moves the gun
 * horizontally under the press, plays its "gun" animation and launches a net from just above the
 * gun to the press point. isTouch blocks another shot until the press is released. The net carries
 * fishnetLister, which handles hits and removes the net. isCanTouch is a static gate that
 * fishnetLister closes on a right catch and InstanceFishes reopens.
 */
using UnityEngine;
using System.Collections;
public class InstanceFishnet:MonoBehaviour
{
		public Vector3 netPosition;
		public GameObject gunObject;
		public float netSpeed;
		public GameObject concrolObject;
		public static float canTouchY;
		public GameObject fishnetPrefab;
		int netFrames;
		Vector3 touchPosition;
		int netNum;

		void Start ()
		{
				// Presses at world y -0.4 or lower don't fire.
				canTouchY = -0.4f;
				isCanTouch = true;
				isTouch = false;
		}
		public static bool isCanTouch;
		bool isTouch;

		// Update is called once per frame
		void Update ()
		{
				if (!isCanTouch) {
						return;
				}
				if (Input.GetMouseButtonDown (0) && !isTouch) {
						Began (Input.mousePosition);
				}
				if (Input.GetMouseButton (0)) {
						Moved (Input.mousePosition);
				}
				if (Input.GetMouseButtonUp (0)) {
						Ended (Input.mousePosition);
				}

				
				if (Input.touchCount > 0) {
						if (Input.GetTouch (0).phase == TouchPhase.Began && !isTouch) {
								Began (Input.GetTouch (0).position);
						}
						if (Input.GetTouch (0).phase == TouchPhase.Moved) {
								Moved (Input.GetTouch (0).position);
						}
						if (Input.GetTouch (0).phase == TouchPhase.Ended) {
								Ended (Input.GetTouch (0).position);
						}
				}
		}

		void Began (Vector2 position)
		{

				isTouch = true;
				touchPosition = Camera.main.ScreenToWorldPoint (new Vector3 (position.x, position.y, 0));
				if (touchPosition.y > canTouchY) {
						Vector3 currentPosition = gunObject.transform.position;
						// Only x follows the press; the gun keeps its world y and z, converted
						// into its parent's local space.
						gunObject.transform.localPosition = gunObject.transform.parent.InverseTransformPoint (new Vector3 (touchPosition.x, currentPosition.y, currentPosition.z));
						tk2dSpriteAnimator spriteAnima = gunObject.GetComponent<tk2dSpriteAnimator> ();
						spriteAnima.Play ("gun");
						createFishnet ();
				}

		}

		void Moved (Vector2 position)
		{
		}

		void Ended (Vector2 position)
		{
				isTouch = false;
		}

		void createFishnet ()
		{
				GameObject curObj = NGUITools.AddChild (concrolObject, fishnetPrefab);
				UISprite sprite = curObj.GetComponent<UISprite> ();
				sprite.name = "Fishnet";
				sprite.depth = 5;
				sprite.tag = "FishnetTag";
				// The net starts 8 units left of and 142 above the gun, at a fifth of its size.
				sprite.transform.localPosition = new Vector3 (gunObject.transform.localPosition.x - 8, gunObject.transform.localPosition.y + 142, 0);
				sprite.transform.localScale = new Vector3 (0.2f, 0.2f, 0f);
				BoxCollider2D collider = curObj.AddComponent<BoxCollider2D> ();
				collider.center = new Vector3 (0, 0, 0);
				collider.size = new Vector3 (80, 80, 0);
				Rigidbody2D curRigidbody = curObj.AddComponent<Rigidbody2D> ();
				curRigidbody.gravityScale = 0;
				curObj.AddComponent<fishnetLister> ();
				// The animation rate depends on the press height: 15 fps at or below -0.08, 10 fps
				// below 0.3 and 5 fps from 0.3 up. For example, y = 0.1 gives 10.
				if (touchPosition.y > -0.08 && touchPosition.y < 0.3) {
						netFrames = 10;
				} else if (touchPosition.y <= -0.08) {
						netFrames = 15;
				} else {
						netFrames = 5;
				}
				Hashtable args = new Hashtable ();
				args.Add ("easeType", iTween.EaseType.linear);
				args.Add ("speed", netSpeed);
				args.Add ("delay", 0);
				args.Add ("loopType", iTween.LoopType.none);
				// AnimationEnd goes to the net itself, where fishnetLister makes the collider a
				// trigger and destroys the net 0.5 s later.
				args.Add ("oncomplete", "AnimationEnd");
				args.Add ("oncompleteparams", sprite.name);
				args.Add ("oncompletetarget", curObj);
				args.Add ("x", touchPosition.x);
				args.Add ("y", touchPosition.y);
				args.Add ("z", 0);
				addFishnetAnimationFrames (curObj);
				iTween.MoveTo (curObj, args);
		}

		void addFishnetAnimationFrames (GameObject curentObj)
		{
				UISpriteAnimation animation = curentObj.GetComponent<UISpriteAnimation> ();
				animation.framesPerSecond = netFrames;
		}
}
