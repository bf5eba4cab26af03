/*
 * Builds the main menu at Start. It loads prefabs by path, then creates the background, play
 * label, settings toggle, home label and coin buttons at positions scaled from the screen's world
 * size. Next it syncs the sound toggles, shows a one-time achievement message, fills the coin and
 * spin counts and shows the banner ad. Each prefab field is overwritten by its instance, and
 * several are static so the static helpers can animate the play label or refresh coins from
 * elsewhere. Those helpers only work once Start has run.
 */
using UnityEngine;
using KGFUtils.Settings;
using PathologicalGames;
using Holoville.HOTween;
using KGFUtils;
using UnityEngine.UI;

public class MainMenuUI : MonoBehaviour {

	GameObject menuItembackground;
	GameObject menuItemLabel;
	/// <summary>
	/// Holds the prefab after loadResources and the live object after menuItemLabelsSetup; being
	/// static lets the static methods reach it.
	/// </summary>
	static GameObject singlePlayerLabel;
	GameObject settingToggleBtn;
	GameObject multiPlayerLabel;
	GameObject noAdsLabel;
	GameObject homeLabel;
	GameObject gameNameSprite;
	
	GameObject menuBackgroundSprite;
	Vector2 screenInWorldSpace;
	Vector2 _ZeroZeroWorld;
	Vector2 instPos;
	static GameObject storeBtn;
	static GameObject leaderBtn;
	static GameObject spinCoinsBtn;
	static GameObject homeCoinsBtn;

	DataSave m_dataSave;
	GameObject tapTocontinue;
	GameObject bangBangPremium;

	void OnEnable(){
		EasyTouch.On_TouchStart += On_TouchStart;
		EasyTouch.On_TouchDown += On_TouchDown;
		EasyTouch.On_TouchUp += On_TouchUp;
		EasyTouch.On_SimpleTap += On_SimpleTap;
	}
	/// <summary>
	/// Sets the label's Animator flag; called before Start has loaded the label, the field is still
	/// null and this throws.
	/// </summary>
	public static void movePlayBtn(){
		
		singlePlayerLabel.GetComponent<Animator>().SetBool("settingspageon",true);
	}

	public static void playBtnBack(){
		
		singlePlayerLabel.GetComponent<Animator>().SetBool("settingspageon",false);
	}


	/// <summary>
	/// Removes the same four handlers added in OnEnable, so a disabled menu stops getting touch
	/// callbacks.
	/// </summary>
	void OnDisable(){
		UnsubscribeEvent() ;
	}

	void OnDestroy(){
		//hide revmob Banner
		revmobAds.Instance.hideBannerAd();
	}

	void UnsubscribeEvent(){
		EasyTouch.On_SimpleTap-=On_SimpleTap;
		EasyTouch.On_TouchStart-= On_TouchStart;
		EasyTouch.On_TouchDown -= On_TouchDown;
		EasyTouch.On_TouchUp -= On_TouchUp;
	}

	void On_SimpleTap(Gesture gesture){
      
	}

	void On_TouchDown(Gesture gesture){
	}

	void On_TouchStart(Gesture gesture){
	}

	void On_TouchUp(Gesture gesture){
	

	}

	public static void showQuitMessage(){

		Application.Quit();
	}

	//load all the menu resources
	void loadResources(){

		leaderBtn = Utility.loadResource(Constants.C_Paths.leaderbtn);

		menuBackgroundSprite = Utility.loadResource(Constants.BG.menuBackground);

		singlePlayerLabel = Utility.loadResource(Constants.C_Paths.SinglePlayerLabel);


		settingToggleBtn = Utility.loadResource(Constants.C_Paths.Menu_Toggle_Btn);
		
		storeBtn = Utility.loadResource(Constants.C_Paths.StoreLabel);
		
		homeLabel = Utility.loadResource(Constants.C_Paths.HomeLabel);
		
		noAdsLabel = Utility.loadResource(Constants.C_Paths.NoAdsLabel);


		spinCoinsBtn =Utility.loadResource(Constants.C_MAIN_MENU.spinButtonLabel);

		homeCoinsBtn = Utility.loadResource(Constants.C_MAIN_MENU.homeCoinsLabel);

		Vector3 left_bottom_corner = (Vector3)Utility.getScreenWidthFromWorldZero(); 
	}

	void menuBackgroundSetup(){

		// Offsets are fractions of the screen's world size; with instPos (10, 6) the background
		// lands at (0.19, -0.3).
		Vector2 pos = new Vector2(instPos.x/52f,-instPos.y/20f);
		menuBackgroundSprite = Instantiate(menuBackgroundSprite,(Vector3)pos,Quaternion.identity) as GameObject;
	}

	void gameLabelSetup(){
	}

	
	public void hidePlayBtn(){
		if(singlePlayerLabel){
			singlePlayerLabel.SetActive(false);
		}
	}
	
	public void showPlayBtn(){
		if(singlePlayerLabel){
			singlePlayerLabel.SetActive(true);
		}
	}
	
	void menuItemLabelsSetup(){

		// For instPos (10, 6): play label at (0, 0.43), home label one unit lower at y -0.57,
		// toggle at (4.71, 2.6).
		Vector2 single_player_pos = new Vector2(0,0 + (instPos.y/14));


		Vector2 tglBtnPos = new Vector2(instPos.x/2 -  instPos.x/35 ,instPos.y/2 - instPos.y /15);


		Vector2 homeLabelPos = new Vector2(single_player_pos.x,single_player_pos.y - instPos.y/6);


		Vector2 homeCoinsBtnPos = new Vector2(instPos.x/2 - instPos.x/8 ,instPos.y/2 - instPos.y /19.5f);

		Vector2 leaderBtnPos = new Vector2(- instPos.x/2 + instPos.x/30 ,instPos.y/2  - instPos.y /15);
		Vector2 homeCoinsValuePos = new Vector2(0, - instPos.y/2 + instPos.y /10);

		
		singlePlayerLabel = Instantiate(singlePlayerLabel,(Vector3)single_player_pos, Quaternion.identity) as GameObject;

	
		settingToggleBtn = Instantiate(settingToggleBtn, (Vector3)tglBtnPos, Quaternion.identity) as GameObject;
		

		homeLabel = Instantiate(homeLabel,(Vector3)homeLabelPos, Quaternion.identity) as GameObject;


		homeCoinsBtn = Instantiate(homeCoinsBtn,(Vector3)leaderBtnPos,Quaternion.identity) as GameObject;

		// With no position argument, the spin button keeps the prefab's own placement.
		spinCoinsBtn = Instantiate(spinCoinsBtn) as GameObject;
	}

	//set player stats bar in leader btn
	void setPlayerLevelStats(GameObject obj){


		RectTransform _rect = obj.GetComponent<RectTransform>();

		// Each rating divides a lifetime total by a fixed scale, and the sum is clamped to 0..1.
		// So 200 challenges (0.2), 2000 kills (0.2) and 3000 plays (0.1) give 0.5, ranked
		// MEDIOCRE.
		float chaRating = m_dataSave.getNoOfChaCompleted()/1000f;
		float killedRating =m_dataSave.getTotalEnemiesKilled() / 10000f;
		float playedRating = m_dataSave.getTotalTimesPlayed() / 30000f;
		float _sumRating = Mathf.Clamp01(chaRating + killedRating + playedRating);

		string _playerRanking = string.Empty;
		if(_sumRating <0.4f){
			_playerRanking = "STARTER";
		}else if( _sumRating < 0.6f){
			_playerRanking = "MEDIOCRE";
		}else if (_sumRating < 0.75){
			_playerRanking = "VETERAN";
		}else if (_sumRating < 0.95){
			_playerRanking = "ELITE";
		}else if (_sumRating == 1f){
			_playerRanking = "GOD";
		}

		// Relies on the prefab layout: child 1 is the progress Image and child 3 the ranking Text.
		Image progressBar = _rect.GetChild(1).GetComponent<Image>();
		progressBar.fillAmount = _sumRating;

		Text _txtPlayerIfo = _rect.GetChild(3).GetComponent<Text>();
		setTextValue(_txtPlayerIfo,_playerRanking);

	}

	void setTextValue(Text t,string val){
		t.text = val;
	}

	void showPremiumLabel(){


		Vector3 _pos = new Vector3(0,-instPos.y/2,0);

		bangBangPremium  = Utility.loadResource(Constants.C_Paths.bangbangpremium);

		bangBangPremium = Instantiate(bangBangPremium,_pos,Quaternion.identity) as GameObject;

	}
	void Awake(){
	}
	// Use this for initialization
	void Start () {

		// A DataSave object must already be in the scene; GameObject.Find returns null otherwise
		// and the next call throws.
		m_dataSave = GameObject.Find("DataSave").GetComponent<DataSave>();
		m_dataSave.setGameMode(Constants.C_GAME_CONSTANTS.MODES.NOT_DEFINED);


		// Read before loadResources and the setup calls, because every layout position is derived
		// from it.
		instPos = Utility.getScreenWidthFromWorldZero();


		Utility.setTimeScaleTo(1f);


		string guestUserName = m_dataSave.getPlayerGuestUserName();

		HOTween.Init(true,true,true);
		loadResources();

		menuBackgroundSetup();
		menuItemLabelsSetup();
		gameLabelSetup();

		//PRevent accidental message show
		Utility.getDataSave().hideAllMessageFromAnywhere();

		m_dataSave = GameObject.Find("DataSave").GetComponent<DataSave>();
		m_dataSave.setGamePaused(false);

		//check sound setting - toggle buttons
		if(!m_dataSave.isMusicOn()){
			Debug.Log(m_dataSave.isMusicOn());
			// With music off, playlists are paused and the tagged toggle's Image is enabled to
			// match the saved setting.
			MasterAudio.PauseAllPlaylists();
			GameObject  musictoggle = GameObject.FindGameObjectWithTag("musictoggle");
			Image toggleImg =  musictoggle.GetComponent<Image>();
			if(toggleImg){
				toggleImg.enabled = true;
			}


		}

		if(!m_dataSave.isSoundsOn()){
			
			SoundManager.Mute();

			GameObject  soundtoggle = GameObject.FindGameObjectWithTag("soundtoggle");
			Image toggleImg =  soundtoggle.GetComponent<Image>();
			if(toggleImg){
				toggleImg.enabled = true;
			}

			
			
		}



		// check achievements
		if(m_dataSave.isThisChaSetCompleted(1) && m_dataSave.getchallengeSet1CompMsgShown()){




			SoundSystem.playAchievementDownSound();
			// The flag is cleared before the box opens, so this completion message appears only
			// once across menu loads.
			m_dataSave.setchallengeSet1CompMsgShown(false);
			m_dataSave.showOKMsgBox2("Great! Challenge Pack1 Completed.");

		}


		setData();

		revmobAds.Instance.showBannerAd();

	}
	
	public static void updateCoinInMenu(){
		// Reaches the coin Text through child 0 of child 0; homeCoinsBtn must already be the
		// instance made in Start.
		GameObject coinValLabel = homeCoinsBtn.GetComponent<RectTransform>().GetChild(0).GetChild(0).gameObject;

		// The balance comes from the "gold" currency in Unibiller, not from DataSave.
		coinValLabel.GetComponent<Text>().text = Unibiller.GetCurrencyBalance("gold").ToString();
	}
	public void setData(){

		GameObject coinValLabel = homeCoinsBtn.GetComponent<RectTransform>().GetChild(0).GetChild(0).gameObject;
		GameObject spincoinValLabel = spinCoinsBtn.GetComponent<RectTransform>().GetChild(0).GetChild(0).gameObject;

		coinValLabel.GetComponent<Text>().text = Unibiller.GetCurrencyBalance("gold").ToString();
		spincoinValLabel.GetComponent<Text>().text = m_dataSave.getSpinCardsCount().ToString();
	}
}
