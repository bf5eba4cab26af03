/*
 * Runs the leaderboard screen. Awake finds the shared DataSave and SocialManager objects, builds
 * the header, the back button and a hidden Facebook login box, then asks for the global top scores
 * of the current tab. Requests go to the SocialManager scoreboard service with a callback object.
 * The show methods fill windowCanvas rows from a returned Game score list, and killLoadingBox or
 * showLeaderBoardDataError remove the loading overlay. The last four canvas children act as tab
 * buttons: setActiveBtnTo switches currentTab, restyles them and fetches again. EasyTouch events
 * drive back-button press visuals, the ok button and dismissal of the pooled error box.
 */
using UnityEngine;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using PathologicalGames;
using com.shephertz.app42.paas.sdk.csharp;
using com.shephertz.app42.paas.sdk.csharp.game;

public class LeaderBoard : MonoBehaviour {

	/// <summary>
	/// Child 0 is a ScrollRect whose child 0 holds one row per slot, child 1 is a Scrollbar, the
	/// fifth-from-last child is the greeting Text and the last four are tab buttons; each row has
	/// picture, name and value at children 0, 1 and 2.
	/// </summary>
	public GameObject windowCanvas;

	private List<Leader> m_leadersList;
	private DataSave m_dataSave;
	/// <summary>
	/// Static, so it is shared by every instance; Awake and OnDestroy both reset it so a new screen
	/// starts with drag handling off.
	/// </summary>
	private static bool leaderBoardOn;
	private SocialManager m_social;
	private static bool loadingOn;
	private GameObject m_loading;
	private bool dataLoaded;
	/// <summary>
	/// Values 0 to 3 select the leaderboard name in the get methods and index the last four canvas
	/// children as count-4+currentTab.
	/// </summary>
	private int currentTab;
	private bool notConnected;
	private PageCenter m_pageCenter;
	private PageCenter m_pageCenterBottom;
	private GameObject fbLoginBox;
	private GameObject m_backBtn;
	private GameObject m_topHeader;
	/// <summary>
	/// Screen size in world units from Utility, used for header placement and as the drag snap
	/// threshold -instPos.y/2.
	/// </summary>
	private Vector2 instPos;
	private bool bottomStored;
	private Transform errorBox;
	/// <summary>
	/// StartCoroutine runs loadPic up to its first yield at once, so the WWW is built from this
	/// field before the row loop assigns the next picture path.
	/// </summary>
	private string picpath = string.Empty;
	private bool unableToLoadData;
	private RectTransform __rt;

	/// <summary>
	/// EasyTouch events are static, so every handler added here must be removed in OnDisable, or
	/// the event keeps calling a disabled or destroyed component.
	/// </summary>
	private void OnEnable(){
		EasyTouch.On_TouchUp += On_TouchUp;
		EasyTouch.On_TouchDown += On_TouchDown;
		EasyTouch.On_TouchStart += On_TouchStart;
		EasyTouch.On_SimpleTap += On_SimpleTap;
	}
	private void OnDisable(){
		UnsubscribeEvent ();
	}
	/// <summary>
	/// Clears the static flags, cancels the pending forced removal of the loading box and tells
	/// DataSave the screen is gone.
	/// </summary>
	private void OnDestroy(){
		dataLoaded = false;
		leaderBoardOn = false;
		bottomStored = false;
		CancelInvoke ("killloadingboxForced");
		Utility.getDataSave ().onLeaderBoardDestroy ();
	}

	private void UnsubscribeEvent(){
		EasyTouch.On_TouchUp -= On_TouchUp;
		EasyTouch.On_TouchDown -= On_TouchDown;
		EasyTouch.On_SimpleTap -= On_SimpleTap;
		EasyTouch.On_TouchStart -= On_TouchStart;
	}

	/// <summary>
	/// Swaps renderer visibility between the back button and its first child to show the pressed
	/// look; On_TouchUp swaps it back, so the two calls must stay paired.
	/// </summary>
	private void On_TouchStart(Gesture gesture){
		if (gesture.pickObject) {
			GameObject pickedObj = gesture.pickObject;
			if(Utility.isBackBtn(pickedObj.tag)){
				Utility.exchangeRendererVisiblity(pickedObj,pickedObj.transform.GetChild(0).gameObject);
			}
		}
	}

	/// <summary>
	/// The swap back always happens, but the action runs only if the release point is still inside
	/// the button, so dragging off cancels the press.
	/// </summary>
	private void On_TouchUp(Gesture gesture){
		if (gesture.pickObject) {
			GameObject pickedObj = gesture.pickObject.gameObject;
			if(Utility.isBackBtn(pickedObj.tag)){
				Utility.exchangeRendererVisiblity(pickedObj,pickedObj.transform.GetChild(0).gameObject);
				if(Utility.withInRect(gesture.position,pickedObj)){
					Utility.touchAction (pickedObj);
				}
			}
			// Re-shows the ok button that On_TouchDown hid as its pressed state.
			if (pickedObj.tag == "ok_normal" && pickedObj.layer == LayerMask.NameToLayer ("uiLayer")) {
				pickedObj.SetActive(true);
			}
		}
		if (dataLoaded) {
				touchUp (gesture);
		}
	}

	/// <summary>
	/// A tap on the ok button returns the error box to the "pooleffects" pool only while
	/// SocialManager reports it as shown, and then clears that flag.
	/// </summary>
	private void On_SimpleTap(Gesture gesture){
		if (gesture.pickObject) {
			GameObject pickedObj = gesture.pickObject;
			if(pickedObj.tag == "ok_normal" && pickedObj.layer == LayerMask.NameToLayer ("uiLayer") && m_social.isErrorBoxOn ()){
				PoolManager.Pools["pooleffects"].Despawn (m_social.getErrorBox());
				m_social.setErrorBox(false);
			}
		}
	}

	private void On_TouchDown(Gesture gesture){
		if (gesture.pickObject) {
			GameObject pickedObj = gesture.pickObject;
			if(pickedObj.tag == "ok_normal" && pickedObj.layer == LayerMask.NameToLayer ("uiLayer")){
				pickedObj.SetActive(false);
			}
		}
		if (dataLoaded) {
		}
	}
	
	/// <summary>
	/// Drags every leader row and both page markers by the vertical delta. The first time the
	/// bottom marker reaches -instPos.y/2 (for example -5 when instPos.y is 10), it records the
	/// bottom positions once; bottomStored guards this.
	/// </summary>
	private void touchDownCont(Gesture _gesture){
		if (leaderBoardOn) {
			for (int i = 0; i < m_leadersList.Count; i++) {
				m_leadersList[i].gameObject.SendMessage ("move",_gesture.deltaPosition.y);
			}
			m_pageCenter.gameObject.SendMessage ("moveY",_gesture.deltaPosition.y);
			m_pageCenterBottom.gameObject.SendMessage("moveY",_gesture.deltaPosition.y);
			if(m_pageCenterBottom.getY() >= -instPos.y/2f && !bottomStored){
				m_pageCenterBottom.setBottomPos();
				m_pageCenter.setBottomPos();
				for (int i = 0; i < m_leadersList.Count; i++) {
					m_leadersList[i].gameObject.SendMessage("storeBottomPos");
				}
				bottomStored = true;
			}
		}
	}

	public void fbLoginDone(){
		fbLoginBox.SetActive (false);
	}

	public void showLeaderBoard(com.shephertz.app42.paas.sdk.csharp.game.Game _game){
		int length = _game.GetScoreList().Count;
		for (int i = 0; i < length; i++) {
			double value = _game.GetScoreList()[i].GetValue();
			string name = _game.GetScoreList()[i].GetFacebookProfile().GetName();
		}
	}

	/// <summary>
	/// Spawns the box only if none is already shown, so repeated errors do not stack; the message
	/// goes into child 1.
	/// </summary>
	private void showErrorBox(string _text){
		if (!m_social.isErrorBoxOn()) {
			errorBox = PoolManager.Pools["pooleffects"].Spawn("interneterrorbox");
			errorBox.GetChild(1).GetComponent<tk2dTextMesh>().text = _text;
			m_social.setErrorBox(true);
		}
	}

	/// <summary>
	/// Snaps the list after a drag. At or above the bottom threshold it tweens to the bottom, and
	/// at or below 0 it tweens back to the top; the two checks are independent.
	/// </summary>
	public void touchUp(Gesture _gesture){
		if (leaderBoardOn) {
			if(m_pageCenterBottom.getY() >= -instPos.y/2f){
				m_pageCenterBottom.resetToBottom();
				m_pageCenter.resetToBottom();
				for (int i = 0; i < m_leadersList.Count; i++) {
					m_leadersList[i].gameObject.SendMessage("playTween","bottom");
				}
			}

			if(m_pageCenter.getY() <= 0f){
				m_pageCenter.reset();
				m_pageCenterBottom.reset();
				for (int i = 0; i < m_leadersList.Count; i++) {
					m_leadersList[i].gameObject.SendMessage("playTween",string.Empty);
				}
			}
		}
	}
	
	/// <summary>
	/// Clamps the entry count to the configured maximum, and scrolling stays off for four entries
	/// or fewer.
	/// </summary>
	public void showLeaderBoardDataFromFacebook(com.shephertz.app42.paas.sdk.csharp.game.Game _game){
		int num = _game.GetScoreList ().Count;
		num = Mathf.Clamp (num,0,Constants.C_SOCIAL.APP42_MAX_COUNT_LEADERBOARD);

		if (__rt) {
			if(num <= 4){
				__rt.GetChild(0).GetComponent<ScrollRect> ().enabled = false;
			}else{
				__rt.GetChild(0).GetComponent<ScrollRect> ().enabled = true;
			}
			
			RectTransform content = __rt.GetChild (0).GetChild(0).GetComponent<RectTransform> ();
			// Every slot is hidden first, so rows left over from a longer previous result do not
			// remain visible.
			for (int i = 0; i < Constants.C_SOCIAL.APP42_MAX_COUNT_LEADERBOARD; i++) {
				content.GetChild(i).gameObject.SetActive(false);
			}
			// xx advances only when a score above zero is written, so those entries fill
			// consecutive rows; for scores 0 then 7, the 7 goes into row 0.
			int xx = 0;
			for(int i = 0;i < num;i++){
				if(_game.GetScoreList ()[i].GetValue() > 0){
					content.GetChild(i).gameObject.SetActive(true);
					GameObject content_each = content.GetChild (xx++).gameObject;
					
					GameObject textName = content_each.GetComponent<RectTransform> ().GetChild(1).gameObject;
					textName.GetComponent<Text>().text = _game.GetScoreList ()[i].GetFacebookProfile ().GetName ();
					
					GameObject textValue = content_each.GetComponent<RectTransform> ().GetChild(2).gameObject;
					textValue.GetComponent<Text>().text = _game.GetScoreList ()[i].GetValue().ToString();
					
					// StartCoroutine by name passes a single object, which is why the picture
					// loaders take object and cast it.
					picpath = _game.GetScoreList ()[i].GetFacebookProfile ().GetPicture ();
					GameObject securePic = content_each.GetComponent<RectTransform> ().GetChild(0).gameObject;
					if(picpath != string.Empty){
						StartCoroutine("loadPic",securePic);
					}else{
						StartCoroutine("loadPicLocal",securePic);
					}
				}
			}
		}
	}

	/// <summary>
	/// Empties the list by hiding every slot.
	/// </summary>
	public void noDataLeaderBoardData_Global(){
		if (__rt) {			
			RectTransform content = __rt.GetChild (0).GetChild(0).GetComponent<RectTransform> ();
			for (int i = 0; i < Constants.C_SOCIAL.APP42_MAX_COUNT_LEADERBOARD; i++) {
				content.GetChild(i).gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Same row filling as the Facebook version, but it shows the App42 user name, keeps zero
	/// scores and first sets the scrollbar value to 1.
	/// </summary>
	public void showLeaderBoardData_Global(com.shephertz.app42.paas.sdk.csharp.game.Game _game){
		int num = _game.GetScoreList ().Count;
		num = Mathf.Clamp (num,0,Constants.C_SOCIAL.APP42_MAX_COUNT_LEADERBOARD);
		if (__rt) {
			__rt.GetChild(1).GetComponent<Scrollbar>().value = 1f;
			RectTransform content = __rt.GetChild (0).GetChild(0).GetComponent<RectTransform> ();
			for (int i = 0; i < Constants.C_SOCIAL.APP42_MAX_COUNT_LEADERBOARD; i++) {
				content.GetChild(i).gameObject.SetActive(false);
			}
			for(int i = 0;i < num;i++){
				content.GetChild(i).gameObject.SetActive(true);
				GameObject content_each = content.GetChild (i).gameObject;
				
				GameObject textName = content_each.GetComponent<RectTransform> ().GetChild(1).gameObject;
				textName.GetComponent<Text>().text = _game.GetScoreList ()[i].GetUserName ();
				
				GameObject textValue = content_each.GetComponent<RectTransform> ().GetChild(2).gameObject;
				textValue.GetComponent<Text>().text = _game.GetScoreList ()[i].GetValue().ToString();
			}
			if(num <= 4){
				__rt.GetChild(0).GetComponent<ScrollRect> ().enabled = false;
			}else{
				__rt.GetChild(0).GetComponent<ScrollRect> ().enabled = true;
			}
		}

	}

	/// <summary>
	/// LoadImageIntoTexture resizes the 4x4 placeholder texture to the downloaded image, and the
	/// sprite takes the full texture with a centred pivot.
	/// </summary>
	IEnumerator loadPic(object pic) {
		GameObject __pic = (GameObject)pic;
		Texture2D texture = new Texture2D(4, 4, TextureFormat.DXT1, false);

		WWW www = new WWW(picpath);
		yield return www;
		
		www.LoadImageIntoTexture(texture);
		Sprite image = Sprite.Create (texture, new Rect (0,0,texture.width,texture.height), new Vector2 (0.5f, 0.5f));
		
		if (image) {
			__pic.GetComponent<Image>().sprite = image;
		} 
	}

	IEnumerator loadPicLocal(object pic) {
		GameObject __pic = (GameObject)pic;
		Texture2D texture = new Texture2D(4, 4, TextureFormat.DXT1, false);
		
		WWW www = new WWW(picpath);
		yield return www;
		
		www.LoadImageIntoTexture(texture);
		Sprite image = Sprite.Create (texture, new Rect (0,0,texture.width,texture.height), new Vector2 (0.5f, 0.5f));
		
		if (image) {
			__pic.GetComponent<Image>().sprite = image;
		} 
	}
	
	/// <summary>
	/// Removes the loading overlay early and shows the error text through DataSave.
	/// </summary>
	public void showLeaderBoardDataError(string error){
		if(m_loading){
			Destroy (m_loading);
		}
		Utility.getDataSave().showOKMsgBox2 (error);
	}

	/// <summary>
	/// The DataSave and SocialManager lookups must happen before getLeaderBoardDataGlobal, which
	/// uses m_social. The login box x is -instPos.x/2 + instPos.x/5.3, for example about -3.11 when
	/// the width is 10.
	/// </summary>
	void Awake () {
		bottomStored = false;
		leaderBoardOn = false;
		dataLoaded = false;
		currentTab = 0;
		unableToLoadData = false;
		
		m_dataSave = GameObject.FindGameObjectWithTag ("DataSave").GetComponent<DataSave> ();
		m_dataSave.setGamePaused (false);
		m_social = GameObject.Find ("SocialManager").GetComponent<SocialManager>();

		instPos = Utility.getScreenWidthFromWorldZero ();
		
		m_leadersList = new List<Leader>();
		m_topHeader = Utility.loadResource (Constants.C_Paths.leaderboardHeader);
		leaderBoardLabelAndBackBtn ();
		
		Vector3 loginBoxPos = new Vector3 (-instPos.x/2f + instPos.x/5.3f,0,0);
		fbLoginBox = Utility.loadResource(Constants.C_NEW_UI.fbLoginBox);
		fbLoginBox = Instantiate (fbLoginBox,loginBoxPos,Quaternion.identity) as GameObject;
		fbLoginBox.SetActive (false);
		
		__rt = windowCanvas.GetComponent<RectTransform>();
		getLeaderBoardDataGlobal ();
		RectTransform row = __rt.GetChild (0).GetChild (0).GetComponent<RectTransform> ();
		float contentHeight = row.rect.height*10f*0.1f;
	}

	/// <summary>
	/// Shows the greeting with the stored user name, makes the first tab opaque, enables all four
	/// tabs and loads the profile picture if a URL exists. With an empty name it shows a message
	/// instead.
	/// </summary>
	public void showAlreadyLoginData(){
		string userName = SocialManager.getuserName ();
		if(userName != string.Empty){
			int count = __rt.childCount;
			GameObject greet = __rt.GetChild(count - 5).gameObject;
			greet.SetActive (true);
			greet.GetComponent<Text>().text = "Hi "+userName+", ";
			
			Image image = __rt.GetChild(count - 4).GetComponent<Image>();
			image.color += new Color(0f,0f,0f,1f);
			for(int i = count-4; i < count; i++){
				__rt.GetChild(i).GetComponent<Button>().interactable = true;
			}

			if (SocialManager.getPicURL() != string.Empty) {
				GameObject pic = greet.GetComponent<RectTransform>().GetChild(0).gameObject;
				StartCoroutine ("loadMainPic", pic);
			}
		}else{
			Utility.getDataSave().showOKMsgBox("Something wrong,try again later.",null,string.Empty);
		}
	}

	IEnumerator loadMainPic(object pic) {
		string pathMain = SocialManager.getPicURL ();
		GameObject __pic = (GameObject)pic;
		Texture2D texture = new Texture2D(4, 4, TextureFormat.DXT1, false);
		
		WWW www = new WWW(pathMain);
		yield return www;
		
		www.LoadImageIntoTexture(texture);
		Sprite image = Sprite.Create (texture, new Rect(0,0,texture.width,texture.height), new Vector2(0.5f, 0.5f));
		
		if (image) {
			__pic.GetComponent<Image>().sprite = image;
		} 
	}

	/// <summary>
	/// Does nothing if the tab is already selected. Otherwise it locks all tabs except the new one,
	/// lowers the old tab's alpha, raises the new one's and fetches again; killLoadingBox unlocks
	/// the tabs afterwards. With 12 children, no=2 uses child 10.
	/// </summary>
	public void setActiveBtnTo(int no){
		if (currentTab != no) {
			SoundSystem.playButtonClickSound();
			int count = __rt.childCount;
			for (int i = count-4; i < count; i++) {
				__rt.GetChild (i).GetComponent<Button> ().interactable = false;
			}
			int prevPosition = count-4 + currentTab;
			__rt.GetChild (count-4+no).GetComponent<Button> ().interactable = true;
			Image image = __rt.GetChild (prevPosition).GetComponent<Image> ();
			image.color -= new Color (0f, 0f, 0f, 1f);
			currentTab = no;
			Image curImage = __rt.GetChild (count-4+currentTab).GetComponent<Image> ();
			curImage.color += new Color (0f, 0f, 0f, 1f);
			getLeaderBoardDataGlobal();
		}
	}

	/// <summary>
	/// The 3-second Invoke removes the overlay even if no response arrives; killLoadingBox can
	/// remove it sooner.
	/// </summary>
	private void showLoadingBox(){
		m_loading = Utility.loadResource (Constants.C_NEW_UI.loading);
		m_loading = Instantiate(m_loading,new Vector3 (0,0,0),Quaternion.identity) as GameObject;
		Invoke ("killloadingboxForced",3f); 
	}

	void killloadingboxForced(){
		if (m_loading) {
			Destroy (m_loading);
		}
	}

	public void killLoadingBox(){
		if (__rt) {
			int count = __rt.childCount;
			for (int i = count-4; i < count; i++) {
				__rt.GetChild (i).GetComponent<Button> ().interactable = true;
			}
		}
		if (m_loading) {
			Destroy (m_loading);
		}
	}
	
	/// <summary>
	/// A tab outside 0 to 3 leaves the name empty. An exception thrown while sending the request
	/// closes the overlay and re-enables the tabs straight away.
	/// </summary>
	public void getLeaderBoardDataGlobal(){
		showLoadingBox ();
		string leaderboardName = string.Empty;
		
		if (currentTab == 0) {
			leaderboardName = Constants.C_SOCIAL.APP42_GAME_NAME_SURVIVAL;
		} else if (currentTab == 1) {
			leaderboardName = Constants.C_SOCIAL.APP42_GAME_NAME_CHALLENGE;
		}else if (currentTab == 2) {
			leaderboardName = Constants.C_SOCIAL.APP42_GAME_NAME_HARDCORE;
		}else if (currentTab == 3) {
			leaderboardName = Constants.C_SOCIAL.APP42_GAME_NAME_PARTY;
		}
		try{
			m_social.SOCIAL_GetScoreBoardService(m_social.SOCIAL_GetServiceAPI()).GetTopNRankers(leaderboardName,Constants.C_SOCIAL.APP42_MAX_COUNT_LEADERBOARD,new LeaderBoardDataCallback_GLOBAL ());
		}catch(System.Exception e){
			killLoadingBox();
		}
	}
	
	/// <summary>
	/// Same tab mapping, but it asks for friends' scores using the Facebook auth code held by
	/// DataSave.
	/// </summary>
	public void getLeaderBoardDataFromFacebook(){
		showLoadingBox ();
		string leaderboardName = string.Empty;
		
		if (currentTab == 0) {
			leaderboardName = Constants.C_SOCIAL.APP42_GAME_NAME_SURVIVAL;
		} else if (currentTab == 1) {
			leaderboardName = Constants.C_SOCIAL.APP42_GAME_NAME_CHALLENGE;
		}else if (currentTab == 2) {
			leaderboardName = Constants.C_SOCIAL.APP42_GAME_NAME_HARDCORE;
		}else if (currentTab == 3) {
			leaderboardName = Constants.C_SOCIAL.APP42_GAME_NAME_PARTY;
		}
		try{
			m_social.SOCIAL_GetScoreBoardService(m_social.SOCIAL_GetServiceAPI()).GetTopNRankersFromFacebook(leaderboardName,m_dataSave.getFaceBookAuthCode(),Constants.C_SOCIAL.APP42_MAX_COUNT_LEADERBOARD,new LeaderBoardDataCallback());
		}catch(System.Exception e){
			killLoadingBox();
		}
	}
	
	private void showFBLoginBox(){
		fbLoginBox.SetActive (true);
	}

	private void loadData(){
	}

	/// <summary>
	/// The header sits 8% of the screen height below the top. The back button's x is the left edge
	/// + width/16 + its bounds x, and its y is the top edge minus height/70 minus its bounds y.
	/// </summary>
	private void leaderBoardLabelAndBackBtn(){
		Vector2 rect = Utility.getScreenWidthFromWorldZero ();
		m_backBtn = Utility.loadResource (Constants.C_NEW_UI.headerBackBtn);
		m_topHeader = Utility.loadResource(Constants.C_Paths.leaderboardHeader);
		Vector3 contentheader = new Vector3(0,rect.y/2f-rect.y*0.08f,0);

		Vector3 rectPosBackBtn = new Vector3 (-rect.x/2 + rect.x/12f ,
			rect.y/2f,0);

		Vector2 backBtnBounds = Utility.getBounds (m_backBtn);
		
		m_topHeader = Instantiate (m_topHeader,contentheader,Quaternion.identity) as GameObject;
		Vector3 backPos = new Vector3 (-rect.x/2 + rect.x/16f + backBtnBounds.x,  rectPosBackBtn.y - rect.y/70f-backBtnBounds.y, 0);

		m_backBtn = Instantiate(m_backBtn,backPos,Quaternion.identity) as GameObject;
	}

	/// <summary>
	/// The padding header must be set before any leader is shown; the flags then turn on drag and
	/// snap handling.
	/// </summary>
	private void initData(){
		int gameHeight = Screen.height;
		int gameWidth = Screen.width;
		Leader.setTopHeaderForPadding(m_topHeader);
		for (int i = 0; i < m_leadersList.Count; i++) {
			m_leadersList[i].showLeader();
		}
		dataLoaded = true;
		leaderBoardOn = true;
	}
}
