/*
 * Runs one turn of shooting at the opponent's 9x9 grid in two modes, chosen by the static
 * poslepukanje flag. While it is false, each frame hides the "your shots" panel and turns the five
 * selector positions into grid cells stored in static arrays. While it is true, Start snapshots
 * the per-ship hit counters and Update steps a frame-counted timeline. That timeline launches the
 * rocket animations, marks each shot as a hit or a splash, plays ship-hit animations, and then
 * loads a win, sinking or follow-up scene.
 */
using UnityEngine;

public class SeaShipVoigrata : MonoBehaviour
{
	/// <summary>
	/// Miss flag per shot, filled when the shots land: true means the target cell holds no ship
	/// value from 1 to 5.
	/// </summary>
	public bool[] promasi = new bool[5];
    /// <summary>
    /// Static, so it keeps its value across scene loads; it decides whether the status "2" / nbr
    /// "3" ending goes to SeaShipCanonFire (first time) or SeaShipBlack (later).
    /// </summary>
    public static bool prvpat=false;
	public int m;
	public int n;
	public int i;
	public int z;
	public int r;
	public static float[] PukPozicijaX = new float[5];
	public static float[] PukPozicijaY = new float[5];
	/// <summary>
	/// Grid column and row, 1 to 9, for each of the five shots; static, so values written while
	/// aiming are still there when a later Start reads them.
	/// </summary>
	public static int[] raketaX = new int[5];
	public static int[] raketaY = new int[5];
	/// <summary>
	/// Both are derived from screen height in Start and define the pixel grid that Pozicijata
	/// buckets selector positions into.
	/// </summary>
	public float ofset;
	public float kockaXY;
	public bool namesti;
	public bool namesti1;
	public bool narednaScena;
	
	public static bool poslepukanje;
	public static bool pogodoci;
	
	/// <summary>
	/// Translation offsets for the rocket, splash and explosion clips, derived from raketaX/raketaY
	/// in Start.
	/// </summary>
	public static float[] poX = new float[5];
	public static float[] poY = new float[5];
	
	public MovieClipBehaviour raketa1;
	public MovieClipBehaviour raketa2;
	public MovieClipBehaviour raketa3;
	public MovieClipBehaviour raketa4;
	public MovieClipBehaviour raketa5;
	public MovieClipBehaviour raketa6;
	
	public MovieClipBehaviour splash1;
	public MovieClipBehaviour splash2;
	public MovieClipBehaviour splash3;
	public MovieClipBehaviour splash4;
	public MovieClipBehaviour splash5;
	
	public MovieClipBehaviour bum1;
	public MovieClipBehaviour bum2;
	public MovieClipBehaviour bum3;
	public MovieClipBehaviour bum4;
	public MovieClipBehaviour bum5;
	public MovieClipBehaviour bum6;
	
	public MovieClipBehaviour hit1;
	public MovieClipBehaviour hit2;
	public MovieClipBehaviour hit3;
	public MovieClipBehaviour hit4;
	public MovieClipBehaviour hit5;
	
	/// <summary>
	/// Indexed [column-1, row-1]; every entry a shot lands on must parse as an integer, and values
	/// 1 to 5 count as a ship.
	/// </summary>
	public static string[,] opponentPlayerBrodovi = new string[9,9];
	
	public int x;
	public int y;
	public int ekspl;

	/// <summary>
	/// Per-ship hit counters copied at Start, so a later rise in SeaShipMrezaLogika.br1..br5 shows
	/// which ships this volley hit.
	/// </summary>
	public int a1;
	public int a2;
	public int a3;
	public int a4;
	public int a5;
	/// <summary>
	/// Static per-ship flags that keep each ship's sinking scene from loading more than once across
	/// scene loads.
	/// </summary>
	public static bool Sh1;
	public static bool Sh2;
	public static bool Sh3;
	public static bool Sh4;
	public static bool Sh5;
	
	/// <summary>
	/// Index 0 plays at launch, 1 on each hit, 2 on each splash, 3 at frame 5 of the timeline, so
	/// at least four clips are needed.
	/// </summary>
	public AudioClip[] zvuci;
	
	public static bool amin;
	public static int tretpat;
	
	
	void Start ()
	{
		Rect pos = GameObject.Find("your shots").guiTexture.pixelInset;
		pos.x = Screen.width - Screen.height /2.3f;
		pos.y =Screen.height/32f;
		pos.width = Screen.height/2.666f;
		pos.height = Screen.height/4.57f;
		GameObject.Find("your shots").guiTexture.pixelInset=pos;
		SeaShipSplash.brojacNaSceni++;
		
		// Example with a 640 px high screen: ofset is about 14 px and kockaXY about 68 px.
		ofset = Screen.height/45.714f;
		kockaXY = Screen.height/9.4117f;
		
		pogodoci = false;
		
		raketa1 = GameObject.Find("RaketaAnimSp1").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		raketa2 = GameObject.Find("RaketaAnimSp2").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		raketa3 = GameObject.Find("RaketaAnimSp3").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		raketa4 = GameObject.Find("RaketaAnimSp4").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		raketa5 = GameObject.Find("RaketaAnimSp5").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		raketa6 = GameObject.Find("RaketaAnimSp6").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		raketa1.movieClip.stop();
		raketa2.movieClip.stop();
		raketa3.movieClip.stop();
		raketa4.movieClip.stop();
		raketa5.movieClip.stop();
		raketa6.movieClip.stop();
		
		splash1 = GameObject.Find("SplashAnimSp1").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		splash2 = GameObject.Find("SplashAnimSp2").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		splash3 = GameObject.Find("SplashAnimSp3").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		splash4 = GameObject.Find("SplashAnimSp4").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		splash5 = GameObject.Find("SplashAnimSp5").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		splash1.movieClip.stop();
		splash2.movieClip.stop();
		splash3.movieClip.stop();
		splash4.movieClip.stop();
		splash5.movieClip.stop();
		
		bum1 = GameObject.Find("ExplosionAnimSp1").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		bum2 = GameObject.Find("ExplosionAnimSp2").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		bum3 = GameObject.Find("ExplosionAnimSp3").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		bum4 = GameObject.Find("ExplosionAnimSp4").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		bum5 = GameObject.Find("ExplosionAnimSp5").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		bum6 = GameObject.Find("ExplosionAnimSp6").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		bum1.movieClip.stop();
		bum2.movieClip.stop();
		bum3.movieClip.stop();
		bum4.movieClip.stop();
		bum5.movieClip.stop();				
		bum6.movieClip.stop();
		
		hit1 = GameObject.Find("HitSh1Anim").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;		
		hit2 = GameObject.Find("HitSh2Anim").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		hit3 = GameObject.Find("HitSh3Anim").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		hit4 = GameObject.Find("HitSh4Anim").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		hit5 = GameObject.Find("HitSh5Anim").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		
		hit1.movieClip.stop();
		hit2.movieClip.stop();
		hit3.movieClip.stop();
		hit4.movieClip.stop();
		hit5.movieClip.stop();
		
		// Only the firing run needs the counter snapshot, the timeline reset and the offsets.
		if (poslepukanje==true)
		{	
			a1 = SeaShipMrezaLogika.br1;
			a2 = SeaShipMrezaLogika.br2;
			a3 = SeaShipMrezaLogika.br3;
			a4 = SeaShipMrezaLogika.br4;
			a5 = SeaShipMrezaLogika.br5;
			
			narednaScena = false;
			namesti1 = true;
			namesti = true;
			i = 0;
			// -100 keeps every n- and m-relative check unreachable, since i starts at 0: i == m +
			// 5 would need i == -95.
			n = -100;
			m = -100;

			// Example: a shot in column 3 moves its clips 3 * 0.67 = 2.01 units in x.
			poX[0] = raketaX[0]*0.67f;
			poY[0] = raketaY[0]*0.67f;
			
			poX[1] = raketaX[1]*0.67f;
			poY[1] = raketaY[1]*0.67f;
			
			poX[2] = raketaX[2]*0.67f;
			poY[2] = raketaY[2]*0.67f;
			
			poX[3] = raketaX[3]*0.67f;
			poY[3] = raketaY[3]*0.67f;
			
			poX[4] = raketaX[4]*0.67f;
			poY[4] = raketaY[4]*0.67f;

		}
		
	}
	
	void Pozicijata()
	{
		
		// Reads the lower-left pixel position of each of the five selector textures.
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

		// With the 640 px example, column 1 covers x from -20 to 48 and column 2 from 48 to 116,
		// so a selector at x = 100 gets raketaX = 2.
		for (r=0; r<5; r++)
		{
			for (z=0; z<9; z++)
			{
				//X->
				if ((PukPozicijaX[r]) >= ofset+(z*kockaXY)-kockaXY/2 && (PukPozicijaX[r]) < ofset+((z+1)*kockaXY)-kockaXY/2)
				{
				// A position that falls in none of the nine ranges leaves the previous raketaX
				// value unchanged.
				raketaX[r] = (z+1);
				}
				//Y->
				if ((PukPozicijaY[r]) >= ofset+(z*kockaXY)-kockaXY/2 && (PukPozicijaY[r]) < ofset+((z+1)*kockaXY)-kockaXY/2)
				{
				raketaY[r] = (z+1);
				}
			}
		}
	}
	
	void Update () 
	{
		if (poslepukanje==false)
		{
			GameObject.Find("your shots").guiTexture.enabled = false;
			Pozicijata();
		}
		
		if (poslepukanje==true)
		{	
			// i counts Update calls, so every step of the timeline is timed in frames, not
			// seconds.
			if (i==5)
			{audio.PlayOneShot(zvuci[3]);}
			GameObject.Find("your shots").guiTexture.enabled = true;
			
			// Translate moves each rocket relative to where it already is, by its target offset,
			// before the flight clip starts.
			if (i==20)
			{
				raketa1.transform.Translate(poX[0],poY[0], 0);
				raketa1.movieClip.play();
				raketa2.transform.Translate(poX[1],poY[1], 0);
				raketa2.movieClip.play();
				raketa3.transform.Translate(poX[2],poY[2], 0);
				raketa3.movieClip.play();
				raketa4.transform.Translate(poX[3],poY[3], 0);
				raketa4.movieClip.play();
				raketa5.transform.Translate(poX[4],poY[4], 0);
				raketa5.movieClip.play();
				
				raketa6.movieClip.play();
				audio.PlayOneShot(zvuci[0]);
				
			}
			
			// Runs on the frame after the block at the end of Update sets n = i, which happens
			// once raketa6 has finished.
			if (i==n+1)
			{
				for (y=0; y<9; y++)
				{
					for (x=0; x<9; x++)
					{
						for (ekspl=0; ekspl<5; ekspl++)//x=1..9, y=1..9
						{
							 if (raketaX[ekspl] == (x+1) && raketaY[ekspl] == (y+1))
							{
								// int.Parse throws on null or non-numeric text, so every cell a
								// shot lands on must hold an integer string.
								if (int.Parse(opponentPlayerBrodovi[x,y])==1||int.Parse(opponentPlayerBrodovi[x,y])==2||int.Parse(opponentPlayerBrodovi[x,y])==3||int.Parse(opponentPlayerBrodovi[x,y])==4||int.Parse(opponentPlayerBrodovi[x,y])==5)
								{
									promasi[ekspl]=false;
								}
								else
								{
									promasi[ekspl]=true;
								}
							}
						}
						
						
					}
				}
				
				
				// bum6 is moved and played only in shot 0's branch, whichever way that shot lands,
				// and later checks wait on it to finish.
				if (promasi[0])
				{
	            	splash1.transform.Translate(poX[0],poY[0], 0);
					splash1.movieClip.play();
					bum6.transform.Translate(30,30,0);
					bum6.movieClip.play();
					audio.PlayOneShot(zvuci[2]);
				}
				else
				{
					bum1.transform.Translate(poX[0],poY[0], 0);
					bum1.movieClip.play();
					bum6.transform.Translate(30,30,0);
					bum6.movieClip.play();
					iPhoneUtils.Vibrate();
					audio.PlayOneShot(zvuci[1]);
				}
				
				
				if (promasi[1])
				{
					splash2.transform.Translate(poX[1],poY[1], 0);
					splash2.movieClip.play();
					audio.PlayOneShot(zvuci[2]);
				}
				else
				{
					bum2.transform.Translate(poX[1],poY[1], 0);
					bum2.movieClip.play();
					iPhoneUtils.Vibrate();
					audio.PlayOneShot(zvuci[1]);
				}
				
				
				if (promasi[2])
				{
					splash3.transform.Translate(poX[2],poY[2], 0);
					splash3.movieClip.play();
					audio.PlayOneShot(zvuci[2]);
				}
				else
				{
					bum3.transform.Translate(poX[2],poY[2], 0);
					bum3.movieClip.play();
					iPhoneUtils.Vibrate();
					audio.PlayOneShot(zvuci[1]);
				}
				
				
				if (promasi[3])
				{
					splash4.transform.Translate(poX[3],poY[3], 0);
					splash4.movieClip.play();
					audio.PlayOneShot(zvuci[2]);
				}
				else
				{
					bum4.transform.Translate(poX[3],poY[3], 0);
					bum4.movieClip.play();
					iPhoneUtils.Vibrate();
					audio.PlayOneShot(zvuci[1]);
				}
				
				
				if (promasi[4])
				{
					splash5.transform.Translate(poX[4],poY[4], 0);
					splash5.movieClip.play();
					audio.PlayOneShot(zvuci[2]);
				}
				else
				{
					bum5.transform.Translate(poX[4],poY[4], 0);
					bum5.movieClip.play();
					iPhoneUtils.Vibrate();
					audio.PlayOneShot(zvuci[1]);
				}
				// Marks the volley as resolved so the next check can start the m-based phase.
				narednaScena = true;
			}
			
			// Requires more than three frames after resolution and bum6 to have stopped, then
			// fixes m once through namesti1.
			if (narednaScena == true && i > n + 3 && bum6.movieClip.isPlaying == false && namesti1==true)
			{
				m=i;
				namesti1 = false;
				pogodoci = true;
			}
			
			//pogodisi
			if (i == m + 5 )
			{
				// At i == m + 5, a counter that rose above its Start snapshot means that ship took
				// a hit in this volley, so its hit clip plays.
				if(SeaShipMrezaLogika.br1 > a1)
				{
					hit1.movieClip.play();
				}
				if(SeaShipMrezaLogika.br2 > a2)
				{
					hit2.movieClip.play();
				}
				if(SeaShipMrezaLogika.br3 > a3)
				{
					hit3.movieClip.play();
				}
				if(SeaShipMrezaLogika.br4 > a4)
				{
					hit4.movieClip.play();
				}
				if(SeaShipMrezaLogika.br5 > a5)
				{
					hit5.movieClip.play();
				}
				
			}
			
			if(i == m + 40)
			{
				// The win check needs every ship's counter at or above its size, 2, 3, 3, 4 and 5.
				if (SeaShipMrezaLogika.br1 >= 2 && SeaShipMrezaLogika.br2 >= 3 && SeaShipMrezaLogika.br3 >= 3 && SeaShipMrezaLogika.br4 >= 4 && SeaShipMrezaLogika.br5 >= 5)
				{
					Application.LoadLevel("SeaShipYouWin");
				}
				
				// A ship whose counter equals its size and that has not sunk yet sets the sinking
				// unlock flags and loads its own sinking scene.
				if (Sh1==false&&SeaShipMrezaLogika.br1==2)
				{
					SeaShipTonenjeOpponentBrodovi.otkluciOpponentTonenje = false;
					SeaShipTonenjeBrodovi.otkluciTonenje = true;
					Sh1 = true;	
					Application.LoadLevel("SeaShipSh1Toni");
				}
				if (Sh2==false&&SeaShipMrezaLogika.br2==3)
				{
					SeaShipTonenjeOpponentBrodovi.otkluciOpponentTonenje = false;
					SeaShipTonenjeBrodovi.otkluciTonenje = true;
					Sh2 = true;
					Application.LoadLevel("SeaShipSh2Toni");
				}
				if (Sh3==false&&SeaShipMrezaLogika.br3==3)
				{
					SeaShipTonenjeOpponentBrodovi.otkluciOpponentTonenje = false;
					SeaShipTonenjeBrodovi.otkluciTonenje = true;
					Sh3 = true;
					Application.LoadLevel("SeaShipSh3Toni");
				}
				if (Sh4==false&&SeaShipMrezaLogika.br4==4)
				{
					SeaShipTonenjeOpponentBrodovi.otkluciOpponentTonenje = false;
					SeaShipTonenjeBrodovi.otkluciTonenje = true;
					Sh4 = true;
					Application.LoadLevel("SeaShipSh4Toni");
				}
				if (Sh5==false&&SeaShipMrezaLogika.br5==5)
				{
					SeaShipTonenjeOpponentBrodovi.otkluciOpponentTonenje = false;
					SeaShipTonenjeBrodovi.otkluciTonenje = true;
					Sh5 = true;
					Application.LoadLevel("SeaShipSh5Toni");
				}
				
			}
			
			if(i == m + 50)
			{
				if (poslepukanje==true)
				{
					// Clearing the flag makes the next run of this component go back to aiming
					// mode.
					poslepukanje = false;
				}
 				// The follow-up scene depends on SeaShipSplash.status, broj and nbr; several
 				// conditions can hold at once, and each matching one calls LoadLevel.
 				if (SeaShipSplash.status== "1" && SeaShipSplash.broj == 2)
				{
					Application.LoadLevel("SeaShipBlack");
				} 
				if (SeaShipSplash.status== "2" && SeaShipSplash.nbr == "3" && prvpat==true)
				{
					Application.LoadLevel("SeaShipBlack");
				}
				else if (SeaShipSplash.status== "2" && SeaShipSplash.nbr == "3" && prvpat==false)
				{
					prvpat=true;
					Application.LoadLevel("SeaShipCanonFire");
				}
				
				if(SeaShipSplash.broj >= 4)
				{
					Application.LoadLevel("SeaShipBlack");
				}					
			}
			
			// Once the flight clip raketa6 has stopped after frame 30, the five rockets are moved
			// 10 units in x and y and n records this frame, which triggers resolution on the next
			// frame.
			if (i > 30 && raketa6.movieClip.isPlaying == false && namesti == true)
			{
				raketa1.transform.Translate(10,10,0);
				raketa2.transform.Translate(10,10,0);
				raketa3.transform.Translate(10,10,0);
				raketa4.transform.Translate(10,10,0);
				raketa5.transform.Translate(10,10,0);
				n = i;
				namesti = false;
			}
			i++;
				
		}
	}
}
