// Stand-in for the NotificationCenter script (Unify Community wiki), the game's variant: a nested Notification
// carrying obj and obj2. Observers get SendMessage(name, notification) on their GameObject.
using System.Collections.Generic;
using UnityEngine;

public class NotificationCenter : MonoBehaviour
{
	public class Notification
	{
		public Component sender;
		public string name;
		public object obj;
		public object obj2;

		public Notification(Component aSender, string aName, object aObj = null, object aObj2 = null)
		{
			sender = aSender;
			name = aName;
			obj = aObj;
			obj2 = aObj2;
		}
	}

	static NotificationCenter defaultCenter;

	/// <summary>The center on a kept object "Default Notification Center", made again if it was destroyed.</summary>
	public static NotificationCenter DefaultCenter
	{
		get
		{
			if (!defaultCenter)
			{
				GameObject g = new GameObject("Default Notification Center");
				defaultCenter = g.AddComponent<NotificationCenter>();
				DontDestroyOnLoad(g);
			}
			return defaultCenter;
		}
	}

	// Observers by notification name, in the order they were added.
	readonly Dictionary<string, List<Component>> notifications = new Dictionary<string, List<Component>>();

	public void AddObserver(Component observer, string name)
	{
		if (string.IsNullOrEmpty(name))
		{
			Debug.Log("Null name specified for notification in AddObserver.");
			return;
		}
		List<Component> list;
		if (!notifications.TryGetValue(name, out list)) notifications[name] = list = new List<Component>();
		if (!list.Contains(observer)) list.Add(observer);
	}

	public void RemoveObserver(Component observer, string name)
	{
		List<Component> list;
		if (!notifications.TryGetValue(name, out list)) return;
		list.Remove(observer);
		if (list.Count == 0) notifications.Remove(name);
	}

	public void PostNotification(Component aSender, string aName) { PostNotification(new Notification(aSender, aName)); }
	public void PostNotification(Component aSender, string aName, object obj) { PostNotification(new Notification(aSender, aName, obj)); }
	public void PostNotification(Component aSender, string aName, object obj, object obj2) { PostNotification(new Notification(aSender, aName, obj, obj2)); }

	/// <summary>
	/// Delivered to the observers of the name as they stand when it is posted; one removed meanwhile is skipped,
	/// destroyed ones are dropped.
	/// </summary>
	public void PostNotification(Notification aNotification)
	{
		if (string.IsNullOrEmpty(aNotification.name))
		{
			Debug.Log("Null name sent to PostNotification.");
			return;
		}
		List<Component> list;
		if (!notifications.TryGetValue(aNotification.name, out list)) return;
		foreach (Component observer in list.ToArray())
		{
			if (!observer) list.Remove(observer);
			else if (list.Contains(observer)) observer.SendMessage(aNotification.name, aNotification, SendMessageOptions.DontRequireReceiver);
		}
	}
}
