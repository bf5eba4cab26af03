// Stand-in for the ShepHertz App42 SDK push service (PushNotificationService, PushNotification): a plain in-process
// stand-in, no network and no pushes. A device token stored for a user and a user subscribed to a channel are recorded
// in the App42Server store; what was recorded is logged, and the answer's ToString() tells it.
using System.Collections.Generic;
using UnityEngine;
using com.shephertz.app42.paas.sdk.csharp;

namespace com.shephertz.app42.paas.sdk.csharp.pushNotification
{
	public class PushNotificationService : App42Service
	{
		internal PushNotificationService()
		{
		}

		public void StoreDeviceToken(string userName, string deviceToken, string deviceType, App42CallBack callBack)
		{
			App42Server.deviceTokenOfUser[userName] = deviceToken;
			Answer(callBack, "device token of " + userName + " stored (" + deviceType + ")");
		}

		public void SubscribeToChannel(string channel, string userName, App42CallBack callBack)
		{
			List<string> subscribers;
			if (!App42Server.channelSubscribers.TryGetValue(channel, out subscribers))
				App42Server.channelSubscribers[channel] = subscribers = new List<string>();
			if (!subscribers.Contains(userName))
				subscribers.Add(userName);
			Answer(callBack, userName + " subscribed to channel " + channel);
		}

		static void Answer(App42CallBack callBack, string recorded)
		{
			Debug.Log("App42 push: " + recorded);
			App42Server.Answer(callBack, new PushNotification(recorded));
		}
	}

	public class PushNotification
	{
		readonly string text;

		internal PushNotification(string text)
		{
			this.text = text;
		}

		public override string ToString() { return text; }
	}
}
