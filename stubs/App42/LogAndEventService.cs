// Stand-in for the ShepHertz App42 SDK log and event services (LogService, EventService): a plain in-process stand-in,
// no network. The game only builds them; no call is made on them.
using com.shephertz.app42.paas.sdk.csharp;

namespace com.shephertz.app42.paas.sdk.csharp.log
{
	public class LogService : App42Service
	{
		internal LogService()
		{
		}
	}
}

namespace com.shephertz.app42.paas.sdk.csharp.app42Event
{
	public class EventService : App42Service
	{
		internal EventService()
		{
		}
	}
}
