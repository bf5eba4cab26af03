/*
 * Builds the coin counter HUD for infinite mode and keeps its text in step with the player's
 * collected coins. Awake caches the screen size in world units and registers for the game-over UI
 * notification. Start loads the counter prefab, instantiates it near the top-left, finds its text
 * by tag, sets it to "0" and then posts "infiniteGUICreated". scoreGUIUpdate must run only after
 * Start, because it writes to the text found there.
 */
using UnityEngine;
using UnityEngine.UI;

public class infiniteModeUI : MonoBehaviour {
    private GameObject m_activeWeapon;
    private Vector2 instPos;
    /// <summary>
    /// Holds the loaded prefab at first and is replaced by the spawned instance in showResources.
    /// The show and hide methods act on that instance.
    /// </summary>
    private GameObject m_currentCoinCount;
    private GameObject m_currentCoinValue;
    private string scoreStr;
	
	void Awake ()
	{
		instPos = Utility.getScreenWidthFromWorldZero ();
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationList.gameOverUI);
	}
    private void Start()
    {
        loadResources();
        showResources();
        NotificationCenter.DefaultCenter.PostNotification(this, "infiniteGUICreated"); 
    }
    private void loadResources()
    {
        m_currentCoinCount = Utility.loadResource(Constants.C_Paths.CURRENT_COIN_COUNT_PREFAB);

        m_activeWeapon = Utility.getPlayer().getCurrentShootWeapon().getTileImage();
      
    }
  
    public void hideCoinCount()
    {
        if (m_currentCoinCount && m_currentCoinCount.activeSelf) {
            m_currentCoinCount.SetActive(false);
        }
    }
    public void showCoinCount()
    {
        // Unlike hideCoinCount, this has no null check, so it must not be called before Start has
        // created the counter.
        if (!m_currentCoinCount.activeSelf) {
            m_currentCoinCount.SetActive(true);
        }
    }

    //function to update the active weapons tile image
    private void updateActiveWeaponTileImage()
    {

        m_activeWeapon = Utility.getPlayer().getCurrentShootWeapon().getTileImage();
    }

    private void showResources()
    {
        // Offsets are fractions of the world-space screen size. For example, with instPos (20,
        // 10): x = -10 + 1.33 = -8.67 and y = 5 - 1.54 = 3.46, which is near the top-left corner.
        Vector2 _vec = new Vector2(-instPos.x / 2 + instPos.x / 15, instPos.y / 2 - instPos.y / 6.5f);

        m_currentCoinCount = Instantiate(m_currentCoinCount, _vec, Quaternion.identity) as GameObject;
   
        // The tag lookup finds the text inside the counter just spawned, so this must follow the
        // Instantiate call.
        m_currentCoinValue = GameObject.FindGameObjectWithTag("currenttotalcoincount");
		m_currentCoinValue.GetComponent<Text> ().text = "0";
    }

  
    /// <summary>
    /// Rewrites the whole label from the player's running coin total rather than adding to it, then
    /// plays the coin animation through the shared Utility instance.
    /// </summary>
    public void scoreGUIUpdate()
    {
        string x = Utility.getPlayer().coinCollectedSoFar().ToString();
        scoreStr = x;
		m_currentCoinValue.GetComponent<Text> ().text = scoreStr;
		Utility.Instance.playCoinAnimation ();
    }

}
