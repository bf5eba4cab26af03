// Stand-in for the ShepHertz App42 Cloud API SDK for Unity (App42API, ServiceAPI, App42CallBack, App42Exception, App42Log):
// a plain in-process stand-in, no network. The "server" is the static store in App42Server, kept for the life of the program
// (EngineLoop.Reset clears it); its users and score boards are also kept in "app42.txt" of PlayerPrefs.DataFolder when that
// is set, so they survive a restart. Every answer reaches the caller's App42CallBack on the main thread in the next
// EngineLoop.AfterUpdate, never from another thread.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using StandIns;
using com.shephertz.app42.paas.sdk.csharp.game;
using com.shephertz.app42.paas.sdk.csharp.user;
using com.shephertz.app42.paas.sdk.csharp.social;
using com.shephertz.app42.paas.sdk.csharp.log;
using com.shephertz.app42.paas.sdk.csharp.app42Event;
using com.shephertz.app42.paas.sdk.csharp.pushNotification;

namespace com.shephertz.app42.paas.sdk.csharp
{
	public interface App42CallBack
	{
		void OnSuccess(object response);
		void OnException(Exception ex);
	}

	public class App42Exception : Exception
	{
		readonly int httpErrorCode;
		readonly int appErrorCode;

		public App42Exception(string detailMessage, int httpErrorCode, int appErrorCode) : base(detailMessage)
		{
			this.httpErrorCode = httpErrorCode;
			this.appErrorCode = appErrorCode;
		}

		public int GetHttpErrorCode() { return httpErrorCode; }
		public int GetAppErrorCode() { return appErrorCode; }
	}

	public class App42Service
	{
		// Never set by the stand-in (the game only reads it), so it is null as an unset field of the SDK's is.
		public string fbAccessToken;
	}

	public class ServiceAPI
	{
		public ServiceAPI(string apiKey, string secretKey)
		{
		}

		public ScoreBoardService BuildScoreBoardService() { return new ScoreBoardService(); }
		public EventService BuildEventService() { return new EventService(); }
		public UserService BuildUserService() { return new UserService(); }
		public LogService BuildLogService() { return new LogService(); }
		public SocialService BuildSocialService() { return new SocialService(); }
	}

	public class App42API
	{
		// The keys would identify the app to the real server; the in-process one serves any app.
		public static void Initialize(string apiKey, string secretKey)
		{
		}

		public static PushNotificationService BuildPushNotificationService() { return new PushNotificationService(); }
	}

	public class App42Log
	{
		static bool debug;

		public static void SetDebug(bool debug) { App42Log.debug = debug; }

		public static void Console(string msg)
		{
			if (debug)
				Debug.Log(msg);
		}
	}

	// The server's data and the way it answers.
	internal static class App42Server
	{
		internal class ScoreEntry
		{
			internal string userName;
			internal double value;
			internal DateTime createdOn;
		}

		internal static readonly Dictionary<string, User> users = new Dictionary<string, User>();
		internal static readonly Dictionary<string, List<ScoreEntry>> scores = new Dictionary<string, List<ScoreEntry>>();
		internal static readonly Dictionary<string, string> facebookIdOfUser = new Dictionary<string, string>();
		internal static readonly Dictionary<string, string> deviceTokenOfUser = new Dictionary<string, string>();
		internal static readonly Dictionary<string, List<string>> channelSubscribers = new Dictionary<string, List<string>>();
		static readonly DataFile file = new DataFile("app42.txt");

		static App42Server()
		{
			ServiceCallbacks.Resetting += Clear;
		}

		static void Clear()
		{
			users.Clear();
			scores.Clear();
			facebookIdOfUser.Clear();
			deviceTokenOfUser.Clear();
			channelSubscribers.Clear();
			file.Forget();
		}

		// Reads the users and the boards on first use and again whenever PlayerPrefs.DataFolder changes.
		internal static void Load()
		{
			string[] lines = file.ReadIfNew();
			if (lines == null)
				return;
			users.Clear();
			scores.Clear();
			foreach (string line in lines)
			{
				string[] p = line.Split('\t');
				if (p[0] == "user")
					users[p[1]] = new User(p[1], p[2]);
				else
					BoardOf(p[1]).Add(new ScoreEntry { userName = p[2], value = double.Parse(p[3], CultureInfo.InvariantCulture),
						createdOn = new DateTime(long.Parse(p[4], CultureInfo.InvariantCulture), DateTimeKind.Utc) });
			}
		}

		internal static void Save()
		{
			List<string> lines = new List<string>();
			foreach (User user in users.Values)
				lines.Add("user\t" + user.GetUserName() + "\t" + user.email);
			foreach (KeyValuePair<string, List<ScoreEntry>> board in scores)
				foreach (ScoreEntry e in board.Value)
					lines.Add("score\t" + board.Key + "\t" + e.userName + "\t" + e.value.ToString("R", CultureInfo.InvariantCulture) + "\t" + e.createdOn.Ticks.ToString(CultureInfo.InvariantCulture));
			file.Write(lines);
		}

		internal static List<ScoreEntry> BoardOf(string gameName)
		{
			List<ScoreEntry> board;
			if (!scores.TryGetValue(gameName, out board))
				scores[gameName] = board = new List<ScoreEntry>();
			return board;
		}

		internal static void Answer(App42CallBack callBack, object response)
		{
			ServiceCallbacks.Later(() => callBack.OnSuccess(response));
		}

		internal static void Fail(App42CallBack callBack, App42Exception exception)
		{
			ServiceCallbacks.Later(() => callBack.OnException(exception));
		}
	}
}
