/*
 * Sets up the game's persistent managers when the scene starts. It starts in-app billing
 * initialisation and sets up Unity Ads where supported. For each manager, it creates the object
 * from a prefab or a singleton only if no object with the expected name is found, then gives it
 * exactly that name so later runs of Start find it and skip it. The main menu UI and internet
 * checker are enabled last.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Constants;

public class dataLoader : MonoBehaviour {

    public GameObject m_dataSave;
    public GameObject m_constants;
    public GameObject m_utility;
    public GameObject m_challengeModeData;
    public GameObject m_socialManager;
    public GameObject m_soundSystem;
    public GameObject m_popupManager;
    public GameObject m_poolEffects;
    public MainMenuUI m_mainmenuUI;
    public InternetChecker m_internetChecker;
    public GameObject m_facebookManager;
    public GameObject ads;
    public pushServiceBangBang m_pushService;
    /// <summary>
    /// Becomes true only when onInitialised receives SUCCESS; Start resets it to false before
    /// billing initialisation begins.
    /// </summary>
    bool success_UNIBILL;
    public GameObject revMobAds;


    /// <summary>
    /// Registered on Unibiller.onBillerReady; any result other than SUCCESS leaves the flag
    /// unchanged.
    /// </summary>
    void onInitialised(UnibillState result) {
        if(result == UnibillState.SUCCESS){
            success_UNIBILL = true;
        }
    }


    void Awake() {
        Debug.Log("dataloader awake");
    }

	// Use this for initialization
	void Start () 
    {
        success_UNIBILL = false;
        // The handler is attached before Initialise so it is in place whenever the ready event
        // fires.
        Unibiller.onBillerReady += onInitialised;
        Unibiller.Initialise();

        Debug.Log("basic start");
        
        // GameObject.Find only sees active objects by name, so the name assigned below must match
        // this string exactly.
        if ( !GameObject.Find("Constants") )
        {
            GameObject _constants = Instantiate(m_constants, Vector3.zero , Quaternion.identity ) as GameObject;
            _constants.name = "Constants";
        }
		
        if (!GameObject.Find("storepurchase"))
        {
            // This object comes from the StorePurchase singleton rather than a prefab, and is
            // renamed so the check above matches next time.
            GameObject _store_purchase = StorePurchase.Instance.gameObject;
            _store_purchase.name = "storepurchase";
        }

        if (Advertisement.isSupported)
        {
            Advertisement.allowPrecache = true;
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID"); // do not enable test mode during deploy!
        }
        
        if ( !GameObject.Find("DataSave") )
        {
            GameObject _dataSave = Instantiate(m_dataSave, Vector3.zero , Quaternion.identity ) as GameObject;
            _dataSave.name = "DataSave";
            Debug.Log("datasave created");
        }
        
        if ( !GameObject.Find("SoundSystem") )
        {
            GameObject _dataSave = Instantiate(m_soundSystem, Vector3.zero , Quaternion.identity ) as GameObject;
            _dataSave.name = "SoundSystem";
        }
        

        if ( !GameObject.Find("revmobads") )
        {
            GameObject _adsObj = Instantiate(revMobAds, Vector3.zero , Quaternion.identity ) as GameObject;
            _adsObj.name = "revmobads";
            _adsObj.GetComponent<revmobAds>().enabled = true;
        }
        


        if ( !GameObject.Find("SocialManager") )
        {
            GameObject _SocialManager = Instantiate(m_socialManager, Vector3.zero , Quaternion.identity ) as GameObject;
            _SocialManager.name = "SocialManager";
        }
          

        if ( !GameObject.Find("Utility") )
        {
            GameObject _Utility = Utility.Instance.gameObject;
            _Utility.name = "Utility";
            Debug.Log("Utility created");
        }
        
        // The searched and assigned names must stay spelled identically as ChallangeModeData, or a
        // new copy is created on each run.
        if ( !GameObject.Find("ChallangeModeData") )
        {
            GameObject _ChallengeModeData = Instantiate(m_challengeModeData, Vector3.zero , Quaternion.identity ) as GameObject;
            _ChallengeModeData.name = "ChallangeModeData";
        }

        if ( !GameObject.Find("pooleffects") )
        {
            GameObject _ChallengeModeData = Instantiate(m_poolEffects, Vector3.zero , Quaternion.identity ) as GameObject;
            _ChallengeModeData.name = "pooleffects";
        }
        
        if ( !GameObject.Find("FBManager")  )
        {
            GameObject _fbMgr = Instantiate(m_facebookManager, Vector3.zero , Quaternion.identity ) as GameObject;
            _fbMgr.name = "FBManager";
        }

        
        // This branch does not rename the object, so whether Find matches depends on the name the
        // singleton gives its own object.
        if ( !GameObject.Find("pushServiceBangBang") )
        {
            pushServiceBangBang pService = pushServiceBangBang.Instance;
            pService.GetComponent<pushServiceBangBang>().enabled = true;
        }

        // These two are enabled only after every manager check above has run.
        m_mainmenuUI.GetComponent<MainMenuUI>().enabled = true;

        m_internetChecker.GetComponent<InternetChecker>().enabled = true;
	}
}
