/*
 * Draws the player's shots on the opponent's grid and updates each opponent ship's damage picture.
 * Mrezata checks up to five shot coordinates from SeaShipVoigrata against the opponent's ship
 * grid, counts hits per ship in the static br counters, records misses and hits in mreza, and
 * places markers. Pustigi turns the counters into clip frames. Update runs both once early in the
 * scene and once when SeaShipVoigrata.pogodoci becomes true.
 */
using UnityEngine;

public class SeaShipMrezaLogika : MonoBehaviour {
	
	public int broj;
	
	/// <summary>
	/// Static, so marks outlive the scene: 0 untouched, 1 miss, 2 hit, indexed [column, row].
	/// </summary>
	public static int[,] mreza = new int[9,9];

	public static int[,] opponentmreza = new int[9,9];
	
	public int i;
	public int j;
	public int z;
	public float ofset;
	public float kockaXY;
	
	public MovieClipBehaviour brodot1;
	public MovieClipBehaviour brodot2;
	public MovieClipBehaviour brodot3;
	public MovieClipBehaviour brodot4;
	public MovieClipBehaviour brodot5;
	
	public object Miss1;
	public object Miss2;
	public object Hit1;
	public object Hit2;
	
	/// <summary>
	/// Hit counts for opponent ships numbered 1 to 5, raised here through PuknatBrod.
	/// </summary>
	public static int br1 = 0; 
	public static int br2 = 0;
	public static int br3 = 0;
	public static int br4 = 0; 
	public static int br5 = 0;
	
	public int n;
	
	public bool zakluci;
	
	public static bool prviput;

	// Use this for initialization
	void Start () {
	// Border and cell size scale with screen height; at 640 pixels high, ofset is about 14 and
	// kockaXY about 68.
	ofset = Screen.height/45.714f;
	kockaXY = Screen.height/9.4117f;
	
	zakluci = true;
	
	broj = 0;
	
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
	
	}
	
	
	private void PuknatBrod(int brotce){//koj brod se goden
	
		if (brotce==1){
			br1++;
		}
		
		if (brotce==2){
			br2++;
		}
		
		if (brotce==3){
			br3++;
		}
		
		if (brotce==4){
			br4++;
		}
		
		if (brotce==5){
			br5++;
		}
		
	}
	
	private void Pustigi(){
		
		// Frame is hits plus one, so no hits shows frame 1; a count of 3 holds frame 3, the same
		// frame two hits show.
		brodot1.movieClip.gotoAndStop(br1+1);
		
		if (br1==3){
			brodot1.movieClip.gotoAndStop(br1);
		}
		
		
		brodot2.movieClip.gotoAndStop(br2+1);
		
		if (br2==4){
			brodot2.movieClip.gotoAndStop(br2);
		}
		
		brodot3.movieClip.gotoAndStop(br3+1);
		
		if (br3==4){
			brodot3.movieClip.gotoAndStop(br3);
		}
		
		brodot4.movieClip.gotoAndStop(br4+1);
		
		if (br4==5){
			brodot4.movieClip.gotoAndStop(br4);
		}
		
		brodot5.movieClip.gotoAndStop(br5+1);
		
		
		if (br5==6){
			brodot5.movieClip.gotoAndStop(br5);
		}
		
		}
	
	private void Mrezata(){
		for (j=0; j<9; j++){
			for (i=0; i<9; i++){
				for (z=0; z<5; z++){
					// Shot coordinates are 1-based while i and j are 0-based; the -5 values Update
					// writes match no cell, so that call only redraws earlier marks.
					if (SeaShipVoigrata.raketaX[z]==i+1 && SeaShipVoigrata.raketaY[z]==j+1){
						if (int.Parse(SeaShipVoigrata.opponentPlayerBrodovi[i, j])==1||int.Parse(SeaShipVoigrata.opponentPlayerBrodovi[i, j])==2||int.Parse(SeaShipVoigrata.opponentPlayerBrodovi[i, j])==3||int.Parse(SeaShipVoigrata.opponentPlayerBrodovi[i, j])==4||int.Parse(SeaShipVoigrata.opponentPlayerBrodovi[i, j])==5){
							PuknatBrod(int.Parse(SeaShipVoigrata.opponentPlayerBrodovi[i, j]));
							mreza[i, j]=2;
						}
						else{				
							mreza[i, j]=1;
						}
					}
				}
				
				// Every marked cell, old or new, gets a fresh marker on each call; at 640 pixels
				// high, cell (2, 0) lands near x 150, y 14.
				if (mreza[i, j]==1){
					Miss1 = Instantiate(Resources.Load("Miss"));
					GUITexture mis = ((GameObject) Miss1).GetComponent("GUITexture") as GUITexture;	
					Rect pos = mis.guiTexture.pixelInset;
					pos.x = ofset + i*kockaXY;
					pos.y = ofset + j*kockaXY;
					mis.guiTexture.pixelInset = pos;
				}
				
				if (mreza[i, j]==2){
					Hit1 = Instantiate(Resources.Load("Hit"));
					GUITexture hit = ((GameObject) Hit1).GetComponent("GUITexture") as GUITexture;	
					Rect pos = hit.guiTexture.pixelInset;
					pos.x = ofset + i*kockaXY;
					pos.y = ofset + j*kockaXY;
					hit.guiTexture.pixelInset = pos;
				}
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		
		broj++;
		
		// broj is raised before this check, so it runs on the third frame.
		if (broj==3){
			Pustigi();
			if (SeaShipVoigrata.poslepukanje==false){
				SeaShipVoigrata.raketaX[0] = -5;
				SeaShipVoigrata.raketaY[0] = -5;
				SeaShipVoigrata.raketaX[1] = -5;
				SeaShipVoigrata.raketaY[1] = -5;
				SeaShipVoigrata.raketaX[2] = -5;
				SeaShipVoigrata.raketaY[2] = -5;
				SeaShipVoigrata.raketaX[3] = -5;
				SeaShipVoigrata.raketaY[3] = -5;
				SeaShipVoigrata.raketaX[4] = -5;
				SeaShipVoigrata.raketaY[4] = -5;
				Mrezata();
			}
			
		}
		
		// n takes the frame on which the flag is first seen, so the redraw runs that same frame
		// and not again in this scene.
		if (SeaShipVoigrata.pogodoci==true){
			if (zakluci==true){
				n=broj;
			zakluci=false;}
			
			if (broj==n){
				Mrezata();
				Pustigi();
			}
		}
		
	}
}
