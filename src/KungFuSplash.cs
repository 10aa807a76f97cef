/*
 * Splash scene for a new match. It clears both sides' round flags and the opponent win count, then
 * fits the splash texture to the screen. After 2.5 seconds, status "-1" or "1" forces character
 * "1" or "3" and opens attack selection; any other status opens the finished scene. The static
 * strings carry match data for other scenes.
 */
using UnityEngine;
using System.Collections;

public class KungFuSplash : MonoBehaviour {
	
	//Kung Fu Promenlivi
public GUITexture Splash;
public static string status;
public static string moeime;
public static string negovoime;
public static string cid;
public static string battlepalchallenger;
public static string battlepalopponent;
public static string points;
public static string winner;	



void Start () 
  { 
		Screen.orientation=ScreenOrientation.LandscapeLeft;
		//Na novi Resetiranje na site rundi
		KungFuPlayAnim.Runda1p=false;
		KungFuPlayAnim.Runda2p=false;
		KungFuPlayAnim.Runda3p=false;
		KungFuPlayAnim.Runda4p=false;
		KungFuPlayAnim.Runda5p=false;
		
		KungFuPlayAnim.pobediOponent=0;
		KungFuPlayOpponent.Runda1=false;
		KungFuPlayOpponent.Runda2=false;
		KungFuPlayOpponent.Runda3=false;
		KungFuPlayOpponent.Runda4=false;
		KungFuPlayOpponent.Runda5=false;
		
	    Splash.pixelInset=new Rect(0f,0f,Screen.width,Screen.height);
		StartCoroutine(DelayLost()); 
   }

public IEnumerator DelayLost() 
    {  
        yield return new WaitForSeconds (2.5f);;              
		if(status=="-1" || status=="1")
		{
		  if(status=="-1")
		     KungFuSelect.chooseCharacter="1";
		  if(status=="1")
		     KungFuSelect.chooseCharacter="3";		
		
		  Application.LoadLevel("KungFuChooseAttacks");
		}
		else Application.LoadLevel("KungFuFinished");
    }
	
}
