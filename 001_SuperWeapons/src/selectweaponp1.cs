/*
 * Runs the five-item pickers for weapons and monsters, each with its own static list and count
 * shared across all instances. weaponClicked and monsterClicked add or remove the toggle's
 * GameObject name, reject a sixth pick, and enable the last sibling Button only at exactly five.
 * weaponClicked also writes its count into a label, while monsterClicked only logs it. On "ok",
 * weaponSuccSelected picks its receiver by game mode: twoPlayer in party multiplayer, otherwise
 * OnePlayerParty. monsterSuccSelected always sends to twoPlayer, and both then destroy the panel
 * two levels up.
 */
using UnityEngine;
using System.Collections;using System.Collections.Generic;
using UnityEngine.UI;

public class selectweaponp1 : MonoBehaviour {

	/// <summary>
	/// Weapon and monster picks use separate lists and counters, so five weapons do not block
	/// monster picks.
	/// </summary>
	private static List<string> _selectedList;

	private static List<string> _selectedList_Monster;



	private static int selectCount;

	private static int selectMonsterCount;


 
	void Start()
	{
		selectCount = 0;
		selectMonsterCount = 0;
		_selectedList = new List<string>();
		_selectedList_Monster = new List<string>();

	}



	public void weaponSuccSelected()
	{
	
		if(this.gameObject.name == "ok")
		{

			SoundSystem.playSmallExplosionSound();


			GameObject parentOfparentObj = this.gameObject.GetComponent<RectTransform>().parent.parent.gameObject;

			// In party multiplayer the list only goes to twoPlayer; every other mode clears the
			// resume flag, sends the list to OnePlayerParty and shows the speed button.
			if(Utility.getDataSave().getGameMode() ==  Constants.C_GAME_CONSTANTS.MODES.PARTY_MULTIPLAYER)
			{

			Utility.getGame().GetComponent<twoPlayer>().setSelectedWeaponList(_selectedList);
			
			}else{

				Utility.getDataSave().setOnResumeNoPauseFlag (false);
				
				(Utility.getGame().GetComponent<OnePlayerParty>() as OnePlayerParty).setSelectedWeaponList(_selectedList);

				Utility.getGame().showSpeedBtn();
			}


			// The panel is destroyed after the list has been handed on.
			Destroy(parentOfparentObj);
			

		}
	}

	public void monsterSuccSelected()
	{
		
		if(this.gameObject.name == "ok")
		{

			// This clears the resume flag before handing the monster list to twoPlayer.
			Utility.getDataSave().setOnResumeNoPauseFlag (false);

			GameObject parentOfparentObj = this.gameObject.GetComponent<RectTransform>().parent.parent.gameObject;
			
			(Utility.getGame().GetComponent<twoPlayer>() as twoPlayer).setSelectedMonsterList(_selectedList_Monster);
			
			
			Debug.Log (parentOfparentObj);
			
			
			Destroy(parentOfparentObj);
			
			
			
		}
	}

	public void monsterClicked()
	{
		SoundSystem.playButtonClickSound ();

		Toggle toggle = this.gameObject.GetComponent<Toggle>();
		
		// Same cap as weaponClicked: switching on a sixth toggle sets it back off, and the count
		// stays at five.
		if (toggle.isOn && selectMonsterCount >= 5) 
		{
			

			if (toggle.isOn) {
				
				toggle.isOn = false;



			} else {
				
				toggle.isOn = false;
				
			}
			
		}else if (toggle.isOn) {
			
			_selectedList_Monster.Add(this.gameObject.name);
			
			selectMonsterCount++;
			
		} else {
			


			if(_selectedList_Monster.Contains(this.gameObject.name))
			{
				_selectedList_Monster.Remove(this.gameObject.name);
				
				selectMonsterCount--;
			}
		}

		
		// After logging, only the confirm Button's state is updated here; no count label is
		// written.
		Debug.Log (selectMonsterCount);
		
		if (selectMonsterCount == 5) {
			
			
			
			Transform parentOfParent2 = this.gameObject.GetComponent<RectTransform>().parent;
			
			GameObject abcd = parentOfParent2.GetChild(parentOfParent2.childCount-1).gameObject;
			
			abcd.GetComponent<Button>().interactable = true;
			
			
		} else {
			
			Transform parentOfParent2 = this.gameObject.GetComponent<RectTransform>().parent;
			
			GameObject abcd = parentOfParent2.GetChild(parentOfParent2.childCount-1).gameObject;
			
			abcd.GetComponent<Button>().interactable = false;
			
		}
		


	}

	public void weaponClicked()
	{
		Toggle toggle = this.gameObject.GetComponent<Toggle>();


		SoundSystem.playButtonClickSound ();

		// Once five weapons are picked, a newly switched-on toggle is forced back off and its name
		// is never added.
		if (toggle.isOn && selectCount >= 5) 
		{
			

			if (toggle.isOn) {
			
				toggle.isOn = false;

			} else {
			
				toggle.isOn = false;
			
			}

		}else if (toggle.isOn) {
		
			_selectedList.Add(this.gameObject.name);
		
			selectCount++;
		
		} else {
		
			// The guard stops a toggle that was never recorded from lowering the count below the
			// real number of picks.
			if(_selectedList.Contains(this.gameObject.name))
			{
				_selectedList.Remove(this.gameObject.name);
			
				selectCount--;
			}
		
		}



		if (selectCount == 5) {




			Transform parentOfParent2 = this.gameObject.GetComponent<RectTransform>().parent;

			// The confirm Button is the last child of the toggle's parent, and it is interactable
			// only when exactly five weapons are chosen.
			GameObject abcd = parentOfParent2.GetChild(parentOfParent2.childCount-1).gameObject;
			
			abcd.GetComponent<Button>().interactable = true;


		} else {

			Transform parentOfParent2 = this.gameObject.GetComponent<RectTransform>().parent;
			
			GameObject abcd = parentOfParent2.GetChild(parentOfParent2.childCount-1).gameObject;
			
			abcd.GetComponent<Button>().interactable = false;

		}



		if (selectCount <= 5) {


			Transform parentOfParent3 = this.gameObject.GetComponent<RectTransform>().parent.parent;
			
			// The count label is the first child of the grandparent's last child; the update is
			// skipped when it has no Text.
			GameObject selectedLblParentObj = parentOfParent3.GetChild(parentOfParent3.childCount-1).gameObject;

			Transform childObj = selectedLblParentObj.GetComponent<RectTransform>().GetChild(0);


			
			Text myText = childObj.GetComponent<Text>();
			
			if (myText)
			{
				myText.text = selectCount.ToString();
			}
			



		}

	
	}




}
