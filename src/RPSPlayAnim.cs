/*
 * Plays the first round of a rock-paper-scissors match as a timed scene. Start scores entry 0 of
 * RPSSelectScr.playerMoves against oponentMoves, which picks the clip resource to load, then
 * spawns the swinging clip and the result clip, both stopped. Update counts frames in the static
 * broj and acts at fixed frame numbers: it plays the swinging clip, reveals and plays the result
 * with a sound, marks the round slots, and at frame 210 loads "RPSGame2". The static totals and
 * slot flags outlive the scene, and RPSPlayAnim2 reads them.
 */
using UnityEngine;

public class RPSPlayAnim : MonoBehaviour
{


	public AudioClip[] zvuci;
	public GUISkin battlePalGUISkin;
	public bool izb;
	/// <summary>
	/// Win, loss and draw totals. Being static, they survive the level load at frame 210, and
	/// RPSPlayAnim2 copies them when it starts.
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
	public Texture prvaRundaLose;
	/// <summary>
	/// Slot flags read by OnGUI. Start does not reset them, so they keep any values they held
	/// before this scene began.
	/// </summary>
	public static bool prvaBool;
	public static bool vtoraBool;
	public static bool tretaBool;
	public static bool OprvaBool;
	public static bool OvtoraBool;
	public static bool OtretaBool;
	public static bool prvaBool1;
	public static bool OprvaBool1;
	/// <summary>
	/// odluka sets this to 1 on a player win, and sets izgubirunda to 1 on a loss; pobedaBar turns
	/// these markers into the first-slot flags.
	/// </summary>
	public int pobedarunda;
	public int izgubirunda;

	public Texture round1;
	public Texture waitround1;

	public static int broj = 0;// broj na kadrovi na filmov

	// Use this for initialization
	void Start ()
	{
		Screen.orientation = ScreenOrientation.Portrait;
		pobedi = 0;
		izgubi = 0;
		nereseno = 0;
		// broj is static, so without this reset a reloaded scene would start past every frame
		// number Update waits for.
		broj = 0;

		// odluka has to run before LoadAnim, because LoadAnim loads the resource whose name odluka
		// writes into objektot.
		odluka (0);
		LoadRace ();
		LoadAnim ();
	}
	/// <summary>
	/// A player marker of 1 marks the first slot as a win, and any other value marks it as a loss;
	/// the opponent slot follows izgubirunda the same way. A draw sets neither marker, so both loss
	/// flags become true.
	/// </summary>
	private void pobedaBar ()
	{
		if (pobedarunda == 1) {
			prvaBool = true;
		} else
			prvaBool1 = true;
	
		if (izgubirunda == 1) {
			OprvaBool = true;
		} else
			OprvaBool1 = true;
	
	}

	// load the animation trcanje
	private void LoadRace ()
	{
		// Spawned with a z offset of +10 and stopped; PustiRace cancels the offset and starts the
		// clip at frame 60.
		race = Instantiate (Resources.Load ("KlackanjeAnimSprite"));
		MovieClipBehaviour mc =
			((GameObject)race)
			.GetComponent ("MovieClipBehaviour") as MovieClipBehaviour;
		mc.transform.Translate (0, 0, 10);
		animaRace = mc;
		mc.movieClip.stop ();
	}

	// load the animation for the hand shapes which will be shown after the selection of the players
	private void LoadAnim ()
	{
		// The cast below needs Resources.Load to return a GameObject that carries a
		// MovieClipBehaviour.
		nova = Instantiate (Resources.Load (objektot)); //load the correct objekt
		MovieClipBehaviour mc =
			((GameObject)nova)
			.GetComponent ("MovieClipBehaviour") as MovieClipBehaviour;
		mc.transform.Translate (0, 0, 10); // move the animation to the rear and keep it stopped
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

	// this method takes the data from the selection that is made in RPSSelectScr and puts it in “objektot” this variable which karies the name for the animation move set
	private void odluka (int i)
	{
		// Moves are the strings "1", "2" and "3". Each of the nine pairs sets one resource name
		// and raises one of pobedi, izgubi or nereseno. For example, player "1" against opponent
		// "2" gives "SvsPAnimSprite", raises pobedi from 0 to 1 and sets pobedarunda to 1. Any
		// other pair matches no branch and leaves objektot as it was.
		if (RPSSelectScr.playerMoves [i] == "1" && RPSSelectScr.oponentMoves [i] == "1") {
			objektot = "SS";
			nereseno++;
		}

		if (RPSSelectScr.playerMoves [i] == "1" && RPSSelectScr.oponentMoves [i] == "2") {
			objektot = "SvsPAnimSprite";
			pobedi++;
			pobedarunda = 1;
		}

		if (RPSSelectScr.playerMoves [i] == "1" && RPSSelectScr.oponentMoves [i] == "3") {
			objektot = "SvsRAnimSprite";
			izgubi++;
			izgubirunda = 1;
		}

		if (RPSSelectScr.playerMoves [i] == "2" && RPSSelectScr.oponentMoves [i] == "1") {
			objektot = "PvsSAnimsprite";

			izgubi++;
			izgubirunda = 1;
		}

		if (RPSSelectScr.playerMoves [i] == "2" && RPSSelectScr.oponentMoves [i] == "2") {
			objektot = "PP";
			nereseno++;
		}

		if (RPSSelectScr.playerMoves [i] == "2" && RPSSelectScr.oponentMoves [i] == "3") {
			objektot = "PvsRAnimSprite";
			pobedi++;
			pobedarunda = 1;
		}

		if (RPSSelectScr.playerMoves [i] == "3" && RPSSelectScr.oponentMoves [i] == "1") {
			objektot = "RvsSAnimSprite";
			pobedi++;
			pobedarunda = 1;
		}
		if (RPSSelectScr.playerMoves [i] == "3" && RPSSelectScr.oponentMoves [i] == "2") {
			objektot = "RvsPAnimSprite";
			izgubi++;
			izgubirunda = 1;
		}
		if (RPSSelectScr.playerMoves [i] == "3" && RPSSelectScr.oponentMoves [i] == "3") {
			objektot = "RR";
			nereseno++;
		}
	}


	// this is the gui for the images 
	void OnGUI ()
	{
		GUI.skin = battlePalGUISkin;
		// Player slots sit at y = height/1.2 and x = width/32, width/6.4 and width/3.55, each
		// width/8 wide. On a 640-wide screen that gives x of 20, 100 and about 180, each 80 wide.
		if (prvaBool == true) {
			GUI.DrawTexture (new Rect (Screen.width / 32f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRundaWin);
		} else if (prvaBool1 == true) {
			GUI.DrawTexture (new Rect (Screen.width / 32f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRundaLose);
		} else
			GUI.DrawTexture (new Rect (Screen.width / 32f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRunda);
	
		if (vtoraBool == true) {
			GUI.DrawTexture (new Rect (Screen.width / 6.4f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRundaWin);
		} else
			GUI.DrawTexture (new Rect (Screen.width / 6.4f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRunda);
	
		if (tretaBool == true) {
			GUI.DrawTexture (new Rect (Screen.width / 3.55f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRundaWin);
		} else
			GUI.DrawTexture (new Rect (Screen.width / 3.55f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRunda);
	
	
		// Opponent slots sit at x = width/1.68, width/1.39 and width/1.185, which on a 640-wide
		// screen is about 381, 460 and 540.
		if (OprvaBool == true) {
			GUI.DrawTexture (new Rect (Screen.width / 1.68f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRundaWin);
		} else if (OprvaBool1 == true) {
			GUI.DrawTexture (new Rect (Screen.width / 1.68f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRundaLose);
		} else
			GUI.DrawTexture (new Rect (Screen.width / 1.68f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRunda);
	
		if (OvtoraBool == true) {
			GUI.DrawTexture (new Rect (Screen.width / 1.39f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRundaWin);
		} else
			GUI.DrawTexture (new Rect (Screen.width / 1.39f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRunda);
	
		if (OtretaBool == true) {
			GUI.DrawTexture (new Rect (Screen.width / 1.185f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRundaWin);
		} else
			GUI.DrawTexture (new Rect (Screen.width / 1.185f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 12f), prvaRunda);
	

		GUI.skin = battlePalGUISkin;
		GUI.Label (new Rect (Screen.width / 18f, Screen.height - Screen.height / 4f, Screen.width / 2f, Screen.height / 16f), RPSSelectScr.moeime, "challenged1dd");
	
		GUI.Label (new Rect (-Screen.width / 32f, Screen.height - Screen.height / 4f, Screen.width - Screen.width / 48f, Screen.height / 16f), RPSSelectScr.negovoime, "score");

		// waitround1 shows while the swinging clip is still stopped, and round1 shows from frame
		// 61 on.
		if (broj >= 0 && broj <= 60) {
			GUI.Label (new Rect (Screen.width / 2f - Screen.width / 3.2f, Screen.height / 10f, Screen.width / 1.7f, Screen.height / 4f), waitround1);
		}
		if (broj >= 61 && broj <= 215) {
			GUI.Label (new Rect (Screen.width / 2f - Screen.width / 4f, Screen.height / 10f, Screen.width / 2f, Screen.height / 16f), round1);
		}

	}



	// gui end
	// Update is called once per frame
	void Update ()
	{
		// Schedule in frames: 60 starts the swing, 100 shifts the swing a further -10 in z and
		// brings the result clip forward, 130 plays the result, 190 sets the flags, 210 changes
		// scene.
		if (broj == 60) { //first play the mc for trcanje
			PustiRace ();
			animaRace.movieClip.play ();
		}
		if (broj == 100) {
			animaRace.transform.Translate (0, 0, -10);
			PustiAnima ();
		}
		// zvuci needs four clips and the object needs an AudioSource. Index 0 covers SvsP and
		// PvsS, 1 covers SvsR and RvsS, 2 covers PvsR and RvsP, and 3 covers the three draw names.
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
	
		if (broj == 210) {

			Destroy (nova1);
			Application.LoadLevel ("RPSGame2");
		}	

		// Counts once per Update call, so every timing here is in frames and depends on frame
		// rate.
		broj++;
	}
}
