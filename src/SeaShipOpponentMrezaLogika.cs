/*
 * Draws hit and miss markers on a 9x9 grid for the shots in SeaShipNamesteni and moves five ship
 * damage clips to match per-ship hit counts. Update counts frames and refreshes the clips on the
 * third frame. Once SeaShipNamesteni.pogodoci turns true, it runs the grid pass and the clip
 * refresh on exactly one frame. The grid pass records outcomes in the static mreza array and
 * raises the static counters br1 to br5 through PuknatBrod, and Pustigi reads those counters.
 */
using UnityEngine;

public class SeaShipOpponentMrezaLogika : MonoBehaviour {
	
	public int broj;
	public int i;
	public int j;
	public int z;
	public float ofset;
	public float kockaXY;
	
	public static int br1=0;
	public static int br2=0;
	public static int br3=0;
	public static int br4=0;
	public static int br5=0;

	public    object Miss1;
	public    object Miss2;	
	public    object Hit1;
	public    object Hit2;

	public MovieClipBehaviour brodot1;
	public MovieClipBehaviour brodot2;		
	public MovieClipBehaviour brodot3;
	public MovieClipBehaviour brodot4;
	public MovieClipBehaviour brodot5;	

	/// <summary>
	/// Cell states are 0 for untouched, 1 for a miss and 2 for a hit; the array is static, so marks
	/// set in an earlier pass remain and are drawn again on each pass.
	/// </summary>
	public static int[,] mreza = new int[9,9];
	public static int[,] opponentmreza = new int[9,9];
	
	public int n=0;
	public bool zakluci;
	
	void Start () {

		// Cell layout scales with screen height: at 640 pixels ofset is about 14 and kockaXY about
		// 68, so cell (2,3) is drawn at x 150, y 218.
		ofset=Screen.height/45.714f;
		kockaXY=Screen.height/9.4117f;
		zakluci=true;
		broj=0;
		

		brodot1 = GameObject.Find ("Pow2AnimSp1").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		brodot1.movieClip.stop();

		brodot2 = GameObject.Find ("Pow3AnimSp2").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		brodot2.movieClip.stop();

		brodot3 = GameObject.Find ("Pow3AnimSp3").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		brodot3.movieClip.stop();

		brodot4 = GameObject.Find ("Pow4AnimSp4").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		brodot4.movieClip.stop();

		brodot5 = GameObject.Find ("Pow5AnimSp5").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		brodot5.movieClip.stop();
	}

	void PuknatBrod(int brotce)
	{
		if(brotce==1) {br1=br1+1;}
		if(brotce==2) {br2=br2+1;}
		if(brotce==3) {br3=br3+1;}
		if(brotce==4) {br4=br4+1;}
		if(brotce==5) {br5=br5+1;}
	}

	void Pustigi(){
		// Each clip shows its hit count plus one, except when a counter reaches 3, 4, 4, 5 or 6
		// for ships 1 to 5, where the frame is set back to that count; for br1 = 3 the clip ends
		// on frame 3, not 4.
		brodot1.movieClip.gotoAndStop(br1+1);

		if(br1==3)
		{
			brodot1.movieClip.gotoAndStop(br1);
		}
		brodot2.movieClip.gotoAndStop(br2+1);
		if(br2==4)
		{
			brodot2.movieClip.gotoAndStop(br2);
		}
		brodot3.movieClip.gotoAndStop(br3+1);	
		if(br3==4)
		{
			brodot3.movieClip.gotoAndStop(br3);
		}
		brodot4.movieClip.gotoAndStop(br4+1);
		if(br4==5)
		{
			brodot4.movieClip.gotoAndStop(br4);
		}
		brodot5.movieClip.gotoAndStop(br5+1);
		if(br5==6)
		{
			brodot5.movieClip.gotoAndStop(br5);
		}
	}
	
	void Mrezata() {
		
		for(j=0;j<9;j++) {
			for(i=0;i<9;i++) {
				for(z=0;z<5;z++)
				{
				// Shot coordinates are 1-based while i and j are 0-based; if two shots share a
				// cell, PuknatBrod runs once per matching shot.
				if(SeaShipNamesteni.raketaX[z]==(i+1)&&SeaShipNamesteni.raketaY[z]==(j+1))
				{
					// mrezaPlayerBrodovi holds strings, and int.Parse throws on non-numeric text.
					if(int.Parse(SeaShipNamesti.mrezaPlayerBrodovi[i,j])==1||
						int.Parse(SeaShipNamesti.mrezaPlayerBrodovi[i,j])==2||
						int.Parse(SeaShipNamesti.mrezaPlayerBrodovi[i,j])==3||
						int.Parse(SeaShipNamesti.mrezaPlayerBrodovi[i,j])==4||
						int.Parse(SeaShipNamesti.mrezaPlayerBrodovi[i,j])==5)
					{	
						PuknatBrod(int.Parse(SeaShipNamesti.mrezaPlayerBrodovi[i,j]));
						mreza[i,j]=2;
					}
					else
					{
						mreza[i,j]=1;
					}
				}
				}
				
				if(mreza[i,j]==1) {
					Miss1 = Object.Instantiate(Resources.Load("Miss"));
					GUITexture mis= ((GameObject)Miss1).GetComponent("GUITexture") as GUITexture;
					Rect pos = mis.guiTexture.pixelInset;
					pos.x = ofset+i*kockaXY;
					pos.y = ofset+j*kockaXY;
					mis.guiTexture.pixelInset = pos;
				}
				
				if(mreza[i,j]==2) {
					Hit1 = Object.Instantiate(Resources.Load("Hit"));
					GUITexture hit= ((GameObject)Hit1).GetComponent("GUITexture") as GUITexture;
					Rect pos = hit.guiTexture.pixelInset;
					pos.x = ofset+i*kockaXY;
					pos.y = ofset+j*kockaXY;
					hit.guiTexture.pixelInset = pos;
				}
			}
		}
	}
	
	void Update () {
		broj=broj+1;
		if(broj==3) {Pustigi();}
		if(SeaShipNamesteni.pogodoci)	{
			if(zakluci)
			{
				// Latches the frame on which pogodoci was first seen; broj grows every frame, so
				// broj == n holds only on that frame.
				n=broj;
				zakluci=false;
			}
			
			
			if(broj==n)
			{
				Mrezata();	
				Pustigi();
			}
		}
		
	}
}
