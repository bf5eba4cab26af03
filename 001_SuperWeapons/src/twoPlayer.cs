/*
 * Runs a timed two-player match. Player 1 taps weapon cards and places them left of centre, and
 * player 2 taps monster cards and spawns them right of centre; each placement costs coins. Setup
 * is a chain: Awake opens the weapon picker, setSelectedWeaponList opens the monster picker, and
 * setSelectedMonsterList opens the round picker. After that, setRounds fixes the count and init
 * lays out the cards, the HUDs and a one-second countdown. When reduceTime reaches zero it stores
 * both scores, shows the round winner and later restarts the clock, until the rounds run out and
 * showGUI fills the results window.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class twoPlayer : MonoBehaviour
{
	
	/// <summary>
	/// Set once the last round ends; isPartyComplete reports it.
	/// </summary>
	private bool timeComplete;
	/// <summary>
	/// Mirrors the round type chosen in setRounds; totalRounds is the count the code actually
	/// tests.
	/// </summary>
	private Constants.MULTIPLAYER_TYPES _rounds = Constants.MULTIPLAYER_TYPES.NONE;
	/// <summary>
	/// Coin cost of each player's last placement, used as the amount subtracted in touchDown.
	/// </summary>
	private int coinValToDecP1 = 0;
	private int coinValToDecP2 = 0;
	private TwoPlayerPartyUI _gui;
	private int totalRounds = 0;
	private bool multiplayerPaused;
	/// <summary>
	/// One-based number of the round in progress. reduceTime advances it as a round ends, so from
	/// then on it is one past the finished round.
	/// </summary>
	private int m_currentRound = 0;
	/// <summary>
	/// One entry per finished round: 1 or 2 for the player with more points, 0 for a tie.
	/// </summary>
	private List<int>  m_roundWinners;
	/// <summary>
	/// Per-round points in play order, read pairwise by setResultsData.
	/// </summary>
	private List<int>  m_p1RoundScores;
	private List<int>  m_p2RoundScores;
	private GameObject m_selectedCardGameOBJ = null;
	private GameObject m_selectedMonsterGameOBJ = null;
	private GameObject m_selectedBombGameOBJ;
	private GameObject m_selectedBombGameOBJ2;
	private int selectedBombCount1 = 0;
	private int selectedMonsterCount = 0;
	/// <summary>
	/// Weapon selection flags for player 1. touchDown clears them all before setting one, so at
	/// most one is true at a time.
	/// </summary>
	private bool instantBombSelected= false;
	private bool meteorBombSelected = false;
	private bool timerBombSelected = false;
	private bool plasmaGunSelected = false;
	private bool chainGunSelected = false;
	private bool rocketSelected = false;
	private bool electricGunSelected = false;
	private bool gravityGunSelected = false;
	private bool areaBombSelected = false;

	/// <summary>
	/// Monster selection flags for player 2, kept to at most one true the same way.
	/// </summary>
	private bool skeletonCardSelected = false;
	private bool fourlegCardSelected = false;
	private bool halfhumanCardSelected = false;
	private bool dinoCardSelected = false;
	private bool zombieaddamSelected = false;
	private bool zombiebrainSelected = false;
	private bool zombiebandageSelected = false;
	private bool zombiegirlSelected = false;
	private bool sukarSelected = false;
	
	private bool readyForRound= false;

	private GameObject roundWinnerMessageOBJ = null;
	private GameObject scorehud = null;
	private GameObject timehud = null;
	private float timeLeft;
	private Text timeLeftTextOBJ;
	private Text player1scoreOBJ;
	private Text player2scoreOBJ;
	/// <summary>
	/// The round scores shown on the HUD are zeroed after each round, while the _Permanent_SCR
	/// counters keep growing across rounds.
	/// </summary>
	private int player1Score = 0;
	private int player1Permanent_SCR = 0;
	private int player2Score = 0;
	private int player2Permanent_SCR = 0;
	private GameObject resultsWindow;

	private vp_Timer.Handle partyTime;
	
	private playerBag _bag;


	/// <summary>
	/// World-space screen extents cached in Awake and used by startRound to place the HUDs.
	/// </summary>
	private Vector2 instPos;

	private GameObject roundselector = null;
	private GameObject weaponselectorp1 = null;
	private GameObject monsterselectorp2 = null;
	private GameObject nextround = null;
	private List<string> m_selectedWeapons;
	private List<string> m_selectedMonsters;
	
	/// <summary>
	/// Slots for the five cards per side that setCards creates; showGUI hides them at the end.
	/// </summary>
	private GameObject[] weaponCards = new GameObject[5];
	private GameObject[] monsterCards = new GameObject[5];

	/// <summary>
	/// The corner highlight currently shown on each side, so that a new selection can hide the
	/// previous one.
	/// </summary>
	private GameObject cornerMonster = null;
	private GameObject cornerWeapon = null;
	
	/// <summary>
	/// Second setup step. Stores player 1's choices, which setCards later uses as prefab names and
	/// tags, then opens player 2's picker.
	/// </summary>
	public void setSelectedWeaponList(List<string> list)
	{
		m_selectedWeapons = list;
		showMonsterSelectorp2();
	}
	

	/// <summary>
	/// Third setup step. Stores player 2's choices, opens the round picker and enables coin
	/// collection through Game.
	/// </summary>
	public void setSelectedMonsterList(List<string> list)
	{
		m_selectedMonsters = list;
		showStartGUI();
		GetComponent<Game>().enableCoinMP();
	}
	

	/// <summary>
	/// Runs after Awake, so the TwoPlayerPartyUI added there is found here. The first block creates
	/// a bag when none is held; the second creates one when no object named playerBag exists in the
	/// scene.
	/// </summary>
	void Start () 
	{
		if(_bag == null)
		{
			_bag = new GameObject("playerBag").AddComponent<playerBag>();
			
		}
		
		if(!GameObject.Find("playerBag"))
		{
			_bag = new GameObject("playerBag").AddComponent<playerBag>();
		}
		
		_gui = GetComponent<TwoPlayerPartyUI>();
		
		
		_bag.tag = "playerBagContainer";
		
		coinValToDecP1 = 0;
		
		coinValToDecP2 = 0;
	}
	
	/// <summary>
	/// Credits player 2 with a point for the current round and for the running total, refreshes the
	/// HUD and adds P2COINGAIN coins. player2scoreOBJ is assigned only in startRound, so this needs
	/// the score HUD to exist.
	/// </summary>
	public void enemyCrossed()
	{

		player2Score++;
		player2Permanent_SCR++;
		player2scoreOBJ.text = player2Score.ToString();
		_gui.decIncCoinCount(2, Constants.MULTIPLAYER.P2COINGAIN);
	}
	
	/// <summary>
	/// Does the same as enemyCrossed for player 1, with P1COINGAIN coins.
	/// </summary>
	public void updateP1Score()
	{

		player1Score++;
		player1Permanent_SCR++;
		player1scoreOBJ.text = player1Score.ToString();
		_gui.decIncCoinCount(1, Constants.MULTIPLAYER.P1COINGAIN);
	}
	/// <summary>
	/// Prepares per-match state before Start. The score lists reserve room for five rounds, the
	/// largest count setRounds accepts. Adding TwoPlayerPartyUI here lets Start fetch it into _gui.
	/// </summary>
	void Awake() 
	{
		m_p2RoundScores = new List<int>(5);
		m_p1RoundScores = new List<int>(5);
		m_currentRound = 1;
		m_roundWinners =  new List<int>();
		multiplayerPaused = false;
		readyForRound = false;
		instPos = Utility.getScreenWidthFromWorldZero();
		gameObject.AddComponent<TwoPlayerPartyUI>();
		timeComplete = false;
		m_selectedCardGameOBJ = null;
		
		setAllMonsterCardsToFalse();
		setAllWeaponCardsToFalse();
		
		player1Score = 0;
		player2Score = 0;
		
		// Opens the first step of the selection chain.
		showWeaponSelectorp1();
	}
	
	
	
	

	

	/// <summary>
	/// Loads the picker prefab and replaces the field with the spawned instance at the origin; the
	/// other show methods follow the same load-then-instantiate pattern.
	/// </summary>
	private void showWeaponSelectorp1()
	{
		weaponselectorp1 = Utility.loadResource(Constants.C_Paths.weaponselectorp1);
		weaponselectorp1 = Instantiate(weaponselectorp1, new Vector3(0, 0,0),  Quaternion.identity) as GameObject;
	}
	

	private void showMonsterSelectorp2()
	{
		monsterselectorp2 = Utility.loadResource(Constants.C_Paths.monsterselectorp2);
		monsterselectorp2 = Instantiate(monsterselectorp2, new Vector3(0, 0,0),  Quaternion.identity) as GameObject;
	}
	

	/// <summary>
	/// Spawns the round picker above the screen at y 10, and the Animator's timeselectorwindowdown
	/// flag slides it in.
	/// </summary>
	private void showStartGUI()
	{
		roundselector = Utility.loadResource(Constants.C_Paths.roundselector);
		roundselector = Instantiate(roundselector, new Vector3(0, 10 ,0),  Quaternion.identity) as GameObject;
		roundselector.GetComponent<Animator>().SetBool("timeselectorwindowdown", true);
	}
	
	public bool isPartyComplete()
	{
		return timeComplete;
	}
	
	
	
	/// <summary>
	/// Restarts the clock for a following round, called through vp_Timer from
	/// destroyRoundWinnerMSG. The first reduceTime tick comes after two seconds, one second later
	/// than in startRound. Clearing multiplayerPaused re-enables touchDown.
	/// </summary>
	private void startNextRound()
	{
		timeLeft = Constants.MULTIPLAYER.SINGLE_ROUND_TIME;
		timeLeftTextOBJ.text = timeLeft.ToString();
		InvokeRepeating("reduceTime", 2f, 1);
		showRoundMessage();
		multiplayerPaused = false;
	}
	
	
	/// <summary>
	/// Records the winner of the round just ended from the HUD scores, which must still hold that
	/// round's points; showRoundWinnerMessage zeroes them afterwards.
	/// </summary>
	private void updateScoreMatrix()
	{
		if(player1Score > player2Score )
		{
			m_roundWinners.Add(1);
		}
		else if(player1Score == player2Score)
		{
			m_roundWinners.Add(0);	
		}
		else
		{
			m_roundWinners.Add(2);
		}
		showRoundWinnerMessage();
	}
	
	/// <summary>
	/// Runs three seconds after the winner banner appears and tests the already-advanced round
	/// number. With three rounds the number is 3 after round 2 ends, so round 3 starts one second
	/// later; after round 3 it is 4, and nothing restarts.
	/// </summary>
	private void destroyRoundWinnerMSG()
	{
		if(roundWinnerMessageOBJ)
		{	
			Destroy(roundWinnerMessageOBJ);
		}
		if (m_currentRound <= totalRounds)
		{
			vp_Timer.In(1, new vp_Timer.Callback(this.startNextRound));
		}
	}
	
	/// <summary>
	/// Shows the banner for the round just finished, then clears the field for the next round.
	/// </summary>
	private void showRoundWinnerMessage()
	{
	
		roundWinnerMessageOBJ = Utility.loadResource(Constants.C_Paths.roundWinnerMessageOBJ);
		
		roundWinnerMessageOBJ = Instantiate(roundWinnerMessageOBJ, Vector3.zero, Quaternion.identity) as GameObject;
		
		Invoke("destroyRoundWinnerMSG", 3f);
		
		Text tmpText = roundWinnerMessageOBJ.GetComponent<RectTransform>().GetChild(1).GetComponent<Text>();
	
		if(tmpText)
		{	
			// reduceTime has already advanced m_currentRound, so the round just ended is
			// m_currentRound - 1 and its winner sits at index m_currentRound - 2. After round 1
			// this reads index 0 and prints round 1.
			int winner_num = m_roundWinners[m_currentRound - 2];
			if(winner_num != 0)
	 		{
				tmpText.text = "PLAYER" + winner_num + " WINS ROUND "+ (m_currentRound - 1);
			}
			else
			{
				tmpText.text = "ITS A TIE";
			}
		}
		// Zeroed only after updateScoreMatrix and the score lists have taken the round's values.
		player1Score = 0;
		player2Score = 0;
		player1scoreOBJ.text = player1Score.ToString();
		player2scoreOBJ.text = player2Score.ToString();
		// Sends killMonster to the parent of each object tagged enemy; DontRequireReceiver keeps
		// parents without that method from raising an error.
		GameObject[] _monsterObject = GameObject.FindGameObjectsWithTag("enemy");
	
		for (int i = 0; i < _monsterObject.Length; i++)
		{
			_monsterObject[i].transform.parent.SendMessage("killMonster",SendMessageOptions.DontRequireReceiver);
		}
		
		// Removes placed weapons, tagged weaponm, the same way through their parents.
		GameObject[] _weaponObject = GameObject.FindGameObjectsWithTag("weaponm");
	
		for (int i = 0; i < _weaponObject.Length; i++)
		{
			_weaponObject[i].transform.parent.SendMessage("weaponmdestroy",SendMessageOptions.DontRequireReceiver);
		}
		
	}
	
	
	
	/// <summary>
	/// Called once per second by InvokeRepeating while a round runs. At zero it stops itself, hides
	/// the waves and advances the round. It saves both scores before updateScoreMatrix leads to
	/// their reset, and gives each player 150 coins.
	/// </summary>
	private void reduceTime()
	{
		
		timeLeft--;
		if(timeLeftTextOBJ)
		{
			timeLeftTextOBJ.text = timeLeft.ToString();
		}
		if(timeLeft <= 0)
		{
			CancelInvoke("reduceTime");
			
			Utility.getGame().getWaveManager().hideAllWavesCompletely(false);
			m_currentRound++;
			m_p1RoundScores.Add(player1Score);
			m_p2RoundScores.Add(player2Score);
			updateScoreMatrix();
			
			GetComponent<TwoPlayerPartyUI>().decIncCoinCount(1,  150);
			GetComponent<TwoPlayerPartyUI>().decIncCoinCount(2,  150);
			
			// Ends the match once the advanced round number passes totalRounds. With totalRounds
			// 1, the first round's end makes the number 2, and 1 - 2 is below zero. Otherwise
			// input stays paused until destroyRoundWinnerMSG starts the next round.
			if (totalRounds -  m_currentRound < 0)
			{
				GameObject[] _monsterObject = GameObject.FindGameObjectsWithTag("enemy");
				for (int i = 0; i < _monsterObject.Length; i++)
				{
					_monsterObject[i].transform.parent.SendMessage("killMonster",SendMessageOptions.DontRequireReceiver);
				}
				timeComplete = true;
				GetComponent<Game>().setGameOver();
				Invoke("showGUI", 0.5f);
			}
			else
			{
				multiplayerPaused = true;
			}
		}
	}
	
	/// <summary>
	/// Removes the HUDs and hides the card rows, then opens the results window with the same
	/// slide-down flag as the round picker and fills it.
	/// </summary>
	private void showGUI()
	{
		Destroy(scorehud);
		Destroy(timehud);
		for (int i = 0; i  < 5; i++)
		{
			if(monsterCards[i])
			{
				monsterCards[i].SetActive(false);
			}
			if(weaponCards[i])
			{
				weaponCards[i].SetActive(false);
			}
			
		}
		SoundSystem.playFireworkSound();
		resultsWindow = Utility.loadResource(Constants.C_Paths.PARTY_RESULTS);
		resultsWindow = Instantiate(resultsWindow, new Vector3(0, 10, 0), Quaternion.identity) as GameObject;
		resultsWindow.GetComponent<Animator>().SetBool("timeselectorwindowdown", true);
		setResultsData();
	}

	/// <summary>
	/// Fills ten score slots under the second child of the partyoverresults object, alternating
	/// player 1 and player 2, so GetChild(0) to GetChild(9) need at least ten children there.
	/// </summary>
	private void setResultsData()
	{
		GameObject overallWinnerGameOBJ = GameObject.FindGameObjectWithTag("partywinner");
		RectTransform partyoverresults = GameObject.FindGameObjectWithTag("partyoverresults").GetComponent<RectTransform>();
		int p1NumOfWins = 0;
		int p2NumOfWins = 0;
		int NumOfRuns = 0;
		int player1Points = 0;
		int player2Points = 0;
		if(partyoverresults)
		{
			RectTransform tmpImageResults = partyoverresults.GetChild(1).GetComponent<RectTransform>();
	
			if(tmpImageResults)
			{
				// Only the first totalRounds*2 slots get scores. For three rounds, slots 0 to 5
				// show rounds 1 to 3 for each player in turn, and slots 6 to 9 show 0.
				for (int i = 0; i < 10; i++)
				{
					RectTransform tmpScore = tmpImageResults.GetChild(i).GetComponent<RectTransform>();
					Text tmptextScore = tmpScore.GetChild(0).GetComponent<RectTransform>().GetComponent<Text>();
					if(tmptextScore && NumOfRuns < (totalRounds*2))
					{
						NumOfRuns++;
						if(i % 2 == 0) // player 1
						{
							// p1NumOfWins and p2NumOfWins count the slots each player has filled,
							// so they serve as indices into that player's score list, not as win
							// counts.
							int index = p1NumOfWins++;
							int number = m_p1RoundScores[index];
							tmptextScore.text = number.ToString();
							player1Points += number;
						}
						else // player 2
						{
							int index = p2NumOfWins++;
							int number = m_p2RoundScores[index];
							player2Points += number;
							tmptextScore.text = number.ToString();
						}
					}
					else
					{
						int number = 0;
						tmptextScore.text = number.ToString();
					}
				}
				// The last child holds the match result text.
				int numOfChildernOverAll = tmpImageResults.childCount;

				Text overallWinnerMsg = tmpImageResults.GetChild(numOfChildernOverAll - 1).GetComponent<Text>();
				
				if(overallWinnerMsg)
				{

					// Compares points summed across rounds, not the per-round winners in
					// m_roundWinners. With rounds of 5-0, 0-1 and 0-1, player 2 wins two rounds
					// but player 1 wins the match 5 to 2.
					if(player1Points > player2Points)
					{
						overallWinnerMsg.text = "PLAYER 1 WINS";	
					}
					else if(player1Points == player2Points)
					{
						overallWinnerMsg.text = "ITS A TIE";
					}
					else
					{
						overallWinnerMsg.text = "PLAYER 2 WINS";
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Collects coins on release. A tapped object tagged coinmp1 or coinmp2 adds five coins to that
	/// player and plays the coin's tween for that player. Unlike touchDown, it is not blocked while
	/// multiplayerPaused is set.
	/// </summary>
	public void touchUp(Gesture _gesture)
	{

		if(_gesture.pickObject)
		{
			
			GameObject tmp = _gesture.pickObject;
			if(tmp.tag == "coinmp1")
			{
				_gui.decIncCoinCount(1, 5);
				tmp.GetComponent<Coin>().playTween(1);
			}
			else if(tmp.tag == "coinmp2")
			{
				_gui.decIncCoinCount(2,  5);
				tmp.GetComponent<Coin>().playTween(2);
			}
		}
	}
	public void touchDownCont(Gesture _gesture)
	{
	}
	
	
	
	
	
	/// <summary>
	/// True when player 1 has any weapon card armed.
	/// </summary>
	private bool oneBombSelected()
	{
		if (areaBombSelected ||
		    timerBombSelected ||
		    meteorBombSelected ||
		    instantBombSelected ||
		    chainGunSelected ||
		    rocketSelected ||
			plasmaGunSelected ||
			electricGunSelected ||
			gravityGunSelected)
		{	
			return true;
		}
		return false; 
	}
	/// <summary>
	/// True when player 2 has any monster card armed.
	/// </summary>
	private bool oneMonsterSelected_p2()
	{
		if(dinoCardSelected ||
		   skeletonCardSelected ||
		   halfhumanCardSelected ||
		   fourlegCardSelected ||
		   zombiegirlSelected ||
		   zombiebrainSelected ||
		   zombiebandageSelected ||
		   zombieaddamSelected ||
		   sukarSelected
		   )
		{
			return true;
		}
		return false;  
	}	

	
	
	/// <summary>
	/// Maps the picked round type to a count. Any other value leaves both fields unchanged, and
	/// totalRounds stays 0 if it is never set.
	/// </summary>
	public void setRounds(Constants.MULTIPLAYER_TYPES _type)
	{
	
		if(_type == Constants.MULTIPLAYER_TYPES.ONE)
		{
			_rounds = Constants.MULTIPLAYER_TYPES.ONE;
			totalRounds = 1;
		}
		else if(_type == Constants.MULTIPLAYER_TYPES.THREE)
		{
			_rounds = Constants.MULTIPLAYER_TYPES.THREE;
			totalRounds = 3;
		}
		if(_type == Constants.MULTIPLAYER_TYPES.FIVE)
		{
			_rounds = Constants.MULTIPLAYER_TYPES.FIVE;
			totalRounds = 5;
		}

	}
	
	/// <summary>
	/// Advances the same counter that reduceTime uses to index m_roundWinners and to detect the
	/// last round.
	/// </summary>
	public void incrementRound()
	{
		m_currentRound++;
	}
	

	

	/// <summary>
	/// Accepts points inside a vertical band set by screen height divided by PLAYER_MIN_Y and
	/// PLAYER_MAX_Y, and left of x = -0.07, so player 1 places only on the left half.
	/// </summary>
	private bool YIsOnBombPlayField(Vector2 cord)
	{
		Vector2 instPos = Utility.getScreenWidthFromWorldZero();
		float max = (instPos.y/2) - (instPos.y/Constants.C_GAME_CONSTANTS.PLAYER_MIN_Y);
		float min = (-instPos.y/2) + (instPos.y/Constants.C_GAME_CONSTANTS.PLAYER_MAX_Y);
		float maxWidth = 0;

		if(cord.y < max && (cord.y >= min) && cord.x < maxWidth - 0.07f)
		{
			
			return true;
		}
		return false;
	}
	/// <summary>
	/// Uses the same band as YIsOnBombPlayField but right of x = 0.07, so taps within 0.07 of
	/// centre belong to neither player.
	/// </summary>
	private bool YIsOnMonsterPlayField(Vector2 cord)
	{
		Vector2 instPos = Utility.getScreenWidthFromWorldZero();
		float max = (instPos.y/2) - (instPos.y/Constants.C_GAME_CONSTANTS.PLAYER_MIN_Y);
		float min = (-instPos.y/2) + (instPos.y/Constants.C_GAME_CONSTANTS.PLAYER_MAX_Y);
		float maxWidth = 0;
		if(cord.y < max && (cord.y >= min) && cord.x > maxWidth + 0.07f)
		{
			return true;
		}
		return false;
	}

	private void setCornerMonsterToFalse()
	{
		if(cornerMonster)
		{
			cornerMonster.SetActive(false);
		}
	}

	private void setCornerWeaponToFalse()
	{
		if(cornerWeapon)
		{
			cornerWeapon.SetActive(false);
		}
	}


	/// <summary>
	/// The highlight is the last child of the card's parent. The previous highlight is hidden
	/// first, so only one monster card shows it.
	/// </summary>
	private void setCornerMonsterToTrue(GameObject corner)
	{
		RectTransform tmpMonsterCard = corner.GetComponent<RectTransform>();		
		GameObject monsterCardParent = tmpMonsterCard.parent.gameObject;
		if(cornerMonster)
		{
			cornerMonster.SetActive(false);
		}
		if(monsterCardParent)
		{
			RectTransform tmpMonsterCardParentRect = monsterCardParent.GetComponent<RectTransform>();
			cornerMonster = tmpMonsterCardParentRect.GetChild(tmpMonsterCardParentRect.childCount - 1).gameObject;
			if(cornerMonster)
			{
				if(!cornerMonster.gameObject.activeSelf)
					cornerMonster.SetActive(true);
				
			}
		}
	}
	/// <summary>
	/// Weapon-side twin of setCornerMonsterToTrue, tracked in cornerWeapon.
	/// </summary>
	private void setCornerWeaponToTrue(GameObject corner)
	{
		RectTransform tmpCornerRect = corner.GetComponent<RectTransform>();		
		GameObject cornerParent = tmpCornerRect.parent.gameObject;
		if(cornerWeapon)
		{
			cornerWeapon.SetActive(false);
		}
		if(cornerParent)
		{
			RectTransform tmpMonsterCardParentRect = cornerParent.GetComponent<RectTransform>();
			cornerWeapon = tmpMonsterCardParentRect.GetChild(tmpMonsterCardParentRect.childCount - 1).gameObject;

			if(cornerWeapon)
			{
				if(!cornerWeapon.gameObject.activeSelf)
					cornerWeapon.SetActive(true);
				
			}
		}
	}

	
	/// <summary>
	/// Handles presses only while no round break is in progress. A press on an object arms a card;
	/// a press on empty space places whatever is armed.
	/// </summary>
	public void touchDown(Gesture _gesture)
	{
		if(!multiplayerPaused)
		{
			if(_gesture.pickObject)
			{
				SoundSystem.playButtonClickSound();
				Vector2 insPos = Utility.PixelSpaceToWorldSpaceXY(_gesture.position);
				GameObject tmp = _gesture.pickObject;
				// Each condition below tests the tag first, so PartyModeCard is queried only on
				// objects with a card tag.
				PartyModeCard pModeCard = tmp.GetComponent<PartyModeCard>();
				int coinCount = _gui.getCoinCoint(1);
				int coinCount2 = _gui.getCoinCoint(2);
				if(tmp.tag == "instantbombcard" && pModeCard.isCardActive() && !pModeCard.isDisabled())
				{	
					// Clearing every weapon flag first keeps at most one weapon armed when the
					// player switches cards.
					setAllWeaponCardsToFalse();
					instantBombSelected = true;
					m_selectedCardGameOBJ = tmp;

					setCornerWeaponToTrue(tmp);
				
					
				}
				else if(tmp.tag == "timebombcard" && pModeCard.isCardActive() && !pModeCard.isDisabled())
				{	
					setAllWeaponCardsToFalse();timerBombSelected = true;
					m_selectedCardGameOBJ = tmp;
					setCornerWeaponToTrue(tmp);
					
				}
				else if(tmp.tag == "meteorbombcard" && pModeCard.isCardActive() && !pModeCard.isDisabled())
				{	
					setAllWeaponCardsToFalse();
					meteorBombSelected = true;
					m_selectedCardGameOBJ = tmp;
					setCornerWeaponToTrue(tmp);
					
				}
				else if(tmp.tag == "areabombcard" && pModeCard.isCardActive() && !pModeCard.isDisabled())
				{	
					setAllWeaponCardsToFalse();
					areaBombSelected = true;
					m_selectedCardGameOBJ = tmp;
					setCornerWeaponToTrue(tmp);
					
				}
				else if(tmp.tag == "lanebombcard" && pModeCard.isCardActive() && !pModeCard.isDisabled())
				{
					setAllWeaponCardsToFalse();	
					instantBombSelected = false;
					m_selectedCardGameOBJ = tmp;
					setCornerWeaponToTrue(tmp);
					
				}
				else if(tmp.tag == "chainguncard" && pModeCard.isCardActive() && !pModeCard.isDisabled())
				{
					setAllWeaponCardsToFalse();
					chainGunSelected = true;
					m_selectedCardGameOBJ = tmp;
					setCornerWeaponToTrue(tmp);

				}
				else if(tmp.tag == "rocketlaunchercard" && pModeCard.isCardActive() && !pModeCard.isDisabled())
				{	
					setAllWeaponCardsToFalse();
					rocketSelected = true;
					m_selectedCardGameOBJ = tmp;
					setCornerWeaponToTrue(tmp);
					
				}
				else if(tmp.tag == "plasmaguncard" && pModeCard.isCardActive() && !pModeCard.isDisabled())
				{
					setAllWeaponCardsToFalse();
					plasmaGunSelected = true;
					m_selectedCardGameOBJ = tmp;
					setCornerWeaponToTrue(tmp);
					
				}
				else if(tmp.tag == "electricguncard" && pModeCard.isCardActive() && !pModeCard.isDisabled())
				{
					setAllWeaponCardsToFalse();
					electricGunSelected = true;
					m_selectedCardGameOBJ = tmp;
					setCornerWeaponToTrue(tmp);
				}
				else if(tmp.tag == "gravityguncard" && pModeCard.isCardActive() && !pModeCard.isDisabled())
				{
					setAllWeaponCardsToFalse();
					gravityGunSelected = true;
					m_selectedCardGameOBJ = tmp;
					setCornerWeaponToTrue(tmp);
					
				}
				
				// Monster tags are tested in a separate chain; because the tags differ, one picked
				// object arms at most one card.
				if(tmp.tag == "skeletonmonstercard" && pModeCard.isCardActive() && !pModeCard.isDisabled())
				{	
					setAllMonsterCardsToFalse();
					skeletonCardSelected = true;
					m_selectedMonsterGameOBJ = tmp;
					setCornerMonsterToTrue(tmp);
					
				}
				else if(tmp.tag == "dinomonstercard" && pModeCard.isCardActive() && !pModeCard.isDisabled())
				{	
					setAllMonsterCardsToFalse();
					dinoCardSelected = true;
					m_selectedMonsterGameOBJ = tmp;
					setCornerMonsterToTrue(tmp);
					
				}
				else if(tmp.tag == "halfhumanmonstercard" && pModeCard.isCardActive() && !pModeCard.isDisabled())
				{	
					setAllMonsterCardsToFalse();
					halfhumanCardSelected = true;
					m_selectedMonsterGameOBJ = tmp;
					setCornerMonsterToTrue(tmp);
					
				}
				else if(tmp.tag == "fourlegmonstercard" && pModeCard.isCardActive() && !pModeCard.isDisabled())
				{	
					setAllMonsterCardsToFalse();
					fourlegCardSelected = true;
					m_selectedMonsterGameOBJ = tmp;
					setCornerMonsterToTrue(tmp);
					
				}
				else if(tmp.tag == "zombiebandagemonstercard" && pModeCard.isCardActive() && !pModeCard.isDisabled())
				{	
					setAllMonsterCardsToFalse();
					zombiebandageSelected = true;
					m_selectedMonsterGameOBJ = tmp;
					setCornerMonsterToTrue(tmp);
					
				}
				else if(tmp.tag == "zombiegirlmonstercard" && pModeCard.isCardActive() && !pModeCard.isDisabled())
				{	
					Debug.Log("zombie girl");
					setAllMonsterCardsToFalse();
					zombiegirlSelected = true;
					m_selectedMonsterGameOBJ = tmp;
					setCornerMonsterToTrue(tmp);
					
				}
				else if(tmp.tag == "zombieaddammonstercard" && pModeCard.isCardActive() && !pModeCard.isDisabled())
				{	
					setAllMonsterCardsToFalse();
					zombieaddamSelected = true;
					m_selectedMonsterGameOBJ = tmp;
					setCornerMonsterToTrue(tmp);
					
				}
				else if(tmp.tag == "zombiebrainmonstercard" && pModeCard.isCardActive() && !pModeCard.isDisabled())
				{	
					setAllMonsterCardsToFalse();
					zombiebrainSelected = true;
					m_selectedMonsterGameOBJ = tmp;
					setCornerMonsterToTrue(tmp);
					
				}
				else if(tmp.tag == "sukarmonstercard" && pModeCard.isCardActive() && !pModeCard.isDisabled())
				{	
					setAllMonsterCardsToFalse();
					sukarSelected = true;
					m_selectedMonsterGameOBJ = tmp;
					setCornerMonsterToTrue(tmp);
					
				}

				
				
			}
			else
			{
				// A press that hits no object; its x position decides which player's field it
				// falls in.
				Vector2 insPos = Utility.PixelSpaceToWorldSpaceXY(_gesture.position);
				GameObject tmp = _gesture.pickObject;
				
				// Each placement clears its flag, so an armed card places once until it is chosen
				// again, and sets coinValToDecP1 to that weapon's cost.
				if(oneBombSelected() && YIsOnBombPlayField(insPos))
				{
					setCornerWeaponToFalse();
					if(timerBombSelected)
					{
						Party_TimeBomb bomb = new GameObject("TimerBomb").AddComponent<Party_TimeBomb>();
						bomb.setPlayer(1);
						bomb.setPos(insPos);
						// Bombs receive the card object through explode, while the guns fade the
						// card themselves with a per-weapon value of 4, 6 or 10.
						bomb.explode(m_selectedCardGameOBJ);
						timerBombSelected = false;
						coinValToDecP1 = Constants.MULTIPLAYER.TIMER_BOMB_COINS;
					}
					
					else if(areaBombSelected)
					{
						Party_AreaBomb bomb = new GameObject("AreaBomb").AddComponent<Party_AreaBomb>();
						bomb.setPlayer(1);
						bomb.setPos(insPos);
						bomb.explode(m_selectedCardGameOBJ);
						areaBombSelected = false;
						coinValToDecP1 = Constants.MULTIPLAYER.AREA_BOMB_COINS;
						
					}
					else if(instantBombSelected)
					{
						Party_InstantBomb bomb = new GameObject("InstantBomb").AddComponent<Party_InstantBomb>();
						bomb.setPlayer(1);
						bomb.setPos(insPos);
						bomb.explode(m_selectedCardGameOBJ);
						instantBombSelected = false;
						coinValToDecP1 = Constants.MULTIPLAYER.INSTANT_BOMB_COINS;
						
					}
					
					else if(meteorBombSelected)
					{
						Debug.Log("boom bom");
						Party_Meteors meteorBomb = new GameObject("MeteorBomb").AddComponent<Party_Meteors>();
						meteorBomb.setPlayer(1);
						meteorBomb.setPos(insPos);
						meteorBomb.explode(m_selectedCardGameOBJ);
						meteorBombSelected = false;
						coinValToDecP1 = Constants.MULTIPLAYER.METEOR_BOMB_COINS;
					}
					
					else if(chainGunSelected)
					{
						chaingun_m weaponm = new GameObject("ChainGun").AddComponent<chaingun_m>();
						weaponm.createWeapon(insPos);
						m_selectedCardGameOBJ.GetComponent<PartyModeCard>().fadeCard(4f);
						chainGunSelected = false;
						coinValToDecP1 = Constants.MULTIPLAYER.CHAIN_GUN_COINS;
						
					}
					
					else if(rocketSelected)
					{
						rocket_m weaponm = new GameObject("rocketM").AddComponent<rocket_m>();
						weaponm.createRocket(insPos);
						m_selectedCardGameOBJ.GetComponent<PartyModeCard>().fadeCard(6f);
						rocketSelected = false;
						coinValToDecP1 = Constants.MULTIPLAYER.ROCKET_COINS;
						
					}
					
					else if(plasmaGunSelected)
					{
						plasmagun_m weaponm = new GameObject("plasmagun").AddComponent<plasmagun_m>();
						weaponm.createWeapon(insPos);
						m_selectedCardGameOBJ.GetComponent<PartyModeCard>().fadeCard(4f);
						plasmaGunSelected = false;
						coinValToDecP1 = Constants.MULTIPLAYER.PLASMA_GUN_COINS;
						
					}

					else if(electricGunSelected)
					{
						electricgun_m weaponm = new GameObject("electricgun").AddComponent<electricgun_m>();
						weaponm.createWeapon(insPos);
						m_selectedCardGameOBJ.GetComponent<PartyModeCard>().fadeCard(4f);
						electricGunSelected = false;
						coinValToDecP1 = Constants.MULTIPLAYER.ELECTRIC_GUN_COINS;
						
					}

					else if(gravityGunSelected)
					{
						gravity_m weaponm = new GameObject("gravitygun").AddComponent<gravity_m>();
						weaponm.createWeapon(insPos);
						m_selectedCardGameOBJ.GetComponent<PartyModeCard>().fadeCard(10f);
						gravityGunSelected = false;
						coinValToDecP1 = Constants.MULTIPLAYER.GRAVITY_GUN_COINS;
						
					}
					// Subtracts the cost from player 1's coins; the value stays in coinValToDecP1
					// until the next placement overwrites it.
					if(coinValToDecP1 > 0) _gui.decIncCoinCount(1, -coinValToDecP1);
				}
				// Runs after player 1's block, but the two fields do not overlap, so one tap feeds
				// at most one player.
				if(oneMonsterSelected_p2() && YIsOnMonsterPlayField(insPos)) // player 2.
				{
					setCornerMonsterToFalse();
					if(skeletonCardSelected)
					{
						// Each monster is created at the tap point with the argument 1 and wave
						// number 999, and its card fades with the value 2.
						SimpleMovingEnemy skeletonM =  new GameObject(Constants.C_ENEMY.NAMES.SKELETON).AddComponent<SimpleMovingEnemy>();
						m_selectedMonsterGameOBJ.GetComponent<PartyModeCard>().fadeCard(2f);
						skeletonM.createSkeleton(insPos, 1);
						skeletonM.setWaveNo(999);
						skeletonCardSelected = false;
						coinValToDecP2 = Constants.MULTIPLAYER.SKELETON_COINS;
					}
					else if(dinoCardSelected)
					{
						Dino skeletonM =  new GameObject(Constants.C_ENEMY.NAMES.SKELETON).AddComponent<Dino>();
						m_selectedMonsterGameOBJ.GetComponent<PartyModeCard>().fadeCard(2f);
						skeletonM.createDino(insPos, 1);
						skeletonM.setWaveNo(999);
						dinoCardSelected = false;
						coinValToDecP2 = Constants.MULTIPLAYER.DINO_COINS;
					}
					else if(halfhumanCardSelected)
					{
						HalfHumanMonster monster =  new GameObject(Constants.C_ENEMY.NAMES.HALF_HUMAN_MONSTER).AddComponent<HalfHumanMonster>();
						m_selectedMonsterGameOBJ.GetComponent<PartyModeCard>().fadeCard(2f);
						monster.createHalfHumanMonster(insPos, 1);
						monster.setWaveNo(999);
						halfhumanCardSelected = false;
						coinValToDecP2 = Constants.MULTIPLAYER.HALF_HUMAN_COINS;
					}
					else if(fourlegCardSelected)
					{
						FourLegMonster monster =  new GameObject(Constants.C_ENEMY.NAMES.FOUR_LEG_MONSTER).AddComponent<FourLegMonster>();
						m_selectedMonsterGameOBJ.GetComponent<PartyModeCard>().fadeCard(2f);
						monster.create4LegMonster(insPos, 1);
						monster.setWaveNo(999);
						fourlegCardSelected = false;
						coinValToDecP2 = Constants.MULTIPLAYER.FOUR_LEG_COINS;
					}
					else if(zombiebrainSelected)
					{
						ZombieHippi monster =  new GameObject(Constants.C_ENEMY.NAMES.ZOMBIE_BRAIN).AddComponent<ZombieHippi>();
						m_selectedMonsterGameOBJ.GetComponent<PartyModeCard>().fadeCard(2f);
						monster.createZombieBrain(insPos, 1);
						monster.setWaveNo(999);
						zombiebrainSelected = false;
						coinValToDecP2 = Constants.MULTIPLAYER.ZOMBIE_BRAIN_COINS;
					}
					else if(zombiegirlSelected)
					{
						ZombieGirl monster =  new GameObject(Constants.C_ENEMY.NAMES.ZOMBIE_GIRL).AddComponent<ZombieGirl>();
						m_selectedMonsterGameOBJ.GetComponent<PartyModeCard>().fadeCard(2f);
						monster.createZombieGirl(insPos, 1);
						monster.setWaveNo(999);
						zombiegirlSelected = false;
						coinValToDecP2 = Constants.MULTIPLAYER.ZOMBIE_GIRL_COINS;
					}
					else if(zombieaddamSelected)
					{
						ZombieAddam monster =  new GameObject(Constants.C_ENEMY.NAMES.ZOMBIE_ADAM).AddComponent<ZombieAddam>();
						m_selectedMonsterGameOBJ.GetComponent<PartyModeCard>().fadeCard(2f);
						monster.createZombieAddam(insPos, 1);
						monster.setWaveNo(999);
						zombieaddamSelected = false;
						coinValToDecP2 = Constants.MULTIPLAYER.ZOMBIE_ADAM_COINS;
					}
					else if(zombiebandageSelected)
					{
						ZombieCrawl monster =  new GameObject(Constants.C_ENEMY.NAMES.ZOMBIE_CRAWL).AddComponent<ZombieCrawl>();
						m_selectedMonsterGameOBJ.GetComponent<PartyModeCard>().fadeCard(2f);
						monster.createZombieBandage(insPos, 1);
						monster.setWaveNo(999);
						zombiebandageSelected = false;
						coinValToDecP2 = Constants.MULTIPLAYER.ZOMBIE_BANDAGE_COINS;
					}
					else if(sukarSelected)
					{
						Sukar monster =  new GameObject(Constants.C_ENEMY.NAMES.SUKAR).AddComponent<Sukar>();
						m_selectedMonsterGameOBJ.GetComponent<PartyModeCard>().fadeCard(2f);
						monster.createSukarM(insPos, 1);
						monster.setWaveNo(999);
						sukarSelected = false;
						coinValToDecP2 = Constants.MULTIPLAYER.SUKAR_COINS;
					}
					// Subtracts player 2's cost the same way.
					if(coinValToDecP2 > 0) _gui.decIncCoinCount(2, -coinValToDecP2);
				}
			}
		}
	}
	
	private void setAllMonsterCardsToFalse()
	{
		skeletonCardSelected = false;
		fourlegCardSelected = false;
		halfhumanCardSelected = false;
		dinoCardSelected = false;
		zombieaddamSelected = false;
		zombiebrainSelected = false;
		zombiebandageSelected = false;
		zombiegirlSelected = false;
		sukarSelected = false;
	}
	
	private void setAllWeaponCardsToFalse()
	{
		instantBombSelected= false;
		meteorBombSelected = false;
		timerBombSelected = false;
		areaBombSelected = false;
		plasmaGunSelected = false;
		rocketSelected = false;
		chainGunSelected = false;
		electricGunSelected = false;
		gravityGunSelected = false;

	}
	/// <summary>
	/// Cancels pending vp_Timer callbacks, such as startRound or startNextRound, so that none runs
	/// after this object is gone.
	/// </summary>
	private void OnDestroy()
	{
		vp_Timer.CancelAll();
	}
	
	/// <summary>
	/// Plays the round sound and shows "ROUND n" for the current round. The banner is destroyed two
	/// seconds later through showNextRoundAnimation and destroyNextRoundbanner.
	/// </summary>
	private void showRoundMessage()
	{
		SoundSystem.playRoundSound();
		nextround = Utility.loadResource(Constants.C_Paths.nextround);
		nextround = GameObject.Instantiate(nextround) as GameObject;
		
		Text tmpText = nextround.GetComponent<RectTransform>().GetChild(1).GetComponent<Text>();
		
		if(tmpText)
		{
			tmpText.text = "ROUND " + m_currentRound;
		}
		
		Invoke("showNextRoundAnimation", 1f);
	}
	
	/// <summary>
	/// Entry point for round 1: shows the banner, lays out the card rows, then runs startRound one
	/// second later.
	/// </summary>
	private void waitingForPlayersReady()
	{	
		showRoundMessage();
		setCards();
		if(gameObject)
		{
			vp_Timer.In(1f, new vp_Timer.Callback(this.startRound));
		}
	}
	
	private void showNextRoundAnimation()
	{
		Invoke("destroyNextRoundbanner", 1f);
	}
	private void destroyNextRoundbanner()
	{
		if(nextround)
		{
			Destroy(nextround);
		}
	}
	/// <summary>
	/// Places the score HUD near the top (h/2 - h/16) and the time HUD near the bottom (-h/2 +
	/// h/20), using instPos from Awake; on a view 10 units tall they sit at y 4.375 and -4.5. It
	/// finds the text fields by tag, which enemyCrossed and updateP1Score rely on, and starts the
	/// countdown with its first tick one second later.
	/// </summary>
	private void startRound()
	{
		if(gameObject)
		{
			Vector3 tmpP = new Vector3(0, instPos.y/2 - (instPos.y / 16f)) ;
			Vector3 timePos = new Vector3(0, -instPos.y/2 + (instPos.y / 20f));
			timehud = Utility.loadResource("prefabs/bars/timehud");
			timehud = Instantiate(timehud,timePos, Quaternion.identity) as GameObject;
			timeLeftTextOBJ = GameObject.FindGameObjectWithTag("timeleft").GetComponent<Text>();
			timeLeft = Constants.MULTIPLAYER.SINGLE_ROUND_TIME;
			timeLeftTextOBJ.text = timeLeft.ToString();
			InvokeRepeating("reduceTime", 1f, 1);
			
			scorehud = Utility.loadResource("prefabs/bars/scorehud");
			scorehud = Instantiate(scorehud,tmpP, Quaternion.identity) as GameObject;
			
			player1scoreOBJ = GameObject.FindGameObjectWithTag("player1score_party").GetComponent<Text>();
			player2scoreOBJ = GameObject.FindGameObjectWithTag("player2score_party").GetComponent<Text>();
		}
	}
	/// <summary>
	/// Starts play by resetting the round counter and beginning round 1 half a second later.
	/// totalRounds comes from setRounds; if it is still 0, the match ends after the first round.
	/// </summary>
	public void init()
	{
		m_currentRound = 1;
		Invoke("waitingForPlayersReady", 0.5f);
	}

	/// <summary>
	/// Lays out five weapon cards from the left edge and five monster cards from the right edge on
	/// one bottom row, so both selection lists need at least five names. On a view 10 units wide,
	/// weapons sit at x -4.8, -3.97, -3.13, -2.3 and -1.47, and monsters at 4.17, 3.33, 2.5, 1.67
	/// and 0.83.
	/// </summary>
	void setCards()
	{
		Vector2 instPos = Utility.getScreenWidthFromWorldZero();
		Vector2 posWeapon = new Vector2(-instPos.x/2 + (instPos.x / 50f), -instPos.y/2 + (instPos.y / 125f));
		Vector2 posMonster = new Vector2(instPos.x/2 - (instPos.x / 12f), -instPos.y/2 + (instPos.y / 125f));
		float distanceBetweenCards =  instPos.x / 12f;
		
		for (int i = 0; i < 5; i++)
		{
			// we need to make 5 cards.. 
			string weaponPath = "prefabs/partymodecards/" + m_selectedWeapons[i];
			weaponCards[i]= Utility.loadResource(weaponPath);
			weaponCards[i]= Instantiate(weaponCards[i], new Vector3(posWeapon.x + (distanceBetweenCards*i), posWeapon.y , 0), Quaternion.identity) as GameObject;
			// Tagging the second child with the list entry is what lets touchDown recognise the
			// card. Each name must therefore match one of the tags tested there and exist as a
			// Unity tag.
			weaponCards[i].GetComponent<RectTransform>().GetChild(1).gameObject.tag = m_selectedWeapons[i];
			
			monsterCards[i]= Utility.loadResource("prefabs/partymodecards/" + m_selectedMonsters[i]);
			monsterCards[i]= Instantiate(monsterCards[i], new Vector3(posMonster.x - (distanceBetweenCards*i), posWeapon.y, 0), Quaternion.identity) as GameObject;
			monsterCards[i].GetComponent<RectTransform>().GetChild(1).gameObject.tag = m_selectedMonsters[i];
		}
	}


}
