/*
 * Lets the player place five target markers, Selectot1 to Selectot5, on a 9x9 grid by touch, then
 * offers a fire button. The static brojac names the marker being placed; each touch drags it,
 * release snaps it to a cell with Namesti, and the next touch-free frame advances brojac.
 * mrezaPukalce flags markers sitting on cells that SeaShipMrezaLogika.mreza marks 1 or 2, and
 * IstoMesto pushes a marker off-screen when it lands on an earlier one. Once brojac passes 5 with
 * no marker flagged, OnGUI shows the fire button that loads SeaShipCanonFire.
 */
using UnityEngine;

public class SeaShipIgra : MonoBehaviour {

	public static int[,] mrezaPukalo = new int[9,9];
	public int w;
	public int j;
	

	public int i;
	public static int brojac;
	public bool mesto;
	public int count;
	public bool[] otkluc = new bool[5];
	public GUISkin skinot;
	
	public float ofset;
	public float kockaXY;
	// Use this for initialization
	void Start () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		
		ofset = Screen.height/(45.714f);
		kockaXY = Screen.height/(9.4117f);
		for(int i = 0; i< 5; i++){
			otkluc[i] = true;
		}
		mesto = false;
		brojac = 1;
	}
	void mrezaPukalce(){
		for(int k = 0; k<9; k++){
			for(int l = 0; l<9; l++){
					
					for(int p = 1; p < 6;p++){
					// Markers match a cell only within 2 pixels of its corner, so in practice only
					// snapped markers match; a marker off the grid keeps its last otkluc value.
					if(GameObject.Find("Selectot"+p).guiTexture.pixelInset.x >= ofset+k*kockaXY-2 && GameObject.Find("Selectot"+p).guiTexture.pixelInset.x < ofset+k*kockaXY+2){
						
						if(GameObject.Find("Selectot"+p).guiTexture.pixelInset.y >= ofset+l*kockaXY-2 && GameObject.Find("Selectot"+p).guiTexture.pixelInset.y < ofset+l*kockaXY+2){
							
							if(SeaShipMrezaLogika.mreza[k,l] == 1 || SeaShipMrezaLogika.mreza[k,l] == 2){
								otkluc[p-1] = false;
							
							}else{
								otkluc[p-1] = true;
							}
						}
					}
					}
			}
		}
	}
	void Namesti(){
			// Positions past the last column or row are clamped to cell 8 first, so the loop snaps both.
			if(GameObject.Find("Selectot"+brojac).guiTexture.pixelInset.x >= ofset+(8*kockaXY)){
					Rect selectot=GameObject.Find("Selectot"+brojac).guiTexture.pixelInset;
						
							selectot.x = ofset+(8*kockaXY);
							
							GameObject.Find("Selectot"+brojac).guiTexture.pixelInset = selectot;
			}
			if(GameObject.Find("Selectot"+brojac).guiTexture.pixelInset.y >= ofset+(8*kockaXY)){
					Rect selectot=GameObject.Find("Selectot"+brojac).guiTexture.pixelInset;
						
							selectot.y = ofset+(8*kockaXY);
							
							GameObject.Find("Selectot"+brojac).guiTexture.pixelInset = selectot;
			}
			j = 0;
			while(j<9){			
					for(int k = 0; k<9; k++){
					// Cell j spans half a cell either side of its corner: with ofset 14 and
					// kockaXY 68, x = 100 falls in [48, 116) for j = 1 and snaps to 82.
					if(GameObject.Find("Selectot"+brojac).guiTexture.pixelInset.x >= ofset+j*kockaXY-kockaXY/2 && GameObject.Find("Selectot"+brojac).guiTexture.pixelInset.x < ofset+(j+1)*kockaXY-kockaXY/2 ){
						if(GameObject.Find("Selectot"+brojac).guiTexture.pixelInset.y >= ofset+k*kockaXY-kockaXY/2 && GameObject.Find("Selectot"+brojac).guiTexture.pixelInset.y < ofset+(k+1)*kockaXY-kockaXY/2){
							
							Rect selectot=GameObject.Find("Selectot"+brojac).guiTexture.pixelInset;
							selectot.x = ofset+j*kockaXY;
							selectot.y = ofset+k*kockaXY;
							GameObject.Find("Selectot"+brojac).guiTexture.pixelInset = selectot;
						}
					}
			}
			j++;
		}
	}
	
	void OnGUI(){
		GUI.skin = skinot;
		// brojac > 5 means all five markers were placed; any marker on a flagged cell hides the
		// fire button.
		if(brojac>5 && otkluc[0] == true && otkluc[1] == true && otkluc[2] == true && otkluc[3] == true && otkluc[4] == true){
			if(GUI.Button(new Rect(Screen.width/(1.2973f),Screen.height/(1.3333f),Screen.width/(7.3846f),Screen.width/(7.3846f)),"","fire" )){
				SeaShipVoigrata.poslepukanje = true;
				Application.LoadLevel("SeaShipCanonFire");
			}
		}else{
			if(SeaShipVoigrata.poslepukanje == false){
				GUI.Button(new Rect(Screen.width/(1.3913f),Screen.height - Screen.height/(4.2105f),Screen.width/(4.1739f),Screen.height/(5f)),"","selekt5");}
		}
	}
void IstoMesto(){
		if(brojac>1){
		w = 1;
		while(w < brojac ){
			// Rect equality needs identical positions, which snapping produces for two markers in
			// the same cell.
			if(GameObject.Find("Selectot" + brojac).guiTexture.pixelInset == GameObject.Find("Selectot" + w).guiTexture.pixelInset){
				
				Rect cb = GameObject.Find("Selectot"+brojac).guiTexture.pixelInset;
				cb.x = -100;
				cb.y = 7;
				GameObject.Find("Selectot"+brojac).guiTexture.pixelInset  = cb;
				// Steps back one because the release handler adds one on the next touch-free
				// frame, leaving brojac on this marker so it is placed again.
				brojac = brojac - 1;
			}
			w++;
		}
		}
	}
	// Update is called once per frame
	void Update () {
		if(SeaShipVoigrata.poslepukanje == false){
		mrezaPukalce();
		// mesto records that a touch happened; the first frame without touches then moves on to
		// the next marker, up to brojac 6.
		if(Input.touchCount == 0 && mesto == true&& brojac < 6){
					brojac++;
					
					mesto = false;
					
					}
		count = Input.touchCount;
		
		// Every touch in the frame moves the same marker, so with several fingers the last touch
		// decides its position.
		for(i=0;i<count;i++){
			Touch t = Input.GetTouch(i);
mesto = true;
			if(brojac < 6){
			Rect selectot=GameObject.Find("Selectot"+brojac).guiTexture.pixelInset;
			selectot.x = t.position.x ;
			selectot.y = t.position.y ;
			GameObject.Find("Selectot"+brojac).guiTexture.pixelInset = selectot;
			
			if(t.phase == TouchPhase.Canceled || t.phase == TouchPhase.Ended){
					Namesti();
					// A marker on a blocked cell stays the one to place, so the next touch moves it.
					mrezaPukalce();
					if(otkluc[brojac-1] == false) brojac = brojac - 1;
					IstoMesto();
					}
				}
			
		}}
		
		}

}
