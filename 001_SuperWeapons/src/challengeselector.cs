using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Level selector. Level selector will consist of array of levels.
/// Loads level layer prefabs. 
/// </summary>
public class challengeselector : MonoBehaviour
{

		
		private int m_noOfPages;
		/// <summary>
		/// One location per page, so the tile count equals the page count.
		/// </summary>
		private int m_tileCount;

		private float m_startY;
		private float m_startX;
		private float m_pageWidth;
		private int m_onePageTileCount;
		private GameObject m_topHeader;
		List<LocationTile> m_locationTiles;
		private List<GameObject> m_levelIndicator;
		private List<GameObject> m_levelIndicatorEmpty;
		List<PageCenter> m_pageCenters;
		/// <summary>
		/// Ranges from 0 to NO_OF_LOCATIONS - 1 and indexes the page centers and both indicator
		/// lists.
		/// </summary>
		private int activePageNo;
		/// <summary>
		/// The gap between adjacent page centers. It stays 0 until fillLocations runs in Start.
		/// </summary>
		private float m_pageDistance;
		private float m_levelIndicatorGap;
		private float m_levelIndicatorYPos;
		private DataSave m_dataSave;
		private float lastXpos;
		private GameObject m_backBtn;
		private int ai;
		
		#region Touch Events
		void OnEnable ()
		{
		
				EasyTouch.On_TouchStart += On_TouchStart;
				EasyTouch.On_TouchDown += On_TouchDown;
				EasyTouch.On_TouchUp += On_TouchUp;
				EasyTouch.On_SimpleTap += On_SimpleTap;
		}
		
		void OnDisable ()
		{
				UnsubscribeEvent ();
		}
		
		void UnsubscribeEvent ()
		{
				EasyTouch.On_SimpleTap -= On_SimpleTap;
				EasyTouch.On_TouchStart -= On_TouchStart;
				EasyTouch.On_TouchDown -= On_TouchDown;
				EasyTouch.On_TouchUp -= On_TouchUp;
		}
		
		void On_TouchStart (Gesture gesture)
		{
				touchDown (gesture);
		}
		void On_TouchDown (Gesture gesture)
		{
				touchDownCont (gesture);
		}
		

		
		void On_TouchUp (Gesture gesture)
		{
				touchUp (gesture);
		}
		
		void On_SimpleTap (Gesture _gesture)
		{
				if (_gesture.pickObject) {
						// The LocationTile sits on the grandparent of the tapped image. A tap only
						// acts when that tile's page is the active one, so tapping a neighbouring
						// page's tile does nothing.
						if (_gesture.pickObject.tag == "challengeSelectTile") {
								GameObject parentOfImage = _gesture.pickObject.gameObject.GetComponent<RectTransform> ().parent.GetComponent<RectTransform> ().parent.gameObject;
								if (parentOfImage) {
										//to avoid double tap
								int pageNo = parentOfImage.GetComponent<LocationTile> ().getPageNo();
										if (activePageNo == pageNo) {
												//CODE TO PERFORM TAP ACTION
												parentOfImage.SendMessage ("tapped");
										}
								}
						}
				}
		}
		
		#endregion
		
		#region Tile Load
		
		// Awake is called before Start
		private void Awake ()
		{
			m_pageDistance = 0;
			ai = 0;
		
		m_noOfPages = Constants.C_LOCATION_SELECTOR_SURVIVAL.NO_OF_LOCATIONS;
			m_tileCount = m_noOfPages;
			// Only capacities are set here; the lists are filled in Start.
			m_locationTiles = new List<LocationTile> (m_tileCount);
			m_levelIndicator = new List<GameObject> (Constants.C_LOCATION_SELECTOR_SURVIVAL.NO_OF_LOCATIONS);
			m_levelIndicatorEmpty = new List<GameObject> (Constants.C_LOCATION_SELECTOR_SURVIVAL.NO_OF_LOCATIONS);
			m_pageCenters = new List<PageCenter> (m_noOfPages);
			m_startY = Screen.height - Screen.height / 20;
			m_startX = Screen.width / 20;
			m_pageWidth = Screen.width + Screen.width / 10;
			activePageNo = 0;
		}

	public void touchDown (Gesture _gesture)
	{
		if (_gesture.pickObject) {
			GameObject currentGameObject = _gesture.pickObject;
			
			if (Utility.isBackBtn (currentGameObject.tag)) {
				Utility.exchangeRendererVisiblity (currentGameObject, currentGameObject.transform.GetChild (0).gameObject);
			}
			if (currentGameObject.tag == "locationtile") {
				// The tile grows slightly while held, and touchUp subtracts the same amount.
				currentGameObject.transform.localScale += new Vector3 (0.01f, 0.01f, 0);
			}
		}
	}
	/// <summary>
	/// Raises the touch up event. This functions applys the shift logic 
	/// according to the left or right movement and positions the page to be locked how much every time
	/// correctly again
	/// </summary>
	/// <param name="_gesture">_gesture.</param>
	public void touchUp (Gesture _gesture)
	{
		m_levelIndicatorEmpty [activePageNo].gameObject.SetActive (true);
		m_levelIndicator [activePageNo].gameObject.SetActive (false);
		Vector2 screenWidth = Utility.getScreenWidthFromWorldZero ();
		// This is the active page center's x after touchDownCont has dragged it.
		float currentX = m_pageCenters [activePageNo].getX ();
		
		if (_gesture.pickObject) {
			GameObject currentGameObject = _gesture.pickObject;
			
			if (Utility.isBackBtn (currentGameObject.tag)) {
				Utility.exchangeRendererVisiblity (currentGameObject, currentGameObject.transform.GetChild (0).gameObject);
				if (Utility.withInRect (_gesture.position, currentGameObject)) {
					Utility.touchAction (currentGameObject);
				}
			}
			if (currentGameObject.tag == "locationtile") {
				currentGameObject.transform.localScale -= new Vector3 (0.01f, 0.01f, 0);
			}
			
		}
		// Example: with width 20 the left threshold is -10 + 8.70 = -1.30 and the right one is 2.
		// A center between the two causes no page change and snaps back to the current page.
		if (currentX <= (-screenWidth.x / 2 + screenWidth.x / 2.3f)) {
			Debug.Log ("should reset or move right");
			// A left swipe on the last page snaps back instead of advancing.
			if (activePageNo >= (Constants.C_LOCATION_SELECTOR_SURVIVAL.NO_OF_LOCATIONS - 1)) {
				locationSelectionPageReset ();
			} else {
				Debug.Log ("should  move right");
				activePageNo++;
				for (int k = 0; k < m_pageCenters.Count; k++) {
					// Every center shifts one page distance left, and the tiles tween in the "+"
					// direction.
					m_pageCenters [k].update (-m_pageDistance);
				}
				for (int m = 0; m < m_tileCount; m++) {
					m_locationTiles [m].gameObject.SendMessage ("playTween", "+");
				}
			}
		} else if (currentX >= (screenWidth.x / 10)) {
			// A right swipe on the first page snaps back.
			if (activePageNo <= 0) {
				locationSelectionPageReset ();
			} else {
				Debug.Log ("should  move left");
				activePageNo--;
				for (int k = 0; k < m_pageCenters.Count; k++) {
					m_pageCenters [k].update (m_pageDistance);
				}
				for (int m = 0; m < m_tileCount; m++) {
					m_locationTiles [m].gameObject.SendMessage ("playTween", "-");
				}
			}
		} else {
			locationSelectionPageReset ();
		}
		m_levelIndicator [activePageNo].gameObject.SetActive (true);
		
	}

	private void locationSelectionPageReset(){
		// Sends a zero shift to every page center and plays each tile's tween with an empty
		// direction. This runs at start-up, at either edge and after a short drag.
		for (int k = 0; k < m_pageCenters.Count; k++) {
			m_pageCenters [k].update (0);
		}
		for (int i = 0; i < m_tileCount; i ++) {
			m_locationTiles [i].gameObject.SendMessage ("playTween", string.Empty);
		}
	}

		/// <summary>
		/// Raises the touch down cont event. Control page movements same time updating pages 
		/// and page layers on the move of one page
		/// </summary>
		/// <param name="_gesture">_gesture.</param>
		private void touchDownCont (Gesture _gesture)
		{
			
				// Tiles follow the finger directly only when dragging past an edge: rightward on
				// the first page or leftward on the last. Page centers follow every drag.
				if ((activePageNo == 0 && _gesture.deltaPosition.x > 0) ||
						(activePageNo == (Constants.C_LOCATION_SELECTOR_SURVIVAL.NO_OF_LOCATIONS - 1) && _gesture.deltaPosition.x < 0)) {
						for (int i = 0; i < m_noOfPages; i++) {
							m_locationTiles [i].gameObject.SendMessage ("move", _gesture.deltaPosition.x);
						}
				}
			
				for (int i = 0; i < m_noOfPages; i++) {
						m_pageCenters [i].gameObject.SendMessage ("move", _gesture.deltaPosition.x);
				}
		}

		/// <summary>
		/// Fills the tiles with start x. Filling all the tiles with page and position relative values
		/// and creates a fresh new gameobject for every location
		/// </summary>
		private void fillTilesWithStartX ()
		{
				for (int i = 0; i < Constants.C_LOCATION_SELECTOR_SURVIVAL.NO_OF_LOCATIONS; i++) {
						LocationTile tile = new GameObject ("locationTile").AddComponent<LocationTile> ();
					string spr = Constants.C_LOCATION_SELECTOR_SURVIVAL.locationArr [i];
						tile.init (i, tile, spr );
						// Each tile records every page center's x, so the centers must exist
						// before this runs.
						for (int j = 0; j < m_pageCenters.Count; j++) {
								tile.addPagePositions (m_pageCenters [j].getX ());
						}
						
						m_locationTiles.Add (tile);
				}
		}

		/// <summary>
		/// Creates the page centers. this function creates a page center for every 
		/// page to center the level objects that has to be presented depending on 
		/// the no of pages that are going to be there
		/// </summary>
		/// <param name="_pageNo">_page no.</param>
		private void createPageCenters (int _pageNo)
		{
				// Names are 1-based: page 0 becomes "PageCenter1".
				PageCenter pageCenter = new GameObject ("PageCenter" + (_pageNo + 1)).AddComponent<PageCenter> ();
				pageCenter.gameObject.layer = LayerMask.NameToLayer ("UI");
				pageCenter.init_lanscape (_pageNo);
				m_pageCenters.Add (pageCenter);
		}

		/// <summary>
		/// Fills the locations. 
		/// 1st cascade for filling to get the required no of pages
		/// 2nd get the page distance , which is required 
		/// while dragging the pages and stage events of scroll view position
		/// 3rd parent function calls this function and the function inside is called
		/// in sequence
		/// </summary>
		private void fillLocations ()
		{
				for (int i = 0; i < m_noOfPages; i++) {
						createPageCenters (i);
				}
				fillTilesWithStartX ();
				// Needs at least two pages, or index 1 is out of range. Example: centers at 0 and
				// 22 give a distance of 22.
				m_pageDistance = Mathf.Abs (m_pageCenters [1].getX () - m_pageCenters [0].getX ());
		}


		#endregion
		
		#region ScrollView Functionality
		
		


		/// <summary>
		/// Creates the level indicators. 
		/// 1st load the full and the empty indicator objects
		/// 2nd position one of each per location along the bottom of the screen
		/// and keep them hidden until the default indicators are set
		/// </summary>
		private void createLevelIndicators ()
		{
			GameObject levelIndicatorobj = loadLevelIndicatorSprite ();
			GameObject emptylevelIndicatorobj = loadLevelIndicatorEmptySprite ();
			
			Vector2 screenWidth = Utility.getScreenWidthFromWorldZero ();			
			m_levelIndicatorGap = screenWidth.x / 20;
			m_levelIndicatorYPos = screenWidth.y / 20;
			// Centers the dots. With 5 locations bgIdx is 2 and the dots sit at -2g to 2g. With 4
			// they run from -2g to g, so the row is half a gap off centre.
			int bgIdx = Constants.C_LOCATION_SELECTOR_SURVIVAL.NO_OF_LOCATIONS/2;
			
			for (int i = 0; i < Constants.C_LOCATION_SELECTOR_SURVIVAL.NO_OF_LOCATIONS; i++) {
				int temp = bgIdx - i;
							
				Vector2 initvalue = new Vector2(-m_levelIndicatorGap * temp, -screenWidth.y / 2 + m_levelIndicatorYPos);
				
				levelIndicatorobj = Instantiate(levelIndicatorobj, initvalue, Quaternion.identity ) as GameObject;
				emptylevelIndicatorobj = Instantiate(emptylevelIndicatorobj, initvalue, Quaternion.identity ) as GameObject;
				
				// All dots start hidden, and setDefaultLevelIndicators reveals them.
				levelIndicatorobj.gameObject.SetActive(false);
				emptylevelIndicatorobj.gameObject.SetActive(false);
				
				m_levelIndicator.Add (levelIndicatorobj);
				m_levelIndicatorEmpty.Add (emptylevelIndicatorobj);
			}
				
		}

		

		/// <summary>
		/// Selects the level label and back button. 
		/// loading the back button and header bar for the scroll view selection screen 
		/// which is also common in other screens so it uses a common
		/// orientation so much so the header is to be displayed horizontally
		/// 1st load the game objects through the resources loading structure in Utility class 
		/// 2nd get the initial position 
		/// so with the width of the screen
		/// 3rd game positioning objects loaded dynamically 
		/// </summary>
		void selectLevelLabelAndBackBtn ()
		{
				Vector2 instPos = Utility.getScreenWidthFromWorldZero ();
		
				m_backBtn = Utility.loadResource (Constants.C_NEW_UI.headerBackBtn);
				m_topHeader = Utility.loadResource (Constants.C_Paths.selectLocationHeader);
				Vector3 labelIntPos = new Vector3 (0, instPos.y / 2 - instPos.y * .08f, 0);
		
				Vector3 backPos = new Vector3 (-instPos.x / 2 + instPos.x / 12, instPos.y / 2, 0);
		
				Vector2 s2 = Utility.getBounds (m_backBtn);
		
				m_topHeader = Instantiate (m_topHeader, labelIntPos, Quaternion.identity) as GameObject;
				Vector3 scoreinitpos = new Vector3 (-instPos.x / 2 + instPos.x / 16 + s2.x, backPos.y - instPos.y / 70 - s2.y, 0);
				m_backBtn = Instantiate (m_backBtn, scoreinitpos, Quaternion.identity) as GameObject;


		}
		#endregion
		
		#region Class load functions and DataSave initialization
		
		
		/// <summary>
		/// Start this instance. the sound and music settings are applied,
		/// the save data is fetched, the header, indicators and tiles are loaded
		/// and the pages are reset to the first one
		/// </summary>
		void Start ()
		{
				if (!Utility.getDataSave ().isSoundsOn ()) {
						SoundManager.Mute ();
				}
			
				if (!Utility.getDataSave ().isMusicOn ()) {
						MasterAudio.PauseAllPlaylists ();
				}
				// An object tagged "DataSave" must be in the scene. Otherwise the lookup returns
				// null and GetComponent throws.
				m_dataSave = GameObject.FindGameObjectWithTag ("DataSave").GetComponent<DataSave> ();
				m_dataSave.setGamePaused (false);
		
				// The order matters: indicators and tiles must exist before loadData,
				// setDefaultLevelIndicators and the reset use them.
				selectLevelLabelAndBackBtn ();
				createLevelIndicators ();
				fillLocations ();
				loadData ();
				setDefaultLevelIndicators ();
				locationSelectionPageReset ();
		}
		
		/// <summary>
		/// Loads the data. load data through the initial checkup of the save data class 
		/// king of merge of all the states and unlocks  
		/// </summary>
		private void loadData ()
		{
				for (int i = 0; i < m_locationTiles.Count; i++) {
						LocationTile tile = m_locationTiles [i];
						// The lock state comes back as a string. Only the exact value "true" locks
						// the tile.
						if (m_dataSave.isLocationLocked(tile.getName()) == "true") {
								tile.setLockStatus (true);
						} else {
								tile.setLockStatus (false);
						}
				}
		}
		
		/// <summary>
		/// Sets the default level indicators. sets the level indicator on start 
		/// to the first indicator to be displayed and to be active always 
		/// because this is the scene which is loaded right from the start
		/// </summary>
		private void setDefaultLevelIndicators ()
		{
			// Page 0 shows its full dot and every other page shows its empty dot. Page 0's empty
			// dot stays hidden.
			for (int i = 0; i < Constants.C_LOCATION_SELECTOR_SURVIVAL.NO_OF_LOCATIONS; i++) {
				if(i != 0){
					m_levelIndicatorEmpty[i].gameObject.SetActive(true);
				}
				else if (i == 0){
					m_levelIndicator[i].gameObject.SetActive(true);
				}
			}
		}
		
		/// <summary>
		/// Loads the empty level indicator sprite. loading the empty sprite with the 
		/// characteristic details and so on
		/// </summary>
		/// <returns>The empty level indicator sprite.</returns>
		private GameObject loadLevelIndicatorEmptySprite ()
		{
				return Resources.Load (Constants.C_LEVEL_SELECTOR.levelIndicatorEmpty) as GameObject;		
		}
		
		/// <summary>
		/// Loads the level indicator sprite. loading the base for full sprite 
		/// with the characteristic details and so on
		/// </summary>
		/// <returns>The level indicator sprite.</returns>
		private GameObject loadLevelIndicatorSprite ()
		{
				return Resources.Load (Constants.C_LEVEL_SELECTOR.levelIndicator) as GameObject;		
		}
		#endregion

}
