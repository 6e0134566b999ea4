/*
 * Drives one fish placed on the hook area. While isMove is set, it swims horizontally between x =
 * -850 and 850 in parent space, and it can be grabbed and dragged with the mouse or the first
 * touch. While isDie is set, it floats up and is destroyed. A drop above y = -286 keeps the fish
 * and clamps it into the play area. A low drop over the matching palette item returns an already
 * placed fish to stock, and a low drop elsewhere moves it back to the press point.
 */
using UnityEngine;
public class Hook_FishDragLive:MonoBehaviour
{
		public UISprite curFish;
		public float speed;
		public bool isFirstDrag;
		public bool isMove;
		public bool isDie;
		string currentName;
		bool isSelected;
		Vector2 oldPosition;

		void Awake ()
		{
				curFish = transform.GetComponent<UISprite> ();
				isDie = false;
		}

		void Start ()
		{
				isSelected = false; 
				currentName = this.gameObject.name;

				// The starting direction comes from the rotation: y = 180 moves right at +2 per
				// frame and y = 0 moves left at -2. Any other angle keeps the serialized speed.
				if (this.transform.localEulerAngles.y == 180) {
						speed = 2f;
				}

				if (this.transform.localEulerAngles.y == 0) {
						speed = -2f;
				}
		}
	
		void Update ()
		{

				if (isMove) {
						// Past either edge the fish flips and reverses direction.
						if (this.transform.localPosition.x > 850) {
								this.transform.localEulerAngles = new Vector3 (0, 0, 0);
								speed = -2f;
						}
						if (this.transform.localPosition.x < -850) {
								this.transform.localEulerAngles = new Vector3 (0, 180, 0); 
								speed = 2f;
						}
						this.transform.localPosition = new Vector3 (speed + this.transform.localPosition.x, this.transform.localPosition.y, this.transform.localPosition.z);
						// Fish tagged 13 also sink 6 units per frame until y reaches -280.
						if (int.Parse (transform.tag) == 13) {
								if (this.transform.localPosition.y > -280) {
										this.transform.localPosition = new Vector3 (this.transform.localPosition.x, this.transform.localPosition.y - 6, this.transform.localPosition.z);
								}
						}
				}

				// A dying fish rises 2 units per frame and is destroyed once it is above y = 650.
				if (isDie) {
						speed = 2f;
						transform.localPosition = new Vector3 (transform.localPosition.x, transform.localPosition.y + 2, transform.localPosition.z);
						if (transform.localPosition.y > 650) {
								isDie = false;
								Destroy (transform.gameObject);
						}
				}

				// Every fish polls input each frame, so one press reaches all of them; only the
				// fish whose name matches the raycast hit becomes selected.
				listenTouch ();
		}

		void listenTouch ()
		{
				if (Input.GetMouseButtonDown (0)) {
						Began (Input.mousePosition);
				}
				if (Input.GetMouseButton (0)) {
						Moved (Input.mousePosition);
				}
				if (Input.GetMouseButtonUp (0)) {
						Ended (Input.mousePosition);
				}
				if (Input.touchCount > 0) {
						if (Input.GetTouch (0).phase == TouchPhase.Began) {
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

		private void Began (Vector2 position)
		{
				oldPosition = position;
				Ray ray = Camera.main.ScreenPointToRay (position);
				RaycastHit hit;
				hit = new RaycastHit ();
				// Selection matches by name, which is why resetFishName keeps the names unique.
				// Selecting a fish stops its swimming and raises its depth to 7 so it draws above
				// the others.
				if (Physics.Raycast (ray, out hit)) {
						currentName = this.gameObject.name;
						if (hit.collider.name == currentName) {
								isSelected = true;
								isMove = false;
								curFish.depth = 7;
						}
				}
		}

		private void Moved (Vector2 position)
		{
				if (isSelected || isFirstDrag) {
						// The screen point is converted to world space with z = 0, then into
						// parent space while keeping the fish's own world z.
						Vector3 touchPosition = Camera.main.ScreenToWorldPoint (new Vector3 (position.x, position.y, 0));
						this.transform.localPosition = this.transform.parent.InverseTransformPoint (new Vector3 (touchPosition.x, touchPosition.y, transform.position.z));
				}
		}

		private void Ended (Vector2 position)
		{
				if (isSelected || isFirstDrag) {
						// Above y = -286 counts as the water. The fish is clamped to x -800..833
						// and y at most 162; for example, a drop at (900, 200) lands at (833,
						// 162).
						if (this.transform.localPosition.y > -286) {
								if (this.transform.localPosition.x < -800) {
										this.transform.localPosition = new Vector3 (-800, this.transform.localPosition.y, this.transform.localPosition.z);
								}
								if (this.transform.localPosition.x > 833) {
										this.transform.localPosition = new Vector3 (833, this.transform.localPosition.y, this.transform.localPosition.z);
								}
								if (this.transform.localPosition.y > 162) {
										this.transform.localPosition = new Vector3 (this.transform.localPosition.x, 162, this.transform.localPosition.z);
								}
								isMove = true;
								curFish.depth = 1;
								// Only the first drop takes one from stock and registers the fish;
								// later moves of a placed fish don't count again.
								if (isFirstDrag) {
										//改变PublicDateClass里面对应fish个数
										PublicDateClass.HookFishesArray.Add (this.gameObject);
										GameObject curFishLabel = InitScrollView.item_labelArray [int.Parse (this.transform.tag) - 1] as GameObject;
										HookAmountLabel curHookLab = curFishLabel.GetComponent<HookAmountLabel> ();
										curHookLab.changeAmount (true);
										curHookLab.changeAmountLabel ();
								}
			   
						} else if (UICamera.hoveredObject != null && UICamera.hoveredObject.tag == transform.tag) {
								// Returning a placed fish raises stock by one, removes the fish
								// from the list and renumbers the remaining fish.
								if (!isFirstDrag) {
										//将鱼的数量加回去
										GameObject curFishLabel = InitScrollView.item_labelArray [int.Parse (transform.tag) - 1] as GameObject;
										HookAmountLabel curHookLab = curFishLabel.GetComponent<HookAmountLabel> ();
										curHookLab.changeAmount (false); //加数量
										curHookLab.changeAmountLabel ();
					
										PublicDateClass.HookFishesArray.Remove (gameObject);
										Destroy (this.gameObject);//销毁
										resetFishName ();//命名大于自己的 鱼
								}
						} else {
								//粘回去，返回原点
								Vector3 touchPosition = Camera.main.ScreenToWorldPoint (new Vector3 (oldPosition.x, oldPosition.y, 0));
								// Moves the fish back to where the press began, using the screen
								// point saved in Began.
								this.transform.localPosition = this.transform.parent.InverseTransformPoint (new Vector3 (touchPosition.x, touchPosition.y, transform.position.z));
								isMove = true;
								curFish.depth = 1;
						}
				}
				// Both flags clear on every release, so only the first release after creation
				// counts as the first drag.
				isSelected = false;
				isFirstDrag = false;
		}
		//重新命名
		void resetFishName ()
		{
				// Each fish is renamed to "fish" plus its list index; for example, after fish1 of
				// three is removed, fish2 becomes fish1.
				for (int i = 0; i < PublicDateClass.HookFishesArray.Count; i++) {
						GameObject ChangeObject = PublicDateClass.HookFishesArray [i] as GameObject;
						ChangeObject.name = "fish" + i;
				}
		}

		void OnCollisionEnter (Collision collisionInfo)
		{
		}

		void OnTriggerEnter (Collider other)
		{
				// On hitting a wall, the fish turns away. A left-moving fish (y = 0) turns right
				// unless it is at x >= 800. A right-moving fish turns left unless it is at x <=
				// -800.
				if (other.tag == "wall") {


						if (this.transform.localEulerAngles.y == 0) {
								
								if (this.transform.localPosition.x < 800) {
										this.transform.localEulerAngles = new Vector3 (0, 180, 0); 
										speed = 2f;
								} else {
										this.transform.localEulerAngles = new Vector3 (0, 0, 0);
										speed = -2f;
								}
						} else {
								if (this.transform.localPosition.x > -800) {
										this.transform.localEulerAngles = new Vector3 (0, 0, 0);
										speed = -2f;
								} else {
										this.transform.localEulerAngles = new Vector3 (0, 180, 0); 
										speed = 2f;
								}
						}


			
				}
		}
}
