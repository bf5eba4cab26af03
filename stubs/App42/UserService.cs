// Stand-in for the ShepHertz App42 SDK user service (UserService, User): a plain in-process stand-in, no network.
// Users are kept in the App42Server store (and its file); creating a name that exists answers App42Exception app error 2001, as the server does.
using System;
using com.shephertz.app42.paas.sdk.csharp;

namespace com.shephertz.app42.paas.sdk.csharp.user
{
	public class UserService : App42Service
	{
		internal UserService()
		{
		}

		public void CreateUser(string uName, string pwd, string emailAddress, App42CallBack callBack)
		{
			App42Server.Load();
			if (App42Server.users.ContainsKey(uName))
			{
				App42Server.Fail(callBack, new App42Exception("The request parameters are invalid. Username '" + uName + "' already exists.", 400, 2001));
				return;
			}
			User user = new User(uName, emailAddress);
			App42Server.users[uName] = user;
			App42Server.Save();
			App42Server.Answer(callBack, user);
		}
	}

	public class User
	{
		readonly string userName;
		internal readonly string email;

		internal User(string userName, string email)
		{
			this.userName = userName;
			this.email = email;
		}

		public string GetUserName() { return userName; }

		public override string ToString() { return "User " + userName + " <" + email + ">"; }
	}
}
