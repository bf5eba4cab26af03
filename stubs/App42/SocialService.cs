// Stand-in for the ShepHertz App42 SDK social service (SocialService, Social): a plain in-process stand-in, no network.
// Linking records which Facebook account (the owner of the access token, asked of the FB stand-in) belongs to a user.
using System;
using com.shephertz.app42.paas.sdk.csharp;

namespace com.shephertz.app42.paas.sdk.csharp.social
{
	public class SocialService : App42Service
	{
		internal SocialService()
		{
		}

		public void LinkUserFacebookAccount(string userName, string accessToken, App42CallBack callBack)
		{
			string fbId = FB.IdOfToken(accessToken);
			if (fbId == null)
			{
				App42Server.Fail(callBack, new App42Exception("The Facebook access token is not valid.", 401, 1401));
				return;
			}
			App42Server.facebookIdOfUser[userName] = fbId;
			App42Server.Answer(callBack, new Social(userName, fbId));
		}
	}

	public class Social
	{
		readonly string userName;
		readonly string facebookId;

		internal Social(string userName, string facebookId)
		{
			this.userName = userName;
			this.facebookId = facebookId;
		}

		public override string ToString() { return "Social " + userName + " linked to Facebook " + facebookId; }
	}
}
