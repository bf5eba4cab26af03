/*
 * A card component that reads its GameObject's tag to pick a card name and coin cost from
 * Constants.MULTIPLAYER. It can also play a fade by draining the fill of its own Image. fadeCard
 * clears selection, marks the card inactive, sets the fill to 1 and schedules repeated fadePart
 * calls. fadePart lowers the fill until it reaches 0, then calls fadeComplete, which marks the
 * card active again. Disabling the card stops a running fade early. Other code reads the
 * selection, active and disabled flags through the accessors.
 */
using UnityEngine;
using UnityEngine.UI;

public class PartyModeCard : MonoBehaviour
{
	bool m_isSelected;
	/// <summary>
	/// False while a fade is running; true once the fade completes or is cut short by disabling.
	/// </summary>
	bool m_active;
	
	bool disabled;
	Image fadeImage;
	static GameObject lastCardSelected;

	/// <summary>
	/// Fade duration factor passed to fadeCard; it scales the amount removed on each fadePart tick.
	/// </summary>
	float m_time;

	string m_name;
	int m_coinValue;

	public void setSelected(bool val)
	{
		m_isSelected = val;
	}

	public bool isSelected()
	{
		return m_isSelected;
	}

	public void cardSelected()
	{
	}

	/// <summary>
	/// Runs every 0.03 s after a 0.5 s delay. Each tick removes 0.015 / m_time of fill, so a full
	/// fade lasts about 2 × m_time seconds. For example, with m_time = 1 it takes about 67 ticks,
	/// which is roughly 2 s.
	/// </summary>
	void fadePart()
	{
		// When the card is disabled mid-fade, repeating stops and the card becomes active, but the
		// fill stays where it was.
		if (disabled) {
			m_active = true;
			CancelInvoke("fadePart");
		}
		if (!disabled) {
			if (fadeImage.fillAmount > 0) {
				fadeImage.fillAmount -= 0.015f / m_time;
			} else {
				CancelInvoke ("fadePart");
				fadeComplete ();
			}
		}
	}

	public void deactivate(){
		m_active =false;
	}

	public void activate(){
		m_active =true;
	}

	/// <summary>
	/// Does nothing while the card is disabled.
	/// </summary>
	public void fadeCard(float time){
		if (!disabled) {
			m_time = time;
			m_isSelected = false;
			m_active = false;
			fadeImage.fillAmount = 1;
			InvokeRepeating ("fadePart", 0.5f, 0.03f);
		}
	}

	/// <summary>
	/// Turning the object off and on runs its components' OnDisable and OnEnable again. Afterwards
	/// the fill is set to 0 and the card is active again.
	/// </summary>
	void fadeComplete(){
		gameObject.SetActive(false);
		gameObject.SetActive(true);
		fadeImage.fillAmount = 0;
		m_active = true;
	}

	public bool isDisabled(){
		return disabled;
	}

	public void setDisabled(bool val){
		this.disabled = val;
	}
	public bool isCardActive(){
		return m_active;
	}
	/// <summary>
	/// The Image must be on the same GameObject, because fadeImage is read by every fade method. If
	/// no tag matches, the name stays null and the coin value stays 0.
	/// </summary>
	void Awake()
	{
		
		m_active = true;
		disabled = false;
		m_isSelected = false;
		fadeImage = GetComponent<Image> ();
		
		if (this.gameObject.tag == "areabombcard") {
			setCard("areabombcard",Constants.MULTIPLAYER.AREA_BOMB_COINS);
		} else if (this.gameObject.tag == "instantbombcard") {
			setCard("instantbombcard",Constants.MULTIPLAYER.INSTANT_BOMB_COINS);
		} else if (this.gameObject.tag == "timebombcard") {
			setCard("timebombcard",Constants.MULTIPLAYER.TIMER_BOMB_COINS);
		} else if (this.gameObject.tag == "meteorscard") {
			setCard("meteorscard",Constants.MULTIPLAYER.METEOR_BOMB_COINS);
		} else if (this.gameObject.tag == "chainguncard") {
			setCard("chainguncard",Constants.MULTIPLAYER.CHAIN_GUN_COINS);
		} else if (this.gameObject.tag == "rocketlaunchercard") {
			setCard("rocketlaunchercard",Constants.MULTIPLAYER.ROCKET_COINS);
		} else if (this.gameObject.tag == "plasmaguncard") {
			setCard("plasmaguncard",Constants.MULTIPLAYER.PLASMA_GUN_COINS);
		} else if (this.gameObject.tag == "electricguncard") {
			setCard("electricguncard",Constants.MULTIPLAYER.ELECTRIC_GUN_COINS);
		} else if (this.gameObject.tag == "gravityguncard") {
			setCard("gravityguncard",Constants.MULTIPLAYER.GRAVITY_GUN_COINS);
		} else if (this.gameObject.tag == "zombieaddammonstercard") {
			setCard("zombieaddammonstercard",Constants.MULTIPLAYER.ZOMBIE_ADAM_COINS);
		} else if (this.gameObject.tag == "zombiebandagemonstercard") {
			setCard("zombiebandagemonstercard",Constants.MULTIPLAYER.ZOMBIE_BANDAGE_COINS);
		} else if (this.gameObject.tag == "zombiebrainmonstercard") {
			setCard("zombiebrainmonstercard",Constants.MULTIPLAYER.ZOMBIE_BRAIN_COINS);
		} else if (this.gameObject.tag == "zombiegirlmonstercard") {
			setCard("zombiegirlmonstercard",Constants.MULTIPLAYER.ZOMBIE_GIRL_COINS);
		} else if (this.gameObject.tag == "sukarmonstercard") {
			setCard("sukarmonstercard",Constants.MULTIPLAYER.SUKAR_COINS);
		} else if (this.gameObject.tag == "skeletonmonstercard") {
			setCard("skeletonmonstercard",Constants.MULTIPLAYER.SKELETON_COINS);
		} else if (this.gameObject.tag == "halfhumanmonstercard") {
			setCard("halfhumanmonstercard",Constants.MULTIPLAYER.HALF_HUMAN_COINS);
		} else if (this.gameObject.tag == "fourlegmonstercard") {
			setCard("fourlegmonstercard",Constants.MULTIPLAYER.FOUR_LEG_COINS);
		} else if (this.gameObject.tag == "dinomonstercard") {
			setCard("dinomonstercard",Constants.MULTIPLAYER.DINO_COINS);
		}
		
	}
	/// <summary>
	/// A later Start call overwrites values set here for any tag that Start matches.
	/// </summary>
	public void setCard(string name,int value)
	{
		m_name = name;
		m_coinValue = value;
	}

	public string getName()
	{
		return m_name;
	}

	public int getCoinValue()
	{
		return m_coinValue;
	}
	/// <summary>
	/// Repeats the tag lookup from Awake. Here the meteor case tests "meteorbombcard", whereas
	/// Awake tests "meteorscard". Both tags map to METEOR_BOMB_COINS, and the name is the tag that
	/// matched.
	/// </summary>
	void Start()
	{
		
		if (this.gameObject.tag == "areabombcard") {
			setCard("areabombcard",Constants.MULTIPLAYER.AREA_BOMB_COINS);
		} else if (this.gameObject.tag == "instantbombcard") {
			setCard("instantbombcard",Constants.MULTIPLAYER.INSTANT_BOMB_COINS);
		} else if (this.gameObject.tag == "timebombcard") {
			setCard("timebombcard",Constants.MULTIPLAYER.TIMER_BOMB_COINS);
		} else if (this.gameObject.tag == "meteorbombcard") {
			setCard("meteorbombcard",Constants.MULTIPLAYER.METEOR_BOMB_COINS);
		} else if (this.gameObject.tag == "chainguncard") {
			setCard("chainguncard",Constants.MULTIPLAYER.CHAIN_GUN_COINS);
		} else if (this.gameObject.tag == "rocketlaunchercard") {
			setCard("rocketlaunchercard",Constants.MULTIPLAYER.ROCKET_COINS);
		} else if (this.gameObject.tag == "plasmaguncard") {
			setCard("plasmaguncard",Constants.MULTIPLAYER.PLASMA_GUN_COINS);
		} else if (this.gameObject.tag == "electricguncard") {
			setCard("electricguncard",Constants.MULTIPLAYER.ELECTRIC_GUN_COINS);
		} else if (this.gameObject.tag == "gravityguncard") {
			setCard("gravityguncard",Constants.MULTIPLAYER.GRAVITY_GUN_COINS);
		} else if (this.gameObject.tag == "zombieaddammonstercard") {
			setCard("zombieaddammonstercard",Constants.MULTIPLAYER.ZOMBIE_ADAM_COINS);
		} else if (this.gameObject.tag == "zombiebandagemonstercard") {
			setCard("zombiebandagemonstercard",Constants.MULTIPLAYER.ZOMBIE_BANDAGE_COINS);
		} else if (this.gameObject.tag == "zombiebrainmonstercard") {
			setCard("zombiebrainmonstercard",Constants.MULTIPLAYER.ZOMBIE_BRAIN_COINS);
		} else if (this.gameObject.tag == "zombiegirlmonstercard") {
			setCard("zombiegirlmonstercard",Constants.MULTIPLAYER.ZOMBIE_GIRL_COINS);
		} else if (this.gameObject.tag == "sukarmonstercard") {
			setCard("sukarmonstercard",Constants.MULTIPLAYER.SUKAR_COINS);
		} else if (this.gameObject.tag == "skeletonmonstercard") {
			setCard("skeletonmonstercard",Constants.MULTIPLAYER.SKELETON_COINS);
		} else if (this.gameObject.tag == "halfhumanmonstercard") {
			setCard("halfhumanmonstercard",Constants.MULTIPLAYER.HALF_HUMAN_COINS);
		} else if (this.gameObject.tag == "fourlegmonstercard") {
			setCard("fourlegmonstercard",Constants.MULTIPLAYER.FOUR_LEG_COINS);
		} else if (this.gameObject.tag == "dinomonstercard") {
			setCard("dinomonstercard",Constants.MULTIPLAYER.DINO_COINS);
		}
		
	}
	
	/// <summary>
	/// Registers this card with NotificationCenter's default center for PARTY_CARD_SELECTED.
	/// </summary>
	public void addObserverForSelectedCard()
	{
		NotificationCenter.DefaultCenter.AddObserver(this,NotificationList.PARTY_CARD_SELECTED);
	}
	
	/// <summary>
	/// Only writes a log line.
	/// </summary>
	public void removeObserverForSelectedCard()
	{
		Debug.Log("observer remobed");
	}
	
}
