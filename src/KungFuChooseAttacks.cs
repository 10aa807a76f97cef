/*
 * Lets the player fill five round slots with attack moves, storing each as a code "1" to "5" in
 * the static PlayerAttacks array, then fades out and loads the KungFuChooseDefenses scene. OnGUI
 * records each pick for the selected round and then advances the selection through runda and
 * narednaRunda, which share the r, o, tekst and i fields. Update runs the fade through svetlo and
 * plays a tap sound. The Next button appears only once all five slots are filled.
 */
using UnityEngine;

public class KungFuChooseAttacks : MonoBehaviour {
	/// <summary>
	/// Indexed by KungFuSelect.chooseCharacter minus one, so it needs at least five entries.
	/// </summary>
	public Texture[] pozadina;
	public GUISkin battlePalGUISkin;
	public Texture pozad;
	public Texture pozSel;
	public AudioClip[] zvuci;
	/// <summary>
	/// Brightness and alpha applied to the GUI and the material; it starts at 0.05, and dropping to
	/// 0 or below triggers the scene change.
	/// </summary>
	public float svetlo;
	public bool osvetluvanje=true;
	/// <summary>
	/// r1 to r5 mark the one selected round slot, o1 to o5 mark slots that already hold a move,
	/// pric asks Update for a tap sound and pricnato starts the fade-out.
	/// </summary>
	public bool tap1=true, pricnato, pric, r1, r2, r3, r4, r5, o1, o2, o3, o4, o5;
	public string tekst5,tekst4,tekst3,tekst2,tekst1,tekst;
	/// <summary>
	/// Static, so the choices outlive this scene's objects after LoadLevel; index i holds the move
	/// code for round i+1.
	/// </summary>
	public static string[] PlayerAttacks = new string[5]; 
	/// <summary>
	/// Set once all five slots are filled and never cleared; it swaps Next1 for the working Next
	/// button.
	/// </summary>
	public bool n1;
	public int i;
	
	/// <summary>
	/// Clears every round flag and returns true, so r3 = setMeOnly() leaves only r3 selected.
	/// </summary>
	bool setMeOnly ()
	{
		r1 = r2 = r3 = r4 = r5 = false;
		return true;
	}
	
	/// <summary>
	/// Sets i from the selected round and, for rounds 2 to 5, marks the slot filled and stores the
	/// move's style name; round 1 is marked in narednaRunda instead.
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
	/// Moves the selection to the round after i; at i == 4 nothing changes, so round 5 stays
	/// selected and later picks overwrite it.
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
		// The cast avoids integer division: a 1920x1080 screen gives an x scale of about 1.78.
		v3.x = (float)Screen.width / Screen.height;
		transform.localScale = v3;
	}
	
	// Update is called once per frame
	
	void Update () {
		
		// Plays zvuci[0] when the first touch ends while pric is set; the selected round's toggle
		// branch sets pric on every OnGUI pass.
		if (Input.touchCount > 0 && pric)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
                   audio.PlayOneShot(zvuci[0]);
        }
        else
        {
            pric = false;
        }
		// Fade-in adds 0.1 per frame, so 0.05 passes 1 after ten frames and stops; fade-out then
		// takes about 21 steps of 0.05.
		if (osvetluvanje && svetlo < 1) svetlo += 0.1f;
		if (svetlo >= 1) osvetluvanje = false;
		if (pricnato && svetlo > 0) svetlo -= 0.05f;
		if (svetlo <= 0) { 
			Application.LoadLevel("KungFuChooseDefenses"); 
		}
        
    }
    
    	void OnGUI () {
		GUI.skin = battlePalGUISkin;
		
		// The GUI and this object's material fade together with svetlo.
		GUI.color = new Color(svetlo,svetlo,svetlo,svetlo );
		renderer.material.color = new Color(svetlo,svetlo,svetlo,svetlo );
		
		GUI.DrawTexture(new Rect(Screen.width/3.55f, Screen.height/1.74f, Screen.width/1.44f, Screen.height/3.69f), pozad);
        

		if (r1) {GUI.DrawTexture(new Rect(Screen.width/3.55f, Screen.height/3.31f, Screen.width/6.89f, Screen.height/3.61f),pozSel);}
		if (r2) {GUI.DrawTexture(new Rect(Screen.width/2.39f, Screen.height/3.31f, Screen.width/6.89f, Screen.height/3.61f),pozSel);}
		if (r3) {GUI.DrawTexture(new Rect(Screen.width/1.79f, Screen.height/3.31f, Screen.width/6.89f, Screen.height/3.61f),pozSel);}
		if (r4) {GUI.DrawTexture(new Rect(Screen.width/1.44f, Screen.height/3.31f, Screen.width/6.89f, Screen.height/3.61f),pozSel);}
		if (r5) {GUI.DrawTexture(new Rect(Screen.width/1.2f, Screen.height/3.31f, Screen.width/6.89f, Screen.height/3.61f),pozSel);}

		// Values other than "1" to "5" leave the material texture unchanged.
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

    
        
		// GUI.Toggle returns the toggle's state, so the selected round's branch runs on every
		// pass, not only on a click; a later toggle in this list wins, and clicking the selected
		// one cannot clear it.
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
		
		// Example from round 1: runda sets i = 0, slot 0 gets "1", and narednaRunda marks slot 1
		// filled with "highPunch" and selects round 2. runda must run before the array write so
		// that i names the current round.
		if ( GUI.Button(new Rect(Screen.width/3.48f, Screen.height/1.71f, Screen.width/7.55f, Screen.height/3.93f), string.Empty, "highPunch")) //1
		{
			tekst = "highPunch";
			runda();
			PlayerAttacks[i]="1";
			narednaRunda();
			pric = true;
		}
		
		if ( GUI.Button(new Rect(Screen.width/2.35f, Screen.height/1.71f, Screen.width/7.55f, Screen.height/3.93f), string.Empty, "midPunch"))// 2
		{
			tekst = "midPunch";
			runda();
			PlayerAttacks[i]="2";
			narednaRunda();
			pric = true;
		}
		
		if ( GUI.Button(new Rect(Screen.width/1.77f, Screen.height/1.71f, Screen.width/7.55f, Screen.height/3.93f), string.Empty, "highKick"))//3
		{
			tekst = "highKick";
			runda();
			PlayerAttacks[i]="3";
			narednaRunda();
			pric = true;
		}
		
		if ( GUI.Button(new Rect(Screen.width/1.43f, Screen.height/1.71f, Screen.width/7.55f, Screen.height/3.93f), string.Empty, "lowKick"))//4
		{
			tekst = "lowKick";
			runda();
			PlayerAttacks[i]="4";
			narednaRunda();
			pric = true;
		}
		
		if ( GUI.Button(new Rect(Screen.width/1.19f, Screen.height/1.71f, Screen.width/7.55f, Screen.height/3.93f), string.Empty, "Swipe"))//5
		{
			tekst = "Swipe";
			runda();
			PlayerAttacks[i]="5";
			narednaRunda();
			pric = true;
		}
		
		// Filled slots are drawn as buttons styled with the chosen move; their clicks are ignored.
		if (o1) {GUI.Button(new Rect(Screen.width/3.48f, Screen.height/3.2f, Screen.width/7.55f, Screen.height/3.93f), string.Empty, tekst1);}
		if (o2) {GUI.Button(new Rect(Screen.width/2.35f, Screen.height/3.2f, Screen.width/7.55f, Screen.height/3.93f), string.Empty, tekst2);}
		if (o3) {GUI.Button(new Rect(Screen.width/1.77f, Screen.height/3.2f, Screen.width/7.55f, Screen.height/3.93f), string.Empty, tekst3);}
		if (o4) {GUI.Button(new Rect(Screen.width/1.43f, Screen.height/3.2f, Screen.width/7.55f, Screen.height/3.93f), string.Empty, tekst4);}
		if (o5) {GUI.Button(new Rect(Screen.width/1.19f, Screen.height/3.2f, Screen.width/7.55f, Screen.height/3.93f), string.Empty, tekst5);}
		if (o1 && o2 && o3 && o4 && o5) n1 = true;



		// Next1 is drawn in place of Next until all slots are filled; its click does nothing.
		if (!n1) GUI.Button(new Rect(Screen.width/1.33f - Screen.width/32f, Screen.height/1.16f, Screen.width/4.44f + Screen.width/32f, Screen.height/10.0f + Screen.height/26.666f),string.Empty, "Next1");

	// Because of &&, the Next button is not drawn until n1 is set; pressing it starts the fade-out
	// and plays zvuci[1].
	if ((n1 && GUI.Button(new Rect(Screen.width/1.33f - Screen.width/32f, Screen.height/1.16f, Screen.width/4.44f + Screen.width/32f, Screen.height/10.0f + Screen.height/26.666f),string.Empty, "Next")) )
	{
		pricnato = true;        
		audio.PlayOneShot(zvuci[1]);
	}
}
	
}
