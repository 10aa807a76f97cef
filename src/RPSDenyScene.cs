/*
 * Portrait drop-out screen. It shows a full-screen background and fixed text labels in the
 * BattlePal skin, and five seconds later returns to battlepalMain with NativeMethod.finished set.
 */
using UnityEngine;
using System.Collections;

public class RPSDenyScene : MonoBehaviour {

	public GUISkin battlePalGUISkin;

	public GUITexture MainBackground;
	public GUITexture acceptBtn;
	public GUITexture denyBtn;
	
	public bool tap1 = true;
	
	void Start () 
	{
		Screen.orientation = ScreenOrientation.Portrait;
		
		// pixelInset is in screen pixels, so a rect from the origin to the screen size makes the
		// background cover the whole display.
		MainBackground.pixelInset = new Rect (0.0f, 0.0f, Screen.width, Screen.height);
	}

	public IEnumerator pocekaj()
	{
		yield return new WaitForSeconds(5f);
		
		NativeMethod.finished = true;
		
		Application.LoadLevel("battlepalMain");
	}
	
	void Update () 
	{
		
		// tap1 is true exactly while at least one touch is active this frame.
		if(Input.touchCount > 0)
		{
			tap1 = true;
		}
		else
		{
			tap1 = false;
		}
		
	}
	void OnGUI () 
	{
		GUI.skin = battlePalGUISkin;
		GUI.Label(new Rect(Screen.width/48f, Screen.height/80f, Screen.width/2f, Screen.height/16f),"Player", "round");
		// Rects that start at 0 and span width minus width/48 leave a right margin equal to the
		// left labels' inset of width/48.
		GUI.Label(new Rect(0, Screen.height/80f, Screen.width-Screen.width/48f, Screen.height/16f),"Score: 450 points", "score");
		GUI.Label(new Rect(Screen.width/48f, Screen.height - Screen.height/16f, Screen.width/2f, Screen.height/16f),"More Games", "round");
		GUI.Label(new Rect(0, Screen.height - Screen.height/16f, Screen.width-Screen.width/48f, Screen.height/16f),"My BattlePals", "score");
		GUI.Label(new Rect(0, Screen.height/4f, Screen.width, Screen.height/16f),"You chicken!", "challenged");
		GUI.Label(new Rect(0, Screen.height/3f, Screen.width, Screen.height/16f),"Well, your drop-out has", "challenged");
		GUI.Label(new Rect(0, Screen.height/2.4f, Screen.width, Screen.height/16f),"been sent to Opponent", "challenged");
		GUI.Label(new Rect(0, Screen.height - Screen.height/2.2f, Screen.width, Screen.height/16f),"Do you want to save up some", "challenged-small");
		GUI.Label(new Rect(0, Screen.height - Screen.height/2.4f, Screen.width, Screen.height/16f),"guts and take it on later?", "challenged-small");
		
		
		// OnGUI runs at least once per frame, so a new coroutine starts on each call. The earliest
		// finishes after five seconds, and the level load destroys this object and the remaining
		// coroutines with it.
		StartCoroutine(pocekaj());
	}
}
