// Stand-in for the ShepHertz App42 SDK score board (ScoreBoardService, Game, Game.Score, Game.Score.FacebookProfile):
// a plain in-process stand-in, no network. Scores are kept per game name in the App42Server store (and its file, so they
// survive a restart); a board answers each user's best score, best first. An empty board answers App42Exception app error 3013,
// as the server does ("Scores for the game ... do not exist").
using System;
using System.Collections.Generic;
using System.Linq;
using com.shephertz.app42.paas.sdk.csharp;

namespace com.shephertz.app42.paas.sdk.csharp.game
{
	public class ScoreBoardService : App42Service
	{
		internal ScoreBoardService()
		{
		}

		public void SaveUserScore(string gameName, string gameUserName, double gameScore, App42CallBack callBack)
		{
			App42Server.ScoreEntry entry = new App42Server.ScoreEntry { userName = gameUserName, value = gameScore, createdOn = DateTime.UtcNow };
			App42Server.Load();
			App42Server.BoardOf(gameName).Add(entry);
			App42Server.Save();
			App42Server.Answer(callBack, new Game(gameName, new List<Game.Score> { ScoreOf(entry) }));
		}

		public void GetTopNRankers(string gameName, int max, App42CallBack callBack)
		{
			AnswerRanked(gameName, max, null, callBack);
		}

		// The rankers among the token owner and their Facebook friends (FB.Friends), through the accounts linked with
		// SocialService.LinkUserFacebookAccount.
		public void GetTopNRankersFromFacebook(string gameName, string fbAccessToken, int max, App42CallBack callBack)
		{
			string me = FB.IdOfToken(fbAccessToken);
			if (me == null)
			{
				App42Server.Fail(callBack, new App42Exception("The Facebook access token is not valid.", 401, 1401));
				return;
			}
			HashSet<string> ids = new HashSet<string>(FB.Friends);
			ids.Add(me);
			HashSet<string> users = new HashSet<string>();
			foreach (KeyValuePair<string, string> link in App42Server.facebookIdOfUser)
				if (ids.Contains(link.Value))
					users.Add(link.Key);
			AnswerRanked(gameName, max, users, callBack);
		}

		static void AnswerRanked(string gameName, int max, HashSet<string> onlyUsers, App42CallBack callBack)
		{
			List<App42Server.ScoreEntry> board;
			App42Server.Load();
			App42Server.scores.TryGetValue(gameName, out board);
			List<Game.Score> ranked = (board ?? new List<App42Server.ScoreEntry>())
				.Where(e => onlyUsers == null || onlyUsers.Contains(e.userName))
				.GroupBy(e => e.userName)
				.Select(g => g.OrderByDescending(e => e.value).ThenBy(e => e.createdOn).First())
				.OrderByDescending(e => e.value).ThenBy(e => e.createdOn)
				.Take(max)
				.Select(ScoreOf)
				.ToList();
			if (ranked.Count == 0)
			{
				App42Server.Fail(callBack, new App42Exception("Scores for the game with the name '" + gameName + "' do not exist.", 404, 3013));
				return;
			}
			App42Server.Answer(callBack, new Game(gameName, ranked));
		}

		static Game.Score ScoreOf(App42Server.ScoreEntry entry)
		{
			string fbId;
			Game.Score.FacebookProfile profile = null;
			// No names or pictures come from Facebook here: the profile carries the account id as its name, no picture.
			if (App42Server.facebookIdOfUser.TryGetValue(entry.userName, out fbId))
				profile = new Game.Score.FacebookProfile(fbId, string.Empty);
			return new Game.Score(entry.userName, entry.value, profile);
		}
	}

	public class Game
	{
		readonly string name;
		readonly IList<Score> scoreList;

		internal Game(string name, IList<Score> scoreList)
		{
			this.name = name;
			this.scoreList = scoreList;
		}

		public IList<Score> GetScoreList() { return scoreList; }

		public override string ToString() { return "Game " + name + " (" + scoreList.Count + " scores)"; }

		public class Score
		{
			readonly string userName;
			readonly double value;
			readonly FacebookProfile facebookProfile;

			internal Score(string userName, double value, FacebookProfile facebookProfile)
			{
				this.userName = userName;
				this.value = value;
				this.facebookProfile = facebookProfile;
			}

			public string GetUserName() { return userName; }
			public double GetValue() { return value; }
			// Null unless the user has linked a Facebook account.
			public FacebookProfile GetFacebookProfile() { return facebookProfile; }

			public class FacebookProfile
			{
				readonly string name;
				readonly string picture;

				internal FacebookProfile(string name, string picture)
				{
					this.name = name;
					this.picture = picture;
				}

				public string GetName() { return name; }
				public string GetPicture() { return picture; }
			}
		}
	}
}
