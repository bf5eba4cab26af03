/*
 * Runs a horizontally swiped location picker with one page per location. Start builds the header
 * and back button, one filled and one empty level indicator per page, then the page centers, then
 * the tiles, which copy those centers' x positions, and finally applies each location's lock state
 * from the save. While a finger drags, the page centers and, at either end, the tiles move by the
 * per-frame x delta. On release, the active page center's position decides whether to advance, go
 * back or snap the pages back into place, and the level indicators follow the active page.
 */
using UnityEngine;
using System.Collections.Generic;

public class locationselector : MonoBehaviour {

    /// <summary>
    /// Equals the location count, one page per location. It also sizes the tile list.
    /// </summary>
    private int m_noOfPages;
    private int m_tileCount;
    private float m_startY;
    private float m_startX;
    /// <summary>
    /// Screen x of the last processed touch point. touchDownCont overwrites it every frame, so drag
    /// deltas are per-frame and not measured from the touch start.
    /// </summary>
    private float _touchStart;
    private float m_pageWidth;
    private int m_onePageTileCount;

    private GameObject m_topHeader;
    private List<LocationTile> m_locationTiles;
    private List<GameObject> m_levelIndicator; //for selection
    private List<GameObject> m_levelIndicatorEmpty; //for selection
    /// <summary>
    /// Each center's x is the anchor a page snaps to. All centers shift together by m_pageDistance
    /// when the active page changes.
    /// </summary>
    private List<PageCenter> m_pageCenters;

    /// <summary>
    /// Index of the visible page, kept within 0 to location count minus 1. It indexes
    /// m_pageCenters, m_levelIndicator and m_levelIndicatorEmpty.
    /// </summary>
    private int activePageNo;
    /// <summary>
    /// Spacing between adjacent page centers. It stays 0 until fillLocations measures it.
    /// </summary>
    private float m_pageDistance;
    private float m_levelIndicatorGap ;
    private float m_levelIndicatorYPos;
    private DataSave m_dataSave;
    private float  lastXpos;
    private GameObject m_backBtn;
    private int ai;

    /// <summary>
    /// Subscribing on enable and unsubscribing on disable keeps the static EasyTouch events from
    /// calling into a disabled or destroyed selector.
    /// </summary>
    private void OnEnable (){
  
		EasyTouch.On_TouchStart += On_TouchStart;
		EasyTouch.On_TouchDown += On_TouchDown;
		EasyTouch.On_TouchUp += On_TouchUp;
		EasyTouch.On_SimpleTap += On_SimpleTap;
		
	}

	void OnDisable(){
		UnsubscribeEvent ();
	}
	
	void UnsubscribeEvent(){
		EasyTouch.On_SimpleTap -= On_SimpleTap ;
		EasyTouch.On_TouchStart -= On_TouchStart;
		EasyTouch.On_TouchDown -= On_TouchDown;
		EasyTouch.On_TouchUp -= On_TouchUp;
	}

	/////////////////////////////////////////
  	private void On_TouchStart (Gesture gesture)
	{
		touchDown (gesture);
		
	}
	
	private void On_TouchDown (Gesture gesture)
	{
		touchDownCont(gesture);
	}
	
	private void On_TouchUp (Gesture gesture)
	{
		touchUp (gesture);
	}
	private void On_SimpleTap (Gesture _gesture)
	{
		// Only objects tagged "locationtile" count. The LocationTile component sits two
		// RectTransform levels above the picked object.
		if (_gesture.pickObject && _gesture.pickObject.tag == "locationtile") {
			
			GameObject _locationTileParent = _gesture.pickObject.gameObject.GetComponent<RectTransform>().parent.GetComponent<RectTransform>().parent.gameObject;
			
			if(_locationTileParent)
			{
				int _pageNo = _locationTileParent.GetComponent<LocationTile>().getPageNo();
			
				// A tap on a tile belonging to a page other than the one shown is ignored, so
				// partly visible neighbouring tiles cannot be selected.
				if(activePageNo == _pageNo)
				{
					_locationTileParent.SendMessage("tapped");
				}
			}
		}
		
	}
	/////////////////////////////////////////
    private void Awake()
    {

        m_pageDistance = 0;
        ai = 0;
        m_noOfPages = Constants.C_LOCATION_SELECTOR_SURVIVAL.NO_OF_LOCATIONS;
        m_tileCount = m_noOfPages ;
        m_locationTiles = new List<LocationTile>(m_tileCount);

        m_levelIndicator = new List<GameObject>(Constants.C_LOCATION_SELECTOR_SURVIVAL.NO_OF_LOCATIONS);
        m_levelIndicatorEmpty = new List<GameObject>(Constants.C_LOCATION_SELECTOR_SURVIVAL.NO_OF_LOCATIONS);

        m_pageCenters = new List<PageCenter>(m_noOfPages);

        m_startY = UnityEngine.Screen.height  - (UnityEngine.Screen.height / 20);
        m_startX = UnityEngine.Screen.width / 20;

        m_pageWidth = UnityEngine.Screen.width + (UnityEngine.Screen.width / 10);
        activePageNo = 0;
    }
    /// <summary>
    /// Records where the finger started for drag deltas and gives press feedback: back buttons swap
    /// their two renderers, and tiles grow by 0.01 on x and y. touchUp undoes both.
    /// </summary>
    public void touchDown(Gesture _gesture)
    {
        _touchStart = _gesture.position.x;
        
		if (_gesture.pickObject) {
			GameObject gobj = _gesture.pickObject;
		
			if (Utility.isBackBtn (gobj.tag)) 
			{
				Utility.exchangeRendererVisiblity(gobj, gobj.transform.GetChild (0).gameObject);
			}
			if(gobj.tag == "locationtile")
			{
				gobj.transform.localScale += new Vector3 (0.01f, 0.01f, 0);	
			}
		}
    }

    /// <summary>
    /// Finishes a swipe. It unmarks the old page, restores the pressed object, picks the next page
    /// from where the active page center ended up, and then marks the resulting active page.
    /// </summary>
    public void touchUp(Gesture _gesture)
    {
        // Shows the old page's empty indicator and hides its filled one, before activePageNo may
        // change.
        m_levelIndicatorEmpty[activePageNo].gameObject.SetActive(true);
        m_levelIndicator[activePageNo].gameObject.SetActive(false);

        //get the current position for the page
        Vector2 instPos = Utility.getScreenWidthFromWorldZero ();
        // The active page center's x after dragging drives the page decision. The swipe distance
        // in _touchEnd is not used by it.
        float lastPageCenterPos = m_pageCenters[activePageNo].getX();

		if (_gesture.pickObject) {

			GameObject gobj = _gesture.pickObject;
			
			if (Utility.isBackBtn (gobj.tag)) {

				Utility.exchangeRendererVisiblity(gobj, gobj.transform.GetChild (0).gameObject);

				//to check wether the game is exited with an actual touch (and not a hover off)
				if(Utility.withInRect(_gesture.position, gobj) )
				{
					Utility.touchAction(gobj);
				}
			}

			if(gobj.tag == "locationtile")
			{
				gobj.transform.localScale -= new Vector3 (0.01f, 0.01f, 0);
			}
		}

        float _touchEnd = Mathf.Abs(_gesture.startPosition.x - _gesture.position.x);

        {
            // Dragged far enough left to advance. For example, with instPos.x = 20 the limit is
            // -10 + 8.70 = -1.30, so a center at -2 advances the page unless it is the last one,
            // which snaps back instead.
            if (lastPageCenterPos <= (-instPos.x / 2 + instPos.x / 2.3f)) {
                Debug.Log("should reset or move right");
                //if its the last page,reset
                if (activePageNo >= Constants.C_LOCATION_SELECTOR_SURVIVAL.NO_OF_LOCATIONS - 1) {
                    locationSelectionPageReset();
                }
                else {
                    Debug.Log("should  move right");
                    activePageNo++;
                    //set the new locations for all the pages
                    for (int i = 0; i < m_pageCenters.Count; i++) {
                        // Every center moves one page spacing left, keeping the new active page's
                        // center where the old one was. The tiles tween in the matching "+"
                        // direction.
                        m_pageCenters[i].update(-m_pageDistance);

                    }
                    //set the new locations for all the pages
                    for (int i = 0; i < m_tileCount; i++) {
                        m_locationTiles[i].gameObject.SendMessage("playTween", "+");
                    }

                }
            }
            else if (lastPageCenterPos >= (instPos.x / 10)) {
                if (activePageNo <= 0) {
                    locationSelectionPageReset();
                }
                else {
                    Debug.Log("should  move left");
                    activePageNo--;
                    for (int i = 0; i < m_pageCenters.Count; i++) {

                        m_pageCenters[i].update(+m_pageDistance);

                    }
                    for (int i = 0; i < m_tileCount; i++) {
                        m_locationTiles[i].gameObject.SendMessage("playTween", "-");
                    }

                }

            }
            else {
                // A center between the two limits is neither far enough left nor right, so the
                // pages snap back to the current one.
                locationSelectionPageReset();
            }
        }

        // Only the filled indicator is turned on here. The empty one for this page is left as it
        // was.
        m_levelIndicator[activePageNo].gameObject.SetActive(true);

    }
    /// <summary>
    /// Passing 0 to the centers and an empty direction to the tiles keeps the current page and
    /// tweens everything back to its resting spot.
    /// </summary>
    private void locationSelectionPageReset()
    {
        for (int i = 0; i < m_pageCenters.Count; i++) {
            m_pageCenters[i].update(0);

        }
        for (int i = 0; i < m_tileCount; i++) {
            m_locationTiles[i].gameObject.SendMessage("playTween", string.Empty);

        }
    }
    private void touchDownCont(Gesture _gesture)
    {

        float _deltaPosition = (_gesture.position.x - _touchStart);

        // Tiles follow the finger only when dragging outward at either end: right on the first
        // page or left on the last. The first test reads the gesture's own delta, the second the
        // delta computed above.
        if ((activePageNo == 0 && _gesture.deltaPosition.x > 0) ||
            (activePageNo == Constants.C_LOCATION_SELECTOR_SURVIVAL.NO_OF_LOCATIONS - 1 && _deltaPosition < 0)) {
            for (int i = 0; i < m_noOfPages; i++) {
                m_locationTiles[i].gameObject.SendMessage("move", _deltaPosition);

            }
        }


        // Page centers always follow the drag, so touchUp can read how far the active one has been
        // pulled.
        for (int i = 0; i < m_noOfPages; i++) {
            m_pageCenters[i].gameObject.SendMessage("move", _deltaPosition);

        }
        _touchStart = _gesture.position.x;
    }

    /// <summary>
    /// Creates one LocationTile per location and gives it every page center's x. It therefore needs
    /// createPageCenters to have run for all pages first.
    /// </summary>
    private void fillTilesWithStartX()   //for the pages
    {

        for (int i = 0 ; i < Constants.C_LOCATION_SELECTOR_SURVIVAL.NO_OF_LOCATIONS; i++) {
            LocationTile gobj = new GameObject("locationTile").AddComponent<LocationTile>();
            string _name = Constants.C_LOCATION_SELECTOR_SURVIVAL.locationArr[i];
            gobj.init(i,gobj, _name);
           for (int j = 0; j < m_pageCenters.Count; j++) {
               gobj.addPagePositions(m_pageCenters[j].getX());
            }

           m_locationTiles.Add(gobj);

        }
    }
    //create page centers with equal intervals on x axis
    private void createPageCenters(int _pageNo)
    {

        // Names are 1-based, so page 0 becomes "PageCenter1".
        PageCenter pc = new GameObject("PageCenter" + (_pageNo + 1).ToString()).AddComponent<PageCenter>();
        pc.gameObject.layer = LayerMask.NameToLayer("UI");
  
            pc.init_lanscape(_pageNo);
     
        
        m_pageCenters.Add(pc);
    }

    private void fillLocations() //the page centers
    {
        for (int i = 0; i < m_noOfPages; i++) {
            createPageCenters(i);

        }
        fillTilesWithStartX(); //fill it with the startX & X of UI elements
        // Measures the spacing from the first two centers, which requires at least two locations.
        // It assumes equal spacing between all pages.
        m_pageDistance = Mathf.Abs(m_pageCenters[1].getX() - m_pageCenters[0].getX());
    }

    /// <summary>
    /// Places the indicators in a row centred on x = 0. For example, with 5 locations the middle is
    /// 2, so indices 0 to 4 get offsets -2, -1, 0, 1 and 2 gaps, all one twentieth of the screen
    /// height above the bottom edge.
    /// </summary>
    private void createLevelIndicators()
    {
        GameObject _level = loadLevelIndicatorSprite();
        GameObject _levelnew = loadLevelIndicatorEmptySprite();
        //get the current position for the page
        Vector2 _screenPos = Utility.getScreenWidthFromWorldZero();
        m_levelIndicatorGap = _screenPos.x / 20;
        m_levelIndicatorYPos = _screenPos.y / 20;

        int middle = Constants.C_LOCATION_SELECTOR_SURVIVAL.NO_OF_LOCATIONS / 2;
        for (int i = 0; i < Constants.C_LOCATION_SELECTOR_SURVIVAL.NO_OF_LOCATIONS; i++) {
            int n = middle - i;
            Vector2 _vec = new Vector2(-m_levelIndicatorGap * n, -(_screenPos.y / 2) + m_levelIndicatorYPos);

            // Each pass clones the object produced by the previous pass, not the loaded resource.
            // Both clones start hidden until setDefaultLevelIndicators or touchUp shows them.
            _level = Instantiate(_level, _vec, Quaternion.identity) as GameObject;
            _levelnew = Instantiate(_levelnew, _vec, Quaternion.identity) as GameObject;

            _level .gameObject.SetActive(false);
            _levelnew.gameObject.SetActive(false);

            m_levelIndicator.Add(_level);
            m_levelIndicatorEmpty.Add(_levelnew);
        }
    }

    private void selectLevelLabelAndBackBtn()
    {
        //to show the select level label
        Vector2 instPos = Utility.getScreenWidthFromWorldZero();

        m_backBtn = Utility.loadResource(Constants.C_NEW_UI.headerBackBtn);
        m_topHeader = Utility.loadResource(Constants.C_Paths.selectLocationHeader);


        //positions
        Vector3 headerPos = new Vector3(0, instPos.y / 2 - instPos.y * 0.08f, 0);
        Vector3 backBtnPos = new Vector3(-instPos.x / 2 + instPos.x / 12, instPos.y / 2, 0);

        Vector2 _backBtnBounds = Utility.getBounds(m_backBtn);
        m_topHeader = Instantiate(m_topHeader, headerPos, Quaternion.identity) as GameObject;

        // Offsets the button from the left edge and just below the top edge by its own bounds.
        Vector3 _backBtnBtnPos = new Vector3(-instPos.x / 2 + instPos.x / 16 + _backBtnBounds.x, backBtnPos.y - instPos.y / 70 - _backBtnBounds.y, 0);

        m_backBtn = Instantiate(m_backBtn, _backBtnBtnPos, Quaternion.identity) as GameObject;
    }

    /// <summary>
    /// Applies the saved sound and music settings and unpauses the game state. It then builds the
    /// UI in a fixed order: indicators before the default indicator pass, page centers before
    /// tiles, tiles before loadData, and a final reset to tween everything into place.
    /// </summary>
    private void Start()
    {
    
        if (!(Utility.getDataSave().isSoundsOn()))
        {
            SoundManager.Mute();
        }
		if (!(Utility.getDataSave().isMusicOn()))
		{
			MasterAudio.PauseAllPlaylists();
		}

        m_dataSave = GameObject.FindGameObjectWithTag("DataSave").GetComponent<DataSave>();

        m_dataSave.setGamePaused(false);

        selectLevelLabelAndBackBtn();
        createLevelIndicators();
        fillLocations();
        loadData();
        setDefaultLevelIndicators();
                locationSelectionPageReset();
    }



    private void loadData()
    {
        for (int i = 0; i < m_locationTiles.Count; i++) {
            LocationTile gobj = m_locationTiles[i];

            // The save returns the lock state as a string. Only the exact text "true" locks a
            // location; anything else leaves it unlocked.
            if (m_dataSave.isLocationLocked(gobj.getName()) == "true") {
                gobj.setLockStatus(true);
            }
            else {
                gobj.setLockStatus(false);
            }
        }
    }




    /// <summary>
    /// Page 0 starts marked with its filled indicator and every other page with its empty one,
    /// matching activePageNo = 0 from Awake.
    /// </summary>
    private void setDefaultLevelIndicators()
    {
        for (int i = 0; i < Constants.C_LOCATION_SELECTOR_SURVIVAL.NO_OF_LOCATIONS; i++) {
            if (i != 0) {
                m_levelIndicatorEmpty[i].gameObject.SetActive(true);
            }
            else {
                m_levelIndicator[i].gameObject.SetActive(true);
            }
        }
    }


    private GameObject loadLevelIndicatorEmptySprite()
    {
        return Resources.Load(Constants.C_LEVEL_SELECTOR.levelIndicatorEmpty) as GameObject;
    }
    private GameObject loadLevelIndicatorSprite()
    {
        return Resources.Load(Constants.C_LEVEL_SELECTOR.levelIndicator) as GameObject;
    }
}
