/*
 * Handles the result of an App42 call. On success it stores the response and subscribes the
 * player's guest user name to the androidpush channel; on failure it logs and stores the exception
 * text.
 */
using UnityEngine;
using com.shephertz.app42.paas.sdk.csharp;

public class pushCallback : App42CallBack
{
	public static string response = string.Empty;
	
	public void OnSuccess(object obj)
	{
		response = obj.ToString();
        string channelName = Utility.getDataSave().getPlayerGuestUserName();
        App42API.BuildPushNotificationService().SubscribeToChannel("androidpush", channelName, new pushChannelSubCallback());
	}
	
	public void OnException(System.Exception ex)
	{
        Debug.Log("EDITEOR---"+ex.ToString());
		response = ex.ToString();
	}
}
