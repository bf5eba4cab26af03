// Stand-in for the Unity engine's UI (UnityEngine.UI, UnityEngine.Events, UnityEngine.EventSystems): Text, Image, Button,
// Toggle, Scrollbar, ScrollRect and the events behind onClick / onValueChanged. Nothing is drawn; clicks come from the host.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	// A listener that is a method of a UnityEngine.Object is kept as that object and method, so Instantiate points a copy's
	// listener at the copied object (as it does the editor's wiring); other listeners (lambdas) are kept as they are.
	// Listeners of a destroyed object are skipped.
	[Serializable]
	public abstract class UnityEventBase
	{
		[Serializable]
		class Call { public Object target; public MethodInfo method; public Delegate action; }
		List<Call> m_calls = new List<Call>();

		protected void Add(Delegate call)
		{
			foreach (Delegate d in call.GetInvocationList())
			{
				Object o = d.Target as Object;
				m_calls.Add(o != null ? new Call { target = o, method = d.Method } : new Call { action = d });
			}
		}
		public void RemoveAllListeners() { m_calls.Clear(); }
		// The editor's wiring of a method without parameters to an event that has one (as UnityEditor.Events.UnityEventTools.
		// AddVoidPersistentListener does): the event's argument is not passed to it.
		public void AddVoidPersistentListener(UnityAction call) { Add(call); }
		protected void Run(object[] args)
		{
			foreach (Call c in m_calls.ToArray())
			{
				if (c.action != null) c.action.Method.Invoke(c.action.Target, BindingFlags.DoNotWrapExceptions, null, ArgsFor(c.action.Method, args), null);
				else if (c.target) c.method.Invoke(c.target, BindingFlags.DoNotWrapExceptions, null, ArgsFor(c.method, args), null);
			}
		}
		static object[] ArgsFor(MethodInfo m, object[] args) { return m.GetParameters().Length == 0 ? null : args; }
	}

	[Serializable]
	public class UnityEvent : UnityEventBase
	{
		public void AddListener(UnityAction call) { Add(call); }
		public void Invoke() { Run(null); }
	}

	[Serializable]
	public abstract class UnityEvent<T0> : UnityEventBase
	{
		public void AddListener(UnityAction<T0> call) { Add(call); }
		public void Invoke(T0 arg0) { Run(new object[] { arg0 }); }
	}
}

namespace UnityEngine.EventSystems
{
	public class UIBehaviour : MonoBehaviour
	{
		public virtual bool IsActive() { return isActiveAndEnabled; }
	}
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;
	using UnityEngine.EventSystems;

	public class Graphic : UIBehaviour
	{
		public virtual Color color { get; set; } = Color.white;
	}

	public class MaskableGraphic : Graphic { }

	public class Text : MaskableGraphic
	{
		public virtual string text { get; set; } = "";
	}

	public class Image : MaskableGraphic
	{
		float m_FillAmount = 1f;
		public Sprite sprite { get; set; }
		public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Mathf.Clamp01(value); } }
	}

	public class Selectable : UIBehaviour
	{
		public bool interactable { get; set; } = true;
	}

	public class Button : Selectable
	{
		[Serializable]
		public class ButtonClickedEvent : UnityEvent { }
		public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
	}

	// Setting isOn to a new value raises onValueChanged with it.
	public class Toggle : Selectable
	{
		[Serializable]
		public class ToggleEvent : UnityEvent<bool> { }
		public ToggleEvent onValueChanged = new ToggleEvent();

		bool m_IsOn;
		public bool isOn
		{
			get { return m_IsOn; }
			set
			{
				if (m_IsOn == value) return;
				m_IsOn = value;
				onValueChanged.Invoke(value);
			}
		}
	}

	public class Scrollbar : Selectable
	{
		float m_Value;
		public float value { get { return m_Value; } set { m_Value = Mathf.Clamp01(value); } }
	}

	public class ScrollRect : UIBehaviour { }
}
