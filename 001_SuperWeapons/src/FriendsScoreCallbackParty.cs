/*
 * Handles App42's response for friends' party scores. When the response is a Game holding at least
 * one score, it passes the game to SocialManager.setFriendsScores under the party game name. Other
 * responses are ignored, and exceptions are only logged.
 */
using System;
using com.shephertz.app42.paas.sdk.csharp.game;

public class FriendsScoreCallbackParty : com.shephertz.app42.paas.sdk.csharp.App42CallBack
{
    public void OnSuccess(object response)
    {
        if (response is com.shephertz.app42.paas.sdk.csharp.game.Game)
        {
            String jsonResponse = response.ToString();
            com.shephertz.app42.paas.sdk.csharp.game.Game game = (com.shephertz.app42.paas.sdk.csharp.game.Game)response;

            if (game != null)
            {
                int count = game.GetScoreList().Count;
                UnityEngine.Debug.LogError("............................................................................And the count is:" + count);
                // Unlike the challenge, hardcore and survival callbacks, a single score is enough
                // here.
                if (count >= 1)
                {
                    Utility.getSocialManager().setFriendsScores(game, Constants.C_SOCIAL.APP42_GAME_NAME_PARTY);
                }
            }
        }


    }

    public void OnException(Exception e)
    {
        com.shephertz.app42.paas.sdk.csharp.App42Log.Console("Exception : " + e.ToString());
    }
}
