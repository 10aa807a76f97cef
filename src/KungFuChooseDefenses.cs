/*
 * Lets the player fill five round slots with block moves, storing each as a code "1" to "5" in the
 * static PlayerDefenses array, then fades out and loads a scene chosen by KungFuSplash.status.
 * Picks go to the selected round, and runda and narednaRunda share the r, o, tekst and i fields to
 * record the pick and advance the selection. Update runs the fade through svetlo and plays a tap
 * sound, while the Next button, which starts the fade-out, appears only after all five slots are
 * filled.
 */
using UnityEngine;

public class KungFuChooseDefenses : MonoBehaviour {
	/// <summary>
	/// Chosen by KungFuSelect.chooseCharacter "1" to "5", so it needs at least five entries.
	/// </summary>
	public Texture[] pozadina;
	public GUISkin battlePalGUISkin;
	public Texture pozad;
	public Texture pozSel;
	public AudioClip[] zvuci;
	/// <summary>
	/// Fade level used for both colour and alpha; starts at 0.05 and the scene changes once it
	/// falls to 0 or below.
	/// </summary>
	public float svetlo;
	public bool osvetluvanje=true;
	/// <summary>
	/// r1 to r5 hold the single selected round, o1 to o5 the rounds already given a block, pric a
	/// pending tap sound, pricnato the fade-out request.
	/// </summary>
	public bool tap1=true, pricnato, pric, r1, r2, r3, r4, r5, o1, o2, o3, o4, o5;
	public string tekst5,tekst4,tekst3,tekst2,tekst1,tekst;
	/// <summary>
	/// Static, so the picks stay readable after the scene changes; round i+1's block code sits at
	/// index i.
	/// </summary>
	public static string[] PlayerDefenses = new string[5]; 
	/// <summary>
	/// Becomes true when every slot is filled and stays true, enabling the Next button.
	/// </summary>
	public bool n1;
	public int i;
	
	/// <summary>
	/// Turns off every round flag and returns true, so assigning its result to one flag selects
	/// that round alone.
	/// </summary>
	bool setMeOnly ()
	{
		r1 = r2 = r3 = r4 = r5 = false;
		return true;
	}
	
	/// <summary>
	/// Reads the selected round into i; rounds 2 to 5 are marked filled here with the current style
	/// name, while round 1 is marked by narednaRunda.
	/// </summary>
	void runda()
	{
		if (r1) i = 0;
		if (r2) {i = 1; o2 = true; tekst2 = tekst;}
		if (r3) {i = 2; o3 = true; tekst3 = tekst;}
		if (r4) {i = 3; o4 = true; tekst4 = tekst;}
		if (r5) {i = 4; o5 = true; tekst5 = tekst;}
	}
	
	/// <summary>
	/// Selects the round after i; with i == 4 the selection stays on round 5, so further picks
	/// replace that slot.
	/// </summary>
	void narednaRunda()
	{
		if (i == 0) { r2 = setMeOnly(); o1 = true; tekst1 = tekst;}
		if (i == 1) r3 = setMeOnly();
		if (i == 2) r4 = setMeOnly();
		if (i == 3) r5 = setMeOnly();
	}
	
	void Start () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		
		r1 = true;
		svetlo = 0.05f;
		
		Vector3 v3 = transform.localScale;
		// Casting first keeps the fraction: 1280x720 gives an x scale of about 1.78.
		v3.x = (float)Screen.width / Screen.height;
		transform.localScale = v3;
	}
	
	// Update is called once per frame
	
	void Update () {
		
		// Plays zvuci[0] when the first touch ends while pric is set; pric is set again on each
		// OnGUI pass by the selected toggle's branch.
		if (Input.touchCount > 0 && pric)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
                   audio.PlayOneShot(zvuci[0]);
        }
        else
        {
            pric = false;
        }
		// Rising 0.1 per frame from 0.05 passes 1 after ten frames and ends the fade-in; falling
		// 0.05 per frame then needs about 21 frames.
		if (osvetluvanje && svetlo < 1) svetlo += 0.1f;
		if (svetlo >= 1) osvetluvanje = false;
		if (pricnato && svetlo > 0) svetlo -= 0.05f;
		// Once faded out, status "1" loads KungFuAccept and "-1" loads KungFuChallengeSent; any
		// other value loads nothing, the screen stays faded and this check repeats each frame.
		if (svetlo <= 0) 
		{ 
			if (KungFuSplash.status == "1")
				Application.LoadLevel("KungFuAccept");
            
            if (KungFuSplash.status == "-1")
                Application.LoadLevel("KungFuChallengeSent");
		}
        
    }
    
    	void OnGUI () {
		GUI.skin = battlePalGUISkin;
		
		// The GUI and this object's material share the fade.
		GUI.color = new Color(svetlo,svetlo,svetlo,svetlo );
		renderer.material.color = new Color(svetlo,svetlo,svetlo,svetlo );
		
		GUI.DrawTexture(new Rect(Screen.width/3.55f, Screen.height/1.74f, Screen.width/1.44f, Screen.height/3.69f), pozad);
        
		
		if (r1) {GUI.DrawTexture(new Rect(Screen.width/3.55f, Screen.height/3.31f, Screen.width/6.89f, Screen.height/3.61f),pozSel);}
		if (r2) {GUI.DrawTexture(new Rect(Screen.width/2.39f, Screen.height/3.31f, Screen.width/6.89f, Screen.height/3.61f),pozSel);}
		if (r3) {GUI.DrawTexture(new Rect(Screen.width/1.79f, Screen.height/3.31f, Screen.width/6.89f, Screen.height/3.61f),pozSel);}
		if (r4) {GUI.DrawTexture(new Rect(Screen.width/1.44f, Screen.height/3.31f, Screen.width/6.89f, Screen.height/3.61f),pozSel);}
		if (r5) {GUI.DrawTexture(new Rect(Screen.width/1.2f, Screen.height/3.31f, Screen.width/6.89f, Screen.height/3.61f),pozSel);}
		
		// Any other chooseCharacter value keeps the current texture.
		if (KungFuSelect.chooseCharacter == "1")
		   renderer.material.SetTexture("_MainTex",pozadina[0]);

		if (KungFuSelect.chooseCharacter == "2")
		   renderer.material.SetTexture("_MainTex",pozadina[1]);

		if (KungFuSelect.chooseCharacter == "3")
		   renderer.material.SetTexture("_MainTex",pozadina[2]);

		if (KungFuSelect.chooseCharacter == "4")
		   renderer.material.SetTexture("_MainTex",pozadina[3]);

		if (KungFuSelect.chooseCharacter == "5")
		   renderer.material.SetTexture("_MainTex",pozadina[4]);
        
		// The selected toggle returns true on every pass, so its branch keeps reasserting that
		// selection; a clicked toggle later in the list overrides earlier ones, and clicking the
		// selected one leaves it on.
		if ( GUI.Toggle(new Rect(Screen.width/3.48f, Screen.height/3.2f, Screen.width/7.55f, Screen.height/3.93f), r1, string.Empty, "round1") )  
       	{r1 = setMeOnly(); pric = true;}
		
		if ( GUI.Toggle(new Rect(Screen.width/2.35f, Screen.height/3.2f, Screen.width/7.55f, Screen.height/3.93f), r2, string.Empty, "round2") )   
       	{r2 = setMeOnly(); pric = true;}
		
		if ( GUI.Toggle(new Rect(Screen.width/1.77f, Screen.height/3.2f, Screen.width/7.55f, Screen.height/3.93f), r3, string.Empty, "round3") )  
        {r3 = setMeOnly(); pric = true;}
		
		if ( GUI.Toggle(new Rect(Screen.width/1.43f, Screen.height/3.2f, Screen.width/7.55f, Screen.height/3.93f), r4, string.Empty, "round4") )  
        {r4 = setMeOnly(); pric = true;}
		
		if ( GUI.Toggle(new Rect(Screen.width/1.19f, Screen.height/3.2f, Screen.width/7.55f, Screen.height/3.93f), r5, string.Empty, "round5") )  
        {r5 = setMeOnly(); pric = true;}
		
		
		
		// Example with round 3 selected: runda sets i = 2 and marks slot 3 filled with
		// "highPblock", index 2 gets "1", and narednaRunda selects round 4. The array write needs
		// runda first so that i is current.
		if ( GUI.Button(new Rect(Screen.width/3.48f, Screen.height/1.71f, Screen.width/7.55f, Screen.height/3.93f), string.Empty, "highPblock")) //1
		{
			tekst = "highPblock";
			runda();
			PlayerDefenses[i]="1";
			narednaRunda();
			pric = true;
		}
		
		if ( GUI.Button(new Rect(Screen.width/2.35f, Screen.height/1.71f, Screen.width/7.55f, Screen.height/3.93f), string.Empty, "midblock"))// 2
		{
			tekst = "midblock";
			runda();
			PlayerDefenses[i]="2";
			narednaRunda();
			pric = true;
		}
		
		if ( GUI.Button(new Rect(Screen.width/1.77f, Screen.height/1.71f, Screen.width/7.55f, Screen.height/3.93f), string.Empty, "highKblock"))//3
		{
			tekst = "highKblock";
			runda();
			PlayerDefenses[i]="3";
			narednaRunda();
			pric = true;
		}
		
		if ( GUI.Button(new Rect(Screen.width/1.43f, Screen.height/1.71f, Screen.width/7.55f, Screen.height/3.93f), string.Empty, "lowblock"))//4
		{
			tekst = "lowblock";
			runda();
			PlayerDefenses[i]="4";
			narednaRunda();
			pric = true;
		}
		
		if ( GUI.Button(new Rect(Screen.width/1.19f, Screen.height/1.71f, Screen.width/7.55f, Screen.height/3.93f), string.Empty, "swipeblock"))//5
		{
			tekst = "swipeblock";
			runda();
			PlayerDefenses[i]="5";
			narednaRunda();
			pric = true;
		}
		
		// Shows each filled slot as a button in the chosen block's style; the returned click is
		// not used.
		if (o1) {GUI.Button(new Rect(Screen.width/3.48f, Screen.height/3.2f, Screen.width/7.55f, Screen.height/3.93f), string.Empty, tekst1);}
		if (o2) {GUI.Button(new Rect(Screen.width/2.35f, Screen.height/3.2f, Screen.width/7.55f, Screen.height/3.93f), string.Empty, tekst2);}
		if (o3) {GUI.Button(new Rect(Screen.width/1.77f, Screen.height/3.2f, Screen.width/7.55f, Screen.height/3.93f), string.Empty, tekst3);}
		if (o4) {GUI.Button(new Rect(Screen.width/1.43f, Screen.height/3.2f, Screen.width/7.55f, Screen.height/3.93f), string.Empty, tekst4);}
		if (o5) {GUI.Button(new Rect(Screen.width/1.19f, Screen.height/3.2f, Screen.width/7.55f, Screen.height/3.93f), string.Empty, tekst5);}
		if (o1 && o2 && o3 && o4 && o5) n1 = true;

		// Stands in for Next until n1 is set; clicking it has no effect.
		if (!n1) GUI.Button(new Rect(Screen.width/1.33f - Screen.width/32f, Screen.height/1.16f, Screen.width/4.44f + Screen.width/32f, Screen.height/10.0f + Screen.height/26.666f),string.Empty, "Next1");

		// The && keeps the Next button hidden until n1; a press sets pricnato to begin the
		// fade-out and plays zvuci[1].
		if ((n1 && GUI.Button(new Rect(Screen.width/1.33f - Screen.width/32f, Screen.height/1.16f, Screen.width/4.44f + Screen.width/32f, Screen.height/10.0f + Screen.height/26.666f),string.Empty, "Next")) )
		{
			pricnato = true;      
			audio.PlayOneShot(zvuci[1]);
		}
	}
}
