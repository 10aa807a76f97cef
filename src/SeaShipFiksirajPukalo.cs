/*
 * Copies the pixel positions of the five markers Selectot1 to Selectot5 into static arrays every
 * frame, index p-1 for marker p, so other scripts can read them. Start sets the grid offset and
 * cell size from screen height and sets iskluci to true.
 */
using UnityEngine;

public class SeaShipFiksirajPukalo : MonoBehaviour {

 public static float[] PukPozicijaX = new float[5];
	public static float[] PukPozicijaY = new float[5];
	public static float[] PukPoz = new float[5];
	public float ofset;
	public float kockaXY;
	
	public int i;
	public int j;
	
	public static int[] raketaX = new int[5];
	public static int[] raketaY = new int[5];
	
	public int k;
	public static bool iskluci;

	
	
	// Use this for initialization
	void Start () {
	// Same divisors as the other grid scripts, so on one screen these values match theirs.
	ofset = Screen.height/(45.714f);
		kockaXY = Screen.height/(9.4117f);
		iskluci= true;
	}
	
	void Fiks(){
		
			PukPozicijaX[0] = GameObject.Find("Selectot1").guiTexture.pixelInset.x;
			PukPozicijaY[0] = GameObject.Find("Selectot1").guiTexture.pixelInset.y;
			
			
			PukPozicijaX[1] = GameObject.Find("Selectot2").guiTexture.pixelInset.x;
			PukPozicijaY[1] = GameObject.Find("Selectot2").guiTexture.pixelInset.y;
			
			
			PukPozicijaX[2] = GameObject.Find("Selectot3").guiTexture.pixelInset.x;
			PukPozicijaY[2] = GameObject.Find("Selectot3").guiTexture.pixelInset.y;
			
			
			PukPozicijaX[3] = GameObject.Find("Selectot4").guiTexture.pixelInset.x;
			PukPozicijaY[3] = GameObject.Find("Selectot4").guiTexture.pixelInset.y;
			
			
			PukPozicijaX[4] = GameObject.Find("Selectot5").guiTexture.pixelInset.x;
			PukPozicijaY[4] = GameObject.Find("Selectot5").guiTexture.pixelInset.y;
			
}

	// Update is called once per frame
	void Update () {
		Fiks();
	}
}
