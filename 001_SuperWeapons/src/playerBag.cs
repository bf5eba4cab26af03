/*
 * Tracks one run's coins, diamonds and weapon cards for the player. In infinite, challenge and
 * hardcore modes, Awake creates a WeaponBox and an ActiveWeaponBox on new GameObjects, and most
 * weapon methods pass straight through to that shoot box. Those methods throw if the box was never
 * created. Weapon cards given to addToBag are stored both in the box and in m_items. removeFromBag
 * and clearBag only tear down the list side and the cards' objects. Coin changes are mirrored into
 * the save data returned by Utility.getDataSave(), and diamonds stay local.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
public class playerBag : MonoBehaviour
{
    /// <summary>
    /// Filled only by addToBag, which keeps weapon cards alone, so in practice it holds weapon
    /// cards. The list is created in Awake.
    /// </summary>
    List<AbstractItem> m_items;

    int currentCoinCount;
    int currentDiamondsCount;

    WeaponBox shootWeaponBox;
    ActiveWeaponBox activeWeaponBox;

    /// <summary>
    /// Nothing here sets it back to false after setMultiplierOn, except Awake at startup. It only
    /// changes coin gains outside hardcore mode.
    /// </summary>
    bool multiplierOn;

    /// <summary>
    /// Calls shootWeaponBox directly, so it throws a NullReferenceException in modes where Awake
    /// did not create the box. The same holds for the other pass-through methods below.
    /// </summary>
    public void destroyActiveWeapon(){
        shootWeaponBox.destroyActiveWeapon();
    }

    public int getTotalAmmoInBag(){
        return shootWeaponBox.getTotalAmmoCount();
    }

    public void switchToLastWeapon(){
        shootWeaponBox.switchToLastWeapon ();
    }

    public void switchToNextPrevWeapon(string nextOrPrev){
        shootWeaponBox.switchToWeapon (nextOrPrev);
    }


    /// <summary>
    /// Builds a new card object and configures it by weapon name. The card is not put into m_items
    /// here.
    /// </summary>
    public void addHardcoreWeaponToBag(string name){
        BasicWeaponCard obj = new GameObject("BasicWeaponCardDefault").AddComponent<BasicWeaponCard>();
        obj.setDefaultWeaponCard(name);	
    }

    public AbstractItem getItemAtIndex(int index){
        return m_items[index];
    }

    /// <summary>
    /// IndexOf returns -1 for an item that is not in the list, and the indexer then throws.
    /// Otherwise this returns the same item that was passed in.
    /// </summary>
    public AbstractItem getItemByName(AbstractItem i){
        return m_items [m_items.IndexOf (i)];
    }

    #region LIFECYCLE
    void Update()
	{
	}

	void Awake()
	{
        // The boxes exist only in these three modes. In any other mode shootWeaponBox and
        // activeWeaponBox stay null.
        if( Utility.getDataSave().getGameMode() == Constants.C_GAME_CONSTANTS.MODES.INFINITE
            ||Utility.getDataSave().getGameMode() == Constants.C_GAME_CONSTANTS.MODES.CHALLENGE
           || Utility.getDataSave().getGameMode() == Constants.C_GAME_CONSTANTS.MODES.HARCORE){
            shootWeaponBox = new GameObject("shootWeaponBox").AddComponent<WeaponBox>();
            activeWeaponBox = new GameObject("activeWeaponBox").AddComponent<ActiveWeaponBox>();

         
            // Only the shoot box is initialised here. The active box is created but init is not
            // called on it.
            shootWeaponBox.init();

         
        }
      
        // The counters and the item list are reset in every mode, including those without boxes.
        multiplierOn = false;
		currentCoinCount = 0;
		currentDiamondsCount = 0;
		m_items = new List<AbstractItem>();

	}

    public int getWeaponCountInBag(){
        // Unity's bool conversion is false when the box was never created or has been destroyed,
        // so this returns 0 instead of throwing.
        if (shootWeaponBox){
            int count = shootWeaponBox.getWeaponsCount();
            return count;
            
        }
        return 0;
    }

    public ActiveWeaponBox getActiveWeaponBox(){
        return activeWeaponBox;
    }

    void Start()
	{
	}
    #endregion

    #region PUBLIC_METHODS
    public int getWeaponCountHack(){
        return shootWeaponBox.getActiveWeaponCountHack();
    }

    public int noOfShootWeaponsInBag(){

        if (shootWeaponBox){
            return shootWeaponBox.getItemsCount();
        }
        else{
            Debug.LogError("Cannot return the count weapons in bag cuz box is not initialized");
            return 0;
        }
    }

    public int noOfWeaponsInBag(){
		int count = 0;

		for (int i = 0; i < m_items.Count; i++) {
			// Items are counted by matching their main name against the weapon-card constant, not
			// by their type.
			if(m_items[i].getMainName() == Constants.C_CARDS.NAMES.WEAPON_CARD){
				count++;
			}
		}
		if(count > 0) return count;
		else return 0;
	}
	public int coinsInBag()
	{
		return currentCoinCount;
	}


	public bool contains(string _toSearch) {
		if (shootWeaponBox.contains(_toSearch))
						return true;

		return false;
	}
	/// <summary>
	/// Always creates a pistol card on a fresh GameObject.
	/// </summary>
	public void addDefaultWeaponsToBag(){
		BasicWeaponCard obj = new GameObject("BasicWeaponCardDefault").AddComponent<BasicWeaponCard>();
		obj.setDefaultWeaponCard(Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.PISTOL);
	}

    /// <summary>
    /// Creates one challenge card per weapon name, then sets the box's current index to the array
    /// length. For example, three weapons set the index with 3, and then the player is told to show
    /// its current weapon.
    /// </summary>
    public void addChallengeWeaponsToBag(string[] weapons, int [] upgradeLvls, int boxLength){
        for (int i = 0; i < weapons.Length ; i++){
            BasicWeaponCard obj = new GameObject("BasicWeaponCardDefault").AddComponent<BasicWeaponCard>();
            obj.addChallengeModeWeaponCard(weapons[i]);
        }

        shootWeaponBox.setCurrentWeaponIndexForChallengeWeapons(weapons.Length);
        Utility.getPlayer().showCurrentWeapon();
    }

    public void addToBag(AbstractItem item) {
		
		// Items that are not weapon cards are silently dropped. A weapon card goes into the box
		// first and then into m_items.
		if(item.getMainName() == Constants.C_CARDS.NAMES.WEAPON_CARD){

				AbstractWeaponCard i = (AbstractWeaponCard) item;
                  shootWeaponBox.addItemToWeaponBox(item);
                  m_items.Add(item);

		}

		else
        {
		}
	}

    public WeaponBox getShootBox(){
        return shootWeaponBox;
    }

    
    /// <summary>
    /// Reports the box's getIndex value as the item count.
    /// </summary>
    public int getNoOfItemsInShootBox() {
        return shootWeaponBox.getIndex ();
    }

    public void removeFromBag(AbstractItem _item)
	{
		// On an empty list nothing happens, not even DestroyCard on a weapon card.
		if(m_items.Count > 0) {
            if(_item.getMainName() == Constants.C_CARDS.NAMES.WEAPON_CARD){
                (_item as AbstractWeaponCard).DestroyCard();
            }

			m_items.Remove(_item);

		}
	
		else {
		}
	}

    public void removeCoinFromBag(int i, bool main)
	{
		// Zero or negative amounts are only logged.
		if( i > 0 ){
		currentCoinCount -= i;
            // The local total is clamped, but the save data is still reduced by the full amount.
            // Example: with 3 coins, removing 5 leaves 0 here and passes 5 to the save.
            if (currentCoinCount < 0) currentCoinCount = 0;

            Utility.getDataSave().reduceCoinsBy_INGAME (i,main);
		}else{
			Debug.LogError ("Can't add -ve or Zero coins");
		}

	}

    public void setMultiplierOn(){
        this.multiplierOn = true;
    }

	public void addCoinsToBag(int i)
	{
        // The hardcore multiplier from the save applies whether or not multiplierOn is set. The
        // fixed ×5 applies only outside hardcore mode. Example: 4 coins with the multiplier on,
        // not in hardcore, add 20.
        if (multiplierOn){
            if (i > 0)
            {
                if (Utility.getDataSave().getGameMode() == Constants.C_GAME_CONSTANTS.MODES.HARCORE)
                {
                    // The int cast truncates. For example, 3 coins × 1.5 = 4.5 adds 4 both here
                    // and in the save.
                    int amount = (int)(i * Utility.getDataSave().getHardCoreMultiplier());
                    currentCoinCount += amount;
                    Utility.getDataSave().incNoOfCoinsCollected(amount);
                }

                else
                {
                    Debug.Log("multilier on so :" + i);
                    currentCoinCount += 5 * i;
                    Utility.getDataSave().incNoOfCoinsCollected(5 * i);
                }

            }
            else
            {
                Debug.LogError("Can't add -ve or Zero coins");
            }
        }
        else{
            if (i > 0)
            {

                if (Utility.getDataSave().getGameMode() == Constants.C_GAME_CONSTANTS.MODES.HARCORE)
                {
                    int amount = (int)(i * Utility.getDataSave().getHardCoreMultiplier());
                    currentCoinCount += amount;
                    Utility.getDataSave().incNoOfCoinsCollected(amount);
                }

                else
                {
                    currentCoinCount += i;
                    Utility.getDataSave().incNoOfCoinsCollected(i);
                }

            }
            else
            {
                Debug.LogError("Can't add -ve or Zero coins");
            }
        }
	}

	/// <summary>
	/// Diamonds are kept only in this counter and are not written to the save data.
	/// </summary>
	public void addDiamondsToBag(int i)
	{
        if (i > 0)
        {
            currentDiamondsCount += i;
        }
        else
        {
            Debug.LogError("Can't add -ve or Zero Diamonds");
        }
	}
	
    /// <summary>
    /// Destroy is deferred by Unity, so the GameObjects go away after this frame's updates while
    /// the list is cleared at once. The weapon box itself is not emptied.
    /// </summary>
    public void clearBag()
	{
		for (int i = 0; i < m_items.Count; i++) {
			AbstractItem item  = m_items[i];
			
			Destroy(item.gameObject);
		}
        m_items.Clear();
	}
	#endregion
}
