/*
 * Plays the sinking animation for one ship and then picks the next scene. An instance acts only
 * while the static otkluciTonenje flag is on, and only for the ship whose TonenjeShNAnim name
 * matches its own object name and whose SeaShipVoigrata.ShN flag is set. The static toniN flags
 * mark ships whose sinking has started, and they stay set across scene loads. Once its own clip
 * stops, the instance loads the sinking scene of another flagged ship not yet sunk. Failing that,
 * it loads the win scene if all five SeaShipMrezaLogika counters are full, else SeaShipCanonFire
 * or SeaShipBlack by SeaShipSplash.brojacNaSceni.
 */
using UnityEngine;

public class SeaShipTonenje : MonoBehaviour {
	/// <summary>
	/// Counts frames only while otkluciTonenje is on: the animation starts at 10 and the end checks
	/// begin at 31.
	/// </summary>
	public int broj;
	
	/// <summary>
	/// Set when ship N's sinking animation is started; read so that a ship is started once and to
	/// find ships still to sink.
	/// </summary>
	public static bool toni1=false;
	public static bool toni2=false;
	public static bool toni3=false;
	public static bool toni4=false;
	public static bool toni5=false;	
	
	public static bool atoni1=false;
	public static bool atoni2=false;
	public static bool atoni3=false;
	public static bool atoni4=false;
	public static bool atoni5=false;
	
	public MovieClipBehaviour brodToni1;
	public MovieClipBehaviour brodToni2;
	public MovieClipBehaviour brodToni3;
	public MovieClipBehaviour brodToni4;
	public MovieClipBehaviour brodToni5;	

	/// <summary>
	/// Gates the whole Update; while it is false, broj does not advance.
	/// </summary>
	public static bool otkluciTonenje=false; 
	
	void Start () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		broj = 0;
	}
	
	/// <summary>
	/// Loads the win scene only when the five counters equal exactly 2, 3, 3, 4 and 5, the same
	/// test Update uses.
	/// </summary>
	void WinScena()
	{
		if(SeaShipMrezaLogika.br1==2&&SeaShipMrezaLogika.br2==3&& SeaShipMrezaLogika.br3==3&& SeaShipMrezaLogika.br4==4&&SeaShipMrezaLogika.br5==5)
		{
			Application.LoadLevel("SeaShipYouWin");
		}
	}
	
	
	void Update () {
		if(otkluciTonenje)
		{
			SeaShipTonenjeOpponentBrodovi.otkluciOpponentTonenje = false;
			broj = broj + 1;
			// Runs once, on the tenth counted frame; the name test lets each instance start only
			// its own ship, so on TonenjeSh3Anim only the third block can pass, and only if Sh3 is
			// set and toni3 is false.
			if(broj==10)
			{
				if(!toni1&&(SeaShipVoigrata.Sh1&&name=="TonenjeSh1Anim")){	toni1=true;
					brodToni1 = GameObject.Find ("TonenjeSh1Anim").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
					brodToni1.movieClip.play();				}
				
				if(!toni2&&(SeaShipVoigrata.Sh2&&name=="TonenjeSh2Anim")){toni2=true;
					brodToni2 = GameObject.Find ("TonenjeSh2Anim").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
					brodToni2.movieClip.play();               }
				
				if(!toni3&&(SeaShipVoigrata.Sh3&&name=="TonenjeSh3Anim")){toni3=true;	
					brodToni3 = GameObject.Find ("TonenjeSh3Anim").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
					brodToni3.movieClip.play();               }
				
				if(!toni4&&(SeaShipVoigrata.Sh4&&name=="TonenjeSh4Anim")){	toni4=true;	
					brodToni4 = GameObject.Find ("TonenjeSh4Anim").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
					brodToni4.movieClip.play();               }
				
				if(!toni5&&(SeaShipVoigrata.Sh5&&name == "TonenjeSh5Anim")){		toni5=true;	
					brodToni5 = GameObject.Find ("TonenjeSh5Anim").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
					brodToni5.movieClip.play();               }
			}
			
			// From frame 31 on, every frame checks whether this object's own clip has stopped and
			// then chooses a scene to load.
			if(broj>30)
			{
				// brodToni1 is assigned only by the frame-10 step on this object, which needs Sh1
				// set and toni1 false at that time.
				if(name == "TonenjeSh1Anim" && brodToni1.movieClip.isPlaying==false)
				{
					// Other ships still to sink come first; each matching LoadLevel is called in
					// the same frame in the order 5, 4, 3, 2, so with Sh3 and Sh5 set and unsunk,
					// both SeaShipSh5Toni and SeaShipSh3Toni are requested.
					if((SeaShipVoigrata.Sh5&&!toni5)||((SeaShipVoigrata.Sh4&&!toni4)||((SeaShipVoigrata.Sh3&&!toni3)||((SeaShipVoigrata.Sh2&&!toni2)))))
					{	
					if(SeaShipVoigrata.Sh5&&!toni5){Application.LoadLevel("SeaShipSh5Toni");}
					if(SeaShipVoigrata.Sh4&&!toni4){Application.LoadLevel("SeaShipSh4Toni");}	
					if(SeaShipVoigrata.Sh3&&!toni3){Application.LoadLevel("SeaShipSh3Toni");}	
					if(SeaShipVoigrata.Sh2&&!toni2){Application.LoadLevel("SeaShipSh2Toni");}	}
      				
				  else if(SeaShipMrezaLogika.br1==2&&SeaShipMrezaLogika.br2==3&&SeaShipMrezaLogika.br3==3&&SeaShipMrezaLogika.br4==4&&SeaShipMrezaLogika.br5==5)
					{
						// Reached only when no flagged ship is left unsunk, and the counters must
						// match exactly; otherwise a brojacNaSceni below 3 sets prvpat and loads
						// SeaShipCanonFire, and 3 or more loads SeaShipBlack.
						Application.LoadLevel("SeaShipYouWin");
					}
					else if(SeaShipSplash.brojacNaSceni < 3) {SeaShipVoigrata.prvpat = true; Application.LoadLevel ("SeaShipCanonFire");}
					else{Application.LoadLevel("SeaShipBlack");}
				}

				// Same choice as for ship 1, checking ships 5, 4, 3 and 1 in that order.
				if(name == "TonenjeSh2Anim" && brodToni2.movieClip.isPlaying==false)
				{
					
					if((SeaShipVoigrata.Sh5&&!toni5)||((SeaShipVoigrata.Sh4&&!toni4)||((SeaShipVoigrata.Sh3&&!toni3)||((SeaShipVoigrata.Sh1&&!toni1)))))
					{
					if(SeaShipVoigrata.Sh5&&!toni5){Application.LoadLevel("SeaShipSh5Toni");}
					if(SeaShipVoigrata.Sh4&&!toni4){Application.LoadLevel("SeaShipSh4Toni");}	
					if(SeaShipVoigrata.Sh3&&!toni3){Application.LoadLevel("SeaShipSh3Toni");}	
					if(SeaShipVoigrata.Sh1&&!toni1){Application.LoadLevel("SeaShipSh1Toni");}		}
      				
					else if(SeaShipMrezaLogika.br1==2&&SeaShipMrezaLogika.br2==3&&SeaShipMrezaLogika.br3==3&&SeaShipMrezaLogika.br4==4&&SeaShipMrezaLogika.br5==5)
					{
						Application.LoadLevel("SeaShipYouWin");
					}
					else if(SeaShipSplash.brojacNaSceni < 3) {SeaShipVoigrata.prvpat = true; Application.LoadLevel ("SeaShipCanonFire");	}
					else{Application.LoadLevel("SeaShipBlack");}
				}

				// Same choice, checking ships 5, 4, 2 and 1 in that order.
				if(name=="TonenjeSh3Anim" && brodToni3.movieClip.isPlaying==false)
				{
					if((SeaShipVoigrata.Sh5&&!toni5)||(SeaShipVoigrata.Sh4&&!toni4)||((SeaShipVoigrata.Sh2&&!toni2)||((SeaShipVoigrata.Sh1&&!toni1))))
					{
					if(SeaShipVoigrata.Sh5&&!toni5){Application.LoadLevel("SeaShipSh5Toni");}
					if(SeaShipVoigrata.Sh4&&!toni4){Application.LoadLevel("SeaShipSh4Toni");}	
					if(SeaShipVoigrata.Sh2&&!toni2){Application.LoadLevel("SeaShipSh2Toni");}		
					if(SeaShipVoigrata.Sh1&&!toni1){Application.LoadLevel("SeaShipSh1Toni");}}
      				
					else if(SeaShipMrezaLogika.br1==2&&SeaShipMrezaLogika.br2==3&&SeaShipMrezaLogika.br3==3&&SeaShipMrezaLogika.br4==4&&SeaShipMrezaLogika.br5==5)
					{
						Application.LoadLevel("SeaShipYouWin");
					}

					else if(SeaShipSplash.brojacNaSceni < 3) {SeaShipVoigrata.prvpat = true; Application.LoadLevel ("SeaShipCanonFire");	}
					else{Application.LoadLevel("SeaShipBlack");}
					
				}

				// Same choice, checking ships 5, 3, 2 and 1 in that order.
				if(name == "TonenjeSh4Anim" && (brodToni4.movieClip.isPlaying==false))
				{
					if((SeaShipVoigrata.Sh5&&!toni5)||(SeaShipVoigrata.Sh3
                        &&!toni3) || ((SeaShipVoigrata.Sh2) && (!toni2))||((SeaShipVoigrata.Sh1)&&(!toni1)))
					{
					if(SeaShipVoigrata.Sh5 && !toni5){Application.LoadLevel("SeaShipSh5Toni");}				
					if(SeaShipVoigrata.Sh3 && !toni3){		Application.LoadLevel("SeaShipSh3Toni");}
					if(SeaShipVoigrata.Sh2 && !toni2){		Application.LoadLevel("SeaShipSh2Toni");}					
					if(SeaShipVoigrata.Sh1 && !toni1){		Application.LoadLevel("SeaShipSh1Toni");}		}
      				
					else if(SeaShipMrezaLogika.br1==2&&SeaShipMrezaLogika.br2==3&&SeaShipMrezaLogika.br3==3&&SeaShipMrezaLogika.br4==4&&SeaShipMrezaLogika.br5==5)
					{
						Application.LoadLevel("SeaShipYouWin");
					}

					else if(SeaShipSplash.brojacNaSceni < 3) {SeaShipVoigrata.prvpat = true; Application.LoadLevel ("SeaShipCanonFire");	}
					else{Application.LoadLevel("SeaShipBlack");}
					
				}

				// Same choice, checking ships 4, 3, 2 and 1 in that order.
				if(name == "TonenjeSh5Anim" && brodToni5.movieClip.isPlaying == false)
				{
					if((SeaShipVoigrata.Sh4&&!toni4)||(SeaShipVoigrata.Sh3&&!toni3)||((SeaShipVoigrata.Sh2&&!toni2))||((SeaShipVoigrata.Sh1&&!toni1)))
					{
					if(SeaShipVoigrata.Sh4&&!toni4){Application.LoadLevel("SeaShipSh4Toni");}	
					if(SeaShipVoigrata.Sh3&&!toni3){Application.LoadLevel("SeaShipSh3Toni");}	
					if(SeaShipVoigrata.Sh2&&!toni2){Application.LoadLevel("SeaShipSh2Toni");}	
					if(SeaShipVoigrata.Sh1&&!toni1){Application.LoadLevel("SeaShipSh1Toni");}}
      				
					else if(SeaShipMrezaLogika.br1==2&&SeaShipMrezaLogika.br2==3&&SeaShipMrezaLogika.br3==3&&SeaShipMrezaLogika.br4==4&&SeaShipMrezaLogika.br5==5)
					{
						Application.LoadLevel("SeaShipYouWin");
					}
					else if(SeaShipSplash.brojacNaSceni < 3) {SeaShipVoigrata.prvpat = true; Application.LoadLevel ("SeaShipCanonFire");	}
					else{Application.LoadLevel("SeaShipBlack");}
					
				}
			}
		}
	}
}
