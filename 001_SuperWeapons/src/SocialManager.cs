/*
 * Keeps the game's link to the App42 backend and Facebook, saves per-mode scores, sends
 * leaderboard requests on to the LeaderBoard object and shows a pooled network-error box. Awake
 * resets the static state and loads the cached player name and picture from PlayerPrefs. Start
 * then initialises App42, reads Facebook details from the DataSave object and may register a guest
 * account. Most state is static, so every SocialManager instance reads and writes the same
 * indices, flags, name, picture and error box. The per-mode friend lists and the current-friend
 * fields are per instance and are set only by Awake and resetFriendIndices.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using Facebook;
using WeldeZa.Events;
using com.shephertz.app42.paas.sdk.csharp;
using com.shephertz.app42.paas.sdk.csharp.social;
using com.shephertz.app42.paas.sdk.csharp.user;
using com.shephertz.app42.paas.sdk.csharp.log;
using com.shephertz.app42.paas.sdk.csharp.game;
using com.shephertz.app42.paas.sdk.csharp.app42Event;
using com.shephertz.app42.paas.sdk.csharp.upload;
using Constants;

public class SocialManager : MonoBehaviour {

    /// <summary>
    /// These static per-mode friend indices are shared by all instances and go back to zero in
    /// Awake and resetFriendIndices.
    /// </summary>
    private static int current_friend_survival_index;
    private static int current_friend_party_index;
    private static int current_friend_challenge_index;
    private static int current_friend_hardcore_index;
    private static string m_facebookAuth;
    private static string m_facebookUserId;
    private DataSave m_dataSave;
    private ServiceAPI _sp;
    private static bool activeInFB;
    private static bool m_scoreSaved;
    /// <summary>
    /// Holds the pooled error box spawned by showErrorBox; errorBoxActive, not this reference,
    /// decides whether a box counts as shown.
    /// </summary>
    private static Transform  errorBox;
    private static bool errorBoxActive;
    private static string userName;
    private static string pic;
    private static bool loginBlocked;
    private GameObject toDestroyObj;

    /*

        friends across modes , current friend - IDs,scores,pics - based on indexes above
    */
    
    private int CURRENT_SCORE;
    private string CURRENT_PIC;
    private string CURRENT_FRIEND_NAME;

    /// <summary>
    /// Per-mode lists of friends' scores, picture URLs and names, created empty in Awake so callers
    /// never see null.
    /// </summary>
    private List<int> closestScoreList_Challenge;
    private List<int> closestScoreList_Survival;
    private List<int> closestScoreList_Hardcore;
    private List<int> closestScoreList_Party;


    private List<string> closestPicList_Challenge;
    private List<string> closestPicList_Survival;
    private List<string> closestPicList_Hardcore;
    private List<string> closestPicList_Party;
    private List<string> closestNameList_Challenge;
    private List<string> closestNameList_Survival;
    private List<string> closestNameList_Hardcore;
    private List<string> closestNameList_Party;

    public void setScoreSaved(bool state)
    {
        m_scoreSaved = state;
    }

    /// <summary>
    /// Static, so it works without an instance; the name and picture are also written to
    /// PlayerPrefs, which is where Awake reads them back on the next launch.
    /// </summary>
    public static void setuserData(string _name,string _pic)
    {
        pic = _pic;
        userName = _name;
        PlayerPrefs.SetString("PLAYER_USERNAME", userName);
        PlayerPrefs.SetString("PLAYER_PIC",pic);
        PlayerPrefs.Save();     
    }

    public static string getPicURL()
    {
        return pic;
    }

    public int getCurrentSurvivalIndex()
    {
        return current_friend_survival_index;
    }
    public int getCurrentHardcoreIndex()
    {
        return current_friend_hardcore_index;
    }
    public int getCurrentChallengeIndex()
    {
        return current_friend_challenge_index;
    }
    public int getCurrentPartyIndex()
    {
        return current_friend_party_index;
    }

    public void loadFriendScoresDelayed(float time=1f)
    {
    }

    public void loadFriendScores()
    {
    }


    public void loadFriendScores(string mode)
    {
    }

    public void incFriendIndex_Survival()
    {
    }
    public void incFriendIndex_Party()
    {
    }
    public void incFriendIndex_Challenge()
    {
    }
    public void incFriendIndex_Hardcore()
    {
    }

    public string getOwnPic()
    {
        return pic;
    }

    public string getFriendName()
    {
        return CURRENT_FRIEND_NAME;
    }

    public void setFriendsScores(com.shephertz.app42.paas.sdk.csharp.game.Game _game , string _gameType) 
    {
    }

    /// <summary>
    /// Nothing is sent unless a score board service is built and the score is positive, so a zero
    /// or negative score is dropped without notice.
    /// </summary>
    public void SavePlayerScore(double score)
    {
        ScoreBoardService a = SOCIAL_GetScoreBoardService(SOCIAL_GetServiceAPI());
        if ( null != a && score > 0)
        {
            string gamename = string.Empty;
            
            // Maps the current game mode to its App42 game name, giving each mode its own score
            // board.
            string tempMode = Utility.getDataSave().getGameMode();
            if ( tempMode == Constants.C_GAME_CONSTANTS.MODES.INFINITE )
                gamename = Constants.C_SOCIAL.APP42_GAME_NAME_SURVIVAL;
            else if ( tempMode == Constants.C_GAME_CONSTANTS.MODES.PARTY )
                gamename = Constants.C_SOCIAL.APP42_GAME_NAME_PARTY;
            else if ( tempMode == Constants.C_GAME_CONSTANTS.MODES.CHALLENGE )
                gamename = Constants.C_SOCIAL.APP42_GAME_NAME_CHALLENGE;
            else if ( tempMode == Constants.C_GAME_CONSTANTS.MODES.HARCORE )
                gamename = Constants.C_SOCIAL.APP42_GAME_NAME_HARDCORE;
            
            // The score is saved under the guest user name from DataSave, and the reply is handled
            // by ScoreSavedCallback.
            a.SaveUserScore( gamename , m_dataSave.getPlayerGuestUserName() , score , (App42CallBack)new ScoreSavedCallback() );
        }
    }

    /// <summary>
    /// When _sp is null this returns a new ServiceAPI each time without storing it, so _sp is only
    /// filled by Awake.
    /// </summary>
    public ServiceAPI SOCIAL_GetServiceAPI()
    {
        if ( null == _sp )
            return new ServiceAPI( Constants.C_SOCIAL.APP42_API_KEY, Constants.C_SOCIAL.APP42_SCERET_KEY);
        return _sp;
    }

    public void showFriendLeaderboardData()
    {
        // The as-cast plus Unity's bool check skip the call when no LeaderBoard exists or it has
        // been destroyed.
        LeaderBoard lb = Utility.getLeaderboard() as LeaderBoard ;
        if ( lb )
            lb.getLeaderBoardDataFromFacebook();
    }

    public void showGlobalLeaderboardData()
    {
        LeaderBoard lb = Utility.getLeaderboard() as LeaderBoard ;
        if ( lb )
            lb.getLeaderBoardDataGlobal();
    }

    /// <summary>
    /// Only the exact strings FRIENDS and GLOBAL do anything; any other value is ignored.
    /// </summary>
    public void updateLeaderboardData( string type )
    {
        if ( type == "FRIENDS" )
            showFriendLeaderboardData();
        else if ( type == "GLOBAL" )
            showGlobalLeaderboardData();
    }

    public ScoreBoardService SOCIAL_GetScoreBoardService( ServiceAPI sp )
    {
        return sp.BuildScoreBoardService();
    }
    
    public EventService SOCIAL_GetEventService( ServiceAPI sp )
    {
        return sp.BuildEventService();
    }
    
    public UserService SOCIAL_GetUserService( ServiceAPI sp )
    {
        return sp.BuildUserService();
    }
    
    public LogService SOCIAL_GetLoggingService( ServiceAPI sp )
    {
        return sp.BuildLogService();
    }
    
    /// <summary>
    /// The overloads with no arguments build their service from SOCIAL_GetServiceAPI, so they work
    /// even before Awake has set _sp.
    /// </summary>
    public ScoreBoardService SOCIAL_GetScoreBoardService()
    {
        return SOCIAL_GetScoreBoardService(SOCIAL_GetServiceAPI());
    }
    
    public EventService SOCIAL_GetEventService()
    {
        return SOCIAL_GetEventService(SOCIAL_GetServiceAPI());
    }
    
    public UserService SOCIAL_GetUserService()
    {
        return SOCIAL_GetUserService(SOCIAL_GetServiceAPI());
    }
    
    public LogService SOCIAL_GetLoggingService()
    {
        return SOCIAL_GetLoggingService(SOCIAL_GetServiceAPI());
    }
    public SocialService SOCIAL_GetSocialService(ServiceAPI sp)
    {
        return sp.BuildSocialService();
    }

    public SocialService SOCIAL_GetSocialService()
    {
        return SOCIAL_GetSocialService(SOCIAL_GetServiceAPI());
    }

    public void gameResumeActions()
    {
    }

	// Use this for initialization
	void Start () 
	{
        // App42 must be initialised before any service call; SetDebug(true) turns on SDK debug
        // logging.
        App42API.Initialize(Constants.C_SOCIAL.APP42_API_KEY, Constants.C_SOCIAL.APP42_SCERET_KEY);
        App42Log.SetDebug(true);
       
        
        // This needs a GameObject named DataSave that has a DataSave component, or the lines after
        // it fail.
        m_dataSave= GameObject.Find("DataSave").GetComponent<DataSave>();
        m_facebookAuth = m_dataSave.getFaceBookAuthCode();
        m_facebookUserId = m_dataSave.getFaceBookID();
        // Keeps this manager alive across scene loads, so its instance fields and the shared
        // statics last for the whole session.
        DontDestroyOnLoad(this);

        string tempstr = m_dataSave.getPlayerGuestUserName();
        // A guest account is created only when a real guest name is set (not the default and not
        // empty) and the GUESTCREATED pref is absent.
        if ( tempstr!= Constants.C_SOCIAL.DEFAULT_USERNAME && tempstr != string.Empty && !PlayerPrefs.HasKey("GUESTCREATED") )
        {
            string guestUserName = m_dataSave.getPlayerGuestUserName();
            // The 36-character alphabet used for both the random email part and the password.
            string n = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            
            System.Random random = new System.Random();
            // Builds g plus 12 characters picked with System.Random, giving a 13-character local
            // part for the guest email.
            string email = "g" +  new string(Enumerable.Repeat(n, 12)
                .Select(s => s[random.Next(s.Length)]).ToArray());
            // Each guest gets its own password from a secure random source.
            byte[] secret = new byte[12];
            System.Security.Cryptography.RandomNumberGenerator.Create().GetBytes(secret);
            // Each random byte is reduced mod 36 to pick a character; for example, byte 200 gives
            // 200 % 36 = 20, which is U.
            string password = new string(secret.Select(b => n[b % n.Length]).ToArray());

            UserService userService = Utility.getSocialManager().SOCIAL_GetUserService();
            // Registration goes through the social manager that Utility returns, not through this
            // instance, and UserCreatedCallback handles the result.
            userService.CreateUser(guestUserName, password, email+"@guest-players.example", (App42CallBack)new UserCreatedCallback());
        }

	}

    public string getFBAuthCode()
    {
        // Reads the token straight from the Facebook SDK rather than from the cached
        // m_facebookAuth.
        return FB.AccessToken;   
    }

    public string getFBUserId()
    {
        return FB.UserId;   
    }
    /// <summary>
    /// Copies the current Facebook id and token into the statics, marks the player as active in
    /// Facebook and stores both through DataSave.
    /// </summary>
    public void setFacebookDetails()
    {

        m_facebookUserId = FB.UserId;
        m_facebookAuth = FB.AccessToken;
        activeInFB = true;
        m_dataSave.SaveFaceBookDetails(m_facebookUserId,m_facebookAuth); 
    }

    public void InitSocialService()
    {
        
        // Linking needs the Facebook SDK to be initialised and logged in; otherwise the player
        // gets a retry message.
        if ( FB.IsInitialized && FB.IsLoggedIn  )
        {
            SocialService s = SOCIAL_GetSocialService(SOCIAL_GetServiceAPI());
            if ( null != s )
            {
                
                // An App42 account is linked only when the service already has a Facebook token
                // and that token differs from the stored one.
                if ( s.fbAccessToken != string.Empty )
                {

                    if ( s.fbAccessToken != m_facebookAuth )
                    {
                        s.LinkUserFacebookAccount(FB.UserId  ,FB.AccessToken , (App42CallBack)new FacebookUserCallback());
                    }
                }
            }
            else
            {
                Utility.getDataSave().showOKMsgBox2("Try again later.");
                return;
            }
        }
        else
        {
            // The same message covers both a Facebook SDK that is not ready and a social service
            // that could not be built.
            Utility.getDataSave().showOKMsgBox2("Try again later.");
        }
    }

    public static string getuserName()
    {
        return userName;
    }

    /// <summary>
    /// Sets every mode's friend index back to zero, clears the current friend and lifts the login
    /// block.
    /// </summary>
    public void resetFriendIndices()
    {
        current_friend_challenge_index = 0;
        current_friend_hardcore_index = 0;
        current_friend_survival_index = 0;
        current_friend_party_index = 0;

        CURRENT_SCORE = 0;
        CURRENT_PIC = string.Empty;
        CURRENT_FRIEND_NAME = string.Empty;

        loginBlocked = false;
    }

    void Awake()
    {
        // Awake runs before Start, so these resets and the list setup are done before Start or
        // another script uses the manager.
        loginBlocked = false;

        CURRENT_SCORE = 0;
        CURRENT_PIC= string.Empty;
        CURRENT_FRIEND_NAME=string.Empty;
        current_friend_survival_index=0;
        current_friend_party_index = 0;
        current_friend_challenge_index = 0;
        current_friend_hardcore_index = 0;

        closestScoreList_Challenge = new List<int>();
        closestScoreList_Survival = new List<int>();
        closestScoreList_Hardcore = new List<int>();
        closestScoreList_Party = new List<int>();

        closestPicList_Challenge = new List<string>();
        closestPicList_Survival = new List<string>();
        closestPicList_Hardcore= new List<string>();
        closestPicList_Party= new List<string>();
        closestNameList_Challenge = new List<string>();
        closestNameList_Survival = new List<string>();
        closestNameList_Hardcore = new List<string>();
        closestNameList_Party = new List<string>();

        activeInFB = false;
        m_scoreSaved = false ;
        errorBox = null;

        // Name and picture start empty and are loaded only if a username was saved; the picture is
        // read without its own key check.
        pic = string.Empty;
        userName = string.Empty;
        if( PlayerPrefs.HasKey("PLAYER_USERNAME"))
        {
            userName = PlayerPrefs.GetString("PLAYER_USERNAME");
            pic = PlayerPrefs.GetString("PLAYER_PIC");
        }

        // Builds the shared ServiceAPI once, so SOCIAL_GetServiceAPI returns it after this point.
        _sp = new ServiceAPI( Constants.C_SOCIAL.APP42_API_KEY, Constants.C_SOCIAL.APP42_SCERET_KEY );
    }

    public void setActiveInFB(bool _val)
    {
        activeInFB = _val;   
    }
    
    public void showErrorBox(string _text)
    {
    

        // The flag allows only one error box; a second call while a box is shown leaves the first
        // box and its text as they are.
        if (!isErrorBoxOn())
        {
            // Spawns the box from the pooleffects pool and puts the message into the tk2dTextMesh
            // of its first child.
            errorBox = PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("interneterrorbox");
            Transform t = errorBox.GetChild(0);
            t.GetComponent<tk2dTextMesh>().text = _text;
            setErrorBox(true);
        }
    }
    
    public void hideErrorBox()
    {
        if (isErrorBoxOn())
        {
            // The box goes back to the pool rather than being destroyed, and the flag is cleared
            // so the next showErrorBox can spawn a new one.
            PathologicalGames.PoolManager.Pools["pooleffects"].Despawn(errorBox);
            setErrorBox(false);
        }
    }
    
    public Transform getErrorBox()
    {
        // Unity's overloaded bool is false for a destroyed object, so a box destroyed elsewhere
        // makes this return null.
        if (errorBox)
        {
            return errorBox;
        }
        return null;
    }
    
    /// <summary>
    /// Only the flag changes here; setting it to true by hand makes showErrorBox skip spawning and
    /// hideErrorBox try to despawn.
    /// </summary>
    public void setErrorBox(bool _state)
    {
        errorBoxActive = _state;
    }
    
    public bool isErrorBoxOn()
    {
        return errorBoxActive;  
    }
}
