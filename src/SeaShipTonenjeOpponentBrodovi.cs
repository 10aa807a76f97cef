/*
 * Runs the opponent-side sinking sequence, and only when the static flag otkluciOpponentTonenje is
 * set. Start picks one sinking animation object per ship, choosing the 320-pixel variant or the
 * normal one by screen size. It deactivates the other variant, stops the chosen clip and stores
 * the chosen object's name. Update counts frames: on the 10th it starts the clips of placed ships
 * not yet marked as sinking. From the 31st frame on, once a found ship's clip has stopped, it
 * loads the next scene, chosen from the shared toniN and SeaShipNamesteni.ShN flags and the
 * SeaShipOpponentMrezaLogika counters.
 */
using UnityEngine;

public class SeaShipTonenjeOpponentBrodovi : MonoBehaviour {
	public int broj;
	/// <summary>
	/// Static, so the values last across scene loads; once a flag is true, Update never starts that
	/// ship's clip again, and the ship no longer counts as pending when the next scene is chosen.
	/// </summary>
	public static bool toni1;
	public static bool toni2;
	public static bool toni3;
	public static bool toni4;
	public static bool toni5;
	
	/// <summary>
	/// Set in Start from the chosen variant and fetched again by name on frame 10; the checks after
	/// frame 30 read isPlaying from these fields.
	/// </summary>
	public MovieClipBehaviour brodToni1;
	public MovieClipBehaviour brodToni2;
	public MovieClipBehaviour brodToni3;
	public MovieClipBehaviour brodToni4;
	public MovieClipBehaviour brodToni5;
	
	/// <summary>
	/// Gates both Start and Update; while it is false this component does nothing at all.
	/// </summary>
	public static bool otkluciOpponentTonenje;
	public static bool prvpat;
	public bool iphone3;
	/// <summary>
	/// Name of the variant kept active for each ship, later passed to GameObject.Find; it stays
	/// null if neither variant existed when Start ran.
	/// </summary>
	public string brodot1;
	public string brodot2;
	public string brodot3;
	public string brodot4;
	public string brodot5;
		
	// Use this for initialization
	void Start () {
		Screen.orientation = ScreenOrientation.LandscapeLeft; 
		// Frame counter behind all the timing in Update, so the delays depend on frame rate rather
		// than seconds.
		broj=0;
		
		// Either dimension counts, so both 480x320 and 320x480 pick the iPhone3 variants.
		if(Screen.width==320 || Screen.height==320){
			iphone3 = true;
		}else{
			iphone3 = false;
		}
		
		if(otkluciOpponentTonenje){
			// Turns off the SeaShipTonenjeBrodovi component on this object while this one drives
			// the sinking.
			gameObject.GetComponent<SeaShipTonenjeBrodovi>().enabled = false;
			
			
			// Deactivating the unused variant matters because GameObject.Find returns only active
			// objects, so later Find(brodot1) calls reach just the chosen one. The clip is stopped
			// so that it waits for frame 10.
			if(GameObject.Find("TonenjeSh1Anim") || GameObject.Find("TonenjeSh1AnimIphone3")){
				if(iphone3){
					GameObject.Find("TonenjeSh1Anim").active=false;
					brodToni1 = GameObject.Find("TonenjeSh1AnimIphone3").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
					brodToni1.movieClip.stop();
					brodot1 = "TonenjeSh1AnimIphone3";
				}else{
					GameObject.Find("TonenjeSh1AnimIphone3").active=false;
					brodToni1 = GameObject.Find("TonenjeSh1Anim").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
					brodToni1.movieClip.stop();
					brodot1 = "TonenjeSh1Anim";
				}
			}
			
			if(GameObject.Find("TonenjeSh2Anim") || GameObject.Find("TonenjeSh2AnimIphone3")){
				if(iphone3){
					GameObject.Find("TonenjeSh2Anim").active=false;
					brodToni2 = GameObject.Find("TonenjeSh2AnimIphone3").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
					brodToni2.movieClip.stop();
					brodot2 = "TonenjeSh2AnimIphone3";
				}else{
					GameObject.Find("TonenjeSh2AnimIphone3").active=false;
					brodToni2 = GameObject.Find("TonenjeSh2Anim").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
					brodToni2.movieClip.stop();
					brodot2 = "TonenjeSh2Anim";
				}
			}
			if(GameObject.Find("TonenjeSh3Anim") || GameObject.Find("TonenjeSh3AnimIphone3")){
				if(iphone3){
					GameObject.Find("TonenjeSh3Anim").active=false;
					brodToni3 = GameObject.Find("TonenjeSh3AnimIphone3").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
					brodToni3.movieClip.stop();
					brodot3 = "TonenjeSh3AnimIphone3";
				}else{
					GameObject.Find("TonenjeSh3AnimIphone3").active=false;
					brodToni3 = GameObject.Find("TonenjeSh3Anim").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
					brodToni3.movieClip.stop();
					brodot3 = "TonenjeSh3Anim";
				}
			}
			if(GameObject.Find("TonenjeSh4Anim") || GameObject.Find("TonenjeSh4AnimIphone3")){
				if(iphone3){
					GameObject.Find("TonenjeSh4Anim").active=false;
					brodToni4 = GameObject.Find("TonenjeSh4AnimIphone3").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
					brodToni4.movieClip.stop();
					brodot4 = "TonenjeSh4AnimIphone3";
				}else{
					GameObject.Find("TonenjeSh4AnimIphone3").active=false;
					brodToni4 = GameObject.Find("TonenjeSh4Anim").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
					brodToni4.movieClip.stop();
					brodot4 = "TonenjeSh4Anim";
				}
			}
			if(GameObject.Find("TonenjeSh5Anim") || GameObject.Find("TonenjeSh5AnimIphone3")){
				if(iphone3){
					GameObject.Find("TonenjeSh5Anim").active=false;
					brodToni5 = GameObject.Find("TonenjeSh5AnimIphone3").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
					brodToni5.movieClip.stop();
					brodot5 = "TonenjeSh5AnimIphone3";
				}else{
					GameObject.Find("TonenjeSh5AnimIphone3").active=false;
					brodToni5 = GameObject.Find("TonenjeSh5Anim").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
					brodToni5.movieClip.stop();
					brodot5 = "TonenjeSh5Anim";
				}
			}
		}
	}
	
	/// <summary>
	/// Loads the lose scene once the counters reach 2, 3, 3, 4 and 5, the same cell counts that
	/// SeaShipUkluciOK.Mreza gives ships 1 to 5. Update repeats this test inline.
	/// </summary>
	void WinScena(){
		
		if(SeaShipOpponentMrezaLogika.br1>= 2 && SeaShipOpponentMrezaLogika.br2>= 3 && SeaShipOpponentMrezaLogika.br3>= 3 && SeaShipOpponentMrezaLogika.br4>= 4 && SeaShipOpponentMrezaLogika.br5>= 5){
			Application.LoadLevel("SeaShipYouLose");
		}
	}
	
	// Update is called once per frame
	void Update () {	
		if(otkluciOpponentTonenje){
			// Cleared on every frame, so the other sinking component's flag stays off for as long
			// as this one runs.
			SeaShipTonenjeBrodovi.otkluciTonenje = false;
			broj++;	
		
			
			// broj equals 10 on exactly one frame, so each clip can be started here only once. A
			// ship starts only if it is placed, not already marked, and its object is found.
			if(broj==10){
				if(!toni1 && SeaShipNamesteni.Sh1 && GameObject.Find(brodot1)){
					toni1 = true;
					// The toni flag is set before play, so later frames and scenes treat this ship
					// as sunk even while its clip is still running.
					brodToni1 = GameObject.Find(brodot1).GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
					brodToni1.movieClip.play();
				}
				
				
				if(!toni2 && SeaShipNamesteni.Sh2 && GameObject.Find(brodot2)){
						toni2 = true;
						brodToni2 = GameObject.Find(brodot2).GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
						brodToni2.movieClip.play();
				}

				
				if(!toni3 && SeaShipNamesteni.Sh3 && GameObject.Find(brodot3)){
					toni3 = true;
					brodToni3 = GameObject.Find(brodot3).GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
					brodToni3.movieClip.play();
				}
				
				if(!toni4 && SeaShipNamesteni.Sh4 && GameObject.Find(brodot4)){
					toni4 = true;
					brodToni4 = GameObject.Find(brodot4).GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
					brodToni4.movieClip.play();
				}
				
				if(!toni5 && SeaShipNamesteni.Sh5 && GameObject.Find(brodot5)){
					toni5 = true;
					brodToni5 = GameObject.Find(brodot5).GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
					brodToni5.movieClip.play();
				}
			}
			// Runs on every frame after the 30th. Each block fires for a ship whose object is
			// still found and whose clip is no longer playing.
			if(broj>30){
				
				if(GameObject.Find(brodot1) && !brodToni1.movieClip.isPlaying){
					// Each matching test below issues its own LoadLevel, in the order 5, 4, 3, 2,
					// so one frame can request several scenes. Example: Sh3 and Sh5 are set, toni3
					// is true and toni5 is false; only SeaShipSh5Toni is requested.
					if((SeaShipNamesteni.Sh5 && !toni5) || (SeaShipNamesteni.Sh4 && !toni4) || 
						(SeaShipNamesteni.Sh3 && !toni3) ||	(SeaShipNamesteni.Sh2 && !toni2)){
						if(SeaShipNamesteni.Sh5 && !toni5){
							Application.LoadLevel("SeaShipSh5Toni");
						}
						if(SeaShipNamesteni.Sh4 && !toni4){
							Application.LoadLevel("SeaShipSh4Toni");
						}
						if(SeaShipNamesteni.Sh3 && !toni3){
							Application.LoadLevel("SeaShipSh3Toni");
						}
						if(SeaShipNamesteni.Sh2 && !toni2){
							Application.LoadLevel("SeaShipSh2Toni");
						}
					}else{
						// No other placed ship is pending. The lose scene loads if every counter
						// is at its ship's length; otherwise play returns to SeaShipPukanje.
						if(SeaShipOpponentMrezaLogika.br1>= 2 && SeaShipOpponentMrezaLogika.br2>= 3 && SeaShipOpponentMrezaLogika.br3>= 3 && SeaShipOpponentMrezaLogika.br4>= 4 && SeaShipOpponentMrezaLogika.br5>= 5){
							Application.LoadLevel("SeaShipYouLose");
						}else{
							Application.LoadLevel("SeaShipPukanje");
						}
					}
				}
				// Blocks for ships 2 to 5 mirror the one above, each leaving its own ship out of
				// the pending test.
				if(GameObject.Find(brodot2) && !brodToni2.movieClip.isPlaying){
					if((SeaShipNamesteni.Sh5 && !toni5) || (SeaShipNamesteni.Sh4 && !toni4) || 
						(SeaShipNamesteni.Sh3 && !toni3) ||	(SeaShipNamesteni.Sh1 && !toni1)){
						if(SeaShipNamesteni.Sh5 && !toni5){
							Application.LoadLevel("SeaShipSh5Toni");
						}
						if(SeaShipNamesteni.Sh4 && !toni4){
							Application.LoadLevel("SeaShipSh4Toni");
						}
						if(SeaShipNamesteni.Sh3 && !toni3){
							Application.LoadLevel("SeaShipSh3Toni");
						}
						if(SeaShipNamesteni.Sh1 && !toni1){
							Application.LoadLevel("SeaShipSh1Toni");
						}
					}else{
						if(SeaShipOpponentMrezaLogika.br1>= 2 && SeaShipOpponentMrezaLogika.br2>= 3 && SeaShipOpponentMrezaLogika.br3>= 3 && SeaShipOpponentMrezaLogika.br4>= 4 && SeaShipOpponentMrezaLogika.br5>= 5){
							Application.LoadLevel("SeaShipYouLose");
						}else{
							Application.LoadLevel("SeaShipPukanje");
						}
					}
				}
				if(GameObject.Find(brodot3) && !brodToni3.movieClip.isPlaying){
					if((SeaShipNamesteni.Sh5 && !toni5) || (SeaShipNamesteni.Sh4 && !toni4) || 
						(SeaShipNamesteni.Sh2 && !toni2) ||	(SeaShipNamesteni.Sh1 && !toni1)){
						if(SeaShipNamesteni.Sh5 && !toni5){
							Application.LoadLevel("SeaShipSh5Toni");
						}
						if(SeaShipNamesteni.Sh4 && !toni4){
							Application.LoadLevel("SeaShipSh4Toni");
						}
						if(SeaShipNamesteni.Sh2 && !toni2){
							Application.LoadLevel("SeaShipSh2Toni");
						}
						if(SeaShipNamesteni.Sh1 && !toni1){
							Application.LoadLevel("SeaShipSh1Toni");
						}
					}else{
						if(SeaShipOpponentMrezaLogika.br1>= 2 && SeaShipOpponentMrezaLogika.br2>= 3 && SeaShipOpponentMrezaLogika.br3>= 3 && SeaShipOpponentMrezaLogika.br4>= 4 && SeaShipOpponentMrezaLogika.br5>= 5){
							Application.LoadLevel("SeaShipYouLose");
						}else{
							Application.LoadLevel("SeaShipPukanje");
						}
					}
				}
				
				if(GameObject.Find(brodot4) && !brodToni4.movieClip.isPlaying){
					if((SeaShipNamesteni.Sh5 && !toni5) || (SeaShipNamesteni.Sh3 && !toni3) || 
						(SeaShipNamesteni.Sh2 && !toni2) ||	(SeaShipNamesteni.Sh1 && !toni1)){
						if(SeaShipNamesteni.Sh5 && !toni5){
							Application.LoadLevel("SeaShipSh5Toni");
						}
						if(SeaShipNamesteni.Sh3 && !toni3){
							Application.LoadLevel("SeaShipSh3Toni");
						}
						if(SeaShipNamesteni.Sh2 && !toni2){
							Application.LoadLevel("SeaShipSh2Toni");
						}
						if(SeaShipNamesteni.Sh1 && !toni1){
							Application.LoadLevel("SeaShipSh1Toni");
						}
					}else{
						if(SeaShipOpponentMrezaLogika.br1>= 2 && SeaShipOpponentMrezaLogika.br2>= 3 && SeaShipOpponentMrezaLogika.br3>= 3 && SeaShipOpponentMrezaLogika.br4>= 4 && SeaShipOpponentMrezaLogika.br5>= 5){
							Application.LoadLevel("SeaShipYouLose");
						}else{
							Application.LoadLevel("SeaShipPukanje");
						}
					}
				}
				if(GameObject.Find(brodot5) && !brodToni5.movieClip.isPlaying){
					if((SeaShipNamesteni.Sh4 && !toni4) || (SeaShipNamesteni.Sh3 && !toni3) || 
						(SeaShipNamesteni.Sh2 && !toni2) ||	(SeaShipNamesteni.Sh1 && !toni1)){
						if(SeaShipNamesteni.Sh4 && !toni4){
							Application.LoadLevel("SeaShipSh4Toni");
						}
						if(SeaShipNamesteni.Sh3 && !toni3){
							Application.LoadLevel("SeaShipSh3Toni");
						}
						if(SeaShipNamesteni.Sh2 && !toni2){
							Application.LoadLevel("SeaShipSh2Toni");
						}
						if(SeaShipNamesteni.Sh1 && !toni1){
							Application.LoadLevel("SeaShipSh1Toni");
						}
					}else{
						if(SeaShipOpponentMrezaLogika.br1>= 2 && SeaShipOpponentMrezaLogika.br2>= 3 && SeaShipOpponentMrezaLogika.br3>= 3 && SeaShipOpponentMrezaLogika.br4>= 4 && SeaShipOpponentMrezaLogika.br5>= 5){
							Application.LoadLevel("SeaShipYouLose");
						}else{
							Application.LoadLevel("SeaShipPukanje");
						}
					}
				}
			}
		}
	}	
}
