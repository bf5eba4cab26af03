/*
 * Drives a paged level-select screen: in Awake it reads the active challenge set and picks that
 * set's grid and page constants, and in Start it builds the header, back button, page indicators,
 * page centers and one LevelTile per level, then loads lock and star state. EasyTouch events feed
 * the drag handlers, which push each incremental horizontal delta to every tile and page center.
 * On release, the current page center's X decides whether the whole grid snaps to the next page,
 * the previous page, or back to where it was. The active page index drives which indicator is
 * filled and how the background is tinted.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelSelector : MonoBehaviour
{
	public GameObject background;

	/// <summary>
	/// Layout counts come from C_LEVEL_SELECTOR for set 1 and C_LEVEL_SELECTOR2 for any other set;
	/// m_tileCount is columns × rows × pages.
	/// </summary>
	private int m_noOfColumns;
	private int m_noOfRows;
	private int m_noOfPages;
	private int m_tileCount;
	private float m_startY;
	private float m_startX;
	private float m_pageWidth;
	private int activePageNo;
	private int m_onePageTileCount;
	/// <summary>
	/// Screen X of the previous touch event, so each drag step sends only the movement since the
	/// last event.
	/// </summary>
	private float _touchStart;
	private GameObject m_topHeader;
	private List<LevelTile> m_levelTiles;
	private int m_set;

	private List<GameObject> m_levelIndicator;
    private List<GameObject> m_levelIndicatorEmpty;

	private List<PageCenter> m_pageCenters;
	/// <summary>
	/// World distance between page centers 0 and 1. It stays 0 until fillTiles measures it, and
	/// page snapping shifts centers by this amount.
	/// </summary>
	private float m_pageDistance;
	private float m_levelIndicatorGap;
	private float m_levelIndicatorYPos;
	private DataSave m_dataSave;
	private GameObject m_backBtn;

	#region INPUT MANAGENENT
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

	/// <summary>
	/// The picked collider is a tile's main sprite, which LevelTile.init parents under the
	/// LevelTile object, so "tapped" reaches that LevelTile.
	/// </summary>
	void On_SimpleTap(Gesture _gesture){
		if (_gesture.pickObject && _gesture.pickObject.tag == "levelTile") {
			_gesture.pickObject.gameObject.transform.parent.SendMessage("tapped");
		}
	}
	#endregion

	#region INIT
	void Awake ()
	{
		m_set = Utility.getDataSave ().getChallengeSet ();

		if (m_set == 1) {
			m_pageDistance = 0;
			m_noOfColumns = Constants.C_LEVEL_SELECTOR.NO_OF_COLUMNS;
			m_noOfRows = Constants.C_LEVEL_SELECTOR.NO_OF_ROWS;
			m_noOfPages = Constants.C_LEVEL_SELECTOR.NO_OF_PAGES;
			m_tileCount = m_noOfColumns * m_noOfRows * m_noOfPages;
			m_levelTiles = new List<LevelTile> (m_tileCount);
			m_levelIndicator = new List<GameObject> (Constants.C_LEVEL_SELECTOR.NO_OF_PAGES);
			m_levelIndicatorEmpty = new List<GameObject> (Constants.C_LEVEL_SELECTOR.NO_OF_PAGES);
			m_pageCenters = new List<PageCenter> (m_noOfPages);
			// Screen.height / 20 and Screen.width / 20 are integer divisions before the float
			// assignment; for example, a height of 1080 gives 1080 − 54 = 1026.
			m_startY = Screen.height - Screen.height / 20;
			m_startX = Screen.width / 20;
			m_pageWidth = Screen.width + Screen.width / 10;
			m_onePageTileCount = m_noOfColumns * m_noOfRows;
			activePageNo = 0;
		} else {
			m_pageDistance = 0;
			m_noOfColumns = Constants.C_LEVEL_SELECTOR2.NO_OF_COLUMNS;
			m_noOfRows = Constants.C_LEVEL_SELECTOR2.NO_OF_ROWS;
			m_noOfPages = Constants.C_LEVEL_SELECTOR2.NO_OF_PAGES;
			m_tileCount = m_noOfColumns * m_noOfRows * m_noOfPages;
			m_levelTiles = new List<LevelTile> (m_tileCount);
			m_levelIndicator = new List<GameObject> (Constants.C_LEVEL_SELECTOR2.NO_OF_PAGES);
			m_levelIndicatorEmpty = new List<GameObject> (Constants.C_LEVEL_SELECTOR2.NO_OF_PAGES);
			m_pageCenters = new List<PageCenter> (m_noOfPages);
			m_startY = Screen.height - Screen.height / 20;
			m_startX = Screen.width / 20;
			m_pageWidth = Screen.width + Screen.width / 10;
			m_onePageTileCount = m_noOfColumns * m_noOfRows;
			activePageNo = 0;
		}
	}
	#endregion

	#region INPUT
	public void touchDown (Gesture _gesture)
	{
		_touchStart = _gesture.position.x;

		// A back-button press swaps visibility between the button and its first child; touchUp
		// swaps them back on release.
		if (_gesture.pickObject) {
			GameObject backBtn = _gesture.pickObject;
			if (Utility.isBackBtn (backBtn.tag)) {
				Utility.exchangeRendererVisiblity (backBtn, backBtn.transform.GetChild (0).gameObject);
			}
		}			
	}

	/// <summary>
	/// levelNo is 1-based, so level 1 is tile index 0. The PlayerPrefs key "C_level&lt;n&gt;Locked"
	/// is written only when the tile is still locked.
	/// </summary>
	public void unlockLevel (int levelNo)
	{
		if (m_levelTiles [levelNo - 1].isLocked ()) {
			PlayerPrefs.SetString ("C_level" + levelNo + "Locked", "false");
			m_levelTiles [levelNo - 1].unlockTile ();
		}
	}

	public void touchUp (Gesture _gesture)
	{
		m_levelIndicatorEmpty[activePageNo].gameObject.SetActive(true);
        m_levelIndicator[activePageNo].gameObject.SetActive(false);
		Vector2 screenWidthInWorldSpace = Utility.getScreenWidthFromWorldZero ();
		float currXOfPage = m_pageCenters [activePageNo].getX ();

		if (_gesture.pickObject) {
			GameObject backBtn = _gesture.pickObject;
			if (Utility.isBackBtn (backBtn.tag)) {
				Utility.exchangeRendererVisiblity (backBtn, backBtn.transform.GetChild (0).gameObject);
				PathologicalGames.PoolManager.Pools ["pooleffects"].DespawnAll ();
				// The button's action runs only when the finger is lifted inside its rect, so
				// sliding off before release cancels it.
				if (Utility.withInRect (_gesture.position, backBtn)) {
					Utility.touchAction (backBtn);			
				}
			} else if (_gesture.pickObject.tag == "levelTile") {
				_gesture.pickObject.gameObject.transform.parent.SendMessage ("tappedUp");
			}
		}

		// The forward threshold is −w/2 + w/2.3 ≈ −0.065·w, where w is the world screen width. For
		// w = 10, the grid advances once the active center is at or left of −0.652, and it goes
		// back once the center is at or right of w/8 = 1.25. Anything between snaps back to rest.
		if (currXOfPage <= -screenWidthInWorldSpace.x / 2 + screenWidthInWorldSpace.x / 2.3f) {
			Debug.LogError("movee aage"+currXOfPage);
			int numberOfPages=0;
			if(m_set==1){
				numberOfPages=Constants.C_LEVEL_SELECTOR.NO_OF_PAGES;
			}else{
				numberOfPages=Constants.C_LEVEL_SELECTOR2.NO_OF_PAGES;
			}

			// Swiping forward from the last page only snaps back, so activePageNo never exceeds
			// pages − 1.
			if (activePageNo >= numberOfPages-1) {
				levelSelectionPageReset();
			} else {
				activePageNo++;
				// Bats spawn on each forward move onto page index 3 or later.
				if(activePageNo >= 3){   // spawning bats 
					PathologicalGames.PoolManager.Pools ["pooleffects"].Spawn ("bats", Vector3.zero, Quaternion.identity);
				}
				// Page centers are shifted by −m_pageDistance, and every tile gets the "+" tween,
				// which moves it one page distance left.
				for (int i = 0; i < m_pageCenters.Count; i++) {
					m_pageCenters [i].update (- m_pageDistance);	// Update Position
				}
				for (int i = 0; i < m_tileCount; i++) {
					m_levelTiles [i].gameObject.SendMessage ("playTween", "+"); // Animate
				}
			}
		} else if (currXOfPage >= screenWidthInWorldSpace.x / 8) {
			if (activePageNo <= 0) {
				// Reset Tween
				levelSelectionPageReset();
			} else {
				Debug.LogError("movee piche"+currXOfPage);
				activePageNo--;
				for (int i = 0; i < m_pageCenters.Count; i++) {
					m_pageCenters [i].update ( m_pageDistance);	// Update Position
				}
				for (int i = 0; i < m_tileCount; i++) {
					m_levelTiles [i].gameObject.SendMessage ("playTween", "-"); // Animate
				}
			}
		} else {
			// Reset Tween
			levelSelectionPageReset();
		}
		m_levelIndicator [activePageNo].gameObject.SetActive (true);
        if (background)
        {
            // Green and blue drop by 0.2 per page, so page index 2 gives a tint of (1, 0.6, 0.6,
            // 1).
            background.GetComponent<SpriteRenderer>().color = new Color(1, 1 - (((float)activePageNo) * 0.2f), 1 - (((float)activePageNo) * 0.2f), 1);
        }
	}

	/// <summary>
	/// Both centers and tiles return to their current rest positions. The "" tween sends each tile
	/// back to its stored start position, undoing the drag offset.
	/// </summary>
	private void levelSelectionPageReset(){
		for (int i = 0; i < m_pageCenters.Count; i++) {
			m_pageCenters [i].update (0);   // Update Position
		}
		for (int i = 0; i < m_tileCount; i++) {
			m_levelTiles [i].gameObject.SendMessage ("playTween", string.Empty); // Animate
		}
	}

	private void touchDownCont (Gesture _gesture)
	{
		// Because _touchStart is updated after each call, delta is per-event movement, not total
		// drag distance.
		float delta = _gesture.position.x - _touchStart;
		for (int i = 0; i < m_tileCount; i++) {
			m_levelTiles [i].gameObject.SendMessage ("move", delta);
		}

		for (int i = 0; i < m_noOfPages; i++) {
			m_pageCenters [i].gameObject.SendMessage ("move", delta);
		}
		_touchStart = _gesture.position.x;
	}
	#endregion

	#region CREATION
	/// <summary>
	/// _startX is actually the page index. It goes to LevelTile.init as the page number, and
	/// _startingTileNoOfCurrentPage offsets level numbers for that page.
	/// </summary>
	private void fillTilesWithStartX (int _startX, int _startingTileNoOfCurrentPage)
	{
		for (int i = 0; i < m_noOfRows; i++) {
			for (int j = 0; j < m_noOfColumns; j++) {
				LevelTile tile = (new GameObject ("levelTile" + (j + 1 + (i * m_noOfColumns) + _startingTileNoOfCurrentPage).ToString ())).AddComponent<LevelTile> ();
				tile.gameObject.layer = LayerMask.NameToLayer ("UI");
				tile.init (i, j, m_noOfColumns, _startX, tile, _startingTileNoOfCurrentPage,m_topHeader);
				// Page centers must already exist here, because each tile records every center's X
				// as its page rest positions.
				for (int k = 0; k < m_pageCenters.Count; k++) {
					tile.addPagePositions (m_pageCenters [k].getX ());
				}
				m_levelTiles.Add (tile);
			}
		}
	}

	private void createPageCenters (int _pageNo)
	{
		PageCenter pg = (new GameObject ("PageCenter" + (_pageNo + 1).ToString ())).AddComponent<PageCenter> ();
		pg.gameObject.layer = LayerMask.NameToLayer ("UI");
		pg.init (_pageNo);
		m_pageCenters.Add (pg);
	}

	private void fillTiles ()
	{
		// All page centers are created before any tiles so that fillTilesWithStartX can copy their
		// positions.
		for (int i = 0; i < m_noOfPages; i++) {
			createPageCenters (i);
		}

		for (int i = 0; i < m_noOfPages; i++) {
			fillTilesWithStartX (i, (i) * m_onePageTileCount);
		}
		// Reads center index 1, so this layout needs at least two pages.
		m_pageDistance = Mathf.Abs (m_pageCenters [1].getX () - m_pageCenters [0].getX ());
	}

	private void createLevelIndicators ()
	{
        GameObject indicator = loadLevelIndicatorSprite();
        GameObject indicatorEmpty = loadLevelIndicatorEmptySprite();
		Vector2 screenWidthInWorldSpace = Utility.getScreenWidthFromWorldZero ();
        m_levelIndicatorGap = screenWidthInWorldSpace.x / 20;
        m_levelIndicatorYPos = screenWidthInWorldSpace.y / 20;

		if (m_set == 1) {
			// Indicators are centered around x = 0. With 5 pages, mid = 2, so k runs from 2 to −2
			// and X runs from −2·gap to +2·gap.
			int midOfLevelIndicator = Constants.C_LEVEL_SELECTOR.NO_OF_PAGES / 2;
			for (int i = 0; i < Constants.C_LEVEL_SELECTOR.NO_OF_PAGES; i++) {
				int k = midOfLevelIndicator - i;
				Vector2 pos = new Vector2 (-m_levelIndicatorGap * k, -screenWidthInWorldSpace.y/2+m_levelIndicatorYPos);
				// Each new instance is cloned from the object returned by the previous iteration,
				// and every instance starts inactive until setDefaultLevelIndicators runs.
				indicator = Instantiate (indicator, pos, Quaternion.identity) as GameObject;
				indicatorEmpty = Instantiate (indicatorEmpty, pos, Quaternion.identity) as GameObject;
				indicator.gameObject.SetActive (false);
				indicatorEmpty.gameObject.SetActive (false);
				m_levelIndicator.Add (indicator);
                m_levelIndicatorEmpty.Add(indicatorEmpty);
			}
		} else {
			int midOfLevelIndicator = Constants.C_LEVEL_SELECTOR2.NO_OF_PAGES / 2;
			for (int i = 0; i < Constants.C_LEVEL_SELECTOR2.NO_OF_PAGES; i++) {
				int k = midOfLevelIndicator - i;
				Vector2 pos = new Vector2 (-m_levelIndicatorGap * k, -screenWidthInWorldSpace.y/2+m_levelIndicatorYPos);
				indicator = Instantiate (indicator, pos, Quaternion.identity) as GameObject;
				indicatorEmpty = Instantiate (indicatorEmpty, pos, Quaternion.identity) as GameObject;
				indicator.gameObject.SetActive (false);
				indicatorEmpty.gameObject.SetActive (false);
				m_levelIndicator.Add (indicator);
				m_levelIndicatorEmpty.Add(indicatorEmpty);
			}
		}
	}

	/// <summary>
	/// Must run before fillTiles, because m_topHeader is passed into every tile's init.
	/// </summary>
	private void selectLevelLabelAndBackBtn ()
	{
		Vector2 screenWidthInWorldSpace = Utility.getScreenWidthFromWorldZero ();
		m_backBtn = Utility.loadResource (Constants.C_NEW_UI.headerBackBtn);
		m_topHeader = Utility.loadResource (Constants.C_Paths.selectLevelHeader);
		// The header is centered horizontally and sits 8% of the world height below the top edge.
		Vector3 screenMidPos = new Vector3 (0, screenWidthInWorldSpace.y / 2 - screenWidthInWorldSpace.y * (0.08f), 0);
		Vector3 backBtnPos = new Vector3 (-screenWidthInWorldSpace.x / 2 + screenWidthInWorldSpace.x / 12, screenWidthInWorldSpace.y / 2, 0);
		//for offset
		Vector2 backBtnBounds = Utility.getBounds (m_backBtn);

		m_topHeader = Instantiate (m_topHeader, screenMidPos, Quaternion.identity) as GameObject;

		// The back button starts from the left edge plus 1/16 of the width and the top edge minus
		// 1/70 of the height, then is pushed inward by its own bounds.
		Vector3 backBtnAdjPos = new Vector3 (-screenWidthInWorldSpace.x / 2 + screenWidthInWorldSpace.x / 16 + backBtnBounds.x, backBtnPos.y - screenWidthInWorldSpace.y / 70 - backBtnBounds.y, 0);

		m_backBtn = Instantiate (m_backBtn, backBtnAdjPos, Quaternion.identity) as GameObject;
	}

	/// <summary>
	/// Order matters: the header comes first for the tiles, indicators come before their default
	/// states, and tiles come before data is loaded onto them.
	/// </summary>
	void Start ()
	{
		m_dataSave = Utility.getDataSave ();
		if (!m_dataSave.isSoundsOn ()) {
			SoundManager.Mute ();
		}
		if (!m_dataSave.isMusicOn ()) {
			MasterAudio.PauseAllPlaylists ();
		}
		m_dataSave.setGamePaused (false);
		selectLevelLabelAndBackBtn ();
		createLevelIndicators ();
		fillTiles ();
		loadData ();
		setDefaultLevelIndicators ();
	}

	public void updateData(){
		for (int i = 0; i < m_levelTiles.Count; i++) {
			LevelTile tile = m_levelTiles [i];
			// Lock state is looked up by level number and set, while stars use the level number
			// alone.
			bool isLocked = m_dataSave.isLevelLocked (i + 1, m_set);
			int stars = m_dataSave.getStarsObtained (i + 1);
			tile.setLockStatus (isLocked);
			tile.setStars (stars);
		}
	}

	private void loadData ()
	{
		for (int i = 0; i < m_levelTiles.Count; i++) {
			LevelTile tile = m_levelTiles [i];
			bool isLocked = m_dataSave.isLevelLocked (i + 1, m_set);
			int stars = m_dataSave.getStarsObtained (i+1);
			tile.setLockStatus (isLocked);
			tile.setStars (stars);
		}
	}

	/// <summary>
	/// Page 0 starts with a filled indicator and every other page with an empty one.
	/// </summary>
	private void setDefaultLevelIndicators(){
		if (m_set == 1) {
			for (int i = 0; i < Constants.C_LEVEL_SELECTOR.NO_OF_PAGES; i++) {
				if (i != 0) {
					m_levelIndicatorEmpty[i].gameObject.SetActive(true);
				} else {
					m_levelIndicator[i].gameObject.SetActive (true);
				}
			}
		} else {
			for (int i = 0; i < Constants.C_LEVEL_SELECTOR2.NO_OF_PAGES; i++) {
				if (i != 0) {
					m_levelIndicatorEmpty[i].gameObject.SetActive(true);
				} else {
					m_levelIndicator[i].gameObject.SetActive (true);
				}
			}
		}
	}

    private GameObject loadLevelIndicatorEmptySprite()
    {
        GameObject prefab;
        // Both sets load their indicator prefabs from the C_LEVEL_SELECTOR paths.
        prefab = Resources.Load(Constants.C_LEVEL_SELECTOR.levelIndicatorEmpty) as GameObject;
        return prefab;
    }

	private GameObject loadLevelIndicatorSprite ()
	{
		GameObject prefab;
		prefab = Resources.Load (Constants.C_LEVEL_SELECTOR.levelIndicator) as GameObject;
		return prefab;
	}
	#endregion
}
