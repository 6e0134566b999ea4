/*
 * Starts dragging a new fish out of a palette item. When a drag begins on an item that still has
 * stock, it spawns a copy of that item's prefab under "Container-fishs" and places it over the
 * item. It then hands control to an added Hook_FishDragLive in first-drag mode. Stock is not
 * changed here; the first drop in Hook_FishDragLive takes one away.
 */
using UnityEngine;
public class ClickFishhook:UIDragDropItem
{
		private GameObject parentObject;

		void Awake ()
		{
				parentObject = GameObject.Find ("Container-fishs");
		}

		protected void OnDragStart ()
		{
				// When the list already holds 10 fish, no new copy is made.
				if (PublicDateClass.HookFishesArray.Count == 10) {
						return;
				}
				// Mirrors the base drag checks: nothing happens when the item is disabled or a
				// touch already owns it.
				if (!base.enabled || mTouchID != int.MinValue)
						return;

				// With a vertical restriction, a mostly horizontal drag is ignored; for example, a
				// delta of (30, 10) returns here. Any other restriction clears the dragged object.
				if (restriction != Restriction.None) {
						if (restriction == Restriction.Vertical) {
								Vector2 delta = UICamera.currentTouch.totalDelta;
								if (Mathf.Abs (delta.x) > Mathf.Abs (delta.y))
										return;
						} else {
								UICamera.currentTouch.dragged = null;
						}
				}
				// The key is the item's GameObject name; an unknown name makes the dictionary
				// lookup throw.
				if (PublicDateClass.fishAmountDic [this.gameObject.name] > 0) {
						GameObject curFishObject = NGUITools.AddChild (this.parentObject, InitScrollView.prefabDic [this.gameObject.name]);
						curFishObject.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
						// Names follow the list index, so the fourth fish becomes "fish3";
						// Hook_FishDragLive selects fish by this name.
						curFishObject.name = "fish" + PublicDateClass.HookFishesArray.Count;
						curFishObject.tag = this.gameObject.tag;
						UISprite curSprite = curFishObject.GetComponent<UISprite> ();
						curSprite.depth = 5;
						BoxCollider curBoxCol = curFishObject.GetComponent<BoxCollider> ();
						if (curBoxCol == null) {
								BoxCollider newBoxCol = curFishObject.AddComponent<BoxCollider> ();
								newBoxCol.center = new Vector3 (0, 0, 0);
								newBoxCol.size = new Vector3 (curSprite.localSize.x, curSprite.localSize.y);
								newBoxCol.isTrigger = true;
						} else {
								curBoxCol.enabled = true;
						}
						Rigidbody curRigidbody = curFishObject.GetComponent<Rigidbody> ();
						if (curRigidbody != null) {
								curRigidbody.useGravity = false;
						}
						// The item's position goes into world space and then into the container's
						// local space, so the copy appears exactly over the item despite the
						// different parents.
						Vector3 itemPosition = this.transform.parent.TransformPoint (this.transform.localPosition);
						curFishObject.transform.localPosition = curFishObject.transform.parent.InverseTransformPoint (itemPosition);
						Rigidbody body = curFishObject.AddComponent<Rigidbody> ();
						body.useGravity = false;
						// Clearing the dragged object keeps NGUI from moving the palette item; the
						// copy follows the pointer through its own Hook_FishDragLive.
						UICamera.currentTouch.dragged = null;
						Hook_FishDragLive newFishDrag = curFishObject.AddComponent<Hook_FishDragLive> ();
						newFishDrag.isFirstDrag = true;
						newFishDrag.isMove = false;
				}
		}
}
