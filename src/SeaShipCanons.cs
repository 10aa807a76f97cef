/*
 * Plays the cannon-fire animation and sound, then loads the next sea-battle level and shows whose
 * shots come next. Start picks one of two movie clips by screen size, resets shared flags and
 * sizes the two shot banners. Update advances the counter i by 2 per frame, starts the clip at i
 * 20, and from i 30 on waits for the clip to stop before choosing a level from SeaShipSplash.broj
 * and status, alternating through static counters kept between visits. OnGUI reveals the matching
 * banner once i passes 33.
 */
using UnityEngine;
using pumpkin.display;
using pumpkin.events;
using pumpkin.display.raster;
using pumpkin.swf;

public class SeaShipCanons  : MonoBehaviour
{
	public int i = 0;
	public static bool promena;
	public static bool iskl;
	public static bool protivnik;
	
	public MovieClipBehaviour sprite;
	
	public AudioClip[] zvuci;
	
	public static bool prvpat;
	public static bool prvpata;
	public static int brojac;
	public static int bro;
	public static bool prvpat1;
	public static int brr;
	
	public bool enemyShoots = false;
	// Use this for initialization
	void Start () {
		SeaShipSplash.brojacNaSceni++;
		
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		
		SeaShipUkluciOK.targetsString = "";
		
		MovieClipBehaviour spriteIphone = GameObject.Find("FireCanonsAnimSpIphone3").GetComponent( "MovieClipBehaviour" ) as MovieClipBehaviour;
		MovieClipBehaviour spriteIpad = GameObject.Find("FireCanonsAnimSp").GetComponent( "MovieClipBehaviour" ) as MovieClipBehaviour;
		spriteIphone.movieClip.stop();
		spriteIpad.movieClip.stop();
		// A 320-pixel side selects the smaller clip; the other clip's object is deactivated so
		// only one animation shows.
		if(Screen.width == 320 || Screen.height == 320){

			GameObject.Find("FireCanonsAnimSp").active=false;
			sprite = GameObject.Find( "FireCanonsAnimSpIphone3" ).GetComponent( "MovieClipBehaviour" ) as MovieClipBehaviour;
			sprite.movieClip.stop();
		}
		else{
			
			GameObject.Find("FireCanonsAnimSpIphone3").active=false;
			sprite = GameObject.Find( "FireCanonsAnimSp" ).GetComponent( "MovieClipBehaviour" ) as MovieClipBehaviour;
			sprite.movieClip.stop();
		}
	
		iskl=true;
		promena = false;
		i = 0;
		sprite.movieClip.stop();
		
		
		Rect enemy=GameObject.Find("enemy shots").guiTexture.pixelInset;
		// Banner placed relative to screen size: at 1024x768 this gives x about 704, y 24, width
		// about 299 and height 240. The your shots banner copies the same rectangle, so the two
		// overlap exactly.
		enemy.x=Screen.width/(1.4545f);
		enemy.y=Screen.height/(32);
		enemy.width=Screen.width/(3.428f);
		enemy.height=Screen.height/(3.2f);
		
		GameObject.Find("enemy shots").guiTexture.pixelInset=enemy;
		
		Rect your=GameObject.Find("your shots").guiTexture.pixelInset;
		your.x=enemy.x;
		your.y=enemy.y;
		your.width=enemy.width;
		your.height=enemy.height;
		
		GameObject.Find("your shots").guiTexture.pixelInset=your;
		
		GameObject.Find("your shots").guiTexture.enabled=false;
		GameObject.Find("enemy shots").guiTexture.enabled=false;
	}

	void OnGUI(){
		if(i>33){
			
			if(enemyShoots){
				GameObject.Find("enemy shots").guiTexture.enabled=true;
				GameObject.Find("your shots").guiTexture.enabled=false;
			}
			else{
				GameObject.Find("enemy shots").guiTexture.enabled=false;
				GameObject.Find("your shots").guiTexture.enabled=true;
				}
			
			}
		
	}
	// Update is called once per frame
	void Update () {
			
		if(i == 20){
			sprite.movieClip.play();
			
			// Static counters latch per-visit flags. Starting from brojac 0 and prvpat false with
			// status 2 and broj 3, this visit sets brojac 1 and loads SeaShipPukanje; the next
			// visit latches prvpat true, sets brojac 2 and loads SeaShipZakoceniBrodovi, so visits
			// alternate.
			if(brojac == 1){
				prvpat = true;
			}
			if(brojac == 2){
				prvpat = false;
			}
			if(bro == 2){
				prvpat1 = true;
			}
			
			if(brr == 1){
				prvpata = true;
			}
		}
		if(i >= 30){
			
			iskl = false;
			promena = true;
			// Every level change here waits until the clip has stopped, so the animation plays out
			// before the scene switches.
			if(sprite.movieClip.isPlaying==false){
				if(SeaShipSplash.broj >= 4 && prvpat1 == true){
					SeaShipVoigrata.poslepukanje = true;
					Application.LoadLevel("SeaShipPukanje");
				}
				if(SeaShipSplash.broj >= 4 && prvpat1 == false){
					bro = 2;
					Application.LoadLevel("SeaShipZakoceniBrodovi");
				}
				
				if(SeaShipSplash.status == "-1"){
					Application.LoadLevel("SeaShipBlack");
				}
				if(SeaShipSplash.status == "1" && SeaShipSplash.broj == 2 && prvpata == true){
					SeaShipVoigrata.poslepukanje = true;
					Application.LoadLevel("SeaShipPukanje");
				}
				if(SeaShipSplash.status == "1" && SeaShipSplash.broj == 2 && prvpata == false){
					brr = 1;
					Application.LoadLevel("SeaShipZakoceniBrodovi");
				}
				
				if(SeaShipSplash.status == "2" && SeaShipSplash.broj == 3 && prvpat == true){
					brojac = 2;
					Application.LoadLevel("SeaShipZakoceniBrodovi");
				}
				if(SeaShipSplash.status == "2" && SeaShipSplash.broj == 3 && prvpat == false){
					SeaShipVoigrata.poslepukanje = true;
					brojac = 1;
					Application.LoadLevel("SeaShipPukanje");
				}
			}
			// These mirror the level choices above and run every frame from i 30, so enemyShoots
			// is already set when OnGUI first reveals a banner at i 34.
			if(SeaShipSplash.broj >= 4 && prvpat1 == true){
				
					enemyShoots=false;
				}
			if(SeaShipSplash.broj >= 4 && prvpat1 == false){
				
					enemyShoots=true;
				}
				
			if(SeaShipSplash.status == "-1"){
					enemyShoots=false;
				}
			if(SeaShipSplash.status == "1" && SeaShipSplash.broj == 2 && prvpata == true){
					enemyShoots=false;
				}
			if(SeaShipSplash.status == "1" && SeaShipSplash.broj == 2 && prvpata == false){
					enemyShoots=true;
				}
				
			if(SeaShipSplash.status == "2" && SeaShipSplash.broj == 3 && prvpat == true){
					enemyShoots=true;
				}
			if(SeaShipSplash.status == "2" && SeaShipSplash.broj == 3 && prvpat == false){
					enemyShoots=false;
				}
			
			}
		
		if(i == 20 || i == 40 || i == 80 || i == 100 || i == 140){
			audio.PlayOneShot( zvuci[0] );
		}
	
		// i only takes even values, so the tests at 20 and at the sound frames are reached, and i
		// > 33 first holds at 34.
		i = i + 2;
		}
}
