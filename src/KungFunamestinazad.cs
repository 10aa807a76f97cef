/*
 * Positions the GUITextures Untitled-1 and Untitled-2 at the top left and top right as fractions
 * of the screen size.
 */
using UnityEngine;

public class KungFunamestinazad : MonoBehaviour {
	
	void Start () 
	{
		Rect koordinatistrt = GameObject.Find ("Untitled-1").guiTexture.pixelInset;
		// On an 800x480 screen the first inset starts at x -25 and y about 420, and is 250 by
		// about 52.5.
		koordinatistrt.x = - Screen.width/32f;
		koordinatistrt.y = Screen.height/1.143f ;
		koordinatistrt.width = Screen.width/3.2f;
		koordinatistrt.height = Screen.height/9.143f;
		GameObject.Find ("Untitled-1").guiTexture.pixelInset = koordinatistrt;
		
		Rect koordinatistrt1 = GameObject.Find ("Untitled-2").guiTexture.pixelInset;
		koordinatistrt1.x = Screen.width/1.3913f; 
		koordinatistrt1.y = Screen.height/1.143f ;
		koordinatistrt1.width = Screen.width/3.2f;
		koordinatistrt1.height = Screen.height/9.143f;
		GameObject.Find ("Untitled-2").guiTexture.pixelInset = koordinatistrt1;
	}
}
