/*
 * Builds the gameplay settings screen. Awake places the header and back button, then sets each
 * settings toggle from PlayerPrefs. A toggle is usable only if its unlock key holds "true", and it
 * is switched on or off from its enabled key. EasyTouch events, attached while the screen is
 * enabled, drive the back button: a press swaps its look, and a release inside it saves gameplay
 * settings and runs its touch action.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class GameSettings : MonoBehaviour {
	private List<GameObject> m_ach_list;
	private GameObject m_backBtn;
	private GameObject m_topHeader;
	private Vector2 instPos;
	private GameObject m_totalAchStatus;
	private GameObject m_achCount;
	static int totalAchievementCount;
	static int currentAchievementCount;
	private bool touchDisabled;
	private Text m_currentAchiCountText;
	/// <summary>
	/// Settings are kept as the strings "true" and "false", the same values compared against the
	/// PlayerPrefs entries in Awake.
	/// </summary>
	private string godModeOn;
	private string tipsOn;
	private string speedModeOn;
	private string slowMoOn;
	private string unlimitedAmmo;
	private string autoReload;
	void OnEnable()
	{
		EasyTouch.On_TouchUp += On_TouchUp;
		EasyTouch.On_TouchStart += On_TouchStart;
	}
	/// <summary>
	/// Detaching here stops the static EasyTouch events from calling into a disabled or destroyed
	/// screen (a destroyed one is disabled first).
	/// </summary>
	void OnDisable()
	{
		UnsubscribeEvent();	
	}

	void UnsubscribeEvent()
	{
		EasyTouch.On_TouchUp -= On_TouchUp;
		EasyTouch.On_TouchStart -= On_TouchStart;
	}

	/// <summary>
	/// Swaps the visible renderer between the back button and its first child to show the pressed
	/// look; On_TouchUp swaps it back.
	/// </summary>
	private void On_TouchStart(Gesture gesture)
	{
		if(gesture.pickObject)
		{
			GameObject obj = gesture.pickObject;
			if (Utility.isBackBtn (obj.tag)) {
				Utility.exchangeRendererVisiblity (obj, obj.transform.GetChild (0).gameObject);
			} 
		}
	}

	private void On_TouchUp(Gesture gesture)
	{
		if(gesture.pickObject)
		{
			GameObject obj = gesture.pickObject;
			if (Utility.isBackBtn(obj.tag)) {
				Utility.exchangeRendererVisiblity (obj, obj.transform.GetChild (0).gameObject);
				// The release counts only if it is still inside the button, so lifting the finger
				// outside it does not save or act.
				bool result = Utility.withInRect (gesture.position, obj);
				if (result) {
					// Saving happens before Utility.touchAction, so it is done ahead of whatever
					// that action does with the screen.
					Utility.getDataSave().SaveGameplaySettingsData ();
					Utility.touchAction (obj);
				}
			}
		}
	}

	void Awake()
	{
		m_ach_list = new List<GameObject> ();
		instPos = Utility.getScreenWidthFromWorldZero ();
		// Every flag starts as "false" and changes only when a matching stored key is found below.
		godModeOn = "false";
		tipsOn = "false";
		speedModeOn = "false";
		slowMoOn = "false";
		unlimitedAmmo = "false";
		settingsLabelAndBackBtn ();
		GameObject myCanvas = GameObject.FindGameObjectWithTag ("gamesettingscanvas");
		if (myCanvas) {
			// Canvas children 1 to 5 each hold a Toggle as their first child, and that child's
			// name is the settings key; child 0 is skipped and child 6 is read separately.
			for (int i = 1; i <6; i++) {
				Transform child = myCanvas.GetComponent<RectTransform> ().GetChild (i).GetChild (0);
				Toggle inputtoggle = child.GetComponent<Toggle> ();
				// The "U_" key controls whether the toggle is interactable and the "e_" key
				// controls its on state. A toggle whose "e_" key is neither "true" nor "false",
				// for example one never saved, keeps its scene state.
				if (PlayerPrefs.GetString ("U_" + child.name) == "true") {
					Debug.Log (child.name + " interactable");
					inputtoggle.interactable = true;
					if (PlayerPrefs.GetString ("e_" + child.name) == "true") {
						Debug.Log (child.name + " true");
						inputtoggle.isOn = true;
						if (child.name == Constants.C_SETTINGS.TIPS) {
							tipsOn = "true";
						} else if (child.name == Constants.C_SETTINGS.UNLIMITED_AMMO) {
							unlimitedAmmo = "true";
						} else if (child.name == Constants.C_SETTINGS.SPEED) {
							speedModeOn = "true";
						} else if (child.name == Constants.C_SETTINGS.SLOWMO) {
							slowMoOn = "true";
						} else if (child.name == Constants.C_SETTINGS.GOD_MODE) {
							godModeOn = "true";
						}
					} else {
						if (PlayerPrefs.GetString ("e_" + child.name) == "false") {
							inputtoggle.isOn = false;
							Debug.Log (child.name + "  false ");
							if (child.name == Constants.C_SETTINGS.TIPS) {
								tipsOn = "false";
							} else if (child.name == Constants.C_SETTINGS.UNLIMITED_AMMO) {
								unlimitedAmmo = "false";
							} else if (child.name == Constants.C_SETTINGS.SPEED) {
								speedModeOn = "false";
							} else if (child.name == Constants.C_SETTINGS.SLOWMO) {
								slowMoOn = "false";
							} else if (child.name == Constants.C_SETTINGS.GOD_MODE) {
								godModeOn = "false";
							}
						}
					}
				} else {
					inputtoggle.interactable = false;
				}
			}
			// Child 6's first grandchild label shows SWIPE when SWIPEON is "true" and TOUCH for
			// any other value, including no saved value.
			Transform child1 = myCanvas.GetComponent<RectTransform> ().GetChild (6).GetChild (0).GetChild (0);
			if (child1) {
				string s = PlayerPrefs.GetString ("SWIPEON");
				if (s == "true") {
					child1.GetComponent<Text>().text = "SWIPE";
				} else {
					child1.GetComponent<Text> ().text = "TOUCH";
				}
			}
		}
	}
	private void loadData()
	{
		
	}
	
	/// <summary>
	/// Places the header 8% of the screen-bounds height below the top, for example y = 5 - 0.8 =
	/// 4.2 when screenBounds.y is 10. The back button is inset from the top-left by its own bounds
	/// plus 1/16 of the width and 1/70 of the height.
	/// </summary>
	private void settingsLabelAndBackBtn ()
	{
		Vector2 screenBounds = Utility.getScreenWidthFromWorldZero ();
		m_backBtn = Utility.loadResource (Constants.C_NEW_UI.headerBackBtn);
		m_topHeader = Utility.loadResource (Constants.C_Paths.settingsHeader);
		Vector3 instPosHeader = new Vector3 (0, screenBounds.y/2-(screenBounds.y*0.08f), 0);
		Vector3 instPosBack = new Vector3 (-screenBounds.x/2+(screenBounds.x / 12), screenBounds.y /2 , 0);
		Vector2 bounds = Utility.getBounds (m_backBtn);
		m_topHeader = Instantiate (m_topHeader, instPosHeader, Quaternion.identity) as GameObject;
		Vector3 instPosBackBtn = new Vector3 (-screenBounds.x / 2 + (screenBounds.x / 16) + bounds.x, instPosBack.y -(screenBounds.y/70)- bounds.y , 0);
		m_backBtn = Instantiate (m_backBtn, instPosBackBtn, Quaternion.identity) as GameObject;
	}
	void Start()
	{

	}
		
}
