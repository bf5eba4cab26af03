// Stand-in for the Facebook SDK for Unity 6.x (FB, FBResult, FacebookDelegate, InitDelegate): a plain in-process stand-in,
// no network. Init and Login answer through their callbacks in the next EngineLoop.AfterUpdate; a login is a local one
// (user "local-user", a fresh local access token). AppRequest invites the friends chosen in the request dialog: the ids in
// "fbfriends.txt" of PlayerPrefs.DataFolder, one a line (none when the file is missing). A post made by Feed is logged.
using System;
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;
using StandIns;

public delegate void InitDelegate();

public delegate void FacebookDelegate(FBResult result);

public class FBResult
{
	public FBResult(string text, string error = null)
	{
		Text = text;
		Error = error;
	}

	public string Text { get; private set; }
	public string Error { get; private set; }
}

public static class FB
{
	const string LocalUserId = "local-user";

	static readonly DataFile friendsFile = new DataFile("fbfriends.txt");

	// Ids of the signed-in user's friends, read from the file at each use: the recipients of an AppRequest without "to".
	internal static string[] Friends { get { return friendsFile.Lines(); } }

	static readonly Dictionary<string, string> userOfToken = new Dictionary<string, string>();
	static int tokensIssued;
	static int requestsSent;

	static FB()
	{
		Clear();
		ServiceCallbacks.Resetting += Clear;
	}

	static void Clear()
	{
		userOfToken.Clear();
		tokensIssued = 0;
		requestsSent = 0;
		IsInitialized = false;
		IsLoggedIn = false;
		UserId = string.Empty;
		AccessToken = string.Empty;
	}

	public static bool IsInitialized { get; private set; }
	public static bool IsLoggedIn { get; private set; }
	public static string UserId { get; private set; }
	public static string AccessToken { get; private set; }

	// The Facebook user an access token was issued to, or null (for the App42 stand-in's Facebook calls).
	internal static string IdOfToken(string token)
	{
		string id;
		return token != null && userOfToken.TryGetValue(token, out id) ? id : null;
	}

	public static void Init(InitDelegate onInitComplete, string appId, bool cookie = true, bool logging = true, bool status = true, bool xfbml = false, bool frictionlessRequests = false)
	{
		ServiceCallbacks.Later(() =>
		{
			IsInitialized = true;
			if (onInitComplete != null)
				onInitComplete();
		});
	}

	public static void Login(string scope = "", FacebookDelegate callback = null)
	{
		ServiceCallbacks.Later(() =>
		{
			FBResult result;
			if (!IsInitialized)
				result = new FBResult(null, "FB.Init has not been called.");
			else
			{
				if (!IsLoggedIn)
				{
					tokensIssued++;
					AccessToken = "local-access-token-" + tokensIssued;
					userOfToken[AccessToken] = LocalUserId;
					UserId = LocalUserId;
					IsLoggedIn = true;
				}
				result = new FBResult(JsonSerializer.Serialize(new Dictionary<string, object> {
					{ "is_logged_in", true }, { "user_id", UserId }, { "access_token", AccessToken } }));
			}
			if (callback != null)
				callback(result);
		});
	}

	public static void Logout()
	{
		IsLoggedIn = false;
		UserId = string.Empty;
		AccessToken = string.Empty;
	}

	// The request goes to "to" when given, otherwise to every friend; the result lists the recipients in "to".
	public static void AppRequest(string message, string actionType, string objectId, string[] to, string data = "", string title = "", FacebookDelegate callback = null)
	{
		string[] recipients = to ?? Friends;
		AnswerSignedIn(callback, () => new Dictionary<string, object> {
			{ "request", "local-request-" + ++requestsSent }, { "to", recipients } });
	}

	public static void Feed(string toId = "", string link = "", string linkName = "", string linkCaption = "", string linkDescription = "", string picture = "", string mediaSource = "", string actionName = "", string actionLink = "", string reference = "", Dictionary<string, string[]> properties = null, FacebookDelegate callback = null)
	{
		AnswerSignedIn(callback, () =>
		{
			Debug.Log("FB.Feed: " + UserId + " posted \"" + linkCaption + "\"");
			return new Dictionary<string, object> { { "id", UserId + "_local-post-" + ++requestsSent } };
		});
	}

	// In the next frame: the answer made for a signed-in user, or an error when nobody is signed in.
	static void AnswerSignedIn(FacebookDelegate callback, System.Func<Dictionary<string, object>> answer)
	{
		ServiceCallbacks.Later(() =>
		{
			FBResult result = IsLoggedIn ? new FBResult(JsonSerializer.Serialize(answer()))
				: new FBResult(null, "The user is not logged in.");
			if (callback != null)
				callback(result);
		});
	}
}
