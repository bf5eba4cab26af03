/*
 * Tracks the party-mode coin balance and its on-screen counter, and enables or disables party
 * cards by whether the balance covers their cost. Awake reads the screen size. Start then places
 * the counter prefab, finds its text by tag and shows the starting balance of 200. Every later
 * change goes through decIncCoinCount, which updates the text and rechecks the cards.
 */
using UnityEngine;
using KGFUtils.Settings;
using PathologicalGames;
using KGFUtils;
using Holoville.HOTween;
using UnityEngine.UI;

public class OnePlayerPartyUI : MonoBehaviour {

	int playerOneKills;

	//single timer
	Vector2 instPos;
	GameObject m_currentCoinCount;
	GameObject m_currentCoinValue;

	Text m_currentCoinValueText;

	string scoreStr;
	int score;

	
	vp_Timer.Handle partyTime;


	GameObject[] partyCards;

	void startTime(){
		partyTime = new vp_Timer.Handle(); 
		vp_Timer.Start(partyTime);
	}
	void loadResources(){

		m_currentCoinCount = Utility.loadResource(Constants.C_Paths.CURRENT_COIN_COUNT_PREFAB);

	}

	public void hideCoinCount(){

		if(m_currentCoinCount && m_currentCoinCount.activeSelf){
			m_currentCoinCount.SetActive(false);
		}
	}

	public void showCoinCount(){
		
		if(!m_currentCoinCount.activeSelf){
			m_currentCoinCount.SetActive(true);
		}
	}

	//show scoreboard
	void showResources(){
		
		Vector2 pos = new Vector2(- instPos.x/2  + instPos.x/14,instPos.y/2 - instPos.y/18);

		// Placed near the top-left; with instPos (10, 6) it sits at (-4.29, 2.67).
		m_currentCoinCount = Instantiate(m_currentCoinCount, pos, Quaternion.identity) as GameObject;
		m_currentCoinValue  = GameObject.FindGameObjectWithTag("currenttotalcoincount");

	}
	
	void Awake(){
		instPos = Utility.getScreenWidthFromWorldZero();
	}

	void Start () {
		


		//get resources
		
		score = 200;
		loadResources();
		showResources();
		
		m_currentCoinValueText = m_currentCoinValue.GetComponent<Text>();
		m_currentCoinValueText.text = score.ToString();
	}


	public int getCoinCount(){
		return score;
	}
	public void decIncCoinCount(int val){

		score +=val;

		// The balance never drops below zero: 30 with val -50 ends at 0.
		if(score <=0){
			score = 0;
		}
		

		m_currentCoinValueText.text = score.ToString();

		//By the way below set of lines enables the cards when the amount is above
		//the required coins to play, otherwise it disables them, so please note these lines
		//before deleting them
		checkForEnableDisableCard();



	}

	void checkForEnableDisableCard(){

		int _playerCoins  = score;
		GameObject[] cardsAvailable = GameObject.FindGameObjectsWithTag("cardmp");
		
		if(cardsAvailable!=null){
			for(int i =0;i<cardsAvailable.Length;i++){
				
				GameObject obj  = cardsAvailable[i];
		
				// Each "cardmp" card holds its PartyModeCard on child 1. An unaffordable card is
				// filled and disabled; an affordable one is enabled and cleared only if already
				// active.
				PartyModeCard _pc =  obj.GetComponent<RectTransform>().GetChild(1).GetComponent<PartyModeCard>();
				if(_pc){
					if(_playerCoins <  _pc.getCoinValue()){

						_pc.GetComponent<Image>().fillAmount = 1;
						_pc.setDisabled(true);
					}else{
						
						_pc.setDisabled(false);
						if(_pc.isCardActive()){
							_pc.GetComponent<Image>().fillAmount = 0;
						}
					}
				}
			}
		}
		
		
	}
	
	
	public void scoreGUIUpdate(){
		
		decIncCoinCount(20);
		Utility.Instance.playCoinAnimation();

	}
	
	

	public void setPlayerKills(int _kills){
		playerOneKills = _kills;
	}

	
	/// <summary>
	/// playerNo is not read; kills always add to playerOneKills.
	/// </summary>
	public void incrementPlayerKills(int playerNo,int _kills){
		playerOneKills += _kills;
	}
	
}
