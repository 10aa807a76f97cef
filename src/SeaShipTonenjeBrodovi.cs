/*
 * Plays the sinking animations for the player's ships and then chooses the next scene. When the
 * static otkluciTonenje flag is set, Start picks one of two animation objects per ship: the normal
 * one, or the one for a 320-pixel screen. It deactivates the other, stops the chosen clip and
 * stores the chosen object's name. Update then counts frames. On the tenth frame it starts the
 * clip of each ship flagged in SeaShipVoigrata that is not yet marked in the static toni flags.
 * From the 31st frame it waits for a clip to stop and loads the next scene based on the unmarked
 * ships, the SeaShipMrezaLogika counters and SeaShipSplash.brojacNaSceni.
 */
using UnityEngine;
using pumpkin.swf;
public class SeaShipTonenjeBrodovi : MonoBehaviour {
		
/// <summary>
/// Frame counter used by Update. It is reset in Start and incremented once per frame while
/// otkluciTonenje is set; the value 10 triggers the clips and values above 30 enable the completion
/// checks.
/// </summary>
public int broj;
		
/// <summary>
/// Set when ship N's sinking clip has been started. These flags are static, so they survive scene
/// loads. A ship marked in an earlier scene is therefore not played again, and it no longer counts
/// as pending when the next scene is chosen.
/// </summary>
public static bool toni1;
public static bool toni2;
public static bool toni3;
public static bool toni4;
public static bool toni5;
		
public static bool atoni1;
public static bool atoni2;
public static bool atoni3;
public static bool atoni4;
public static bool atoni5;
		
/// <summary>
/// Clip behaviours of the chosen animation objects. Start fills them and stops them; Update looks
/// them up again by name before playing them and polls them for isPlaying.
/// </summary>
public MovieClipBehaviour brodToni1;
public MovieClipBehaviour brodToni2;
public MovieClipBehaviour brodToni3;
public MovieClipBehaviour brodToni4;
public MovieClipBehaviour brodToni5;
		
		
/// <summary>
/// Static switch read by Start and Update; while false, this component does nothing. Its value is
/// set outside this class.
/// </summary>
public static bool otkluciTonenje = false;
/// <summary>
/// True when either screen dimension is exactly 320 pixels. For example, 480x320 and 320x480 both
/// give true, and 1024x768 gives false.
/// </summary>
public bool iphone3 = false;
/// <summary>
/// Name of the animation object chosen in Start for each ship. Update passes it to GameObject.Find
/// every frame, so a ship whose object is gone is skipped.
/// </summary>
public string brodot1;
public string brodot2;
public string brodot3;
public string brodot4;
public string brodot5;
		
		void Start () {
			Screen.orientation=ScreenOrientation.LandscapeLeft;
			// Restarting the count here means the tenth-frame trigger and the 30-frame wait are
			// measured from each load of the scene.
			broj = 0;
			
			if(Screen.width == 320 || Screen.height == 320) { iphone3 = true;} else { iphone3 = false;} 
			
			
			if(otkluciTonenje){
				// Turns off the opponent's sinking component on this same GameObject, so only the
				// player's ships are handled here.
				gameObject.GetComponent<SeaShipTonenjeOpponentBrodovi>().enabled = false;
			
				// This block runs only if at least one of ship 1's two variants exists. It keeps
				// the variant matching the screen and deactivates the other. The chosen clip is
				// stopped so that it does not play before Update starts it. Ships 2 to 5 below
				// follow the same pattern with their own object names.
				if(GameObject.Find ("TonenjeSh1Anim") || GameObject.Find ("TonenjeSh1AnimIphone3")) { 
					
				if(iphone3){
					GameObject.Find ("TonenjeSh1Anim").active=false; 
					brodToni1 =   	   GameObject.Find ("TonenjeSh1AnimIphone3").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
					brodToni1.movieClip.stop();
					brodot1 = "TonenjeSh1AnimIphone3";
				} else {
					GameObject.Find ("TonenjeSh1AnimIphone3").active=false;
					brodToni1 =   	   GameObject.Find ("TonenjeSh1Anim").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
					brodToni1.movieClip.stop();
					brodot1 = "TonenjeSh1Anim";
				}
					
				}
				
				if(GameObject.Find ("TonenjeSh2Anim") || GameObject.Find ("TonenjeSh2AnimIphone3") ) {
				
					if(iphone3){
						GameObject.Find ("TonenjeSh2Anim").active=false; 
						brodToni2 =   	   GameObject.Find ("TonenjeSh2AnimIphone3").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
						brodToni2.movieClip.stop();
						brodot2 = "TonenjeSh2AnimIphone3";
					} else {
						GameObject.Find ("TonenjeSh2AnimIphone3").active=false;
						brodToni2 =   	   GameObject.Find ("TonenjeSh2Anim").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
						brodToni2.movieClip.stop();
						brodot2 = "TonenjeSh2Anim";
					}
					
				}
				
				if(GameObject.Find ("TonenjeSh3Anim") || GameObject.Find ("TonenjeSh3AnimIphone3") ) {
				
					if(iphone3){
						GameObject.Find ("TonenjeSh3Anim").active=false;
						brodToni3 =   	   GameObject.Find ("TonenjeSh3AnimIphone3").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
						brodToni3.movieClip.stop();
						brodot3 = "TonenjeSh3AnimIphone3";
					} else{ 
						GameObject.Find ("TonenjeSh3AnimIphone3").active=false; 
						brodToni3 =   	   GameObject.Find ("TonenjeSh3Anim").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
						brodToni3.movieClip.stop();
						brodot3 = "TonenjeSh3Anim";
					}
					
				}
				
				if(GameObject.Find ("TonenjeSh4Anim") || GameObject.Find ("TonenjeSh4AnimIphone3") ) {
				
					if(iphone3){
						GameObject.Find ("TonenjeSh4Anim").active=false;
						brodToni4 =   	   GameObject.Find ("TonenjeSh4AnimIphone3").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
						brodToni4.movieClip.stop();
						brodot4 = "TonenjeSh4AnimIphone3";
					} else { 
						GameObject.Find ("TonenjeSh4AnimIphone3").active=false; 
						brodToni4 =   	   GameObject.Find ("TonenjeSh4Anim").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
						brodToni4.movieClip.stop();
						brodot4 = "TonenjeSh4Anim";
					}
					
				}
				
				// Last ship block. Once it finishes, brodot1 to brodot5 hold the object names that
				// Update searches for.
				if(GameObject.Find ("TonenjeSh5Anim") || GameObject.Find ("TonenjeSh5AnimIphone3") ) {
				
					if(iphone3){
						GameObject.Find ("TonenjeSh5Anim").active=false;
						brodToni5 =   	   GameObject.Find ("TonenjeSh5AnimIphone3").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
						brodToni5.movieClip.stop();	
						brodot5 = "TonenjeSh5AnimIphone3";
					} else {
						GameObject.Find ("TonenjeSh5AnimIphone3").active=false;
						brodToni5 =   	   GameObject.Find ("TonenjeSh5Anim").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
						brodToni5.movieClip.stop();
						brodot5 = "TonenjeSh5Anim";
					}
					
				}
		}
				
		
		}
		
		void WinScena (){
		// Win test: SeaShipMrezaLogika counters br1 to br5 must reach at least 2, 3, 3, 4 and 5
		// respectively. Update repeats the same test inline.
		if(SeaShipMrezaLogika.br1 >= 2 && SeaShipMrezaLogika.br2 >= 3 && SeaShipMrezaLogika.br3 >= 3 && SeaShipMrezaLogika.br4 >= 4 && SeaShipMrezaLogika.br5 >= 5) {
					
					 Application.LoadLevel("SeaShipYouWin");
					
				} 
		}
		
		// Update is called once per frame
		void Update () {
				// Keeps the opponent's static sinking switch off on every frame that this
				// component is active, then advances the frame counter.
				if(otkluciTonenje){ SeaShipTonenjeOpponentBrodovi.otkluciOpponentTonenje = false; broj ++;
				
				// Runs on exactly one frame per scene load, because broj only increases from 0.
				if(broj == 10){
							// A ship's clip starts only if three conditions hold: it is not
							// already marked, it is flagged in SeaShipVoigrata, and its object can
							// be found. Marking toni first keeps a later scene from replaying it.
							if(!toni1 && SeaShipVoigrata.Sh1 && GameObject.Find (brodot1) ) 
							{ toni1 = true; brodToni1 =  GameObject.Find (brodot1).GetComponent("MovieClipBehaviour") as MovieClipBehaviour; brodToni1.movieClip.play(); }
							
							if(!toni2 && SeaShipVoigrata.Sh2 && GameObject.Find (brodot2) ) 
							{ toni2 = true; brodToni2 =  GameObject.Find (brodot2).GetComponent("MovieClipBehaviour") as MovieClipBehaviour; brodToni2.movieClip.play(); }
							
							if(!toni3 && SeaShipVoigrata.Sh3 && GameObject.Find (brodot3) ) 
							{ toni3 = true; brodToni3 =  GameObject.Find (brodot3).GetComponent("MovieClipBehaviour") as MovieClipBehaviour; brodToni3.movieClip.play(); }
							
							if(!toni4 && SeaShipVoigrata.Sh4 && GameObject.Find (brodot4) ) 
							{ toni4 = true; brodToni4 =  GameObject.Find (brodot4).GetComponent("MovieClipBehaviour") as MovieClipBehaviour; brodToni4.movieClip.play(); }
							
							if(!toni5 && SeaShipVoigrata.Sh5 && GameObject.Find (brodot5) ) 
							{ toni5 = true; brodToni5 =  GameObject.Find (brodot5).GetComponent("MovieClipBehaviour") as MovieClipBehaviour; brodToni5.movieClip.play(); }
				} 
				
				// First true on the 31st frame, which is 21 frames after the clips started. Each
				// found ship is then checked on every frame until one of them loads a scene.
				if(broj > 30){
						
				if(GameObject.Find (brodot1) ){
					// The cast to MovieClipPlayer gives access to isPlaying. The branch runs once
					// ship 1's clip has stopped.
					if(((MovieClipPlayer)brodToni1.movieClip).isPlaying == false){
						
							 // Checks every other ship that is flagged but not yet marked; ship 1
							 // itself is left out. Any such ship loads its own sinking scene. If
							 // none is pending, the win test decides. Otherwise, while
							 // brojacNaSceni is below 3, prvpat is set and SeaShipCanonFire loads,
							 // and at 3 or more SeaShipBlack loads.
							 if( (SeaShipVoigrata.Sh5 && !toni5) || (SeaShipVoigrata.Sh4 && !toni4) || (SeaShipVoigrata.Sh3 && !toni3) || (SeaShipVoigrata.Sh2 && !toni2)){
								if(SeaShipVoigrata.Sh5 && !toni5){ Application.LoadLevel("SeaShipSh5Toni"); }
								if(SeaShipVoigrata.Sh4 && !toni4){ Application.LoadLevel("SeaShipSh4Toni"); }
								if(SeaShipVoigrata.Sh3 && !toni3){ Application.LoadLevel("SeaShipSh3Toni"); }
								if(SeaShipVoigrata.Sh2 && !toni2){ Application.LoadLevel("SeaShipSh2Toni"); }
							} else 
							
							if(SeaShipMrezaLogika.br1 >= 2 && SeaShipMrezaLogika.br2 >= 3 && SeaShipMrezaLogika.br3 >= 3 && SeaShipMrezaLogika.br4 >= 4 && SeaShipMrezaLogika.br5 >= 5) { Application.LoadLevel("SeaShipYouWin"); } else
						    if(SeaShipSplash.brojacNaSceni < 3) { SeaShipVoigrata.prvpat = true; Application.LoadLevel ("SeaShipCanonFire"); } else Application.LoadLevel ("SeaShipBlack");
						
					}
				}
				
				// Same completion logic for ship 2. Its pending check covers ships 5, 4, 3 and 1.
				if( GameObject.Find (brodot2) ){
					if(((MovieClipPlayer)brodToni2.movieClip).isPlaying == false){
					
						 if( (SeaShipVoigrata.Sh5 && !toni5) || (SeaShipVoigrata.Sh4 && !toni4) || (SeaShipVoigrata.Sh3 && !toni3) || (SeaShipVoigrata.Sh1 && !toni1)){
							if(SeaShipVoigrata.Sh5 && !toni5){ Application.LoadLevel("SeaShipSh5Toni"); }
							if(SeaShipVoigrata.Sh4 && !toni4){ Application.LoadLevel("SeaShipSh4Toni"); }
							if(SeaShipVoigrata.Sh3 && !toni3){ Application.LoadLevel("SeaShipSh3Toni"); }
							if(SeaShipVoigrata.Sh1 && !toni1){ Application.LoadLevel("SeaShipSh1Toni"); }
						} else
						
							if(SeaShipMrezaLogika.br1 >= 2 && SeaShipMrezaLogika.br2 >= 3 && SeaShipMrezaLogika.br3 >= 3 && SeaShipMrezaLogika.br4 >= 4 && SeaShipMrezaLogika.br5 >= 5) { Application.LoadLevel("SeaShipYouWin");}  else
						    if(SeaShipSplash.brojacNaSceni < 3) { SeaShipVoigrata.prvpat = true; Application.LoadLevel ("SeaShipCanonFire"); } else Application.LoadLevel ("SeaShipBlack");
							
					}
				}
				
				// Same completion logic for ship 3. It excludes ship 3 from the pending check.
				if( GameObject.Find (brodot3) ){
					if(((MovieClipPlayer)brodToni3.movieClip).isPlaying == false){
					
						 if( (SeaShipVoigrata.Sh5 && !toni5) || (SeaShipVoigrata.Sh4 && !toni4) || (SeaShipVoigrata.Sh2 && !toni2) || (SeaShipVoigrata.Sh1 && !toni1)){
							if(SeaShipVoigrata.Sh5 && !toni5){ Application.LoadLevel("SeaShipSh5Toni"); }
							if(SeaShipVoigrata.Sh4 && !toni4){ Application.LoadLevel("SeaShipSh4Toni"); }
							if(SeaShipVoigrata.Sh2 && !toni2){ Application.LoadLevel("SeaShipSh2Toni"); }
							if(SeaShipVoigrata.Sh1 && !toni1){ Application.LoadLevel("SeaShipSh1Toni"); }
						} else
						
							if(SeaShipMrezaLogika.br1 >= 2 && SeaShipMrezaLogika.br2 >= 3 && SeaShipMrezaLogika.br3 >= 3 && SeaShipMrezaLogika.br4 >= 4 && SeaShipMrezaLogika.br5 >= 5) { Application.LoadLevel("SeaShipYouWin"); }  else
						    if(SeaShipSplash.brojacNaSceni < 3) { SeaShipVoigrata.prvpat = true; Application.LoadLevel ("SeaShipCanonFire"); } else Application.LoadLevel ("SeaShipBlack");
							
					}
				}		
				
				// Same completion logic for ship 4. It checks ships 5, 3, 2 and 1 for pending
				// sinking scenes.
				if( GameObject.Find (brodot4) ){
					if(((MovieClipPlayer)brodToni4.movieClip).isPlaying == false){
					
						 if( (SeaShipVoigrata.Sh5 && !toni5) || (SeaShipVoigrata.Sh3 && !toni3) || (SeaShipVoigrata.Sh2 && !toni2) || (SeaShipVoigrata.Sh1 && !toni1)){
							if(SeaShipVoigrata.Sh5 && !toni5){ Application.LoadLevel("SeaShipSh5Toni"); }
							if(SeaShipVoigrata.Sh3 && !toni3){ Application.LoadLevel("SeaShipSh3Toni"); }
							if(SeaShipVoigrata.Sh2 && !toni2){ Application.LoadLevel("SeaShipSh2Toni"); }
							if(SeaShipVoigrata.Sh1 && !toni1){ Application.LoadLevel("SeaShipSh1Toni"); }
						} else
						
							if(SeaShipMrezaLogika.br1 >= 2 && SeaShipMrezaLogika.br2 >= 3 && SeaShipMrezaLogika.br3 >= 3 && SeaShipMrezaLogika.br4 >= 4 && SeaShipMrezaLogika.br5 >= 5) { Application.LoadLevel("SeaShipYouWin"); }  else
						    if(SeaShipSplash.brojacNaSceni < 3) { SeaShipVoigrata.prvpat = true; Application.LoadLevel ("SeaShipCanonFire"); } else Application.LoadLevel ("SeaShipBlack");
							
					}
				}		
				
				// Same completion logic for ship 5. It is the only block that does not consider
				// SeaShipSh5Toni.
				if( GameObject.Find (brodot5) ){
					if(((MovieClipPlayer)brodToni5.movieClip).isPlaying == false){
					
					 	 // For example, if Sh3 is flagged and toni3 is false when ship 5's clip
					 	 // ends, SeaShipSh3Toni is loaded instead of the win or cannon-fire scene.
					 	 if( (SeaShipVoigrata.Sh4 && !toni4) || (SeaShipVoigrata.Sh3 && !toni3) || (SeaShipVoigrata.Sh2 && !toni2) || (SeaShipVoigrata.Sh1 && !toni1)){
							if(SeaShipVoigrata.Sh4 && !toni4){ Application.LoadLevel("SeaShipSh4Toni"); }
							if(SeaShipVoigrata.Sh3 && !toni3){ Application.LoadLevel("SeaShipSh3Toni"); }
							if(SeaShipVoigrata.Sh2 && !toni2){ Application.LoadLevel("SeaShipSh2Toni"); }
							if(SeaShipVoigrata.Sh1 && !toni1){ Application.LoadLevel("SeaShipSh1Toni"); }
						} else
						
							if(SeaShipMrezaLogika.br1 >= 2 && SeaShipMrezaLogika.br2 >= 3 && SeaShipMrezaLogika.br3 >= 3 && SeaShipMrezaLogika.br4 >= 4 && SeaShipMrezaLogika.br5 >= 5) { Application.LoadLevel("SeaShipYouWin"); }  else
						    if(SeaShipSplash.brojacNaSceni < 3) { SeaShipVoigrata.prvpat = true; Application.LoadLevel ("SeaShipCanonFire"); } else Application.LoadLevel ("SeaShipBlack");
							
					}
				}		
				
				}
				}
		
		}
}
