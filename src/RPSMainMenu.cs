/*
 * Portrait intro that plays zvuci[0] once and stretches the background to the screen. After 3.5
 * seconds it routes by RPSSelectScr.status: "2" or "4" go to RPSChallenger, "-1" or "1" go to
 * RPSSelect.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.Collections;

public class RPSMainMenu : MonoBehaviour {
	public AudioClip[] zvuci;
	public GUISkin battlePalGUISkin;
	public static string cname;
	public static string oname;
	public static string winner;
	public GUITexture MainBackground;
	public GUITexture acceptBtn;
	public GUITexture denyBtn;
	
	public bool tap1 = true;
	
	public bool bulijan = true;
	
	void Start () 
	{
		Screen.orientation = ScreenOrientation.Portrait;
		
		audio.PlayOneShot (zvuci [0]);
		
		MainBackground.pixelInset = new Rect (0.0f, 0.0f, Screen.width, Screen.height);
		
	}
	

	
	void Update () 
	{
		
		if(Input.touchCount > 0)
		{
			tap1 = true;
		}
		else
		{
			tap1 = true;
		}
		
	}
	void OnGUI () 
	{
		GUI.skin = battlePalGUISkin;
		
		// A new coroutine starts on every OnGUI call; if the status is outside those four values,
		// none of them loads a scene and the menu stays.
		StartCoroutine (DelayLost ());
	}
	
	public IEnumerator DelayLost()
	{
		yield return new WaitForSeconds(3.5f);
		
			if (RPSSelectScr.status == "2"||RPSSelectScr.status == "4") 
		{
				Application.LoadLevel ("RPSChallenger");
		}
			if (RPSSelectScr.status == "-1"||RPSSelectScr.status == "1") 
		{
				Application.LoadLevel ("RPSSelect");
		}
			
	}
}
