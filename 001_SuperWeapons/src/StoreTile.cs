/*
 * Builds the store screen. On Awake it places the header and back button from the screen size,
 * shows the gold balance in a coin counter and, on Android, writes localized prices into item
 * tiles. Start applies the saved sound and music settings. While enabled it handles the back
 * button through static EasyTouch events: a press swaps the button's renderer with its first
 * child's, a release swaps them back, and the button's action runs only if the release is inside
 * it.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class StoreTile : MonoBehaviour
{
	private List<Achievement> m_achievementsList;
	private List<GameObject> m_ach_list;
	private GameObject m_backBtn;
	private GameObject m_topHeader;
	private Vector2 instPos;
	private GameObject m_totalAchStatus;
	/// <summary>
	/// This is set from outside this class. On Android, Awake expects each child to have a price
	/// Text at index 2 and, at index 3, an object whose name is the lookup key.
	/// </summary>
	public GameObject storeItems;
	private static int totalAchievementCount;
	private static int currentAchievementCount;
	private bool touchDisabled;
	private Text m_currentAchiCountText;
	private GameObject m_coinCount;
	
	void OnEnable ()
	{
		EasyTouch.On_TouchUp += On_TouchUp;
		EasyTouch.On_TouchStart += On_TouchStart;
	}

	void OnDisable ()
	{
		UnsubscribeEvent ();
	}

	void OnDestroy ()
	{
		// Tells the save object that the store is closing. OnDisable, which runs first, has already
		// removed the EasyTouch handlers.
		Utility.getDataSave ().onGameOrStoreKill ();
	}

	void UnsubscribeEvent ()
	{
		EasyTouch.On_TouchUp -= On_TouchUp;
		EasyTouch.On_TouchStart -= On_TouchStart;
	}

	void On_TouchStart (Gesture gesture)
	{
		if (gesture.pickObject) {
			GameObject currentGameObject = gesture.pickObject;

			if (Utility.isBackBtn (currentGameObject.tag)) {
				Utility.exchangeRendererVisiblity (currentGameObject, currentGameObject.transform.GetChild (0).gameObject);
			}
		}
	}

	void On_TouchUp (Gesture gesture)
	{
		if (gesture.pickObject) {
			GameObject currentGameObject = gesture.pickObject;

			if (Utility.isBackBtn (currentGameObject.tag)) {
				Utility.exchangeRendererVisiblity (currentGameObject, currentGameObject.transform.GetChild (0).gameObject);
				// A drag that ends off the button restores its look but runs no action.
				if (Utility.withInRect (gesture.position, currentGameObject)) {
					Utility.touchAction (currentGameObject);
				}
				
			}
		}
	}

	// Use this for initialization
	void Awake ()
	{
		instPos = Utility.getScreenWidthFromWorldZero ();
		storeLabelAndBackBtn ();
		// This puts the coin counter a third of the width right of centre and 7/16 of the height
		// up, so a 12 by 16 view gives (4, 7).
		Vector3 initPos = new Vector3 (instPos.x / 2 - instPos.x / 6, instPos.y / 2 - instPos.y / 16, 0);

		int currentCoins = (int)Unibiller.GetCurrencyBalance ("gold");
		m_coinCount = Utility.loadResource (Constants.C_Paths.storeCoinCount);
		// m_coinCount first holds the loaded prefab and is then replaced by its instance. The
		// balance goes into the Text two levels down.
		m_coinCount = Instantiate (m_coinCount, initPos, Quaternion.identity) as GameObject;

		Text val = m_coinCount.GetComponent<RectTransform> ().GetChild (0).GetChild (0).GetComponent<Text> ();
		if (val) {
			val.text = currentCoins.ToString ();
		}

		if (Application.platform == RuntimePlatform.Android) {
			RectTransform storeItemRect = storeItems.GetComponent<RectTransform> ();
			int childCnt = storeItemRect.childCount;
			for (int i = 0; i < childCnt; i ++) {
				GameObject item = storeItemRect.GetChild (i).GetChild (3).gameObject;

				// Only items with a cost entry that is not a multiple of 10 get a store price: a
				// cost of 99 passes and 100 is skipped. An empty localized string leaves the
				// tile's text unchanged.
				if (item.name != string.Empty && Constants.C_UNLOCKS.UNLOCK_TO_COST.ContainsKey (item.name)
					&& Constants.C_UNLOCKS.UNLOCK_TO_COST [item.name] % 10 != 0) {
					PurchasableItem itemN = Unibiller.GetPurchasableItemById (Constants.C_STORE.LOCAL_ID_MAIN_ID [item.name]);
					if (itemN != null) {
						if (itemN.localizedPriceString != string.Empty) {
							GameObject currencyPriceObj = storeItemRect.GetChild (i).GetChild (2).gameObject;
							if (currencyPriceObj) {
								; Text currencyPrice = currencyPriceObj.GetComponent<Text> ();
								if (currencyPrice) {
									currencyPrice.text = itemN.localizedPriceString;		
								}
							}

						}
					}
				}
			}
		}
	}

	// Use this for initialization
	void Start ()
	{
		if (!Utility.getDataSave ().isSoundsOn ()) {
			SoundManager.Mute ();
		}

		if (!Utility.getDataSave ().isMusicOn ()) {
			MasterAudio.PauseAllPlaylists ();
		}
	}

	void storeLabelAndBackBtn ()
	{
		Vector2 instPos = Utility.getScreenWidthFromWorldZero ();

		m_backBtn = Utility.loadResource (Constants.C_NEW_UI.headerBackBtn);
		m_topHeader = Utility.loadResource (Constants.C_Paths.storeHeader);
		Vector3 labelIntPos = new Vector3 (0, instPos.y / 2 - instPos.y * .08f, 0);
		
		Vector3 backPos = new Vector3 (-instPos.x / 2 + instPos.x / 12, instPos.y / 2, 0);
		
		Vector2 s2 = Utility.getBounds (m_backBtn);

		m_topHeader = Instantiate (m_topHeader, labelIntPos, Quaternion.identity) as GameObject;
		// backPos supplies only its y, half the height. Bounds come from the prefab before
		// instancing. With width 16, height 70 and bounds (1, 2), the button lands at (-8 + 1 + 1,
		// 35 - 1 - 2) = (-6, 32).
		Vector3 scoreinitpos = new Vector3 (-instPos.x / 2 + instPos.x / 16 + s2.x, backPos.y - instPos.y / 70 - s2.y, 0);
		m_backBtn = Instantiate (m_backBtn, scoreinitpos, Quaternion.identity) as GameObject;


	}

}
