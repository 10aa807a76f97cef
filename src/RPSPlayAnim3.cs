/*
 * Plays back the third round of a three-round rock-paper-scissors match and then shows the match
 * result. Start copies the round flags and the win, loss and draw tallies from the static fields
 * of RPSPlayAnim and RPSPlayAnim2. It judges the third pair of moves from RPSSelectScr with
 * odluka, then preloads the sprite animations it needs, each offset along z and stopped. Update
 * advances the static frame counter broj and fires each animation step, sound and result-bar
 * update at a fixed count, while OnGUI draws the round indicators, the names and a banner chosen
 * by the same counter. At count 400 Krajot clears the shared state and loads the main scene.
 */
using UnityEngine;

public class RPSPlayAnim3 : MonoBehaviour
{
	/// <summary>
	/// Update indexes this array from 0 to 4, so it needs at least five clips. Index 4 serves both
	/// equal-move rounds and the non-winning ending.
	/// </summary>
	public AudioClip[] zvuci;
	public GUISkin battlePalGUISkin;
	
	/// <summary>
	/// True when the player has won the match. Start sets it from the tallies to choose between the
	/// win and loose animations, and OnGUI sets it again while it shows the win banner.
	/// </summary>
	public bool izb = false;
	/// <summary>
	/// Frame counter for the whole timeline. Update raises it once per frame up to 400, and OnGUI
	/// picks its banners from it. Because it is static, Start resets it to 0.
	/// </summary>
	public static int broj = 0;
	/// <summary>
	/// Match tallies. Start seeds them from RPSPlayAnim2, and odluka raises one of them for round
	/// three.
	/// </summary>
	public static int pobedi = 0;
	public static int izgubi = 0;
	public int nereseno = 0;
	
    /// <summary>
    /// Resource name of the round animation, set by odluka. Update also compares it against fixed
    /// names to choose the hit sound.
    /// </summary>
    public string objektot;

    public string objektotwin;
    /// <summary>
    /// Resource name of the win animation, loaded only when izb is true.
    /// </summary>
    public string winobjekt;
    public Object nova;
   
    public Object nova1;
	public Object race;
	public Object nova2;
	public Object kraj;
	public Object krajloose;
	
	public Object nova4;
	public Object nova4loose;

	/// <summary>
	/// Controllers found on the instantiated prefabs. The Load methods fill them, and the Pusti
	/// methods move and play them.
	/// </summary>
	public MovieClipBehaviour animaRace;
	public MovieClipBehaviour animacija;
	public MovieClipBehaviour animaRacewin;
	public MovieClipBehaviour animaRaceloose;

    public Texture prvaRunda;
	public Texture prvaRundaWin;
	
	/// <summary>
	/// Round indicator flags. Flags without the O prefix drive the player's three slots on the
	/// left, and flags with it drive the opponent's three slots on the right. Start copies the
	/// first two rounds from the earlier round classes.
	/// </summary>
	public static bool prvaBool = false;
    public static bool vtoraBool = false;
    public static bool tretaBool = false;
    public static bool OprvaBool = false;
    public static bool OvtoraBool = false;
    public static bool OtretaBool = false;
	
	/// <summary>
	/// odluka sets these to 3 when the player wins or loses this round, and pobedaBar reads them to
	/// fill the third indicator slots.
	/// </summary>
	public int pobedirunda=0;
	public int izgubirunda = 0;
	
	public Texture win;
    public Texture lose;
    public Texture draw;
	public Texture round3;
	public Texture waitround3;
	public Texture prvaRundaLose;
	
	/// <summary>
	/// Third-slot lose flags, set by pobedaBar when a side did not win round three.
	/// </summary>
	public static bool tretaBool1 = false;
    public static bool OtretaBool1 = false;
		   // Use this for initialization
		   void Start () {
		   Screen.orientation = ScreenOrientation.Portrait;
					   
					   // These are cleared because static values survive the scene load from the
					   // previous round.
					   tretaBool1=false;
					   OtretaBool1=false;
		   		
		   pobedirunda=0;
		   izgubirunda = 0;
		   prvaBool = RPSPlayAnim.prvaBool;
            OprvaBool = RPSPlayAnim.OprvaBool;
            vtoraBool = RPSPlayAnim2.vtoraBool;
            OvtoraBool = RPSPlayAnim2.OvtoraBool;
			pobedi = RPSPlayAnim2.pobedi;
			izgubi = RPSPlayAnim2.izgubi;
			nereseno = RPSPlayAnim2.nereseno;
			broj = 0;
			
					    // Index 2 holds the third round's move pair. This call must run before the
					    // izb test and before LoadAnim, which needs objektot.
					    odluka (2); 
		
		// && binds tighter than ||, so this means two wins, or one win with two draws. For
		// example, win, draw, draw gives pobedi 1 and nereseno 2, so izb becomes true.
		if (pobedi>=2 || pobedi>=1 &&nereseno>=2)
		izb=true;
             
                // Each load instantiates a prefab, moves it +10 along its local z axis and stops
                // it, so nothing plays until Update reaches the matching count.
                LoadRace();
                LoadAnim();
        
				// Only one ending is loaded, and a drawn match falls to the loose branch.
				if(izb)
				LoadWin();
				else 
				LoadLoose();		   
}

/// <summary>
/// Fills the third indicator slot of each side. A won round sets the win flag and anything else
/// sets the lose flag, so a drawn round shows the lose texture on both sides.
/// </summary>
void pobedaBar()
{
	if(pobedirunda==3)
				tretaBool = true;
			else
			tretaBool1 = true;
			
			if(izgubirunda==3)
				OtretaBool = true;
			else
			OtretaBool1 = true;
}

	void LoadRace()
    {	
		race = Instantiate(Resources.Load("KlackanjeAnimSprite"));
                MovieClipBehaviour movieController = ((GameObject)race).GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
				// The Pusti methods later undo this offset with -10.
				movieController.transform.Translate(0,0,10);
                movieController.movieClip.stop();
                animaRace = movieController;
    }
	
    void LoadAnim()
    {	
                nova = Instantiate(Resources.Load(objektot));
                MovieClipBehaviour movieController = ((GameObject)nova).GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
				movieController.transform.Translate(0,0,10);
                movieController.movieClip.stop();
                animacija = movieController;
    }
	
	void LoadWin()
    {	
                kraj = Instantiate(Resources.Load(winobjekt));
                MovieClipBehaviour movieController = ((GameObject)kraj).GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
				movieController.transform.Translate(0,0,10);
                movieController.movieClip.stop();
                animaRacewin = movieController;
    }
	
	void LoadLoose()
    {	
                krajloose = Instantiate(Resources.Load("looseanim"));
                MovieClipBehaviour movieController = ((GameObject)krajloose).GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
				movieController.transform.Translate(0,0,10);
                movieController.movieClip.stop();
                animaRaceloose = movieController;
    }
	
	/// <summary>
	/// Returns the race animation to its starting depth and plays it. Update calls play once more
	/// right after this.
	/// </summary>
	void PustiRace()
    {
		
		animaRace.transform.Translate(0,0,-10);
		animaRace.movieClip.play();
		
        nova2 = animaRace;
    }
	
	    /// <summary>
	    /// Brings the round animation forward but keeps it stopped. Update starts it at count 130.
	    /// </summary>
	    void PustiAnima()
    {
		
		animacija.transform.Translate(0,0,-10);
		animacija.movieClip.stop();
		
        nova1 = animacija;
    }
	
	 void PustiWin()
    {
		 
		animaRacewin.transform.Translate(0,0,-10);
		animaRacewin.movieClip.play();
		
        nova4 = animaRacewin;
    }
	
	void PustiLoose()
    {
		animaRaceloose.transform.Translate(0,0,-10);
		animaRaceloose.movieClip.play();
		
        nova4loose = animaRaceloose;
    }

/// <summary>
/// Judges one round by comparing the player's and the opponent's move codes "1", "2" and "3" at
/// index i. Each of the nine pairs sets the round animation name and the ending name and raises
/// exactly one tally. Player wins are 1 over 2, 2 over 3 and 3 over 1, the reversed pairs are
/// losses, and equal codes are draws. Any other code matches no branch and changes nothing.
/// </summary>
void odluka(int i)
{
 if (RPSSelectScr.playerMoves[i] == "1" && RPSSelectScr.oponentMoves[i] == "1")
{
objektot="SS";
winobjekt="SvsPwAnimSprite";
nereseno++;
}
if (RPSSelectScr.playerMoves[i] == "1" && RPSSelectScr.oponentMoves[i] == "2")
{
objektot="SvsPAnimSprite";
winobjekt="SvsPwAnimSprite";
pobedi++;
pobedirunda =3;
}

if (RPSSelectScr.playerMoves[i] == "1" && RPSSelectScr.oponentMoves[i] == "3")
{
objektot="SvsRAnimSprite";
winobjekt="RvsSwAnimSprite";
izgubi++;
izgubirunda=3;
}

if (RPSSelectScr.playerMoves[i] == "2" && RPSSelectScr.oponentMoves[i] == "1")
{
objektot="PvsSAnimsprite";
winobjekt="PvsSwAnimSprite";
izgubi++;
izgubirunda=3;
}

if(RPSSelectScr.playerMoves[i] == "2" && RPSSelectScr.oponentMoves[i] == "2")
{
objektot="PP";
winobjekt="PvsRwAnimSprite";
nereseno++;
}

if(RPSSelectScr.playerMoves[i] == "2" && RPSSelectScr.oponentMoves[i] == "3")
{
objektot="PvsRAnimSprite";
winobjekt="PvsRwAnimSprite";
pobedi++;
pobedirunda =3;
}

if(RPSSelectScr.playerMoves[i] == "3" && RPSSelectScr.oponentMoves[i] == "1")
{
objektot="RvsSAnimSprite";
winobjekt="RvsSwAnimSprite";
pobedi++;
pobedirunda=3;
}

if(RPSSelectScr.playerMoves[i] == "3" && RPSSelectScr.oponentMoves[i] == "2")
{
objektot="RvsPAnimSprite";
winobjekt="RvsPwAnimSprite";
izgubi++;
izgubirunda=3;

}

if(RPSSelectScr.playerMoves[i] == "3" && RPSSelectScr.oponentMoves[i] == "3")
{
objektot="RR";
winobjekt="RvsSwAnimSprite";
nereseno++;
}


}

/// <summary>
/// Runs on every GUI event, so everything drawn depends only on the current flags and broj.
/// </summary>
void OnGUI()
{
GUI.skin = battlePalGUISkin;
if(izb && broj > 190 && broj < 398)
            {
            }
            // Each slot shows the win texture if its flag is set, otherwise the lose texture if
            // the flag with suffix 1 is set, and otherwise the neutral texture. For rounds one and
            // two, the suffix-1 flags are read live from RPSPlayAnim and RPSPlayAnim2.
            if (prvaBool)
            {
                    GUI.DrawTexture(new Rect(Screen.width / 32f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRundaWin);
            }
			else if (RPSPlayAnim.prvaBool1)
            {
                    GUI.DrawTexture(new Rect(Screen.width / 32f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRundaLose);
            }
            else
            {
                    GUI.DrawTexture(new Rect(Screen.width / 32f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRunda);
            }

            if (vtoraBool)
            {
                    GUI.DrawTexture(new Rect(Screen.width / 6.4f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRundaWin);
            }
			else if (RPSPlayAnim2.vtoraBool1)
            {
                    GUI.DrawTexture(new Rect(Screen.width / 6.4f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRundaLose);
            }
            else
            {
                GUI.DrawTexture(new Rect(Screen.width / 6.4f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRunda);
            }

            // The third slots stay neutral until pobedaBar runs at count 190.
            if (tretaBool)
            {
                    GUI.DrawTexture(new Rect(Screen.width / 3.55f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRundaWin);
            }
			else if (tretaBool1)
            {
                    GUI.DrawTexture(new Rect(Screen.width / 3.55f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRundaLose);
            }
            else
            {
                    GUI.DrawTexture(new Rect(Screen.width / 3.55f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRunda);
            }

            if (OprvaBool)
            {
                GUI.DrawTexture(new Rect(Screen.width / 1.68f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRundaWin);
            }
			else if (RPSPlayAnim.OprvaBool1)
            {
                GUI.DrawTexture(new Rect(Screen.width / 1.68f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRundaLose);
            }
            else
            {
                GUI.DrawTexture(new Rect(Screen.width / 1.68f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRunda);
            }

            if (OvtoraBool)
            {
                GUI.DrawTexture(new Rect(Screen.width / 1.39f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRundaWin);
            }
			else if (RPSPlayAnim2.OvtoraBool1)
            {
                GUI.DrawTexture(new Rect(Screen.width / 1.39f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRundaLose);
            }
            else
            {
                GUI.DrawTexture(new Rect(Screen.width / 1.39f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRunda);
            }

            if (OtretaBool)
            {
                GUI.DrawTexture(new Rect(Screen.width / 1.185f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRundaWin);
            } else if (OtretaBool1)
            {
                GUI.DrawTexture(new Rect(Screen.width / 1.185f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRundaLose);
            }

            else
            {
                GUI.DrawTexture(new Rect(Screen.width / 1.185f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRunda);
            }




            GUI.skin = battlePalGUISkin;

            
				// Draws the player and opponent names from the selection screen with the skin
				// styles "challenged1dd" and "score".
				GUI.Label(new Rect(Screen.width / 18f,Screen.height - Screen.height/4f, Screen.width/2f , Screen.height/16f), RPSSelectScr.moeime, "challenged1dd");
			GUI.Label(new Rect(-Screen.width/32f,Screen.height - Screen.height/4f, Screen.width-Screen.width/48f , Screen.height/16f), RPSSelectScr.negovoime, "score");
   
		
		// Banner timeline: counts 0 to 60 show the waiting texture, 61 to 180 the round-three
		// texture, and 181 to 399 the result.
		if(broj >= 0 && broj <= 60)
		{
		GUI.Label(new Rect(Screen.width / 2f - Screen.width / 3.2f,Screen.height / 10f, Screen.width/1.7f , Screen.height/4f), waitround3);
		}
		
		if(broj >= 61 && broj <= 180)
		{
		GUI.Label(new Rect(Screen.width / 2f - Screen.width / 4f,Screen.height / 10f, Screen.width/2f , Screen.height/16f), round3);
		}
		
		if(broj >= 181 && broj < 400)
		{
		// When the three tallies sum to three, exactly one of the win, lose and draw tests holds.
		// For example, one win, one loss and one draw pass only the draw test.
		if (pobedi>=2 || pobedi>=1 &&nereseno>=2)
            {
                    GUI.DrawTexture(new Rect(Screen.width / 2f - Screen.width / 3f, Screen.height / 10f, Screen.width / 1.5f, Screen.height / 16f), win);
					izb=true;
            }
            if(izgubi>=2 || izgubi>=1 &&nereseno>=2)
            {
				// When either screen dimension is 320 pixels, the banner is drawn without the
				// 50-pixel offset.
				if (Screen.width == 320 || Screen.height == 320)
				{
					GUI.Label(new Rect(Screen.width / 2f - Screen.width / 3f, Screen.height / 10f, Screen.width / 1.5f, Screen.height / 16f), lose);
				}
				else
					GUI.Label(new Rect(50 + Screen.width / 2f - Screen.width / 3f, Screen.height / 10f, Screen.width / 1.5f, Screen.height / 16f), lose);
		}
		// Covers both a one-one-one split and three draws.
		if (nereseno>=1 &&pobedi==izgubi)
		{
			if (Screen.width == 320 || Screen.height == 320)
            {
                GUI.Label(new Rect(Screen.width / 2f - Screen.width / 4f, Screen.height / 10f, Screen.width / 2f, Screen.height / 16f), draw);
            }
			else
				GUI.Label(new Rect(50 + Screen.width / 2f - Screen.width / 4f, Screen.height / 10f, Screen.width / 2f, Screen.height / 16f), draw);
		}
		}
		
}

/// <summary>
/// Ends the match by clearing the statics of all three round classes, the names and moves held by
/// RPSMainMenu and RPSSelectScr, and the suffix-1 indicator flags, so the next match starts from
/// zero. This must happen before the scene change, because static fields outlive it.
/// </summary>
void Krajot()
{
	RPSPlayAnim.prvaBool = false;
	RPSPlayAnim.vtoraBool = false;
	RPSPlayAnim.tretaBool = false;
	RPSPlayAnim.OprvaBool = false;
	RPSPlayAnim.OvtoraBool = false;
	RPSPlayAnim.OtretaBool= false;
	
	RPSPlayAnim.broj = 0;
	RPSPlayAnim.pobedi = 0;
	RPSPlayAnim.izgubi = 0;
	RPSPlayAnim.nereseno = 0;
	
	RPSPlayAnim2.prvaBool = false;
    RPSPlayAnim2.vtoraBool = false;
    RPSPlayAnim2.tretaBool = false;
    RPSPlayAnim2.OprvaBool = false;
    RPSPlayAnim2.OvtoraBool = false;
    RPSPlayAnim2.OtretaBool = false;
    RPSPlayAnim2.broj = 0;
	RPSPlayAnim2.pobedi = 0;
	RPSPlayAnim2.izgubi = 0;
	RPSPlayAnim2.nereseno = 0;
	
	prvaBool = false;
    vtoraBool = false;
    tretaBool = false;
    OprvaBool = false;
    OvtoraBool = false;
    OtretaBool = false;
	pobedi = 0;
	izgubi = 0;
	
	RPSMainMenu.cname = string.Empty;
	RPSMainMenu.oname = string.Empty;
	RPSMainMenu.winner = string.Empty;
	
	RPSSelectScr.playerMoves[0] = string.Empty;
	RPSSelectScr.playerMoves[1] = string.Empty;
	RPSSelectScr.playerMoves[2] = string.Empty;
	
	RPSSelectScr.oponentMoves[0] = string.Empty;
	RPSSelectScr.oponentMoves[1] = string.Empty;
	RPSSelectScr.oponentMoves[2] = string.Empty;
	
	RPSSelectScr.status = string.Empty;
	RPSSelectScr.moeime = string.Empty;
    RPSSelectScr.negovoime = string.Empty;
	RPSSelectScr.cid = string.Empty;
	
	RPSSelectScr.battlepalchallenger = string.Empty;
	RPSSelectScr.battlepalopponent = string.Empty;
	RPSSelectScr.points = string.Empty;
         
	tretaBool1 = false;
	OtretaBool1 = false;
				
					
	RPSPlayAnim2.vtoraBool1 = false;
	RPSPlayAnim2.OvtoraBool1 = false;				

	RPSPlayAnim.prvaBool1 = false;
	RPSPlayAnim.OprvaBool1 = false;
					
    
	NativeMethod.finished = true;
	
		Application.LoadLevel("battlepalMain");
	
	
}
	/// <summary>
	/// Steps through the timeline by frame count. At 60 the race animation starts, at 100 the round
	/// animation replaces it, at 130 the round animation plays with its sound, at 180 the ending
	/// takes over, at 190 the result bar fills, and at 400 the match ends. Each step tests for
	/// equality, so it relies on broj passing each value once, in order.
	/// </summary>
	void Update () {
		if(broj == 60){
            PustiRace();
			animaRace.movieClip.play();}
		if(broj == 100){
			// Moves the race animation a further -10 along z before the round animation is brought
			// forward.
			animaRace.transform.Translate(0,0,-10);
			PustiAnima();}
		if(broj == 130){
			animacija.movieClip.play();
			// The sound is chosen by the round animation name: clips 0, 1 and 2 for the three
			// unequal pairs, and clip 4 for equal moves.
			if(objektot == "SvsPAnimSprite" || objektot == "PvsSAnimsprite")
			audio.PlayOneShot(zvuci[0]);
			if(objektot == "SvsRAnimSprite" || objektot == "RvsSAnimSprite")
			audio.PlayOneShot(zvuci[1]);
			if(objektot == "PvsRAnimSprite" || objektot == "RvsPAnimSprite")
			audio.PlayOneShot(zvuci[2]);
			if(objektot == "PP" || objektot == "RR" || objektot == "SS")
			audio.PlayOneShot(zvuci[4]);
			}
		// Moves the round animation back by -10 and starts the ending chosen in Start, with clip 3
		// for a win and clip 4 otherwise.
		if(broj == 180)
        {
			animacija.transform.Translate(0,0,-10);
            if(izb)
            {
                PustiWin();
				audio.PlayOneShot(zvuci[3]);
            }
            else
            {
                PustiLoose();
				audio.PlayOneShot(zvuci[4]);
            }

        }
		if(broj == 190)
		{
			pobedaBar();
		}
		if (broj == 400)
		{
			Krajot();
		}
		// The counter stops at 400, so no timeline step runs beyond the end step.
		if(broj<400)
		{
            
            broj++;
		}
}
}
