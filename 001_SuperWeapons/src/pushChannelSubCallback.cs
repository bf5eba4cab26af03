/*
 * Receives the result of the channel subscription and stores either the response or the exception
 * text in the shared static field.
 */
using UnityEngine;
using com.shephertz.app42.paas.sdk.csharp;

public class pushChannelSubCallback : App42CallBack
{
	public static string response = string.Empty;
	
	public void OnSuccess(object obj)
	{
		response = obj.ToString();
	}
	
	public void OnException(System.Exception ex)
	{
        Debug.Log("EDITEOR---"+ex.ToString());
		response = ex.ToString();
	}
}
