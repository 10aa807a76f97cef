/*
 * Drives the ship placement screen. On every frame, Preklop tests the ten ship textures, five
 * ships each in plain and svrten form, for overlapping pairs and sets UklOK. Update swaps the OK
 * button graphics on that flag and accepts a touch or click on the button only while UklOK is
 * false. On acceptance, Mreza turns ship pixel positions into a 9x9 grid of ship numbers and
 * serialises it into a static string chosen by SeaShipSplash.status, before the next scene is
 * loaded.
 */
using UnityEngine;

public class SeaShipUkluciOK : MonoBehaviour {
	
	/// <summary>
	/// True means Preklop found an overlap, and that blocks the confirm button.
	/// </summary>
	public static bool UklOK;
	public GUITexture BtnOKDugme;
	public AudioClip[] zvuci;

	/// <summary>
	/// Static, so these strings outlive the scene load; Mreza fills ShipsString or
	/// opponentShipsString.
	/// </summary>
	public static string ShipsString;
	public static string hitmissString;
	public static string targetsString;
	public static string hitshipString;
	public static string challenger;
	public static string opponent;
	public static string cname;
	public static string oname;
	public static string cid;
	
	public static string opponentShipsString;
	public static string opponenthitmissString;
	public static string opponenttargetsString;
	public static string opponenthitshipString;
	public static string winner;
	
	/// <summary>
	/// Public fields reused as loop counters by Start and Mreza.
	/// </summary>
	public int iNOV;
	public int jNOV;
	
	public float ofset;
	public float kockaXY;
	public int brod;
	public int indeksot;
	private MovieClipBehaviour brodot1;
	
	private MovieClipBehaviour brodot2;
	
	private MovieClipBehaviour brodot3;
	
	private MovieClipBehaviour brodot4;
	
	private MovieClipBehaviour brodot5;
	public MovieClipBehaviour hit1;
	
	public MovieClipBehaviour hit2;
	
	public MovieClipBehaviour hit3;
	
	public MovieClipBehaviour hit4;
	
	public MovieClipBehaviour hit5;
	/// <summary>
	/// Indexed [column i, row j]; a cell holds 0 or a ship number from 1 to 5.
	/// </summary>
	public static int[,] mrezaPlayerBrodovi = new int[9,9];
	
	public static int[,] mrezaOpponentBrodovi = new int[9,9];
	public float Rezolucija;
	public float Rezolucija1;
	

	void Preklop(){
		float[] x1 = new float[10];
		float[] y1 = new float[10];
		float[] h1 = new float[10];
		float[] w1 = new float[10];
		
		float[] x2 = new float[10];
		float[] y2 = new float[10];
		float[] h2 = new float[10];
		float[] w2 = new float[10];
		string[] nazivi = new string[10];
		int i;
		int j;
		bool Xpreklati = false;
		bool Ypreklati = false;
		bool brodotx = false;
		bool brodoty = false;
		bool OK = false;
		
		nazivi [0] = "Brodoj0001";
		nazivi [1] = "Brodoj0002";
		nazivi [2] = "Brodoj0003";
		nazivi [3] = "Brodoj0004";
		nazivi [4] = "Brodoj0005";
		nazivi [5] = "Brodoj0001svrten";
		nazivi [6] = "Brodoj0002svrten";
		nazivi [7] = "Brodoj0003svrten";
		nazivi [8] = "Brodoj0004svrten";
		nazivi [9] = "Brodoj0005svrten";
		
		// Covers all 45 pairs of the ten textures, including a ship paired with its own svrten
		// copy. Only textures whose transform x is 0 take part in the overlap test.
		for(i=0;i<9;i++){
			for(j=(i+1);j<10;j++){
				x1[i] = GameObject.Find(nazivi[i]).guiTexture.pixelInset.x;
				y1[i] = GameObject.Find(nazivi[i]).guiTexture.pixelInset.y;
				// Subtracting 1 from width and height keeps ships that only touch at an edge from
				// counting as overlapping.
				w1[i] = GameObject.Find(nazivi[i]).guiTexture.pixelInset.width-1;
				h1[i] = GameObject.Find(nazivi[i]).guiTexture.pixelInset.height-1;
				
				x2[j] = GameObject.Find(nazivi[j]).guiTexture.pixelInset.x;
				y2[j] = GameObject.Find(nazivi[j]).guiTexture.pixelInset.y;
				w2[j] = GameObject.Find(nazivi[j]).guiTexture.pixelInset.width-1;
				h2[j] = GameObject.Find(nazivi[j]).guiTexture.pixelInset.height-1;
				
				if(GameObject.Find(nazivi[i]).guiTexture.transform.position.x==0){
					brodotx = true;
				}else{
					brodotx = false;
				}
				if(GameObject.Find(nazivi[j]).guiTexture.transform.position.x==0){
					brodoty = true;
				}else{
					brodoty = false;
				}
				if((x2[j]>= x1[i] && x2[j]<= x1[i]+w1[i])||((x1[i]>= x2[j] && x1[i]<=x2[j]+w2[j]))){
					Xpreklati= true;
				}else{
					Xpreklati = false;
				}
				if((y2[j]>= y1[i] && y2[j]<= y1[i]+h1[i])||((y1[i]>= y2[j] && y1[i]<=y2[j]+h2[j]))){
					Ypreklati = true;
				}else{
					Ypreklati= false;
				}
				
				// OK is never reset inside the loops, so any single overlapping pair leaves UklOK
				// true.
				if(Xpreklati && Ypreklati && brodotx && brodoty){
					OK = true;
				}
				
			}
		}
		UklOK = OK;
	}
	// Use this for initialization
	void Start () {
		// The grid is static and outlives scene loads, so each new placement starts from a clear one.
		for(iNOV=0;iNOV<9;iNOV++){
			for(jNOV=0;jNOV<9;jNOV++){
				mrezaPlayerBrodovi[iNOV,jNOV]=0;
			}
		}
		// On a 640-pixel-high screen, ofset is about 14 and kockaXY about 68. 14 + 9 × 68 + 14 =
		// 640, so the nine cells plus equal margins fill the height.
		ofset=Screen.height/45.714f;
		kockaXY=Screen.height/9.4117f;
		
		// x is overwritten with a linear function of aspect ratio; at 960x640 (1.5) it gives 0.87
		// here and about 3.17 for MenuRight.
		Rezolucija = ((-3.11828f)*Screen.width/Screen.height+5.54742f);
		Vector3 scale = GameObject.Find("BGManu").transform.position;
		scale.x = Rezolucija;
		GameObject.Find("BGManu").transform.position = scale;
		
		
		Rezolucija1 = (3.0645f*Screen.width/Screen.height-1.426774f);
		Vector3 scale1 = GameObject.Find("MenuRight").transform.position;
		scale1.x = Rezolucija1;
		GameObject.Find("MenuRight").transform.position = scale1;
		
		// The explosion and hit clips are stopped so that nothing plays on this screen until
		// triggered.
		brodot1 = GameObject.Find("Pow2AnimSp1").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		brodot1.movieClip.stop();
		
		brodot2 = GameObject.Find("Pow3AnimSp2").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		brodot2.movieClip.stop();
		
		brodot3 = GameObject.Find("Pow3AnimSp3").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		brodot3.movieClip.stop();
		
		brodot4 = GameObject.Find("Pow4AnimSp4").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		brodot4.movieClip.stop();
		
		brodot5 = GameObject.Find("Pow5AnimSp5").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		brodot5.movieClip.stop();
		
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
	
	void Mreza(){
		// Cell counts per ship: 1 is 2 long, 2 and 3 are 3 long, 4 is 4 long, and 5 is 5 long.
		for(brod=1;brod<6;brod++){
			if(brod==1){
				indeksot=2;
			}
			if(brod==2 || brod==3){
				indeksot=3;
			}
			if(brod==4){
				indeksot = 4;
			}
			if(brod==5){
				indeksot = 5;
			}
		for(iNOV=0;iNOV<9;iNOV++){
			for(jNOV=0;jNOV<9;jNOV++){
				// Matches when the texture corner lies within -2 to +2 pixels of a cell corner,
				// lower bound inclusive and upper bound exclusive. Example at height 640: inset
				// (150, 83) matches iNOV 2 (150) and jNOV 1 (82).
				if(GameObject.Find("Brodoj000"+brod).guiTexture.pixelInset.x>=(ofset+(iNOV*kockaXY))-2 && 
					GameObject.Find("Brodoj000"+brod).guiTexture.pixelInset.x<(ofset+(iNOV*kockaXY))+2 && 
					GameObject.Find("Brodoj000"+brod).guiTexture.pixelInset.y>=(ofset+(jNOV*kockaXY))-2 &&
					GameObject.Find("Brodoj000"+brod).guiTexture.pixelInset.y<(ofset+(jNOV*kockaXY))+2 &&
					GameObject.Find("Brodoj000"+brod).transform.position.x==0){
					// A plain ship fills cells along the second index; for ship 4 at [2,1] that is
					// [2,1] through [2,4].
					for(int J=jNOV;J<jNOV+indeksot;J++){
					mrezaPlayerBrodovi[iNOV,J]=brod;
					}
				}				
				if(GameObject.Find("Brodoj000"+brod+"svrten").guiTexture.pixelInset.x>=(ofset+(iNOV*kockaXY))-2 && 
					GameObject.Find("Brodoj000"+brod+"svrten").guiTexture.pixelInset.x<(ofset+(iNOV*kockaXY))+2 && 
					GameObject.Find("Brodoj000"+brod+"svrten").guiTexture.pixelInset.y>=(ofset+(jNOV*kockaXY))-2 &&
					GameObject.Find("Brodoj000"+brod+"svrten").guiTexture.pixelInset.y<(ofset+(jNOV*kockaXY))+2 &&
					GameObject.Find("Brodoj000"+brod+"svrten").transform.position.x==0){
					// A svrten ship fills cells along the first index instead.
					for(int I=iNOV;I<iNOV+indeksot;I++){
					mrezaPlayerBrodovi[I,jNOV]=brod;
					}
				}
			}
		}
		}
		// The string is emptied first because the static value would otherwise keep its earlier
		// contents and be appended to.
		if(SeaShipSplash.status=="-1"){
			ShipsString = string.Empty;
		}
		if(SeaShipSplash.status=="1"){
			opponentShipsString = string.Empty;
		}
		// Row j is the outer loop, so cell [i,j] lands at character j*9+i of an 81-digit string;
		// cell [2,1] is character 11.
		for(jNOV=0;jNOV<9;jNOV++){
			for(iNOV=0;iNOV<9;iNOV++){
				if(SeaShipSplash.status=="-1"){
					ShipsString=(ShipsString+mrezaPlayerBrodovi[iNOV,jNOV]);}
				if(SeaShipSplash.status=="1"){
					opponentShipsString=(opponentShipsString+mrezaPlayerBrodovi[iNOV,jNOV]);}
			}
		}
		
	}
	
	// Update is called once per frame
	void Update () {	
		// Refreshes UklOK before the button graphics and input read it.
		Preklop();
		int touchCount = Input.touchCount;
		if (UklOK){
			GameObject.Find("BtnOK").guiTexture.enabled = false;
			GameObject.Find("OK1").guiTexture.enabled = true;
		}else{
			GameObject.Find("BtnOK").guiTexture.enabled = true;
			GameObject.Find("OK1").guiTexture.enabled = false;
		}
		for(int i = 0; i < touchCount; i ++)
		{
			Touch t = Input.GetTouch(i); 
			
			// A touch ending on the button confirms the placement; status "-1" leads to
			// SeaShipPukanje and "1" to SeaShipCanonFire.
			if(UklOK==false && BtnOKDugme.HitTest(t.position) && t.phase == TouchPhase.Ended)
			{
					Mreza();
				audio.PlayOneShot(zvuci[0]);
					if(SeaShipSplash.status=="-1"){
						Application.LoadLevel("SeaShipPukanje");
					}
					if(SeaShipSplash.status=="1"){
						Application.LoadLevel("SeaShipCanonFire");
					}
			}
		}
		// Mouse path with the same effect as a touch, for input without a touchscreen.
		if(UklOK==false && Input.GetMouseButtonUp(0) && BtnOKDugme.HitTest(Input.mousePosition)){
							Mreza();
							audio.PlayOneShot(zvuci[0]);
							if(SeaShipSplash.status=="-1"){
								Application.LoadLevel("SeaShipPukanje");
							}
							if(SeaShipSplash.status=="1"){
								Application.LoadLevel("SeaShipCanonFire");
							}
	}
		
	}
}
