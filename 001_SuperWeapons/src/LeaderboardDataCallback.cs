/*
 * App42 callback for the Facebook leaderboard request. Both outcomes close the loading box;
 * success hands the returned Game to showLeaderBoardDataFromFacebook, and failure shows an error
 * message.
 */
using System;
using UnityEngine;
using com.shephertz.app42.paas.sdk.csharp;
using com.shephertz.app42.paas.sdk.csharp.game;

public class LeaderBoardDataCallback : App42CallBack{

	public void OnSuccess(object response)
	{
		Utility.getLeaderboard ().killLoadingBox ();
		com.shephertz.app42.paas.sdk.csharp.game.Game temp = (com.shephertz.app42.paas.sdk.csharp.game.Game)response;
		Utility.getLeaderboard().showLeaderBoardDataFromFacebook(temp);
	}

	public void OnException(Exception e)
	{
		Utility.getLeaderboard ().killLoadingBox ();
		App42Exception exception = (App42Exception)e;  
		string errorMessage = string.Empty;
		// App error code 3013 gets "No records found." and any other code gets a generic retry
		// message.
		if (exception.GetAppErrorCode () == 3013) {
			errorMessage = "No records found.";
		} else {
			errorMessage = "Something wrong, try again later.";
		}
		Utility.getLeaderboard ().showLeaderBoardDataError (errorMessage);
	}
}
