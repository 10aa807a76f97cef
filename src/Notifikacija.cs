/*
 * Counts Update calls. At the thirtieth, it registers its game object with the default
 * notification center under CloseUnityWindow and posts that name. At the fiftieth, it logs the
 * inspector-set notification directly.
 */
using UnityEngine;

[System.Serializable]
public class Notifikacija : MonoBehaviour {
	public int i=0;
	public Notification aaaaa;
	public void OnBumperCollision(Notification notification)
	{
		Debug.Log("Received notification from: "+notification.name);     
		if(notification.data==null) 
			Debug.Log("And the data object was null!");
		else Debug.Log("And it included a data object: "+notification.data); 
	}
	
	public void Update(){
		i++;
		if(i==30){
			NotificationCenter.DefaultCenter().AddObserver(this.gameObject, "CloseUnityWindow");
			NotificationCenter.DefaultCenter().PostNotification(this.gameObject, "CloseUnityWindow");
		}
		if (i==50) OnBumperCollision(aaaaa); 
	}
}
