/*
 * Receives the App42 result of creating a user: on success it saves the user name and a
 * guest-created flag to PlayerPrefs, and on failure it only logs the exception.
 */
using UnityEngine;
using System;

using com.shephertz.app42.paas.sdk.csharp;
using com.shephertz.app42.paas.sdk.csharp.user;

public class UserCreatedCallback : App42CallBack {

	#region App42CallBack Members

	public void OnSuccess(object response) {		
		User currentUser = (User) ((User) response);					
		string userName = currentUser.GetUserName();

		PlayerPrefs.SetString("USERNAME", userName);			
		PlayerPrefs.SetString("GUESTCREATED", "true");	
		PlayerPrefs.Save ();
	}

	public void OnException (Exception e) {
		App42Log.Console("Exception : "+e);
	}
	#endregion	
}
