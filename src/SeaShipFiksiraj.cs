/*
 * Mirrors the on-screen positions of ten ship images into static arrays every frame so other
 * scripts can read them. Update calls Fiks, which looks up each object by name and copies its
 * GUITexture pixelInset x and y and its transform x into the same index of BrodPozicijaX,
 * BrodPozicijaY and BrodPoz.
 */
using UnityEngine;

public class SeaShipFiksiraj : MonoBehaviour {

	/// <summary>
	/// Indices 0 to 4 hold Brodoj0001 to Brodoj0005 and 5 to 9 hold their svrten counterparts, in
	/// the same order.
	/// </summary>
	public static float[] BrodPozicijaX = new float[10];
	public static float[] BrodPozicijaY = new float[10];
	public static float[] BrodPoz = new float[10];
	public int i;
	public int j;
	public static int[,] mrezaPlayerBrodovi = new int[9,9];
	public float ofset;
	public float kockaXY;
	
	public int brod;
	public int indeksot;
	// Use this for initialization
	void Start () {
		
		brod = 1;
		
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		
		// Grid origin offset and cell size scale with screen height: at height 640, ofset is about
		// 14.0 and kockaXY about 68.0, so nine cells span about 612 pixels starting 14 pixels in.
		ofset = Screen.height/(45.714f);
		kockaXY = Screen.height/(9.4117f);
	
	}
	/// <summary>
	/// Each GameObject.Find runs on every frame; if one of the ten names is not found, Find returns
	/// null and the member access throws, stopping the copy at that ship.
	/// </summary>
	void Fiks(){
		
			BrodPozicijaX[0] = GameObject.Find("Brodoj0001").guiTexture.pixelInset.x;
			BrodPozicijaY[0] = GameObject.Find("Brodoj0001").guiTexture.pixelInset.y;
			BrodPoz[0] = GameObject.Find("Brodoj0001").transform.position.x;
			
			BrodPozicijaX[1] = GameObject.Find("Brodoj0002").guiTexture.pixelInset.x;
			BrodPozicijaY[1] = GameObject.Find("Brodoj0002").guiTexture.pixelInset.y;
			BrodPoz[1] = GameObject.Find("Brodoj0002").transform.position.x;
			
			BrodPozicijaX[2] = GameObject.Find("Brodoj0003").guiTexture.pixelInset.x;
			BrodPozicijaY[2] = GameObject.Find("Brodoj0003").guiTexture.pixelInset.y;
			BrodPoz[2] = GameObject.Find("Brodoj0003").transform.position.x;
			
			BrodPozicijaX[3] = GameObject.Find("Brodoj0004").guiTexture.pixelInset.x;
			BrodPozicijaY[3] = GameObject.Find("Brodoj0004").guiTexture.pixelInset.y;
		BrodPoz[3] = GameObject.Find("Brodoj0004").transform.position.x;
			
			BrodPozicijaX[4] = GameObject.Find("Brodoj0005").guiTexture.pixelInset.x;
			BrodPozicijaY[4] = GameObject.Find("Brodoj0005").guiTexture.pixelInset.y;
			BrodPoz[4] = GameObject.Find("Brodoj0005").transform.position.x;
			
			BrodPozicijaX[5] = GameObject.Find("Brodoj0001svrten").guiTexture.pixelInset.x;
			BrodPozicijaY[5] = GameObject.Find("Brodoj0001svrten").guiTexture.pixelInset.y;
			BrodPoz[5] = GameObject.Find("Brodoj0001svrten").transform.position.x;
			
			BrodPozicijaX[6] = GameObject.Find("Brodoj0002svrten").guiTexture.pixelInset.x;
			BrodPozicijaY[6] = GameObject.Find("Brodoj0002svrten").guiTexture.pixelInset.y;
			BrodPoz[6] = GameObject.Find("Brodoj0002svrten").transform.position.x;
			
			BrodPozicijaX[7] = GameObject.Find("Brodoj0003svrten").guiTexture.pixelInset.x;
			BrodPozicijaY[7] = GameObject.Find("Brodoj0003svrten").guiTexture.pixelInset.y;
			BrodPoz[7] = GameObject.Find("Brodoj0003svrten").transform.position.x;
			
			BrodPozicijaX[8] = GameObject.Find("Brodoj0004svrten").guiTexture.pixelInset.x;
			BrodPozicijaY[8] = GameObject.Find("Brodoj0004svrten").guiTexture.pixelInset.y;
		BrodPoz[8] = GameObject.Find("Brodoj0004svrten").transform.position.x;
			
			BrodPozicijaX[9] = GameObject.Find("Brodoj0005svrten").guiTexture.pixelInset.x;
			BrodPozicijaY[9] = GameObject.Find("Brodoj0005svrten").guiTexture.pixelInset.y;
			BrodPoz[9] = GameObject.Find("Brodoj0005svrten").transform.position.x;

}
	// Update is called once per frame
	void Update () {
		Fiks();
	}
}
