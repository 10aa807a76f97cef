/*
 * Plays the second round. Start copies the first round's totals and win flags from RPSPlayAnim's
 * statics, then scores entry 1 of RPSSelectScr.playerMoves against oponentMoves to pick the result
 * clip and raise a total. It then loads the stopped swinging clip and result clip. Update runs the
 * same frame schedule as round one, marks the second pair of slots at frame 190 and loads
 * "RPSGame3" at frame 210. OnGUI draws all six slots and reads the first round's loss flags
 * directly from RPSPlayAnim.
 */
using UnityEngine;

public class RPSPlayAnim2 : MonoBehaviour
{


	public AudioClip[] zvuci;
	public GUISkin battlePalGUISkin;
	public bool izb;
	/// <summary>
	/// Start seeds these from RPSPlayAnim, so after odluka they hold the totals for both rounds.
	/// RPSPlayAnim's own copies keep their first-round values.
	/// </summary>
	public static int pobedi;
	public static int izgubi;
	public static int nereseno;
	public string objektot;
	public Object nova;
	public Object nova1;
	public Object race;
	public Object nova2;
	public MovieClipBehaviour animaRace;
	public MovieClipBehaviour animacija;
	public Texture prvaRunda;
	public Texture prvaRundaWin;
	public static bool prvaBool;
	public static bool vtoraBool;
	public static bool tretaBool;
	public static bool OprvaBool;
	public static bool OvtoraBool;
	public static bool OtretaBool;
	/// <summary>
	/// odluka writes 2 here on a player win, and writes 2 into izgubirunda on a loss; pobedaBar
	/// compares both against 2.
	/// </summary>
	public int pobedirunda;
	public int izgubirunda;

	public Texture round2;
	public Texture waitround2;
	public Texture prvaRundaLose;
	/// <summary>
	/// Loss flags for the second slots, set only by pobedaBar in this class.
	/// </summary>
	public static bool vtoraBool1;
	public static bool OvtoraBool1;



	public static int broj = 0;

	// Use this for initialization
	void Start ()
	{
		Screen.orientation = ScreenOrientation.Portrait;
		// Clearing both markers means a draw leaves them at 0, so pobedaBar marks both second
		// slots as losses.
		pobedirunda = 0;
		izgubirunda = 0;
		// Only the win flags and totals are copied. The loss flags prvaBool1 and OprvaBool1 stay
		// on RPSPlayAnim, and OnGUI reads them there.
		prvaBool = RPSPlayAnim.prvaBool;
		OprvaBool = RPSPlayAnim.OprvaBool;
		pobedi = RPSPlayAnim.pobedi;
		izgubi = RPSPlayAnim.izgubi;
		nereseno = RPSPlayAnim.nereseno;

		// Reset because broj is static and Update acts only on exact frame numbers.
		broj = 0;

		// Index 1 holds the second round's moves. This call must come before LoadAnim, which loads
		// the resource named by objektot.
		odluka (1);

		LoadRace ();
		LoadAnim ();
	}

	private void pobedaBar ()
	{
		if (pobedirunda == 2) {
			vtoraBool = true;
		} else
			vtoraBool1 = true;
	
		if (izgubirunda == 2) {
			OvtoraBool = true;
		} else
			OvtoraBool1 = true;
	
	}

	// load the animation trcanje
	private void LoadRace ()
	{
		race = Instantiate (Resources.Load ("KlackanjeAnimSprite"));
		MovieClipBehaviour mc =
			((GameObject)race)
			.GetComponent ("MovieClipBehaviour") as MovieClipBehaviour;
		mc.transform.Translate (0, 0, 10);
		mc.movieClip.stop ();
		animaRace = mc;
	}

	// load the animation 
	private void LoadAnim ()
	{
		// Loads the same way as round one, but objektot now comes from the second pair of moves.
		nova = Instantiate (Resources.Load (objektot));
		MovieClipBehaviour mc =
			((GameObject)nova)
			.GetComponent ("MovieClipBehaviour") as MovieClipBehaviour;
		
		
		mc.transform.Translate (0, 0, 10);
		mc.movieClip.stop ();
		
		
		animacija = mc;
	}

	// play the animation for trcanje
	private void PustiRace ()
	{
		animaRace.transform.Translate (0, 0, -10);
		animaRace.movieClip.play ();
		nova2 = animaRace;
	}

	// bring the animation for the shapes to the front
	private void PustiAnima ()
	{
		animacija.transform.Translate (0, 0, -10);
		animacija.movieClip.stop ();
		nova1 = animacija;
	}

	// this is the method which gets the variable from RPSSelectScr and puts it into “objektot”
	private void odluka (int i)
	{
		// Same nine-pair table as round one, keyed on index i. For example, player "3" against
		// opponent "1" gives "RvsSAnimSprite", raises a copied pobedi of 1 to 2, and sets
		// pobedirunda to 2. Unmatched values leave objektot unchanged.
		if (RPSSelectScr.playerMoves [i] == "1" && RPSSelectScr.oponentMoves [i] == "1") {
			objektot = "SS";
			nereseno++;
		}
		
		if (RPSSelectScr.playerMoves [i] == "1" && RPSSelectScr.oponentMoves [i] == "2") {
			objektot = "SvsPAnimSprite";
			pobedi++;
			pobedirunda = 2;
		}
		
		if (RPSSelectScr.playerMoves [i] == "1" && RPSSelectScr.oponentMoves [i] == "3") {
			objektot = "SvsRAnimSprite";
			izgubi++;
			izgubirunda = 2;
		}
		
		if (RPSSelectScr.playerMoves [i] == "2" && RPSSelectScr.oponentMoves [i] == "1") {
			objektot = "PvsSAnimsprite";
			
			izgubi++;
			izgubirunda = 2;
		}
		
		if (RPSSelectScr.playerMoves [i] == "2" && RPSSelectScr.oponentMoves [i] == "2") {
			objektot = "PP";
			nereseno++;
		}
		
		if (RPSSelectScr.playerMoves [i] == "2" && RPSSelectScr.oponentMoves [i] == "3") {
			objektot = "PvsRAnimSprite";
			pobedi++;
			pobedirunda = 2;
		}
		
		if (RPSSelectScr.playerMoves [i] == "3" && RPSSelectScr.oponentMoves [i] == "1") {
			objektot = "RvsSAnimSprite";
			pobedi++;
			pobedirunda = 2;
		}
		
		if (RPSSelectScr.playerMoves [i] == "3" && RPSSelectScr.oponentMoves [i] == "2") {
			objektot = "RvsPAnimSprite";
			izgubi++;
			izgubirunda = 2;
		}
		if (RPSSelectScr.playerMoves [i] == "3" && RPSSelectScr.oponentMoves [i] == "3") {
			objektot = "RR";
			nereseno++;
		}
	}

	// this is the gui for the selected images
	void OnGUI ()
	{
		GUI.skin = battlePalGUISkin;
		if (prvaBool == true) {
			GUI.DrawTexture (new Rect (Screen.width / 32f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRundaWin);
		} else if (RPSPlayAnim.prvaBool1 == true) {
			GUI.DrawTexture (new Rect (Screen.width / 32f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRundaLose);
		} else
			GUI.DrawTexture (new Rect (Screen.width / 32f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRunda);
	
		// The second slots, at x = width/6.4 for the player and width/1.39 for the opponent, can
		// now show win, loss or the neutral prvaRunda texture. The third slots only ever show win
		// or neutral.
		if (vtoraBool == true) {
			GUI.DrawTexture (new Rect (Screen.width / 6.4f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRundaWin);
		} else if (vtoraBool1 == true) {
			GUI.DrawTexture (new Rect (Screen.width / 6.4f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRundaLose);
		} else
			GUI.DrawTexture (new Rect (Screen.width / 6.4f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRunda);
	
		if (tretaBool == true) {
			GUI.DrawTexture (new Rect (Screen.width / 3.55f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRundaWin);
		} else
			GUI.DrawTexture (new Rect (Screen.width / 3.55f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRunda);
	
	
		if (OprvaBool == true) {
			GUI.DrawTexture (new Rect (Screen.width / 1.68f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRundaWin);
		} else if (RPSPlayAnim.OprvaBool1 == true) {
			GUI.DrawTexture (new Rect (Screen.width / 1.68f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRundaLose);
		} else
			GUI.DrawTexture (new Rect (Screen.width / 1.68f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRunda);
	
		if (OvtoraBool == true) {
			GUI.DrawTexture (new Rect (Screen.width / 1.39f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRundaWin);
		} else if (OvtoraBool1 == true) {
			GUI.DrawTexture (new Rect (Screen.width / 1.39f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRundaLose);
		} else
			GUI.DrawTexture (new Rect (Screen.width / 1.39f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRunda);
	
		if (OtretaBool == true) {
			GUI.DrawTexture (new Rect (Screen.width / 1.185f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRundaWin);
		} else
			GUI.DrawTexture (new Rect (Screen.width / 1.185f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRunda);
	
		GUI.skin = battlePalGUISkin;
		GUI.Label (new Rect (Screen.width / 18f, Screen.height - Screen.height / 4f, Screen.width / 2f, Screen.height / 16f), RPSSelectScr.moeime, "challenged1dd");
	
		GUI.Label (new Rect (-Screen.width / 32f, Screen.height - Screen.height / 4f, Screen.width - Screen.width / 48f, Screen.height / 16f), RPSSelectScr.negovoime, "score");
		// waitround2 covers frames 0 to 60, before the swing starts, and round2 shows from frame
		// 61 on.
		if (broj >= 0 && broj <= 60) {
			GUI.Label (new Rect (Screen.width / 2f - Screen.width / 3.2f, Screen.height / 10f, Screen.width / 1.7f, Screen.height / 4f), waitround2);
		}
		if (broj >= 61 && broj <= 215) {
			GUI.Label (new Rect (Screen.width / 2f - Screen.width / 4f, Screen.height / 10f, Screen.width / 2f, Screen.height / 16f), round2);
		}
	}



	// gui end
	// Update is called once per frame
	void Update ()
	{
		// Same schedule as round one: swing at 60, reveal at 100, play with sound at 130, flags at
		// 190, scene change at 210.
		if (broj == 60) {
			PustiRace ();
			animaRace.movieClip.play ();
		}
		if (broj == 100) {
			animaRace.transform.Translate (0, 0, -10);
			PustiAnima ();
		}
		// zvuci needs four clips and the object needs an AudioSource. Index 0 covers SvsP and
		// PvsS, 1 covers SvsR and RvsS, 2 covers PvsR and RvsP, and 3 covers the draw names.
		if (broj == 130) {
			animacija.movieClip.play ();
			if (objektot == "SvsPAnimSprite" || objektot == "PvsSAnimsprite")
				audio.PlayOneShot (zvuci [0]);
			if (objektot == "SvsRAnimSprite" || objektot == "RvsSAnimSprite")
				audio.PlayOneShot (zvuci [1]);
			if (objektot == "PvsRAnimSprite" || objektot == "RvsPAnimSprite")
				audio.PlayOneShot (zvuci [2]);
			if (objektot == "PP" || objektot == "RR" || objektot == "SS")
				audio.PlayOneShot (zvuci [3]);
		}

		if (broj == 190) {
			pobedaBar ();
		}
	
		// Loads "RPSGame3". The static totals and flags set in this scene persist after the load.
		if (broj == 210) {
			Destroy (nova1);
			Application.LoadLevel ("RPSGame3");
		}	
		broj++;
	}
}
