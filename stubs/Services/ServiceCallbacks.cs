// Shared helper of the service stand-ins (App42, Facebook, Unity Ads, Unibill, RevMob): plain in-process stand-ins, no network.
// A service's answer is queued and delivered on the main thread in the next EngineLoop.AfterUpdate; EngineLoop.Reset drops the
// queue and tells each service to forget its static state.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace StandIns
{
	internal static class ServiceCallbacks
	{
		static readonly List<Action> pending = new List<Action>();
		static bool hooked;

		// Raised on EngineLoop.Resetting, after the queue is dropped.
		public static event Action Resetting;

		static ServiceCallbacks()
		{
			EngineLoop.Resetting += Reset;
		}

		// Delivers the answer in the next AfterUpdate (answers queued while delivering wait for the frame after).
		public static void Later(Action answer)
		{
			pending.Add(answer);
			if (!hooked)
			{
				hooked = true;
				EngineLoop.AfterUpdate += Deliver;
			}
		}

		static void Deliver()
		{
			if (pending.Count == 0)
				return;
			Action[] due = pending.ToArray();
			pending.Clear();
			foreach (Action answer in due)
			{
				// As in Unity, an exception in a callback is logged and the frame goes on.
				try { answer(); }
				catch (Exception e) { Debug.LogError(e.ToString()); }
			}
		}

		static void Reset()
		{
			pending.Clear();
			EngineLoop.AfterUpdate -= Deliver;
			hooked = false;
			if (Resetting != null)
				Resetting();
		}
	}
}
