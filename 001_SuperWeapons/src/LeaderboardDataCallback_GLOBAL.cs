/*
 * App42 callback for the global leaderboard request. Both outcomes close the loading box; success
 * passes the returned Game to showLeaderBoardData_Global, and failure sets the global no-data
 * state before showing its message.
 */
using System;
using UnityEngine;
using com.shephertz.app42.paas.sdk.csharp;
using com.shephertz.app42.paas.sdk.csharp.game;

public class LeaderBoardDataCallback_GLOBAL : App42CallBack{

	public void OnSuccess(object response)
	{
		Utility.getLeaderboard ().killLoadingBox ();
		com.shephertz.app42.paas.sdk.csharp.game.Game temp = (com.shephertz.app42.paas.sdk.csharp.game.Game)response;
		Utility.getLeaderboard().showLeaderBoardData_Global(temp);
	}

	public void OnException(Exception e)
	{
		Utility.getLeaderboard ().killLoadingBox ();
		App42Exception exception = (App42Exception)e;  
		string errorMessage = string.Empty;
		// Error code 3013 yields "No records found." and every other code yields the generic
		// message.
		if (exception.GetAppErrorCode () == 3013) {
			errorMessage = "No records found.";
		} else {
			errorMessage = "Something wrong, try again later.";
		}
		Utility.getLeaderboard().noDataLeaderBoardData_Global();
		Utility.getLeaderboard ().showLeaderBoardDataError (errorMessage);
		
	}
}
