/*
 * Keeps a coin total and a kill count for each of two players and shows the coins in two counters.
 * Awake caches the screen size. Start, which must run before any coin change, creates the counters
 * at the top corners and caches their Text components. Each coin change clamps the total at zero,
 * refreshes the text and re-checks that player's tagged cards, disabling and filling those the
 * player cannot afford.
 */
using UnityEngine;
using UnityEngine.UI;

public class TwoPlayerPartyUI : MonoBehaviour
{
	private int playerOneKills;
	private int playerTwoKills;
	private vp_Timer.Handle partyTime;
	private Vector2 instPos;
	private int m_coinP1;
	private int m_coinP2;	
	private GameObject m_currentCoinCountOBJ;
	private GameObject m_currentCoinCount2OBJ;
	private GameObject m_currentCoinValueOBJ;
	private GameObject m_currentCoinValue2OBJ;
	private Text m_coinsP1Text;
	private Text m_coinsP2Text;

	#region START DESTORY ETC

	void Start ()
	{
		m_coinP1 = Constants.MULTIPLAYER.MULTI_STARTING_COINS;
		m_coinP2 = Constants.MULTIPLAYER.MULTI_STARTING_COINS;
		loadResources ();
		showResources ();
		// decIncCoinCount writes to these Text references, so a coin change made before Start
		// would find them unset.
		m_coinsP1Text = m_currentCoinValueOBJ.GetComponent<Text> ();
		m_coinsP2Text = m_currentCoinValue2OBJ.GetComponent<Text> ();
		m_coinsP1Text.text = m_coinP1.ToString ();	
		m_coinsP2Text.text = m_coinP2.ToString ();	
	}

	private void loadResources ()
	{

		m_currentCoinCountOBJ = Utility.loadResource (Constants.C_Paths.CURRENT_COIN_COUNT_PREFAB);
		m_currentCoinCount2OBJ = Utility.loadResource (Constants.C_Paths.CURRENT_COIN_COUNT_PREFAB2);
	}

	/// <summary>
	/// With 5 coins, a val of -8 gives -3, which is clamped to 0. The coin sound plays for any
	/// positive val, even when player is neither 1 nor 2 and both totals stay unchanged.
	/// </summary>
	public void decIncCoinCount (int player, int val)
	{
		if (val > 0) {
			SoundSystem.playCoinSound ();
		}

		if (player == 1) {
			m_coinP1 += val;
			if (m_coinP1 <= 0) {
				m_coinP1 = 0;
			}
			
			m_coinsP1Text.text = m_coinP1.ToString ();	
			checkForEnableDisableCardP1 ();
		} else if (player == 2) {
			m_coinP2 += val;
			if (m_coinP2 <= 0) {
				m_coinP2 = 0;
			}
			
			m_coinsP2Text.text = m_coinP2.ToString ();	
			checkForEnableDisableCardP2 ();

		} else {
		}

	}

	/// <summary>
	/// Each card tagged cardmp must hold a PartyModeCard at child 1. With 30 coins, a card costing
	/// 50 is disabled and fully filled. With 60 coins it is enabled, and its fill is cleared only
	/// if the card is active; otherwise the fill stays as it was.
	/// </summary>
	private void checkForEnableDisableCardP1 ()
	{
		int currentCoins = m_coinP1;
		GameObject[] card = GameObject.FindGameObjectsWithTag ("cardmp");
		if (card != null) {
			for (int i = 0; i < card.Length; i ++) {
				GameObject _item = card [i];
				
				PartyModeCard _cardItem = _item.GetComponent<RectTransform> ().GetChild (1).GetComponent<PartyModeCard> ();
				if (_cardItem) {
					if (currentCoins < _cardItem.getCoinValue ()) {
						_cardItem.GetComponent<Image> ().fillAmount = 1f;
						_cardItem.setDisabled(true);
					} else {
						_cardItem.setDisabled(false);
						if (_cardItem.isCardActive ()) {
							_cardItem.GetComponent<Image> ().fillAmount = 0f;
						}
					}

				}
			}
		}
	}

	/// <summary>
	/// This runs the same check as for player one, over cards tagged cardmp2 and player two's
	/// total.
	/// </summary>
	private void checkForEnableDisableCardP2 ()
	{
		int currentCoins = m_coinP2;
		GameObject[] card = GameObject.FindGameObjectsWithTag ("cardmp2");
		if (card != null) {
			for (int i = 0; i < card.Length; i ++) {
				GameObject _item = card [i];
			
				PartyModeCard _cardIcomtemem = _item.GetComponent<RectTransform> ().GetChild (1).GetComponent<PartyModeCard> ();
				if (_cardIcomtemem) {
					if (currentCoins < _cardIcomtemem.getCoinValue ()) {
						_cardIcomtemem.GetComponent<Image> ().fillAmount = 1f;
						_cardIcomtemem.setDisabled(true);
					} else {
						_cardIcomtemem.setDisabled(false);
						if (_cardIcomtemem.isCardActive () ) {
							_cardIcomtemem.GetComponent<Image> ().fillAmount = 0f;
						}
					}
				}
				
			}
		}
	}

	/// <summary>
	/// Any player number other than 1 returns player two's total.
	/// </summary>
	public int getCoinCoint (int player)
	{
		if (player == 1) {
			return m_coinP1;
		}
		return m_coinP2;
	}


	private void showResources ()
	{
		// With a 14 by 18 view, the counters sit at (-6, 8) and (6, 8), mirrored about the centre.
		Vector2 startPos = new Vector2 (-instPos.x / 2 + instPos.x / 14, instPos.y / 2 - instPos.y / 18);
		m_currentCoinCountOBJ = Instantiate (m_currentCoinCountOBJ, startPos, Quaternion.identity) as GameObject;
		m_currentCoinValueOBJ = m_currentCoinCountOBJ.GetComponent<RectTransform> ().GetChild (0).GetChild (1).gameObject;
		if (m_currentCoinValueOBJ) {
			m_currentCoinValueOBJ.GetComponent<Text> ().text = "0";
		}
		
		Vector2 startPos1 = new Vector2 (instPos.x / 2 - instPos.x / 14, instPos.y / 2 - instPos.y / 18);
		// The second counter is copied from the first counter's instance, which already shows 0,
		// and its value text is retagged.
		m_currentCoinCount2OBJ = Instantiate (m_currentCoinCountOBJ, startPos1, Quaternion.identity) as GameObject;
		m_currentCoinValue2OBJ = m_currentCoinCount2OBJ.GetComponent<RectTransform> ().GetChild (0).GetChild (1).gameObject;
		if (m_currentCoinValue2OBJ) {
			m_currentCoinValue2OBJ.tag = "currenttotalcoincount2";
			m_currentCoinValue2OBJ.GetComponent<Text> ().text = "0";
		}
	}


	#endregion
	void Awake ()
	{
		instPos = Utility.getScreenWidthFromWorldZero ();

	}

	void startTime ()
	{
		partyTime = new vp_Timer.Handle ();
		vp_Timer.Start (partyTime);
	}
	/// <summary>
	/// Player numbers other than 1 and 2 are ignored here and in incrementPlayerKills.
	/// </summary>
	public void setPlayerKills (int playerNo, int _kills)
	{
		if (playerNo == 1) {
			playerOneKills = _kills;
		} else if (playerNo == 2) {
			playerTwoKills = _kills;
		}
	}
	public void incrementPlayerKills (int playerNo, int _kills)
	{
		if (playerNo == 1) {
			playerOneKills += _kills;
		} else if (playerNo == 2) {
			playerTwoKills += _kills;
		} 
	}
}
