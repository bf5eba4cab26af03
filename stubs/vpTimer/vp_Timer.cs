// Stand-in for VisionPunk's vp_Timer (UFPS): In(delay, callback[, arg][, handle]), Start(handle) as a stopwatch,
// Handle (Active, Duration, Cancel), CancelAll. Runs on scaled game time (Time.time), advanced in
// EngineLoop.AfterUpdate.
using System;
using System.Collections.Generic;
using UnityEngine;

public class vp_Timer : MonoBehaviour
{
	public delegate void Callback();
	public delegate void ArgCallback(object args);

	// Long enough to never fire: Start(handle) only measures time.
	const float StopwatchDelay = 315360000f;

	internal class Event
	{
		public Callback function;
		public ArgCallback argFunction;
		public object arguments;
		public float startTime, dueTime;
		public Handle handle;
	}

	static readonly List<Event> s_events = new List<Event>();

	public static void In(float delay, Callback callback, Handle timerHandle = null)
	{
		Schedule(delay, new Event { function = callback }, timerHandle);
	}

	public static void In(float delay, ArgCallback callback, object arguments, Handle timerHandle = null)
	{
		Schedule(delay, new Event { argFunction = callback, arguments = arguments }, timerHandle);
	}

	/// <summary>A timer that never fires: its handle's Duration tells the game time since now.</summary>
	public static void Start(Handle timerHandle)
	{
		In(StopwatchDelay, delegate { }, timerHandle);
	}

	public static void CancelAll()
	{
		foreach (Event e in s_events.ToArray()) Finish(e);
		s_events.Clear();
	}

	static void Schedule(float delay, Event e, Handle handle)
	{
		EngineLoop.AfterUpdate -= Tick;
		EngineLoop.AfterUpdate += Tick;
		EngineLoop.Resetting -= Clear;
		EngineLoop.Resetting += Clear;
		if (handle != null)
		{
			handle.Cancel();
			handle.m_event = e;
			e.handle = handle;
		}
		e.startTime = Time.time;
		e.dueTime = Time.time + Math.Max(0f, delay);
		s_events.Add(e);
	}

	static void Clear()
	{
		s_events.Clear();
	}

	static void Finish(Event e)
	{
		if (e.handle != null)
		{
			e.handle.m_endTime = Time.time;
			e.handle.m_event = null;
			e.handle.m_startTime = e.startTime;
		}
	}

	// Due events (those existing at the start of the frame) run in order of their due time. A callback of a
	// destroyed object is dropped.
	static void Tick()
	{
		List<Event> due = s_events.FindAll(e => e.dueTime <= Time.time);
		due.Sort((a, b) => a.dueTime.CompareTo(b.dueTime));
		foreach (Event e in due)
		{
			if (!s_events.Remove(e)) continue;
			Finish(e);
			Delegate d = (Delegate)e.function ?? e.argFunction;
			UnityEngine.Object owner = d.Target as UnityEngine.Object;
			if (!ReferenceEquals(owner, null) && !owner) continue;
			try
			{
				if (e.function != null) e.function();
				else e.argFunction(e.arguments);
			}
			catch (Exception ex)
			{
				EngineLoop.Report(ex, d.Target ?? d.Method.DeclaringType, d.Method.Name);
			}
		}
	}

	public class Handle
	{
		internal Event m_event;
		internal float m_startTime, m_endTime;

		/// <summary>True while its timer waits to fire.</summary>
		public bool Active { get { return m_event != null; } }

		/// <summary>Game time since the timer was started (up to when it fired or was cancelled).</summary>
		public float Duration
		{
			get { return m_event != null ? Time.time - m_event.startTime : m_endTime - m_startTime; }
		}

		public void Cancel()
		{
			if (m_event == null) return;
			s_events.Remove(m_event);
			Finish(m_event);
		}
	}
}
