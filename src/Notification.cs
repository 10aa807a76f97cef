/*
 * Bundles a sender object, a name and optional string data into one serializable message.
 */
using UnityEngine;
using System;

[Serializable]
public class Notification 
{	
	public Notification( GameObject aSender, string aName )
	{
		sender = aSender;
		name = aName;
		data = null;
	}
	
	public Notification( GameObject aSender, string aName, object aData )
	{
		sender = aSender;
		name = aName;
		// A non-string data object throws here, while null stays null.
		data = (string) aData;
	}
	
	public GameObject sender;
	public string name;
	public string data;
}
