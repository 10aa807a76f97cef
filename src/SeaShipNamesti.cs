/*
 * Lays out the player's fleet from the shared string grid, both as screen rectangles and as moved
 * ship models, and places the enemy-shots panel. Namesti finds where each ship starts and which
 * way it points, filling one of two slots for each ship; NamestiPlane then moves the matching
 * model by that slot's offsets.
 */
using UnityEngine;

public class SeaShipNamesti : MonoBehaviour {
	
	public int i;
	public int j;
	public int brod;
	public float ofset;
	public float kockaXY;
	
	public static float[] BrodPozicijaX=new float[10];
	public static float[] BrodPozicijaY=new float[10];
	/// <summary>
	/// Slots 0 to 4 are vertical placements of ships 1 to 5, and slots 5 to 9 horizontal ones.
	/// </summary>
	public static float[] BrodPoz=new float[10];
	
	
	public static float[] brodPlaneX=new float[10];
	public static float[] brodPlaneY=new float[10];

	public static string[,] mrezaPlayerBrodovi = new string[9,9];
	
	public int indeks;
	public int braaa;

	// Use this for initialization
	void Start () {
	ofset = Screen.height/45.714f;
	kockaXY = Screen.height/9.4117f;
	
	Namesti();
	NamestiPlane();
	
		Rect pos = GameObject.Find("enemy shots").guiTexture.pixelInset; 
		pos.x = Screen.width - Screen.height/2.3f;
		pos.y = Screen.height/32f;
		pos.width = Screen.height/2.666f;
		pos.height = Screen.height/4.57f; 
		GameObject.Find("enemy shots").guiTexture.pixelInset=pos;
	
	}
	
	private void Namesti(){//na platnoto
	// Only with status "1" is the grid copied from SeaShipUkluciOK; otherwise whatever the static
	// grid already holds is used.
	if (SeaShipSplash.status=="1"){
	for(j=0; j<9; j++){
				for(i=0; i<9; i++){
					mrezaPlayerBrodovi[i, j] = SeaShipUkluciOK.mrezaPlayerBrodovi[i, j].ToString();
				}
			}
	}

	
	
		for (brod=1; brod<6; brod++){
			for(j=0; j<9; j++){
				for(i=0; i<9; i++){
				
				if (mrezaPlayerBrodovi[i,j]==brod.ToString()){
					// A matching right neighbour means horizontal; the unused vertical model gets
					// an x offset of 100. Example: ship 3 first at (2, 4) gives brodPlaneX[7] of
					// -1.36 and brodPlaneY[7] of -2.72.
					if (i<8 && mrezaPlayerBrodovi[i+1,j] == brod.ToString()){
						BrodPozicijaX[brod-1+5] = ofset + i*kockaXY;
						BrodPozicijaY[brod-1+5] = ofset + j*kockaXY;
						BrodPoz[brod-1] = 10;
						BrodPoz[brod-1+5] = 0;
						brodPlaneX[brod-1+5] = i*-0.68f;
						brodPlaneY[brod-1+5] = j*-0.68f;
						brodPlaneX[brod-1] = 100;
						}
				
					if (j<8 && mrezaPlayerBrodovi[i,j+1] == brod.ToString()){
						BrodPozicijaX[brod-1] = ofset + i*kockaXY;
						BrodPozicijaY[brod-1] = ofset + j*kockaXY;
						BrodPoz[brod-1] = 0;
						BrodPoz[brod-1+5] = 10;
						brodPlaneX[brod-1] = i*-0.68f;
						brodPlaneY[brod-1] = j*-0.68f;
						brodPlaneX[brod-1+5] = 100;
						}
							
					// Setting both indexes to 10 ends both loops after the first cell of this
					// ship, so only its top-left cell is used.
					i = 10;
					j = 10;
			
				}
				}
			}
		}
	}
	
	
	private void NamestiPlane(){//gore na nebesata
		GameObject.Find("Brodoj1").transform.Translate((brodPlaneX[0]), 0, (brodPlaneY[0]));
		GameObject.Find("Brodoj2").transform.Translate((brodPlaneX[1]), 0, (brodPlaneY[1]));
		GameObject.Find("Brodoj3").transform.Translate((brodPlaneX[2]), 0, (brodPlaneY[2]));
		GameObject.Find("Brodoj4").transform.Translate((brodPlaneX[3]), 0, (brodPlaneY[3]));
		GameObject.Find("Brodoj5").transform.Translate((brodPlaneX[4]), 0, (brodPlaneY[4]));


		GameObject.Find("Brodoj1svrten").transform.Translate((brodPlaneX[5]), 0, (brodPlaneY[5]));
		GameObject.Find("Brodoj2svrten").transform.Translate((brodPlaneX[6]), 0, (brodPlaneY[6]));
		GameObject.Find("Brodoj3svrten").transform.Translate((brodPlaneX[7]), 0, (brodPlaneY[7]));
		GameObject.Find("Brodoj4svrten").transform.Translate((brodPlaneX[8]), 0, (brodPlaneY[8]));
		GameObject.Find("Brodoj5svrten").transform.Translate((brodPlaneX[9]), 0, (brodPlaneY[9]));
	}
	
	// Update is called once per frame
	void Update () {
		// braaa starts at 0 and is raised after this check, so the panel is placed again on the
		// fourth frame; at 1136 by 640 it sits near x 858, 240 by 140.
		if (braaa==3){
		Rect pos = GameObject.Find("enemy shots").guiTexture.pixelInset; 
		pos.x = Screen.width - Screen.height/2.3f;
		pos.y = Screen.height/32f;
		pos.width = Screen.height/2.666f;
		pos.height = Screen.height/4.57f; 
		GameObject.Find("enemy shots").guiTexture.pixelInset=pos;
		}
		


braaa++;
	
	}
}
