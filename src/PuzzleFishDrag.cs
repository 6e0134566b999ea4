using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Puzzle piece "fishN_k": dropped on the box fishCollect names for it, it snaps there and stays;
/// dropped anywhere else it goes back. The last piece of a board tells S11GameController the
/// board's number.
/// </summary>
public class PuzzleFishDrag:UIDragDropItem
{
		private Vector3 startPosition;
		private string setName;
		private int level;
		private List<string> boxList;

		void Awake ()
		{
				startPosition = transform.localPosition;
				setName = name.Substring (0, name.IndexOf ('_'));
				// Sets 1-5 are boards 1-5 and sets 11-13 boards 6-8, in the order updateGameLevel shows them.
				int set = int.Parse (setName.Substring (4));
				level = set > 5 ? set - 5 : set;
				List<string>[] boxLists = {S11GameController.fish1BoxList, S11GameController.fish2BoxList,
						S11GameController.fish3BoxList, S11GameController.fish4BoxList, S11GameController.fish5BoxList,
						S11GameController.fish6BoxList, S11GameController.fish7BoxList, S11GameController.fish8BoxList};
				boxList = boxLists [level - 1];
				// The lists are static: a board starts empty each time the scene opens.
				boxList.Clear ();
		}

		protected override void OnDragDropRelease (GameObject surface)
		{
				base.OnDragDropRelease (surface);
				if (surface == null || surface.name != S11GameController.fishCollect [name]) {
						transform.localPosition = startPosition;
						return;
				}
				// Placed: it stays on its box and can't be picked up again.
				collider.enabled = false;
				transform.position = surface.transform.position;
				boxList.Add (surface.name);
				int pieces = 0;
				foreach (string piece in S11GameController.fishCollect.Keys) {
						if (piece.StartsWith (setName + "_")) {
								pieces++;
						}
				}
				if (boxList.Count == pieces) {
						GameObject.Find ("GameController").SendMessage ("updateGameLevel", level);
				}
		}
}
