/*
 * Carries a sender, a name and an optional payload; the two-argument constructor leaves data null.
 */
using UnityEngine;

public class Notification {
	public System.Object sender = null ;
	public string name = null;
	public System.Object data = null;
	
	public Notification(System.Object aSender, string aName)
	{
		sender = aSender;
		name = aName;
		data = null;
	}
	public Notification(System.Object aSender, string aName, System.Object aData)
	{
		sender = aSender;
		name = aName;
		data = aData;
	}
}
