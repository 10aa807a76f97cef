/*
 * Portrait end screen with two skinned buttons: one reloads RPSSelect, the other quits the
 * application.
 */
using System.Xml.Serialization;
using UnityEngine;

public class RPSBattleAgain : MonoBehaviour
{
	public GUISkin battlePalGUISkin;

	void Start () 
	{
		
		Screen.orientation = ScreenOrientation.Portrait;

	}

	void OnGUI () 
	{
		GUI.skin = battlePalGUISkin;
		// On a 480-wide screen each button is 200 wide, placed at x 35 and x 245, with 10 pixels
		// between them.
		if(GUI.Button(new Rect(Screen.width/2f-Screen.width/2.4f-5 , Screen.height - Screen.height/5f , Screen.width/2.4f, Screen.height/8f), "", "battleAgain"))
		{
			Application.LoadLevel("RPSSelect");
		}
		if(GUI.Button(new Rect(Screen.width/2f+5, Screen.height - Screen.height/5f , Screen.width/2.4f, Screen.height/8f),"","deny"))
		{
			Application.Quit();
		}
	}
}
