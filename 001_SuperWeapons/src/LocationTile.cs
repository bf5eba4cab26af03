/*
 * Shows one location tile in a sideways page selector, slides it between pages with HOTween and
 * opens the chosen location when tapped. init must run first: it sets the page index, creates the
 * tile's prefab under the parent tile and saves its rest position in m_startPos. playTween shifts
 * that rest position one page spacing left or right. The spacing comes from the first two values
 * given to addPagePositions. move drags the sprite freely, and currPageNo counts how many pages
 * the tile sits from the center slot.
 */
using UnityEngine;
using KGFUtils.Settings;
using System.Collections.Generic;
using Holoville.HOTween;
public class LocationTile : MonoBehaviour {
	GameObject m_mainSprite = null;
	bool m_locked;
	GameObject m_lockSprite = null;
	[SerializeField] Vector2 m_position = Vector2.zero;

	Vector2 pixelToWorldZero;

	LocationTile _parentTile = null;
	/// <summary>
	/// playTween reads only the first two entries, so at least two must be added before it runs or
	/// the index access throws.
	/// </summary>
	List<float> restPositionList;
	 static Vector2 m_lockOffset;
	Vector3 m_startPos;
	int pageNo;
	/// <summary>
	/// Starts equal to pageNo, drops by one per "+" and rises by one per "-"; zero means the tile
	/// is centered.
	/// </summary>
	int currPageNo;

	Vector3 instpos ;
	string locName;

	RectTransform mainChild;

	public void addPagePositions(float _pos){
		restPositionList.Add(_pos);
	}

	public List<float> getPageRestPositions(){
		return restPositionList; 
	}

	public string getName(){
		return locName;
	}

	public void playTween(object _sign){


		//get length of tween required

		float distBetPages = Mathf.Abs( restPositionList[1]-restPositionList[0]);
		Vector2 screenPixInWorldSpace = Utility.PixelSpaceToWorldSpaceXY(new Vector2(Screen.width,Screen.height));
		Vector2 _screenWorldSpace =  screenPixInWorldSpace -pixelToWorldZero;
		
		//scale and move child
		string sign =(string) _sign;

		// While a slide is still running on the sprite the call returns, so a second swipe during
		// the 0.4 s tween is dropped rather than stacked.
		if(	HOTween.IsTweening(m_mainSprite)){
			return;
		}

		if(sign ==""){
			
			HOTween.To(m_mainSprite.gameObject.transform,0.4f,new TweenParms().Prop("position",new Vector3(m_startPos.x,m_startPos.y,0)).Ease(EaseType.Linear));
		}else if(sign =="+"){

				// pageNo minus currPageNo counts the "+" steps already taken, so at most
				// NO_OF_LOCATIONS - 1 left shifts are allowed from the starting page.
				if(	pageNo-currPageNo < Constants.C_LOCATION_SELECTOR_SURVIVAL.NO_OF_LOCATIONS - 1){

					// Looks at the offset after this step. With pageNo 2, the first "+" leaves
					// offset 1 and scale 0.8, and the second reaches 0, giving full scale and
					// "tilenotactive" true.
					if(currPageNo - 1 != 0){

						HOTween.To(transform, 0.4f, new TweenParms().Prop("localScale",new Vector3(0.8f, 0.8f,0.8f)).Ease(EaseType.Linear));
						m_mainSprite.GetComponent<Animator>().SetBool("tilenotactive",false);
					}else{
			

						HOTween.To(transform, 0.4f, new TweenParms().Prop("localScale",new Vector3(1f, 1f,1f)).Ease(EaseType.Linear));
						
							
						m_mainSprite.GetComponent<Animator>().SetBool("tilenotactive",true);
		

					}

					HOTween.To(m_mainSprite.gameObject.transform,0.4f,new TweenParms().Prop("position",new Vector3(m_startPos.x,m_startPos.y,0)- new Vector3(distBetPages,0,0)).Ease(EaseType.Linear));
					// The rest position moves with the tween, so a later empty-sign call snaps
					// back to the new page, not the first one.
					m_startPos = m_startPos - new Vector3(distBetPages,0,0);
					

				 	currPageNo--;

				}else{

					Debug.Log("Cannot tween this one");
				}



		}else if(sign == "-"){

				// Mirror of the "+" case: a tile at offset -1 moving right becomes the centered
				// one.
				if(currPageNo + 1 != 0){
			
						HOTween.To(transform, 0.4f, new TweenParms().Prop("localScale",new Vector3(0.8f, 0.8f,0.8f)).Ease(EaseType.Linear));
						m_mainSprite.GetComponent<Animator>().SetBool("tilenotactive",false);
				}else{

						HOTween.To(transform, 0.4f, new TweenParms().Prop("localScale",new Vector3(1f, 1f,1f)).Ease(EaseType.Linear));
						m_mainSprite.GetComponent<Animator>().SetBool("tilenotactive",true);
				}

				HOTween.To(m_mainSprite.gameObject.transform,0.4f,new TweenParms().Prop("position",new Vector3(m_startPos.x,m_startPos.y,0)+ new Vector3(distBetPages,0,0)).Ease(EaseType.Linear));
				m_startPos = m_startPos + new Vector3(distBetPages,0,0);


			
				currPageNo++;


		}

	}

	public void move(object deltaO){


		//convert to world space

		float delta = (float)deltaO;
		// Scales the pixel delta to a 500-pixel reference width, so 100 px on a 1000 px screen
		// becomes 50. It then becomes a world distance by subtracting the world x of pixel zero.
		delta = delta/Screen.width *500;
		delta = Utility.PixelSpaceToWorldSpaceXY(new Vector2(delta,0)).x - pixelToWorldZero.x;

		m_mainSprite.transform.position = 
			new Vector3(m_mainSprite.transform.position.x + delta,
			            m_mainSprite.transform.position.y,
			            m_mainSprite.transform.position.z);
	}

	// Use this for initialization
	void Awake () {
		HOTween.Init(true,true,true);

		locName = string.Empty;
		m_position = Vector2.zero;
		instpos = Utility.getScreenWidthFromWorldZero();
		pixelToWorldZero = Utility.PixelSpaceToWorldSpaceXY(new Vector2(0.0f,0.0f));
	
		restPositionList = new List<float>(Constants.C_LOCATION_SELECTOR_SURVIVAL.NO_OF_LOCATIONS);

		
	}
	
	
	public bool isLocked(){
		return m_locked;
	}

	public void tapped(){
		// Only these three names update the saved survival location; any other name keeps the
		// previous choice but still starts infinite mode.
		if(locName==Constants.C_LOCATION_SELECTOR_SURVIVAL.FOREST || locName==Constants.C_LOCATION_SELECTOR_SURVIVAL.NATURE || locName == Constants.C_LOCATION_SELECTOR_SURVIVAL.CITY){
			Utility.getDataSave().setSurvivalModeLocation(locName);
		}

		Utility.getDataSave().setGameMode(Constants.C_GAME_CONSTANTS.MODES.INFINITE);
		Utility.Instance.loadLevel(Constants.C_SCENE_NAMES.InfiniteMode);

		
		PathologicalGames.PoolManager.Pools["pooleffects"].DespawnAll();

	}

	public void tappedDown(){
		Utility.playScaleTween(m_mainSprite.gameObject,1.3f,0.2f);
	
	}
	
	public void tappedUp(){
	}

	public int getPageNo(){
		return pageNo;
	}

	public void setLockStatus(bool _locked){
		m_locked = _locked;
		showHideLock();
	}

	void showHideLock(){
	}

	public string getLocationName()
	{
		return locName;
	}

	public void init(int i,LocationTile _tile,string loc){
		pageNo = i;
	
		locName = loc;
		currPageNo = pageNo;
		_parentTile = _tile;
		
		float screenHeight = Screen.height - Screen.height/10 ;
		
		float secondRowHeight = -Utility.getScreenWidthFromWorldZero().y /10;

		// Tiles sit instpos.x/2.3 world units apart; on a screen 10 units wide, tile 2 spawns at x
		// ≈ 8.70.
		m_position = new Vector2((i* instpos.x/2.3f ), 0f);
		
		string sprite_name = "prefabs/locations/" + "location"+(i+1).ToString();

		m_mainSprite = Utility.loadResource(sprite_name);

		m_mainSprite = Instantiate(m_mainSprite,new Vector3(m_position.x,m_position.y,0),Quaternion.identity) as GameObject;
		m_mainSprite.transform.parent = _parentTile.transform;

		sprite_name = "prefabs/locations/" + "lock";


		m_startPos = m_mainSprite.transform.position;

		// Only page 0 starts at full size, matching the 0.8 scale that playTween gives tiles away
		// from the center.
		if(pageNo != 0){

			transform.localScale = new Vector3(0.8f, 0.8f,0.8f);
		}
	}
}
