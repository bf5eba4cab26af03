/*
 * Wraps the Facebook SDK for login, logout, app requests and score sharing, reached through a
 * lazily created singleton. loginToFBFromScratch initialises the SDK if needed and logs in, then
 * stores the Facebook details and shares the score when the stored reason is "sharing".
 * loginToFacebook_leaderBoard keeps the LeaderBoard, initialises and logs in, then notifies the
 * board and sends an invite request. Invite results add 50 coins per recipient through DataSave.
 * Sharing builds its feed message from the active mini game and the game mode held in DataSave.
 */
using UnityEngine;
using System;
using Facebook;
using SimpleJSON;

public class FBManager : MonoBehaviour
{
    /// <summary>
    /// Instance creates a new GameObject carrying this component the first time it is read while
    /// this is null; Awake never assigns it, so an FBManager placed in a scene is not the one
    /// returned.
    /// </summary>
    private static FBManager _fbManager;
    private LeaderBoard m_leaderBoard;
    /// <summary>
    /// Compared with "sharing" after a scratch login; Awake resets it to empty, so
    /// setReasonForLogin should be called after the component exists.
    /// </summary>
    private String reasonForLogin;

    void Awake()
    {
        reasonForLogin = string.Empty;
    }

    public void setReasonForLogin(String reason)
    {
        reasonForLogin = reason;
    }

    public static FBManager Instance
    {
        get
        {
            if (_fbManager == null)
            {
                GameObject g = new GameObject("FBManager");
                _fbManager = g.AddComponent<FBManager>();
            }
            return _fbManager;
        }
    }

    /// <summary>
    /// Login starts only if init succeeded; otherwise no login callback runs.
    /// </summary>
    void fbScratchInit_Callback()
    {
        if (FB.IsInitialized)
        {
            FB.Login("email,public_profile,user_friends", fbScratchLogin_Callback);
        }
    }

    public bool isFbLoginOn()
    {
        return FB.IsLoggedIn;
    }

    /// <summary>
    /// Recipients are passed as null, and the object and data fields are empty; the result goes to
    /// the given callback.
    /// </summary>
    public void submitRequest(string _message, string _title, FacebookDelegate _callback)
    {
        FB.AppRequest(
         message: _message,
         actionType: null,
         objectId: string.Empty,
         to: null,
         data: string.Empty,
         title: _title,
         callback: _callback);
    }

    /// <summary>
    /// Parses the result text as JSON and counts the entries under "to"; each recipient is worth 50
    /// coins, so 3 recipients save and report 150, and 0 gives the "0 coins" message.
    /// </summary>
    public  void requestCallback(FBResult fb)
    {
        string str_rslt =  fb.Text;
        JObject json = JSON.Parse(str_rslt);
        int length = json["to"].Count;
        if (length > 0)
        {
            Utility.getDataSave().incAndSaveCoins(length * 50);
            int coins = length * 50;
            Utility.getDataSave().showOKMsgBox("Great, you got " + coins.ToString() + " coins.", null, "Great");
        }
        else
        {
            Utility.getDataSave().showOKMsgBox("You got 0 coins.", null, "OK");
        }
    }

    /// <summary>
    /// Runs after every login attempt, so setFacebookDetails is called even when login failed;
    /// sharing happens only when logged in with the reason "sharing".
    /// </summary>
    void fbScratchLogin_Callback(FBResult fb)
    {
        Utility.getSocialManager().setFacebookDetails();
        if (FB.IsLoggedIn && reasonForLogin == "sharing")
        {
            shareScoreOnFB();
        }
    }

    /// <summary>
    /// A non-null argument that is not a LeaderBoard makes the cast throw InvalidCastException.
    /// </summary>
    public void loginToFacebook_leaderBoard(object obj)
    {
        m_leaderBoard = (LeaderBoard)obj;
        fbInit_leaderboard();
    }

    /// <summary>
    /// Forces an internet check first, then logs out and clears the stored Facebook details only
    /// when the SDK is initialised, logged in and DataSave reports a connection.
    /// </summary>
    public void logoutFromFacebook()
    {
        DataSave ds = Utility.getDataSave();
        InternetChecker.forceCheck();
        if (FB.IsInitialized && FB.IsLoggedIn && ds.getConnected())
        {
            FB.Logout();
            Utility.getDataSave().ClearFaceBookDetails();
        }
    }

    /// <summary>
    /// Runs whether or not login succeeded: it notifies the leaderboard, opens the invite request
    /// rewarded through requestCallback, then stores the Facebook details.
    /// </summary>
    void fbLogin_leaderboard_Callback(FBResult fb)
    {
        m_leaderBoard.fbLoginDone();
        submitRequest("Bang Bang Monsters is awesome, check it out!", "Get FREE coins.", requestCallback);
        Utility.getSocialManager().setFacebookDetails();
    }

    void FbInitCallback_leaderboard()
    {
        if (FB.IsInitialized)
        {
            FB.Login("email,public_profile,user_friends", fbLogin_leaderboard_Callback);
        }
    }
    /// <summary>
    /// True only if the stored ID and auth code are both non-empty and neither equals
    /// FB_GARBAGE_VALUE.
    /// </summary>
    public bool isFacebookLoginProper()
    {
        DataSave ds = Utility.getDataSave();
        if (ds.getFaceBookID() != Constants.C_SOCIAL.FB_GARBAGE_VALUE && ds.getFaceBookID() != string.Empty &&
            ds.getFaceBookAuthCode() != Constants.C_SOCIAL.FB_GARBAGE_VALUE && ds.getFaceBookAuthCode() != string.Empty)
            return true;
        return false;
    }

    public void fbInit_leaderboard()
    {
        // Uses the same app ID and flags as the scratch path; only the completion callback
        // differs.
        FB.Init(FbInitCallback_leaderboard, Constants.C_SOCIAL.FB_APP_ID, true,true,true,false,true);
    }

    /// <summary>
    /// When the SDK is already initialised and logged in, this does nothing, so no share is
    /// triggered from here.
    /// </summary>
    public void loginToFBFromScratch()
    {
        if (!FB.IsInitialized)
        {
            FB.Init(fbScratchInit_Callback, Constants.C_SOCIAL.FB_APP_ID, true, true, true, false, true);
        }
        else 
            if(FB.IsInitialized && !FB.IsLoggedIn)
            {
                FB.Login("email,public_profile,user_friends", fbScratchLogin_Callback);
            }
    }
    
    private void FBFeedCallback(FBResult fb)
    {
    }

    /// <summary>
    /// Passes the link, name, caption and picture to FB.Feed, leaves the other text fields empty,
    /// and sends the result to the callback.
    /// </summary>
    public void submitFeed(string _link, string _linkName, string _linkCaption, string _picture, FacebookDelegate _callback)
    {
        string ahahhah = _link;
        FacebookDelegate callback = _callback;
        FB.Feed(string.Empty, ahahhah, _linkName, _linkCaption, string.Empty, _picture, string.Empty, string.Empty, string.Empty, string.Empty, null, callback);
    }

    /// <summary>
    /// Marks the share attempt in DataSave, then can post twice, because the mini-game check and
    /// the game-mode check are independent. Challenge mode posts the active level number, infinite
    /// and hardcore post their high scores, and party posts player one's best score; any other mode
    /// posts nothing more.
    /// </summary>
    public void shareScoreOnFB()
    {
        DataSave d = Utility.getDataSave();
        d.setTryingToShare(true);

        String gameMode = d.getGameMode();
        String activeMiniGame = d.getActiveMiniGame();
        if (activeMiniGame == "cards")
        {
            int score = d.getMiniGameScore("cards");
            submitFeed(Constants.C_GAME_CONSTANTS.GALBEREL_LINK, "Bang Bang Monsters", ("Won " + score.ToString() + " coins in Bang Bang Monsters."), Constants.C_GAME_CONSTANTS.ANDROID_FACEBOOK_SHARE_PIC, FBFeedCallback);
        }
        else if (activeMiniGame == "taptapmonster")
        {
            int score = d.getMiniGameScore("taptapmonster");
            submitFeed(Constants.C_GAME_CONSTANTS.GALBEREL_LINK, "Bang Bang Monsters", ("Won " + score.ToString() + " coins in Bang Bang Monsters."), Constants.C_GAME_CONSTANTS.ANDROID_FACEBOOK_SHARE_PIC, FBFeedCallback);
        }

        if (gameMode == Constants.C_GAME_CONSTANTS.MODES.CHALLENGE)
        {
            int score = d.getActiveLevelNo();
            submitFeed(Constants.C_GAME_CONSTANTS.GALBEREL_LINK, "Bang Bang Monsters", ("Completed Challenge: " + score.ToString() +" in Bang Bang Monsters"), Constants.C_GAME_CONSTANTS.ANDROID_FACEBOOK_SHARE_PIC, FBFeedCallback);

        }
        else if (gameMode == Constants.C_GAME_CONSTANTS.MODES.INFINITE)
        {
            int score = d.getCurrentHighScore();
            submitFeed(Constants.C_GAME_CONSTANTS.GALBEREL_LINK, "Bang Bang Monsters", ("Scored " + score.ToString() + " points in Bang Bang Monsters"), Constants.C_GAME_CONSTANTS.ANDROID_FACEBOOK_SHARE_PIC, FBFeedCallback);

        }
        else if (gameMode == Constants.C_GAME_CONSTANTS.MODES.HARCORE)
        {
            int score = d.getCurrentHighScore_HARDCORE();
            submitFeed(Constants.C_GAME_CONSTANTS.GALBEREL_LINK, "Bang Bang Monsters", ("Scored " + score.ToString() + " points in Bang Bang Monsters"), Constants.C_GAME_CONSTANTS.ANDROID_FACEBOOK_SHARE_PIC, FBFeedCallback);

        }
        else if (gameMode == Constants.C_GAME_CONSTANTS.MODES.PARTY)
        {
            int score = d.getPlayer1BestScore_Party();
            submitFeed(Constants.C_GAME_CONSTANTS.GALBEREL_LINK, "Bang Bang Monsters", ("Scored " + score.ToString() + " points in Bang Bang Monsters"), Constants.C_GAME_CONSTANTS.ANDROID_FACEBOOK_SHARE_PIC, FBFeedCallback);

        }
    }


}
