/*
 * Plays out the opponent's volley of up to five shots at the player's fleet, driven by a per-frame
 * counter i. At frame 20 the missiles fly to their cells; when the launch clip ends they are moved
 * aside, and the next frame each shot is judged against SeaShipNamesti's grid and shown as a
 * splash or an explosion. Once the last explosion ends, m marks the frame from which hit
 * animations, the lose and sinking checks, and the move to the aiming scene run at fixed offsets.
 */
using UnityEngine;

public class SeaShipNamesteni : MonoBehaviour {
	
	public int m;
	public int n;
	public int i;
	public int z;
	public int r;
	public float ofset;
	public float kockaXY;
	public bool namesti;
	public bool namesti1;
	public bool narednaScena;

	/// <summary>
	/// Shot cells are 1-based on both axes; poX and poY hold them scaled by 0.67 into world offsets
	/// for the missile and effect clips.
	/// </summary>
	public static float[] PukPozicijaX=new float[5];
	public static float[] PukPozicijaY=new float[5];
	
	public static int[] raketaX = new int[5];
	public static int[] raketaY = new int[5];
	
	public static float[] poX=new float[5];
	public static float[] poY=new float[5];
	
	public MovieClipBehaviour raketa1;
	public MovieClipBehaviour raketa2;
	public MovieClipBehaviour raketa3;
	public MovieClipBehaviour raketa4;
	public MovieClipBehaviour raketa5;
	public MovieClipBehaviour raketa6;
	
	
	public MovieClipBehaviour splash1;
	public MovieClipBehaviour splash2;
	public MovieClipBehaviour splash3;
	public MovieClipBehaviour splash4;
	public MovieClipBehaviour splash5;
	
	public MovieClipBehaviour bum1;
	public MovieClipBehaviour bum2;
	public MovieClipBehaviour bum3;
	public MovieClipBehaviour bum4;
	public MovieClipBehaviour bum5;
	public MovieClipBehaviour bum6;
	
	public MovieClipBehaviour hit1;
	public MovieClipBehaviour hit2;
	public MovieClipBehaviour hit3;
	public MovieClipBehaviour hit4;
	public MovieClipBehaviour hit5;
	
	public bool[] promasi=new bool[5];
	
	public int x;
	public int y;
	public int ekspl;
	
	public int a1;
	public int a2;
	public int a3;
	public int a4;
	public int a5;
	
	/// <summary>
	/// The Sh flags record which opponent ship has had its sinking scene, so each plays only once.
	/// </summary>
	public static bool prvpat;
	
	public static bool Sh1;
	public static bool Sh2;
	public static bool Sh3;
	public static bool Sh4;
	public static bool Sh5;
	
	public static bool poslepukanje;
	
	public static bool pogodoci;
	
	
	public AudioClip[] zvuci;
	
	public float Rezolucija;
	public float Rezolucija1;

	// Use this for initialization
	void Start () {
	
	Screen.orientation = ScreenOrientation.LandscapeLeft;
	
	SeaShipSplash.brojacNaSceni++;


//RESOLUCIJA ZA BG I MENUTO
	ofset = Screen.height/45.714f;
	// Same screen-height scaling as the grid scripts: about 14 and 68 pixels at 640 pixels high.
	kockaXY = Screen.height/9.4117f;
	
	// Moves the background sideways to fit the aspect ratio; at 16:9 this gives about 0.004, and
	// the menu offset below about 4.02.
	Rezolucija = (-3.11828f*Screen.width/Screen.height)+5.54742f;
	Vector3 v = GameObject.Find("BGManu").transform.position; 
	v.x = Rezolucija;
	GameObject.Find("BGManu").transform.position = v;
	
	Rezolucija1 = (3.0645f*Screen.width/Screen.height)-1.426774f;
	Vector3 l = GameObject.Find("MenuRight").transform.position; 
	l.x = Rezolucija1;
	GameObject.Find("MenuRight").transform.position = l;
	

	pogodoci=false;
	// Your volley is over once the opponent's comes, so the next aim scene aims, even when a
	// sinking scene cut your volley short before it could clear the flag.
	SeaShipVoigrata.poslepukanje=false;
	
	// Counters as they stood before this volley; a later rise above them means that ship was hit
	// now.
	a1 = SeaShipOpponentMrezaLogika.br1;
	a2 = SeaShipOpponentMrezaLogika.br2;
	a3 = SeaShipOpponentMrezaLogika.br3;
	a4 = SeaShipOpponentMrezaLogika.br4;
	a5 = SeaShipOpponentMrezaLogika.br5;
	
	narednaScena = false;
	namesti1 = true;
	namesti = true;
	i = 0;
	// n and m start at -100 so that n+1, m+5, m+40 and m+50 stay negative and i, counting up from
	// 0, can't reach them before they are set.
	n = -100;
	m = -100;
	// Example: a shot at column 3 gives poX of 2.01.
	poX[0]=raketaX[0]*.67f;
	poY[0]=raketaY[0]*.67f;
		
	poX[1]=raketaX[1]*.67f;
	poY[1]=raketaY[1]*.67f;
		
	poX[2]=raketaX[2]*.67f;
	poY[2]=raketaY[2]*.67f;
		
	poX[3]=raketaX[3]*.67f;
	poY[3]=raketaY[3]*.67f;
		
	poX[4]=raketaX[4]*.67f;
	poY[4]=raketaY[4]*.67f;
		
	
	raketa1 = GameObject.Find("RaketaAnimSp1").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
	raketa2 = GameObject.Find("RaketaAnimSp2").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
	raketa3 = GameObject.Find("RaketaAnimSp3").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
	raketa4 = GameObject.Find("RaketaAnimSp4").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
	raketa5 = GameObject.Find("RaketaAnimSp5").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
	raketa6 = GameObject.Find("RaketaAnimSp6").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
	
	raketa1.movieClip.stop();
	raketa2.movieClip.stop();
	raketa3.movieClip.stop();
	raketa4.movieClip.stop();
	raketa5.movieClip.stop();
	raketa6.movieClip.stop();
	
	
	splash1 = GameObject.Find("SplashAnimSp1").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
	splash2 = GameObject.Find("SplashAnimSp2").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
	splash3 = GameObject.Find("SplashAnimSp3").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
	splash4 = GameObject.Find("SplashAnimSp4").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
	splash5 = GameObject.Find("SplashAnimSp5").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
	
	splash1.movieClip.stop();
	splash2.movieClip.stop();
	splash3.movieClip.stop();
	splash4.movieClip.stop();
	splash5.movieClip.stop();	
		
	bum1 = GameObject.Find("ExplosionAnimSp1").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
	bum2 = GameObject.Find("ExplosionAnimSp2").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
	bum3 = GameObject.Find("ExplosionAnimSp3").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
	bum4 = GameObject.Find("ExplosionAnimSp4").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
	bum5 = GameObject.Find("ExplosionAnimSp5").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
	bum6 = GameObject.Find("ExplosionAnimSp6").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
	
	bum1.movieClip.stop();
	bum2.movieClip.stop();
	bum3.movieClip.stop();
	bum4.movieClip.stop();
	bum5.movieClip.stop();
	bum6.movieClip.stop();
	
	
	hit1 = GameObject.Find("HitSh1Anim").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
	hit2 = GameObject.Find("HitSh2Anim").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
	hit3 = GameObject.Find("HitSh3Anim").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
	hit4 = GameObject.Find("HitSh4Anim").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
	hit5 = GameObject.Find("HitSh5Anim").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
	
	hit1.movieClip.stop();
	hit2.movieClip.stop();
	hit3.movieClip.stop();
	hit4.movieClip.stop();
	hit5.movieClip.stop();	

	}

	// Update is called once per frame
	void Update () {

	// Translate is relative, so each missile moves from its scene position by its cell offset just
	// once.
	if (i==20){
		
		raketa1.transform.Translate((poX[0]), (poY[0]), 0);
		raketa1.movieClip.play();

		raketa2.transform.Translate((poX[1]), (poY[1]), 0);
		raketa2.movieClip.play();

		raketa3.transform.Translate((poX[2]), (poY[2]), 0);
		raketa3.movieClip.play();

		raketa4.transform.Translate((poX[3]), (poY[3]), 0);
		raketa4.movieClip.play();

		raketa5.transform.Translate((poX[4]), (poY[4]), 0);
		raketa5.movieClip.play();

		raketa6.movieClip.play();
		audio.PlayOneShot(zvuci[0]);
	
	
	}
	
	// n is set at the end of a frame and i is raised after it, so this runs exactly on the next
	// frame.
	if (i==n+1){
	for (y=0; y<9; y++){
			for (x=0; x<9; x++){
				for (ekspl=0; ekspl<5; ekspl++){
					// A shot that matches no cell keeps its previous promasi entry, which starts
					// as false.
					if (raketaX[ekspl]==x+1 && raketaY[ekspl]==y+1){
						// A cell holding ship number 1 to 5 counts as a hit; int.Parse throws on a
						// non-numeric entry.
						if (int.Parse(SeaShipNamesti.mrezaPlayerBrodovi[x, y])==1||int.Parse(SeaShipNamesti.mrezaPlayerBrodovi[x, y])==2||int.Parse(SeaShipNamesti.mrezaPlayerBrodovi[x, y])==3||int.Parse(SeaShipNamesti.mrezaPlayerBrodovi[x, y])==4||int.Parse(SeaShipNamesti.mrezaPlayerBrodovi[x, y])==5){
							promasi[ekspl]=false;
						}
						else{
							promasi[ekspl]=true;
						}
					}
				}
			}
	}
		
		if (promasi[0]==true){
			splash1.transform.Translate((poX[0]), (poY[0]), 0);
			splash1.movieClip.play();
			// bum6 plays with the first shot whether it hits or misses; its end is what the check
			// at the m step below waits for.
			bum6.transform.Translate((30), (30), 0);
			bum6.movieClip.play();
			audio.PlayOneShot(zvuci[2]);
		}
		else{
			bum1.transform.Translate((poX[0]), (poY[0]), 0);
			bum1.movieClip.play();
			bum6.transform.Translate((30), (30), 0);
			bum6.movieClip.play();
			audio.PlayOneShot(zvuci[1]);
		}
		
		if (promasi[1]==true){
		splash2.transform.Translate((poX[1]), (poY[1]), 0);
		splash2.movieClip.play();
		audio.PlayOneShot(zvuci[2]);
		}
		else{
		bum2.transform.Translate((poX[1]), (poY[1]), 0);
		bum2.movieClip.play();
		audio.PlayOneShot(zvuci[1]);
		}
		
		if (promasi[2]==true){
		splash3.transform.Translate((poX[2]), (poY[2]), 0);
		splash3.movieClip.play();
		audio.PlayOneShot(zvuci[2]);
		}
		else{
		bum3.transform.Translate((poX[2]), (poY[2]), 0);
		bum3.movieClip.play();
		audio.PlayOneShot(zvuci[1]);
		}
		
		if (promasi[3]==true){
		splash4.transform.Translate((poX[3]), (poY[3]), 0);
		splash4.movieClip.play();
		audio.PlayOneShot(zvuci[2]);
		}
		else{
		bum4.transform.Translate((poX[3]), (poY[3]), 0);
		bum4.movieClip.play();
		audio.PlayOneShot(zvuci[1]);
		}
		
		if (promasi[4]==true){
		splash5.transform.Translate((poX[4]), (poY[4]), 0);
		splash5.movieClip.play();
		audio.PlayOneShot(zvuci[2]);
		}
		else{
		bum5.transform.Translate((poX[4]), (poY[4]), 0);
		bum5.movieClip.play();
		audio.PlayOneShot(zvuci[1]);
		}

		narednaScena=true;
	}
	
	// Needs the judgement frame plus three more frames and bum6 finished; namesti1 lets m be set
	// only once.
	if (narednaScena==true && i>n+3 && bum6.movieClip.isPlaying==false&&namesti1==true){
			m=i;
			namesti1 = false;
			pogodoci = true;
		}
	
	// Five frames after m, each ship whose counter rose this volley plays its hit clip.
	if (i==m+5){
	if (SeaShipOpponentMrezaLogika.br1 > a1){
					hit1.movieClip.play();
				}
				
				if (SeaShipOpponentMrezaLogika.br2 > a2){
					hit2.movieClip.play();
				}
				
				if (SeaShipOpponentMrezaLogika.br3 > a3){
					hit3.movieClip.play();
				}
				
				if (SeaShipOpponentMrezaLogika.br4 > a4){
					hit4.movieClip.play();
				}
				
				if (SeaShipOpponentMrezaLogika.br5 > a5){
					hit5.movieClip.play();
				}
	}
	
	if (i==m+40){
			// Lose once every counter has reached its ship's length: 2, 3, 3, 4 and 5 cells.
			if (SeaShipOpponentMrezaLogika.br1 >= 2 && SeaShipOpponentMrezaLogika.br2 >= 3 && SeaShipOpponentMrezaLogika.br3 >= 3 && SeaShipOpponentMrezaLogika.br4 >= 4 && SeaShipOpponentMrezaLogika.br5 >= 5){
				Application.LoadLevel("SeaShipYouLose");
			}
		
			// A counter exactly at its ship's length means just sunk; raising it one past the
			// length stops this check from firing again, and the sinking scene replaces this one
			// before m+50 is reached.
			if (Sh1==false && SeaShipOpponentMrezaLogika.br1==2){
				SeaShipTonenjeBrodovi.otkluciTonenje = false;
				SeaShipTonenjeOpponentBrodovi.otkluciOpponentTonenje=true;
				Sh1=true;
				SeaShipOpponentMrezaLogika.br1++;
				Application.LoadLevel("SeaShipSh1Toni");
			}	
			
			if (Sh2==false && SeaShipOpponentMrezaLogika.br2==3){
				SeaShipTonenjeBrodovi.otkluciTonenje = false;
				SeaShipTonenjeOpponentBrodovi.otkluciOpponentTonenje=true;
				Sh2=true;
				SeaShipOpponentMrezaLogika.br2++;
				Application.LoadLevel("SeaShipSh2Toni");
			}
			
			if (Sh3==false && SeaShipOpponentMrezaLogika.br3==3){
				SeaShipTonenjeBrodovi.otkluciTonenje = false;
				SeaShipTonenjeOpponentBrodovi.otkluciOpponentTonenje=true;
				Sh3=true;
				SeaShipOpponentMrezaLogika.br3++;
				Application.LoadLevel("SeaShipSh3Toni");
			}
			
			if (Sh4==false && SeaShipOpponentMrezaLogika.br4==4){
				SeaShipTonenjeBrodovi.otkluciTonenje = false;
				SeaShipTonenjeOpponentBrodovi.otkluciOpponentTonenje=true;
				Sh4=true;
				SeaShipOpponentMrezaLogika.br4++;
				Application.LoadLevel("SeaShipSh4Toni");
			}
			
			if (Sh5==false && SeaShipOpponentMrezaLogika.br5==5){
				SeaShipTonenjeBrodovi.otkluciTonenje = false;
				SeaShipTonenjeOpponentBrodovi.otkluciOpponentTonenje=true;
				Sh5=true;
				SeaShipOpponentMrezaLogika.br5++;
				Application.LoadLevel("SeaShipSh5Toni");
			}
	}
	
	if (i==m+50){
		
			// Which SeaShipSplash status and broj values lead back to the aiming scene; only the
			// last two clear poslepukanje.
			if (SeaShipSplash.status=="1" && SeaShipSplash.broj==2){
			Application.LoadLevel("SeaShipPukanje");
			}
			
			if (SeaShipSplash.status=="2" && SeaShipSplash.broj==3){
			SeaShipVoigrata.poslepukanje=false;
			Application.LoadLevel("SeaShipPukanje");
			}
			
			if (SeaShipSplash.broj>=4){
			SeaShipVoigrata.poslepukanje=false;
			Application.LoadLevel("SeaShipPukanje");
			}
		}

	// Once the launch clip has ended, the missiles are moved 10 units away, and n records the
	// frame so the judgement runs on the next one.
	if (i>30 && raketa6.movieClip.isPlaying==false && namesti==true){
	
		raketa1.transform.Translate((10), (10), 0);
		raketa2.transform.Translate((10), (10), 0);
		raketa3.transform.Translate((10), (10), 0);
		raketa4.transform.Translate((10), (10), 0);
		raketa5.transform.Translate((10), (10), 0);
		n=i;
		namesti=false;

	}
	
	i++;
		
	}
}
