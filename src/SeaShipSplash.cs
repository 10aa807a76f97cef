/*
 * Shows a full-screen background, resets the static brojacNaSceni counter to zero, and after 3.5
 * seconds loads SeaShipInGameScene when status is "-1" or "1", otherwise SeaShipCanonFire.
 */
using UnityEngine;
using System.Collections;

public class SeaShipSplash : MonoBehaviour {

	public static string status;
	public static string player;
	public static string nbr;
	public static int broj;

	public Texture MainBackground;	
	public static int brojacNaSceni;
	
	void Start () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		brojacNaSceni = 0; 
		StartCoroutine(DelayLost());
	}

	void OnGUI() {
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), MainBackground);
	}
	
	public IEnumerator DelayLost() {
		yield return new WaitForSeconds(3.5f);
		// A null status also takes the else branch.
		if (status == "-1" || status == "1"){ Application.LoadLevel("SeaShipInGameScene");	}
				else { Application.LoadLevel("SeaShipCanonFire");}
	}
}
