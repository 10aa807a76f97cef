/*
 * Character-select screen. OnGUI draws a frame and a large button that raises a static camera-zoom
 * flag. It also draws five toggles that set the static chooseCharacter and the background texture,
 * and a Next button. Update fades the brightness value svetlo up, fades it down after Next, and
 * loads the attack-choice scene once it reaches zero. Toggles and Next react only while tap1 is
 * true.
 */
using UnityEngine;

public class KungFuSelect : MonoBehaviour 
{
public GUISkin battlePalGUISkin;

public AudioClip[] zvuci;
public static string chooseCharacter=null;
public Texture ramkata;
public Texture[] pozadina;
public bool tap1;
public bool a1;
public bool a2;
public bool a3;
public bool a4;
public bool a5;
public float svetlo;
public bool osvetluvanje=true;
    public bool pricnato;
public static bool zumirajkamerata;
public bool pric;
 
/// <summary>
/// Clears all five flags and returns true, so the caller's single assignment leaves only its own
/// toggle on.
/// </summary>
bool setMeOnly()
{
  a1=a2=a3=a4=a5=false;
  return true;
}
	// Use this for initialization
	void Start () 
	{	
		Screen.orientation=ScreenOrientation.LandscapeLeft;
		chooseCharacter="1";
      svetlo=0.05f;
	}
	void OnGUI()
	{
        GUI.skin = battlePalGUISkin;
		// The same svetlo value tints the GUI and the material, so one fade drives both.
		GUI.color=new Color(svetlo,svetlo,svetlo,svetlo);
       renderer.material.color=new Color(svetlo,svetlo,svetlo,svetlo);	    

		GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), ramkata);    
	   if(GUI.Button(new Rect(0,0, Screen.width, Screen.height/1.39f), string.Empty, "dugmence"))  
		{
		zumirajkamerata=true;
         audio.PlayOneShot(zvuci[0]);
		}

	
        if (GUI.Toggle(new Rect(Screen.width/25f, Screen.height-(Screen.height/4.5f), Screen.width/8f, Screen.height/4.8f ), a1, string.Empty,"C1") && tap1)
		{  a1=setMeOnly();
		   renderer.material.SetTexture("_MainTex",pozadina[0]);
		   chooseCharacter="1";  
		pric=true;
		}
	 if (GUI.Toggle(new Rect(Screen.width/6f, Screen.height-(Screen.height/4.5f), Screen.width/8f, Screen.height/4.8f ), a2, string.Empty,"C2") && tap1)
		{  a2=setMeOnly();
		   renderer.material.SetTexture("_MainTex",pozadina[1]);
		    chooseCharacter="2";  
			pric=true;
		}
     if (GUI.Toggle(new Rect(Screen.width/3.4f, Screen.height-(Screen.height/4.5f), Screen.width/8f, Screen.height/4.8f ), a3, string.Empty,"C3") && tap1)
		{  a3=setMeOnly();
		   renderer.material.SetTexture("_MainTex",pozadina[2]);
		   chooseCharacter="3";  
			pric=true;
		}
	  // The fourth toggle is drawn with style "C5" and the fifth with "C4", while the codes they
	  // write follow position: "4" and "5".
	  if (GUI.Toggle(new Rect((Screen.width/2f)-(Screen.width/13f)  , Screen.height-(Screen.height/4.5f), Screen.width/8f, Screen.height/4.8f ), a4, string.Empty,"C5") && tap1)
		{  a4=setMeOnly();
		   renderer.material.SetTexture("_MainTex",pozadina[3]);
		   chooseCharacter="4"; 
		pric=true;
		}
	  if (GUI.Toggle(new Rect((Screen.width/2f)+(Screen.width/18f)  , Screen.height-(Screen.height/4.5f), Screen.width/8f, Screen.height/4.8f ), a5, string.Empty,"C4") && tap1)
		{  a5=setMeOnly();
		   renderer.material.SetTexture("_MainTex",pozadina[4]);
		   chooseCharacter="5"; 
		pric=true;
		} 
               if (GUI.Button(new Rect(Screen.width/1.33f-(Screen.width/120f),Screen.height/1.26f-(Screen.height/29.0909f), Screen.width/4.44f+(Screen.width/36.923f),Screen.height/10f+(Screen.height/21.333f)),string.Empty, "Next") && tap1)
        {
	   pricnato=true;
	   audio.PlayOneShot(zvuci[1]);
		}
	}
	
	void Update () 
   {
   // The zoom request is dropped once KungFuZoomKamera reports zumot.
   if(KungFuZoomKamera.zumot)
		zumirajkamerata=false;
		
		
   // From 0.05, +0.1 per frame reaches about 1.05 after ten frames, which stops the fade-in.
   if(osvetluvanje && svetlo<1)
	   svetlo+=0.1f;
  if(svetlo>=1)
	   osvetluvanje=false;

   

         if (Input.touchCount > 0 && pric) /////OD TUKA DOLE IGRA ZVUK PESNA
            {			
                if (Input.GetTouch(0).phase == TouchPhase.Ended) 
					audio.PlayOneShot(zvuci[0]);
					tap1=true;
            }
            else
            {
			   tap1=true;
				pric=false;
            }
   // After Next, -0.05 per frame from about 1.05 reaches zero in roughly 21 frames, then the next
   // scene loads.
   if(pricnato&&svetlo>0)
	   svetlo-=0.05f;
   if(svetlo<=0)
	      Application.LoadLevel("KungFuChooseAttacks");
	   
	}
}
