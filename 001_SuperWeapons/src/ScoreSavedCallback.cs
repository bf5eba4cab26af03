/*
 * Sets the score-saved flag on SocialManager when App42 reports success; an exception is only
 * logged and leaves the flag unchanged.
 */
using System;
using com.shephertz.app42.paas.sdk.csharp;

public class ScoreSavedCallback : com.shephertz.app42.paas.sdk.csharp.App42CallBack
{
    SocialManager m_social;

    public void OnSuccess(object response)
    {
        // The manager is fetched again on every success rather than when the callback is created.
        m_social = Utility.getSocialManager();
        m_social.setScoreSaved(true);
    }

    public void OnException(System.Exception e)
    {
        com.shephertz.app42.paas.sdk.csharp.App42Log.Console("Exception from scoreSave: " + e);
    }
}
