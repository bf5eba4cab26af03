/*
 * Builds the weapons screen header and back button on Awake, placed from the screen size as on the
 * store screen. While enabled, it handles the back button through static EasyTouch events: a press
 * swaps its renderer with its first child's, and a release swaps them back and runs the button's
 * action only if the release ends inside the button.
 */
using UnityEngine;

public class WeaponTile : MonoBehaviour
{
	private GameObject m_backBtn;
	private GameObject m_topHeader;
	private Vector2 instPos;

	void OnEnable ()
	{
		EasyTouch.On_TouchUp += On_TouchUp;
		EasyTouch.On_TouchStart += On_TouchStart;
	}

	void OnDisable ()
	{
		// Removes the static EasyTouch handlers so they stop calling into this object once it is
		// disabled or destroyed (a destroyed one is disabled first).
		UnsubscribeEvent ();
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
			
			// The back button needs a first child, whose renderer is swapped with its own.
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
				if (Utility.withInRect (gesture.position, currentGameObject)) {
					Utility.touchAction (currentGameObject);
				}
				
			}

		}
	}


	void Awake ()
	{
		instPos = Utility.getScreenWidthFromWorldZero ();
		weaponCenterLabelAndBackBtn ();
	}

	void weaponCenterLabelAndBackBtn ()
	{
		Vector2 instPos = Utility.getScreenWidthFromWorldZero ();

		m_backBtn = Utility.loadResource (Constants.C_NEW_UI.headerBackBtn);
		m_topHeader = Utility.loadResource (Constants.C_Paths.weaponsHeader);
		Vector3 labelIntPos = new Vector3 (0, instPos.y / 2 - instPos.y *.08f, 0);
		
		Vector3 backPos = new Vector3 (-instPos.x / 2 + instPos.x / 12, instPos.y / 2, 0);
		
		// Bounds come from the prefab before it is instanced, and they shift the button right and
		// down from the top-left corner by its own size.
		Vector2 s2 = Utility.getBounds (m_backBtn);
		
		m_topHeader = Instantiate (m_topHeader, labelIntPos, Quaternion.identity) as GameObject;
		Vector3 scoreinitpos = new Vector3 (-instPos.x / 2 + instPos.x / 16 + s2.x, backPos.y - instPos.y / 70 - s2.y, 0);
		m_backBtn = Instantiate (m_backBtn, scoreinitpos, Quaternion.identity) as GameObject;
	}

}
