using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One shared centre that hands named notifications to the components that observe them.
/// </summary>
public class NotificationCenter
{
	private static NotificationCenter defaultCenter;
	private Dictionary<string, List<Component>> notifications = new Dictionary<string, List<Component>>();

	public static NotificationCenter DefaultCenter()
	{
		if (defaultCenter == null)
			defaultCenter = new NotificationCenter();
		return defaultCenter;
	}

	public void AddObserver(Component observer, string name)
	{
		if (!notifications.ContainsKey(name))
			notifications[name] = new List<Component>();
		if (!notifications[name].Contains(observer))
			notifications[name].Add(observer);
	}

	/// <summary>
	/// SendMessage runs the observer's method of that name with the notification, without it, or as
	/// a coroutine, whichever it is. Destroyed observers are dropped.
	/// </summary>
	public void PostNotification(Component sender, string name)
	{
		List<Component> observers;
		if (!notifications.TryGetValue(name, out observers))
			return;
		observers.RemoveAll(observer => observer == null);
		Notification notification = new Notification(sender, name);
		foreach (Component observer in observers.ToArray())
			observer.SendMessage(name, notification, SendMessageOptions.DontRequireReceiver);
	}
}
