/*
 * A Unity UI picker for exactly five monsters, shared by every toggle in a panel and by its "ok"
 * button. Each toggle's monsterClicked adds or removes its own GameObject name in one static list
 * and keeps a running count. It then enables the confirm Button only at exactly five and writes
 * the count into a label. The "ok" button's monsterSuccSelected passes that list to twoPlayer and
 * destroys the panel two levels above it.
 */
using UnityEngine;
using System.Collections;using System.Collections.Generic;
using UnityEngine.UI;

public class selectmonsterp2 : MonoBehaviour {

	/// <summary>
	/// Static, so all instances share one list and count; Start on any instance resets both to
	/// empty.
	/// </summary>
	private static List<string> _selectedList_Monster;

	private static int selectMonsterCount;


 
	void Start()
	{
		selectMonsterCount = 0;
		_selectedList_Monster = new List<string>();

	}



	public void monsterSuccSelected()
	{

		if(this.gameObject.name == "ok")
		{

			GameObject parentOfparentObj = this.gameObject.GetComponent<RectTransform>().parent.parent.gameObject;

			Utility.getGame().GetComponent<twoPlayer>().setSelectedMonsterList(_selectedList_Monster);
	

		
			Debug.Log (parentOfparentObj);


			Destroy(parentOfparentObj);



		}
	}

	public void monsterClicked()
	{
		Toggle toggle = this.gameObject.GetComponent<Toggle>();


		SoundSystem.playButtonClickSound ();

		// A sixth pick is undone by switching the toggle back off; both inner branches do the
		// same, so the count stays at five.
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



			// The Contains check keeps the count from dropping when a toggle turns off without
			// ever having been added.
			if(_selectedList_Monster.Contains(this.gameObject.name))
			{
				_selectedList_Monster.Remove(this.gameObject.name);
			
				selectMonsterCount--;
			}
		}




		if (selectMonsterCount == 5) {




			Transform parentOfParent2 = this.gameObject.GetComponent<RectTransform>().parent;

			// The last child of the toggle's parent is used as the confirm Button; for example,
			// four picks leave it disabled and five enable it.
			GameObject abcd = parentOfParent2.GetChild(parentOfParent2.childCount-1).gameObject;
			
			abcd.GetComponent<Button>().interactable = true;


		} else {

			Transform parentOfParent2 = this.gameObject.GetComponent<RectTransform>().parent;
			
			GameObject abcd = parentOfParent2.GetChild(parentOfParent2.childCount-1).gameObject;
			
			abcd.GetComponent<Button>().interactable = false;

		}



		if (selectMonsterCount <= 5) {


			Transform parentOfParent3 = this.gameObject.GetComponent<RectTransform>().parent.parent;
			
			// The label is the first child of the grandparent's last child; the if skips the
			// update when that child has no Text component.
			GameObject selectedLblParentObj = parentOfParent3.GetChild(parentOfParent3.childCount-1).gameObject;

			Transform childObj = selectedLblParentObj.GetComponent<RectTransform>().GetChild(0);


			
			Text myText = childObj.GetComponent<Text>();
			
			if (myText)
			{
				myText.text = selectMonsterCount.ToString();
			}
			



		}

	
	}




}
