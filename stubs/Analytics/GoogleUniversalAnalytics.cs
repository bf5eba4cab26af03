// Stand-in for the "Google Universal Analytics for Unity" plugin: GoogleUniversalAnalytics builds a Measurement
// Protocol hit from the calls the game makes and records it in sentHits; nothing is sent. Analytics is the
// plugin's component holding the static gua.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public sealed class GoogleUniversalAnalytics
{
	public enum HitType { Pageview, Screenview, Event, Transaction, Item, Social, Exception, Timing }

	static GoogleUniversalAnalytics s_instance;
	public static GoogleUniversalAnalytics Instance { get { return s_instance ?? (s_instance = new GoogleUniversalAnalytics()); } }

	public bool analyticsDisabled;

	/// <summary>The hits "sent", each as its query string (v=1&amp;t=event&amp;ec=...).</summary>
	public readonly List<string> sentHits = new List<string>();

	StringBuilder m_hit;

	public bool beginHit(HitType hitType)
	{
		m_hit = new StringBuilder("v=1&t=").Append(hitType.ToString().ToLowerInvariant());
		return true;
	}

	public void addEventCategory(string category) { Add("ec", category); }
	public void addEventAction(string action) { Add("ea", action); }
	public void addEventLabel(string label) { Add("el", label); }
	public void addEventValue(int value) { Add("ev", value.ToString()); }
	public void addNonInteractionHit() { Add("ni", "1"); }

	public bool sendHit()
	{
		if (m_hit == null || analyticsDisabled) return false;
		sentHits.Add(m_hit.ToString());
		m_hit = null;
		return true;
	}

	void Add(string key, string value)
	{
		if (m_hit == null) throw new InvalidOperationException("GoogleUniversalAnalytics: beginHit was not called.");
		m_hit.Append('&').Append(key).Append('=').Append(Uri.EscapeDataString(value ?? ""));
	}
}

public class Analytics : MonoBehaviour
{
	public static GoogleUniversalAnalytics gua = GoogleUniversalAnalytics.Instance;

	void Awake()
	{
		gua = GoogleUniversalAnalytics.Instance;
	}
}
