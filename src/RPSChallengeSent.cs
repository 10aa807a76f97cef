/*
 * Shows in portrait for one second, then sets NativeMethod.finished and loads battlepalMain.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.Collections;

public class RPSChallengeSent : MonoBehaviour
{	
	void Start () 
	{
		Screen.orientation = ScreenOrientation.Portrait;
		StartCoroutine (pocekaj ());
	}

	public IEnumerator pocekaj()
	{
		yield return new WaitForSeconds(1f);

		NativeMethod.finished = true;

		Application.LoadLevel("battlepalMain");
	}

	void OnGUI () 
	{
	
	}
}
