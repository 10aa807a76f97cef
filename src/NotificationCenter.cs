using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One default center keeps the observers of each notification name. A post sends every observer
/// of that name the name as a message, carrying a new Notification from the sender.
/// </summary>
public class NotificationCenter
{
	private static NotificationCenter defaultCenter;
	private Dictionary<string, List<GameObject>> observers = new Dictionary<string, List<GameObject>>();

	public static NotificationCenter DefaultCenter()
	{
		if (defaultCenter == null)
			defaultCenter = new NotificationCenter();
		return defaultCenter;
	}

	public void AddObserver(GameObject observer, string name)
	{
		if (!observers.ContainsKey(name))
			observers[name] = new List<GameObject>();
		if (!observers[name].Contains(observer))
			observers[name].Add(observer);
	}

	public void PostNotification(GameObject aSender, string aName)
	{
		if (!observers.ContainsKey(aName))
			return;
		foreach (GameObject observer in observers[aName].ToArray())
			if (observer)
				observer.SendMessage(aName, new Notification(aSender, aName));
	}
}
