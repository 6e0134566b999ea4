/*
 * Shows and adjusts the stock count of one fish kind, keyed in PublicDateClass.fishAmountDic by
 * the name of the label's parent. changeAmount keeps the count within 0..9. When stock reaches 0
 * it switches the matching palette icon to its shadow look, and when stock rises from 0 it
 * switches the icon back. Callers then call changeAmountLabel to refresh the text.
 */
using UnityEngine;
using System.Collections.Generic;
public class HookAmountLabel:MonoBehaviour
{
		private UILabel curLabel;

		void Awake ()
		{
				curLabel = this.gameObject.GetComponent<UILabel> ();
		}

		void Start ()
		{
				changeAmountLabel ();
		}
	
		void Update ()
		{
	
		}

		/// <summary>
		/// The entry is removed and re-added rather than assigned. The transform tag, parsed as a
		/// number, picks the palette icon at tag - 1; for example, tag "3" uses index 2.
		/// </summary>
		public void changeAmount (bool isReduce)
		{
				Dictionary<string,int> curDic = PublicDateClass.fishAmountDic;
				string labelName = this.curLabel.parent.name; 
				int curAmount = curDic [labelName];
				PublicDateClass.fishAmountDic.Remove (labelName);
				
				if (isReduce) {
						curAmount--;
						if (curAmount < 0) {
								curAmount = 0;
						}
						PublicDateClass.fishAmountDic.Add (labelName, curAmount);
						if (curAmount < 1) {
								GameObject curFishLightObject = InitScrollView.item_fishesArray [int.Parse (this.transform.tag) - 1] as GameObject;
								Hook_fishSymble curFishSym = curFishLightObject.GetComponent<Hook_fishSymble> ();
								curFishSym.changeAtlasSpirteShadow ();
				   
						}
				} else {
						if (curAmount == 0) {
								GameObject curFishLightObject = InitScrollView.item_fishesArray [int.Parse (this.transform.tag) - 1] as GameObject;
								Hook_fishSymble curFishSym = curFishLightObject.GetComponent<Hook_fishSymble> ();
								curFishSym.changeAtlasSpirteAtlas ();
						}
						curAmount++;
						if (curAmount > 9) {
								curAmount = 9;
						}
						PublicDateClass.fishAmountDic.Add (labelName, curAmount);
				}
		   
		}

		public void changeAmountLabel ()
		{
				Dictionary<string,int> curDic = PublicDateClass.fishAmountDic;
				string labelName = this.curLabel.parent.name;
				// A missing key leaves the text unchanged.
				if (curDic.ContainsKey (labelName)) {
						this.curLabel.text = curDic [labelName].ToString ();
				}
		}
}
