using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Drives the one-player party mode, the counterpart of twoPlayer: the player picks five party
/// cards and a party length, then waves come (Game.startPartyWaves) while the player buys cards
/// with the coins that kills pay and places their bombs and turrets on the field. The party ends
/// when the time runs out or a monster gets across, and shows its result.
/// </summary>
public class OnePlayerParty : MonoBehaviour
{
	private bool timeComplete;
	/// <summary>
	/// Party length in seconds, set from the chosen PARTY_MODE_TYPES.
	/// </summary>
	private float partyTime;
	private float timeLeft;
	/// <summary>
	/// Monsters killed this party; it is the party score.
	/// </summary>
	private int m_score;
	private OnePlayerPartyUI _gui;
	private Vector2 instPos;

	private List<string> m_selectedWeapons;
	private GameObject[] weaponCards = new GameObject[5];
	/// <summary>
	/// Tag of the armed card (empty when none): the next touch on the field places its bomb or
	/// turret.
	/// </summary>
	private string m_armedCard = string.Empty;
	private GameObject m_selectedCardGameOBJ;
	private GameObject cornerWeapon;

	private GameObject weaponselectorp1;
	private GameObject timeselector;
	private GameObject timehud;
	private Text timeLeftTextOBJ;
	private GameObject resultsWindow;
	private string m_result;

	void Awake()
	{
		timeComplete = false;
		m_score = 0;
		instPos = Utility.getScreenWidthFromWorldZero();
		// The coin counter goes with the mode, as TwoPlayerPartyUI does for two players.
		_gui = gameObject.AddComponent<OnePlayerPartyUI>();
		// The weapon selection is the first screen shown.
		showWeaponSelectorp1();
	}

	private void showWeaponSelectorp1()
	{
		weaponselectorp1 = Utility.loadResource(Constants.C_Paths.weaponselectorp1);
		weaponselectorp1 = Instantiate(weaponselectorp1, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
	}

	/// <summary>
	/// Called once the player has picked the cards (selectweaponp1, the "ok" button). It moves the
	/// flow on to the party length, whose buttons call Game.initPartyMode.
	/// </summary>
	public void setSelectedWeaponList(List<string> list)
	{
		m_selectedWeapons = list;
		// The round selector of the two-player party is the same sliding time window.
		timeselector = Utility.loadResource(Constants.C_Paths.roundselector);
		timeselector = Instantiate(timeselector, new Vector3(0, 10, 0), Quaternion.identity) as GameObject;
		timeselector.GetComponent<Animator>().SetBool("timeselectorwindowdown", true);
	}

	/// <summary>
	/// The value of a PARTY_MODE_TYPES is the party length in minutes, as a MULTIPLAYER_TYPES value is
	/// the number of rounds; anything below one minute counts as one.
	/// </summary>
	public void setPartyTime(Constants.PARTY_MODE_TYPES t)
	{
		partyTime = 60f * Mathf.Max(1, (int)t);
	}

	/// <summary>
	/// Starts the party: cards, party coins and the clock. Game.initPartyMode starts the waves right
	/// after.
	/// </summary>
	public void init()
	{
		if(timeselector)
		{
			Destroy(timeselector);
		}
		timeComplete = false;
		m_score = 0;
		m_armedCard = string.Empty;
		setCards();
		GetComponent<Game>().enableCoinMP();

		timehud = Utility.loadResource("prefabs/bars/timehud");
		timehud = Instantiate(timehud, new Vector3(0, -instPos.y/2 + (instPos.y / 20f)), Quaternion.identity) as GameObject;
		timeLeftTextOBJ = GameObject.FindGameObjectWithTag("timeleft").GetComponent<Text>();
		timeLeft = partyTime;
		timeLeftTextOBJ.text = timeLeft.ToString();
		InvokeRepeating("reduceTime", 1f, 1f);
		// The cards read their cost in Start, so which ones the coins afford is checked a moment
		// later.
		Invoke("checkCards", 0.1f);
	}

	private void checkCards()
	{
		_gui.decIncCoinCount(0);
	}

	public bool isPartyComplete()
	{
		return timeComplete;
	}

	/// <summary>
	/// A monster got across (UltimateDestroyer through Game.setPartyOver): the party is lost.
	/// </summary>
	public void partyOverByEnemy()
	{
		partyOver("A MONSTER GOT THROUGH");
	}

	/// <summary>
	/// Sent by Game.updatePartyModeScores for every kill (the coins are paid by OnePlayerPartyUI).
	/// </summary>
	public void updateScores(int playerNo)
	{
		if(!timeComplete)
		{
			m_score++;
			_gui.incrementPlayerKills(playerNo, 1);
			GetComponent<Game>().updateGuestScoreLeft_PARTY(m_score);
		}
	}

	/// <summary>
	/// One-second tick of the party clock, started by InvokeRepeating.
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
			partyOver("TIME UP");
		}
	}

	/// <summary>
	/// Ends the party once: stops the clock and the waves, clears the field, keeps the best score
	/// and shows the result half a second later.
	/// </summary>
	private void partyOver(string reason)
	{
		if(timeComplete)
		{
			return;
		}
		timeComplete = true;
		CancelInvoke("reduceTime");

		Game game = GetComponent<Game>();
		game.setGameOver();
		game.CancelInvoke("activateNextPartyWave");
		game.getWaveManager().hideAllWavesCompletely(false);

		GameObject[] _monsterObject = GameObject.FindGameObjectsWithTag("enemy");
		for (int i = 0; i < _monsterObject.Length; i++)
		{
			_monsterObject[i].transform.parent.SendMessage("killMonster", SendMessageOptions.DontRequireReceiver);
		}
		GameObject[] _weaponObject = GameObject.FindGameObjectsWithTag("weaponm");
		for (int i = 0; i < _weaponObject.Length; i++)
		{
			_weaponObject[i].transform.parent.SendMessage("weaponmdestroy", SendMessageOptions.DontRequireReceiver);
		}

		DataSave ds = Utility.getDataSave();
		bool newBest = m_score > ds.getPlayer1BestScore_Party();
		if(newBest)
		{
			ds.savePlayer1BestScore_Party(m_score);
			if(ds.getConnected())
			{
				Utility.getSocialManager().SavePlayerScore(m_score);
			}
		}

		string result = reason + "\nSCORE " + m_score;
		if(newBest)
		{
			result += "\nNEW BEST SCORE";
		}
		else
		{
			result += "\nBEST " + ds.getPlayer1BestScore_Party();
		}
		m_result = result;
		Invoke("showGUI", 0.5f);
	}

	/// <summary>
	/// Removes the clock and the cards and shows the results window: the score in its first slot
	/// and the result in its last child.
	/// </summary>
	private void showGUI()
	{
		Destroy(timehud);
		for (int i = 0; i < weaponCards.Length; i++)
		{
			if(weaponCards[i])
			{
				weaponCards[i].SetActive(false);
			}
		}
		SoundSystem.playFireworkSound();
		resultsWindow = Utility.loadResource(Constants.C_Paths.PARTY_RESULTS);
		resultsWindow = Instantiate(resultsWindow, new Vector3(0, 10, 0), Quaternion.identity) as GameObject;
		resultsWindow.GetComponent<Animator>().SetBool("timeselectorwindowdown", true);

		RectTransform partyoverresults = GameObject.FindGameObjectWithTag("partyoverresults").GetComponent<RectTransform>();
		RectTransform tmpImageResults = partyoverresults.GetChild(1).GetComponent<RectTransform>();
		tmpImageResults.GetChild(0).GetChild(0).GetComponent<Text>().text = m_score.ToString();
		tmpImageResults.GetChild(tmpImageResults.childCount - 1).GetComponent<Text>().text = m_result;
	}

	/// <summary>
	/// The five picked cards in a row along the bottom, left to right. Child 1 of each card is
	/// tagged with the card name, so touchDown knows what was picked.
	/// </summary>
	private void setCards()
	{
		Vector2 posWeapon = new Vector2(-instPos.x/2 + (instPos.x / 50f), -instPos.y/2 + (instPos.y / 125f));
		float distanceBetweenCards = instPos.x / 12f;

		for (int i = 0; i < m_selectedWeapons.Count && i < weaponCards.Length; i++)
		{
			weaponCards[i] = Utility.loadResource("prefabs/partymodecards/" + m_selectedWeapons[i]);
			weaponCards[i] = Instantiate(weaponCards[i], new Vector3(posWeapon.x + (distanceBetweenCards*i), posWeapon.y, 0), Quaternion.identity) as GameObject;
			weaponCards[i].GetComponent<RectTransform>().GetChild(1).gameObject.tag = m_selectedWeapons[i];
		}
	}

	/// <summary>
	/// A touch on a card the coins afford arms it; a touch on the field places the armed card's
	/// bomb or turret there and pays for it.
	/// </summary>
	public void touchDown(Gesture _gesture)
	{
		if(timeComplete)
		{
			return;
		}
		if(_gesture.pickObject)
		{
			GameObject tmp = _gesture.pickObject;
			PartyModeCard pModeCard = tmp.GetComponent<PartyModeCard>();
			if(pModeCard && pModeCard.isCardActive() && !pModeCard.isDisabled())
			{
				SoundSystem.playButtonClickSound();
				m_armedCard = tmp.tag;
				m_selectedCardGameOBJ = tmp;
				setCornerWeaponToTrue(tmp);
			}
		}
		else if(m_armedCard != string.Empty)
		{
			Vector2 insPos = Utility.PixelSpaceToWorldSpaceXY(_gesture.position);
			if(YIsOnPlayField(insPos))
			{
				placeArmedCard(insPos);
			}
		}
	}

	/// <summary>
	/// A party coin (tag coinmp) that is tapped gives 5 coins.
	/// </summary>
	public void touchUp(Gesture _gesture)
	{
		if(_gesture.pickObject && _gesture.pickObject.tag == "coinmp" && !timeComplete)
		{
			SoundSystem.playCoinSound();
			_gui.decIncCoinCount(5);
			GameObject coin = _gesture.pickObject;
			// The tag goes so a second tap on the flying coin pays nothing.
			coin.tag = "Untagged";
			coin.GetComponent<Coin>().playTween();
		}
	}

	/// <summary>
	/// Same bombs and turrets as player 1 of the two-player party. The bombs fade their card
	/// themselves; a turret's card fades here.
	/// </summary>
	private void placeArmedCard(Vector2 insPos)
	{
		PartyModeCard card = m_selectedCardGameOBJ.GetComponent<PartyModeCard>();
		int cost = card.getCoinValue();
		if(m_armedCard == "timebombcard")
		{
			Party_TimeBomb bomb = new GameObject("TimerBomb").AddComponent<Party_TimeBomb>();
			bomb.setPlayer(1);
			bomb.setPos(insPos);
			bomb.explode(m_selectedCardGameOBJ);
		}
		else if(m_armedCard == "areabombcard")
		{
			Party_AreaBomb bomb = new GameObject("AreaBomb").AddComponent<Party_AreaBomb>();
			bomb.setPlayer(1);
			bomb.setPos(insPos);
			bomb.explode(m_selectedCardGameOBJ);
		}
		else if(m_armedCard == "instantbombcard")
		{
			Party_InstantBomb bomb = new GameObject("InstantBomb").AddComponent<Party_InstantBomb>();
			bomb.setPlayer(1);
			bomb.setPos(insPos);
			bomb.explode(m_selectedCardGameOBJ);
		}
		else if(m_armedCard == "lanebombcard")
		{
			Party_LaneBomb bomb = new GameObject("LaneBomb").AddComponent<Party_LaneBomb>();
			bomb.setPlayer(1);
			bomb.setPos(insPos);
			bomb.explode(m_selectedCardGameOBJ);
		}
		else if(m_armedCard == "meteorbombcard" || m_armedCard == "meteorscard")
		{
			Party_Meteors meteorBomb = new GameObject("MeteorBomb").AddComponent<Party_Meteors>();
			meteorBomb.setPlayer(1);
			meteorBomb.setPos(insPos);
			meteorBomb.explode(m_selectedCardGameOBJ);
		}
		else if(m_armedCard == "chainguncard")
		{
			chaingun_m weaponm = new GameObject("ChainGun").AddComponent<chaingun_m>();
			weaponm.createWeapon(insPos);
			// In this party the turrets reach to near the right edge, not just to the middle.
			weaponm.setDeltaForParty();
			card.fadeCard(4f);
		}
		else if(m_armedCard == "rocketlaunchercard")
		{
			rocket_m weaponm = new GameObject("rocketM").AddComponent<rocket_m>();
			weaponm.createRocket(insPos);
			weaponm.setDeltaForParty();
			card.fadeCard(6f);
		}
		else if(m_armedCard == "plasmaguncard")
		{
			plasmagun_m weaponm = new GameObject("plasmagun").AddComponent<plasmagun_m>();
			weaponm.createWeapon(insPos);
			weaponm.setDeltaForParty();
			card.fadeCard(4f);
		}
		else if(m_armedCard == "electricguncard")
		{
			electricgun_m weaponm = new GameObject("electricgun").AddComponent<electricgun_m>();
			weaponm.createWeapon(insPos);
			weaponm.setDeltaForParty();
			card.fadeCard(4f);
		}
		else if(m_armedCard == "gravityguncard")
		{
			gravity_m weaponm = new GameObject("gravitygun").AddComponent<gravity_m>();
			weaponm.createWeapon(insPos);
			card.fadeCard(10f);
		}
		else
		{
			return;
		}
		m_armedCard = string.Empty;
		setCornerWeaponToFalse();
		if(cost > 0)
		{
			_gui.decIncCoinCount(-cost);
		}
	}

	/// <summary>
	/// Inside the vertical band the player's lanes use (PLAYER_MIN_Y and PLAYER_MAX_Y), anywhere
	/// across.
	/// </summary>
	private bool YIsOnPlayField(Vector2 cord)
	{
		float max = (instPos.y/2) - (instPos.y/Constants.C_GAME_CONSTANTS.PLAYER_MIN_Y);
		float min = (-instPos.y/2) + (instPos.y/Constants.C_GAME_CONSTANTS.PLAYER_MAX_Y);
		return cord.y < max && cord.y >= min;
	}

	/// <summary>
	/// The marker on the armed card is the last child of the card's parent, as in twoPlayer.
	/// </summary>
	private void setCornerWeaponToTrue(GameObject corner)
	{
		setCornerWeaponToFalse();
		Transform cornerParent = corner.transform.parent;
		cornerWeapon = cornerParent.GetChild(cornerParent.childCount - 1).gameObject;
		cornerWeapon.SetActive(true);
	}

	private void setCornerWeaponToFalse()
	{
		if(cornerWeapon)
		{
			cornerWeapon.SetActive(false);
		}
	}
}
