/*
 * Draws the move-selection screen, where the player picks one of three moves for each of three
 * rounds and then starts the battle. Each round is a row of three toggles, and its flags (a*, b*,
 * c*) act as a one-of-three choice. The chosen move code ("1", "2" or "3") goes into the shared
 * static playerMoves array. The static strings here (status, cid, names, points and both move
 * arrays) are the state that the XML reader and writer scripts fill in and read back. Pressing the
 * battle button with all three rows chosen loads the sent scene or the accept scene, depending on
 * status.
 */
using UnityEngine;

public class RPSSelectScr : MonoBehaviour {


	public GUITexture selectBackground;
	
	/// <summary>
	/// Gates every button and toggle below, but Update sets it to true every frame whether or not a
	/// touch is present.
	/// </summary>
	public bool tap1 = true;
	
	public GUISkin battlePalGUISkin;
	/// <summary>
	/// While true, the selection rows and battle button are drawn. Only the accept branch of the
	/// battle button clears it, and that branch also sets batleBool to show the loading labels.
	/// </summary>
	public bool izgubi = true;
	public bool batleBool;
	
	//Moves
	public bool a1;
	public bool a2;
	public bool a3;
	public bool b1;
	public bool b2;
	public bool b3;
	public bool c1;
	public bool c2;
	public bool c3;
	
	/// <summary>
	/// A value of "-1" sends the battle button to the RPSChallengeSent scene. Any other value,
	/// including null, sends it to RPSChallengeAccept.
	/// </summary>
	public static string status;
	public static string moeime;
	public static string negovoime;
	public static string cid;
	public static string battlepalchallenger;
	public static string battlepalopponent;
	public static string points;
	public bool platforma;
	/// <summary>
	/// Holds one move code per round at indexes 0 to 2: "1" is drawn with the scissor style, "2"
	/// with paper and "3" with rock. Elements stay null until a toggle or a reader script sets
	/// them.
	/// </summary>
	public static string[] playerMoves = new string[3];
	public static string[] oponentMoves = new string[3];

	void Start () {
		// A 320-pixel side in either direction selects the small-screen label styles. Any other
		// size uses the "challenged11" style.
		if (Screen.width == 320 || Screen.height == 320) {
			Debug.Log("iphone3");
			platforma = true;
		}
		else {
			Debug.Log("iphone4");
			platforma = false;
		}
	

		Screen.orientation= ScreenOrientation.Portrait;
		
		// Stretches the background texture over the whole screen, in pixels.
		selectBackground.pixelInset = new Rect(0,0,Screen.width,Screen.height);
	}

	void Update () {
		if(Input.touchCount > 0)
		{
			// Both branches set tap1 to true, so the touch count never changes the gate.
			tap1 = true;
		}
		else
		{
			tap1 = true;
		}
		
	}

	/// <summary>
	/// Clears all three first-round flags and returns true. The caller assigns that true to the
	/// flag just clicked, which leaves exactly one flag in the row set.
	/// </summary>
	bool setMeOnly1()
	{
		a1 = a2 = a3 = false;
		return true;
	}
	
	bool setMeOnly2()
	{
		b1 = b2 = b3 = false;
		return true;
	}
	
	bool setMeOnly3()
	{
		c1 = c2 = c3 = false;
		return true;
	}
	
	void OnGUI () {
		GUI.skin = battlePalGUISkin;
		
		// The loading labels appear only after the accept branch sets batleBool, and only on the
		// 320-pixel layout.
		if(batleBool)
		{
			if(platforma)
			{
			GUI.Label(new Rect(0,Screen.height/2,Screen.width,Screen.height/16),"LOADING","challenged");
			GUI.Label(new Rect(0,Screen.height/2+Screen.height/10,Screen.width,Screen.height/16),"Please wait!","challenged");
			}
		}
	
	
		if(izgubi)
			{

						
			if(platforma)
			{
			GUI.Label(new Rect(Screen.width/16,Screen.height/13,Screen.width,Screen.height/16),"PLEASE SELECT YOUR SERIES:","textfield");	
				GUI.Label(new Rect(Screen.width/16,Screen.height/6.8f,Screen.width,Screen.height/16),"1st round","round");	
					GUI.Label(new Rect(Screen.width/16,Screen.height/6.5f ,Screen.width,Screen.height/16),"____________________________","round");	
				GUI.Label(new Rect(Screen.width/16,Screen.height/2.85f,Screen.width,Screen.height/16),"2nd round","round");	
					GUI.Label(new Rect(Screen.width/16,Screen.height/2.8f,Screen.width,Screen.height/16),"____________________________","round");	
				GUI.Label(new Rect(Screen.width/16,Screen.height - Screen.height/2.27f,Screen.width,Screen.height/16),"3rd round","round");	
					GUI.Label(new Rect(Screen.width/16,Screen.height - Screen.height/2.3f,Screen.width,Screen.height/16),"____________________________","round");	
			}
			else
			{
			GUI.Label(new Rect(Screen.width/16,Screen.height/13,Screen.width,Screen.height/16),"PLEASE SELECT YOUR SERIES:","challenged11");
				GUI.Label(new Rect(Screen.width/16,Screen.height/6.8f,Screen.width,Screen.height/16),"1st round","challenged11");
					GUI.Label(new Rect(Screen.width/16,Screen.height/6.5f ,Screen.width,Screen.height/16),"___________________________________","challenged11");
				GUI.Label(new Rect(Screen.width/16,Screen.height/2.85f,Screen.width,Screen.height/16),"2nd round","challenged11");	
					GUI.Label(new Rect(Screen.width/16,Screen.height/2.8f,Screen.width,Screen.height/16),"___________________________________","challenged11");	
				GUI.Label(new Rect(Screen.width/16,Screen.height - Screen.height/2.27f,Screen.width,Screen.height/16),"3rd round","challenged11");	
					GUI.Label(new Rect(Screen.width/16,Screen.height - Screen.height/2.3f,Screen.width,Screen.height/16),"___________________________________","challenged11");	
			}
			
	
				// The button is centred: its left edge is width/2 - width/4.8, and its width is
				// width/2.4, which is twice width/4.8. On a 320x480 screen that gives x≈93.3,
				// width≈133.3, y=480-96=384 and height 60.
				if (GUI.Button(new Rect( Screen.width/2 - Screen.width/4.8f, Screen.height - Screen.height/5 , Screen.width/2.4f , Screen.height/8 ) , string.Empty, "battle") && tap1 )
				{		
				// Nothing happens unless every round has a flag set.
				if(a1 || a2 || a3)
				{
				if(b1 || b2 || b3)
				{
				if(c1 || c2 || c3)
				{
						if(status == "-1")
						{
						Application.LoadLevel("RPSChallengeSent");
						}
						else if(status != "-1")
						{
						Application.LoadLevel("RPSChallengeAccept");
						izgubi=false;
						batleBool=true;
						}
				}
				}
				}
				}
			
		
				// GUI.Toggle returns the passed state unless clicked, so a selected toggle keeps
				// returning true and rewrites the same code each frame. When another toggle in the
				// row is clicked, the row ends with the clicked one set, whichever order the two
				// are drawn in. Clicking the already selected toggle returns false, and the flag
				// is assigned only inside the if, so it stays selected.
				if(GUI.Toggle(new Rect(Screen.width/16,Screen.height/6,Screen.width/4,Screen.height/6.89f),a1,string.Empty,"scissor") && tap1 )
				{
					a1 = setMeOnly1();
					playerMoves[0] = "1";
				}
				if(GUI.Toggle(new Rect(Screen.width/2.82f,Screen.height/6,Screen.width/4,Screen.height/6.89f),a2,string.Empty,"paper") && tap1 )
				{
					a2 = setMeOnly1();
					playerMoves[0] = "2";
					
				}
				if(GUI.Toggle(new Rect(Screen.width/1.55f,Screen.height/6,Screen.width/4,Screen.height/6.89f),a3,string.Empty,"rock") && tap1)
				{
					a3 = setMeOnly1();
					playerMoves[0] = "3";
				}
				if(GUI.Toggle(new Rect(Screen.width/16,Screen.height/2.7f,Screen.width/4,Screen.height/6.89f),b1,string.Empty,"scissor") && tap1 )
				{
					b1 = setMeOnly2();
					playerMoves[1] = "1";
				}
				if(GUI.Toggle(new Rect(Screen.width/2.82f,Screen.height/2.7f,Screen.width/4,Screen.height/6.89f),b2,string.Empty,"paper") && tap1 )
				{
					b2 = setMeOnly2();
					playerMoves[1] = "2";
					
				}
				if(GUI.Toggle(new Rect(Screen.width/1.55f,Screen.height/2.7f,Screen.width/4,Screen.height/6.89f),b3,string.Empty,"rock") && tap1 )
				{
					b3 = setMeOnly2();
					playerMoves[1] = "3";
				}
					
					
				if(GUI.Toggle(new Rect(Screen.width/16,Screen.height - Screen.height/2.4f,Screen.width/4,Screen.height/6.89f),c1,string.Empty,"scissor") && tap1 )
				{
					c1 = setMeOnly3();
					playerMoves[2] = "1";
				}	
				if(GUI.Toggle(new Rect(Screen.width/2.82f,Screen.height - Screen.height/2.4f,Screen.width/4,Screen.height/6.89f),c2,string.Empty,"paper") && tap1 )
				{
					c2 = setMeOnly3();
					playerMoves[2] = "2";
					
				}
				if(GUI.Toggle(new Rect(Screen.width/1.55f,Screen.height - Screen.height/2.4f,Screen.width/4,Screen.height/6.89f),c3,string.Empty,"rock") && tap1 )
				{
					c3 = setMeOnly3();
					playerMoves[2] = "3";
				}
			
			}	
			
	}
}
