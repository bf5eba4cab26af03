/*
 * App42 user callback: success does nothing, while an exception is logged, triggers a Facebook
 * logout and is shown as text in a message box.
 */
using System;
using com.shephertz.app42.paas.sdk.csharp;

public class FacebookUserCallback : com.shephertz.app42.paas.sdk.csharp.App42CallBack
{
    public void OnSuccess(object response)
    {
    }

    public void OnException(System.Exception e)
    {
        com.shephertz.app42.paas.sdk.csharp.App42Log.Console("Exception : " + e.ToString());
        FBManager.Instance.logoutFromFacebook();
        Utility.getDataSave().showOKMsgBox2(e.ToString());
    }
}
