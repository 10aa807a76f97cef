/*
 * Runs the aiming step on a 9×9 grid. The player drops five markers, Selectot1 to Selectot5, onto
 * the grid by touch and can drag placed markers again. Update moves a marker's pixelInset under
 * the finger. On release it calls Namesti or Namesti1 to snap the marker to a cell, then
 * IstaPozicija or ProverijaPozicijata to undo overlaps. mrezaPukalce refreshes otkluc every frame
 * from SeaShipMrezaLogika.mreza, and OnGUI reads otkluc and brojac to choose between the fire
 * button and a placeholder. A touch on BtnManu opens a menu whose flags pause Update until pocekaj
 * clears them.
 */
using UnityEngine;
using System.Collections;

public class Targeting : MonoBehaviour {
	public int w;
	public int j;
	public int i;
	public int count;
	/// <summary>
	/// Number of the next marker to place; Start sets it to 1. A value above 5 means all five are
	/// placed, which is required before the fire button appears. Being static, it is shared by
	/// every instance.
	/// </summary>
	public static int brojac;
	/// <summary>
	/// When true, the next Update copies all five markers' insets into defaultRect1 to
	/// defaultRect5. It is set after each drop, so during a drag the defaults hold the positions
	/// from before that drag.
	/// </summary>
	public bool mesto;
	public GUISkin skinot;
	public float ofset;
	public float kockaXY;
	public Rect defaultRect1;
	public Rect defaultRect2;
	public Rect defaultRect3;
	public Rect defaultRect4;
	public Rect defaultRect5;
	/// <summary>
	/// True while no placed marker is being dragged. It is false from the touch that lands on a
	/// marker until that touch ends, with brTarget naming that marker.
	/// </summary>
	public bool proverigo;
	public int brTarget;
	public Texture extbtn;
	/// <summary>
	/// One flag per marker, index r-1 for Selectot r. A flag is false while its marker sits on a
	/// cell whose mreza value is 1 or 2.
	/// </summary>
	public bool[] otkluc = new bool[5];
	/// <summary>
	/// iskluciSve pauses marker input and hides the fire button while the menu is open. iskluciSve1
	/// marks the main menu as shown, iskluciSve2 the postpone confirmation and iskluciSve3 the
	/// forfeit confirmation.
	/// </summary>
	public bool iskluciSve;
	public bool iskluciSve1;
	public bool iskluciSve2;
	public bool iskluciSve3;
	public float Rezolucija;
	public float Rezolucija1;

	private int brojacGUI;

	public static int[,] mrezaPukalo = new int[9,9];

	void Start ()
	{	
		brojacGUI = 0;
		iskluciSve = false;
		iskluciSve1 = false;
		iskluciSve2 = false;
		iskluciSve3 = false;
		proverigo = true;
		Screen.autorotateToPortrait = false;
		Screen.autorotateToLandscapeLeft = false;
		Screen.autorotateToLandscapeRight = false;
		Screen.autorotateToPortraitUpsideDown = false;
		Screen.orientation = ScreenOrientation.LandscapeLeft;

		// Grid geometry scales with screen height: the first cell's corner is at (ofset, ofset)
		// and each cell is kockaXY square. At 720 pixels high, ofset is 15.75 and kockaXY is 76.5,
		// so cell 8 starts at 15.75 + 612 = 627.75.
		ofset = Screen.height / 45.714f;
		kockaXY = Screen.height / 9.4117f;
		for (int p = 0; p < 5; p++) 
		{
			otkluc [p] = true;
		}
		mesto = true;
		brojac = 1;

		// Positions two menu backgrounds on x as linear functions of the aspect ratio. At 16:9
		// this gives about 0.004 and 4.02; at 4:3 about 1.39 and 2.66. The float factor is
		// multiplied first, so the division by height is not integer division.
		Rezolucija = -3.11828f * Screen.width / Screen.height + 5.54742f;
		Vector3 R1 =GameObject.Find ("BGManu").transform.position;
		R1.x = Rezolucija;
		GameObject.Find ("BGManu").transform.position = R1;
		Rezolucija1 = 3.0645f * Screen.width / Screen.height - 1.426774f;
		Vector3 R2 = GameObject.Find ("MenuRight").transform.position;
		R2.x=Rezolucija1;
		GameObject.Find ("MenuRight").transform.position = R2;
	}

	/// <summary>
	/// For each marker, finds the cell whose corner lies within 4 pixels of the marker's corner on
	/// both axes and sets otkluc from that cell's mreza value. A marker that matches no cell, such
	/// as one mid-drag, keeps its previous flag.
	/// </summary>
	void mrezaPukalce ()
	{
		for(int p = 0; p < 9; p++)
		{
			for(int g = 0; g < 9; g++)
			{
				for(int r = 1; r < 6; r++)
				{
					if(GameObject.Find ("Selectot" + r).guiTexture.pixelInset.x >= ofset + p * kockaXY - 4.0f)
					{
						if(GameObject.Find ("Selectot" + r).guiTexture.pixelInset.x < ofset + p * kockaXY + 4.0f)
						{
							if(GameObject.Find ("Selectot" + r).guiTexture.pixelInset.y >= ofset + g * kockaXY - 4.0f)
							{
								if(GameObject.Find ("Selectot" + r).guiTexture.pixelInset.y < ofset + g * kockaXY + 4.0f)
								{
									if(SeaShipMrezaLogika.mreza[p,g] == 1 || SeaShipMrezaLogika.mreza[p,g] == 2)
									{
										otkluc[r-1] = false;
									}else 
									{
										otkluc[r-1] = true;
									}
								}
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Snaps the marker being placed to the nearest cell. As in Namesti1 the clamp runs first, so a
	/// marker dropped past the last column or row is pulled onto index 8 and then matched by the
	/// loop. A cell's catch window spans half a cell on either side of its corner.
	/// </summary>
	void Namesti ()
	{
		if(GameObject.Find ("Selectot" + brojac).guiTexture.pixelInset.x >= ofset + 8.0f * kockaXY)
		{
			Rect objektRect = GameObject.Find ("Selectot" + brojac).guiTexture.pixelInset;
			objektRect.x = ofset + 8 * kockaXY;
			GameObject.Find ("Selectot" + brojac).guiTexture.pixelInset = objektRect;
		}
		if(GameObject.Find ("Selectot" + brojac).guiTexture.pixelInset.y >= ofset + 8.0f * kockaXY)
		{
			Rect objektRect = GameObject.Find ("Selectot" + brojac).guiTexture.pixelInset;
			objektRect.y = ofset + 8 * kockaXY;
			GameObject.Find ("Selectot" + brojac).guiTexture.pixelInset = objektRect;
		}
		// The loop keeps running after a match, but the snapped corner lies inside only its own
		// cell's window, so later cells do not move it again.
		for(j = 0; j < 9; j++)
		{
			for(int y = 0; y < 9; y++)
			{
				// Worked case with ofset 15.75 and kockaXY 76.5: x = 100 falls in column 1's
				// window [54, 130.5) and snaps to 92.25.
				if(GameObject.Find ("Selectot" + brojac).guiTexture.pixelInset.x >= ofset + j * kockaXY - kockaXY / 2.0f)// left touch
				{
					if(GameObject.Find ("Selectot" + brojac).guiTexture.pixelInset.x < ofset + (j + 1) * kockaXY - kockaXY / 2.0f)// right touch
					{
						if(GameObject.Find ("Selectot" + brojac).guiTexture.pixelInset.y >= ofset + y * kockaXY - kockaXY / 2.0f)// down touch
						{
							if(GameObject.Find ("Selectot" + brojac).guiTexture.pixelInset.y < ofset + (y + 1) * kockaXY - kockaXY / 2.0f)// top touch
							{
								Rect objektRect = GameObject.Find ("Selectot" + brojac).guiTexture.pixelInset; 
								objektRect.x = ofset + j * kockaXY;
								objektRect.y = ofset + y * kockaXY;
								GameObject.Find ("Selectot" + brojac).guiTexture.pixelInset = objektRect;
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Same snapping as Namesti, but for the dragged marker brTarget. The clamp runs first here too, so
	/// a marker dropped past the edge is pulled onto the last column or row and then matched by the
	/// loop.
	/// </summary>
	void Namesti1 ()
	{
		if(GameObject.Find ("Selectot" + brTarget).guiTexture.pixelInset.x >= ofset + 8.0f * kockaXY)
		{
			Rect objektRect = GameObject.Find ("Selectot" + brTarget).guiTexture.pixelInset;
			objektRect.x = ofset + 8 * kockaXY;
			GameObject.Find ("Selectot" + brTarget).guiTexture.pixelInset = objektRect;
		}
		if(GameObject.Find ("Selectot" + brTarget).guiTexture.pixelInset.y >= ofset + 8.0f * kockaXY)
		{
			Rect objektRect = GameObject.Find ("Selectot" + brTarget).guiTexture.pixelInset;
			objektRect.y = ofset + 8 * kockaXY;
			GameObject.Find ("Selectot" + brTarget).guiTexture.pixelInset = objektRect;
		}
		for(j = 0; j < 9; j++)
		{
			for(int y = 0; y < 9; y++)
			{
				if(GameObject.Find ("Selectot" + brTarget).guiTexture.pixelInset.x >= ofset + j * kockaXY - kockaXY / 2.0f)// left touch
				{
					if(GameObject.Find ("Selectot" + brTarget).guiTexture.pixelInset.x < ofset + (j + 1) * kockaXY - kockaXY / 2.0f)// right touch
					{
						if(GameObject.Find ("Selectot" + brTarget).guiTexture.pixelInset.y >= ofset + y * kockaXY - kockaXY / 2.0f)// down touch
						{
							if(GameObject.Find ("Selectot" + brTarget).guiTexture.pixelInset.y < ofset + (y + 1) * kockaXY - kockaXY / 2.0f)// top touch
							{
								Rect objektRect = GameObject.Find ("Selectot" + brTarget).guiTexture.pixelInset; 
								objektRect.x = ofset + j * kockaXY;
								objektRect.y = ofset + y * kockaXY;
								GameObject.Find ("Selectot" + brTarget).guiTexture.pixelInset = objektRect;
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Closes the menu after 0.2 s by hiding the main menu textures and clearing all four flags.
	/// Until then iskluciSve stays true, so Update keeps ignoring touches and the fire button stays
	/// hidden.
	/// </summary>
	public IEnumerator pocekaj()
	{
		yield return new WaitForSeconds(0.2f);
		iskluciSve = false;
		iskluciSve1 = false;
		GameObject.Find ("pozadina").guiTexture.enabled = false;
		GameObject.Find ("postpone").guiTexture.enabled = false;
		GameObject.Find ("forfeit").guiTexture.enabled = false;
		GameObject.Find ("cancelbtn").guiTexture.enabled = false;
		iskluciSve2 = false;
		iskluciSve3 = false;
	}
	/// <summary>
	/// GUI.Button is evaluated before the flags in each condition, so every extbtn hotspot is drawn
	/// and takes clicks whatever the flags are; the flags only decide whether a click does
	/// anything.
	/// </summary>
	void OnGUI()
	{
		GUI.skin = skinot;
		// The cancel hotspot acts only while the main menu is shown, closing it through pocekaj.
		if (GUI.Button(new Rect(Screen.width / 6.234f, Screen.height / 1.4545f, Screen.width / 2.909f, Screen.height / 4.21f), extbtn))
		{
			if(iskluciSve1 == true)
			{
				StartCoroutine(pocekaj());
			}
		}
		// Swaps the main menu for Postpone1 with Yes and No, and sets iskluciSve2 for the Yes
		// hotspot to read. iskluciSve stays true, so input remains paused.
		if (GUI.Button(new Rect(Screen.width / 6.234f, Screen.height / 12.8f, Screen.width / 2.909f, Screen.height / 4.21f), extbtn) && iskluciSve3 == false && iskluciSve1 == true)
		{
			iskluciSve1 = false;
			iskluciSve2 = true;
			GameObject.Find ("pozadina").guiTexture.enabled = false;
			GameObject.Find ("postpone").guiTexture.enabled = false;
			GameObject.Find ("forfeit").guiTexture.enabled = false;
			GameObject.Find ("cancelbtn").guiTexture.enabled = false;
			GameObject.Find ("Postpone1").guiTexture.enabled = true;
			GameObject.Find ("Yes").guiTexture.enabled = true;
			GameObject.Find ("No").guiTexture.enabled = true;
		}

		// Same as the postpone hotspot, but shows Forfeit1 and sets iskluciSve3.
		if (GUI.Button(new Rect(Screen.width / 6.234f, Screen.height / 2.56f, Screen.width / 2.909f, Screen.height / 4.21f), extbtn) && iskluciSve2 == false && iskluciSve1 == true)
		{
			iskluciSve1 = false;
			iskluciSve3 = true;
			GameObject.Find ("pozadina").guiTexture.enabled = false;
			GameObject.Find ("postpone").guiTexture.enabled = false;
			GameObject.Find ("forfeit").guiTexture.enabled = false;
			GameObject.Find ("cancelbtn").guiTexture.enabled = false;
			GameObject.Find ("Forfeit1").guiTexture.enabled = true;
			GameObject.Find ("Yes").guiTexture.enabled = true;
			GameObject.Find ("No").guiTexture.enabled = true;
		}
		// The No hotspot hides both confirmations and closes through pocekaj; it acts whenever the
		// main menu is not the one shown.
		if (GUI.Button(new Rect(Screen.width / 1.77f, Screen.height / 1.72f, Screen.width / 6.857f, Screen.height / 4.571f), extbtn))
		{
			if (iskluciSve1 == false)
			{
				GameObject.Find ("Forfeit1").guiTexture.enabled = false;
				GameObject.Find ("Postpone1").guiTexture.enabled = false;
				GameObject.Find ("Yes").guiTexture.enabled = false;
				GameObject.Find ("No").guiTexture.enabled = false;
				StartCoroutine(pocekaj());
			}
		}
		// The Yes hotspot loads the scene for whichever confirmation flag is set; with neither set
		// it does nothing.
		if (GUI.Button(new Rect(Screen.width / 3.33f, Screen.height / 1.72f, Screen.width / 6.857f, Screen.height / 4.571f), extbtn))
		{
			if(iskluciSve2 == true)
			{
				Debug.Log ("postpone");
				Application.LoadLevel("SeaShipPostpone");
			}
			if(iskluciSve3 == true)
			{
				Debug.Log ("forfeit");
				Application.LoadLevel("SeaShipYouLose");
			}
		}

		// Fire requires brojac to have reached 6, all five otkluc flags true, and the menu closed.
		// On 1280×720 the button is a 146-pixel square at (1032, 540).
		if(brojac > 5 && otkluc[0] == true && otkluc[1] == true && otkluc[2] == true && otkluc[3] == true && otkluc[4] == true && iskluciSve == false)
		{
			if (GUI.Button(new Rect(Screen.width - Screen.height / 2.909f, Screen.height / 1.3333f, Screen.height / 4.923f, Screen.height / 4.923f), string.Empty, "fire"))
			{
				Application.LoadLevel("SeaShipCanonFire");
			}
		}else if(SeaShipVoigrata.poslepukanje == false && iskluciSve == false)
		{
			brojacGUI++;//ova e za da muzikata, zvukot da ostane, i da nemoze u sekundata da se vidi kopceto za fire
			// brojacGUI counts OnGUI calls in this branch, and only Start resets it, so once past
			// 10 the placeholder is drawn every time this branch runs. Its click result is
			// ignored.
			if(brojacGUI > 10)
			{
				GUI.Button(new Rect(Screen.width - Screen.height / 2.355f, Screen.height - Screen.height / 4.2105f, Screen.height / 2.7826f, Screen.height / 5.0f), string.Empty, "selekt5");
			}
		}
	}

	/// <summary>
	/// Runs after Namesti but before Update increments brojac, so brojac still names the
	/// just-placed marker. If that marker's inset equals a lower-numbered marker's, it returns to
	/// its default and brojac is lowered. Update's increment then leaves brojac on the same marker,
	/// so that marker is placed again.
	/// </summary>
	void IstaPozicija ()
	{
		if(brojac == 2)
		{
			if(GameObject.Find ("Selectot" + 2).guiTexture.pixelInset == GameObject.Find ("Selectot" + 1).guiTexture.pixelInset)
			{
				GameObject.Find ("Selectot" + 2).guiTexture.pixelInset = defaultRect2;
				brojac -= 1;
			}
		}
		if(brojac == 3)
		{
			for(int k = 1; k < 3; k++)
			{
				if(GameObject.Find ("Selectot" + 3).guiTexture.pixelInset == GameObject.Find ("Selectot" + k).guiTexture.pixelInset)
				{
					GameObject.Find ("Selectot" + 3).guiTexture.pixelInset = defaultRect3;
					brojac -= 1;
				}
			}
		}
		if(brojac == 4)
		{
			for(int k = 1; k < 4; k++)
			{
				if(GameObject.Find ("Selectot" + 4).guiTexture.pixelInset == GameObject.Find ("Selectot" + k).guiTexture.pixelInset)
				{
					GameObject.Find ("Selectot" + 4).guiTexture.pixelInset = defaultRect4;
					brojac -= 1;
				}
			}
		}
		if(brojac == 5)
		{
			for(int k = 1; k < 5; k++)
			{
				if(GameObject.Find ("Selectot" + 5).guiTexture.pixelInset == GameObject.Find ("Selectot" + k).guiTexture.pixelInset)
				{
					GameObject.Find ("Selectot" + 5).guiTexture.pixelInset = defaultRect5;
					brojac -= 1;
				}
			}
		}
	}
	/// <summary>
	/// If the snapped marker now shares its exact inset with any other marker, all five return to
	/// their defaults, the positions captured before this drag. Otherwise nothing changes.
	/// </summary>
	void ProverijaPozicijata ()
	{
		for(int k = 1; k < 6; k++)
		{
			if(GameObject.Find ("Selectot" + k).guiTexture.pixelInset == GameObject.Find ("Selectot" + brTarget).guiTexture.pixelInset && brTarget != k)
			{
				GameObject.Find ("Selectot" + 1).guiTexture.pixelInset = defaultRect1;
				GameObject.Find ("Selectot" + 2).guiTexture.pixelInset = defaultRect2;
				GameObject.Find ("Selectot" + 3).guiTexture.pixelInset = defaultRect3;
				GameObject.Find ("Selectot" + 4).guiTexture.pixelInset = defaultRect4;
				GameObject.Find ("Selectot" + 5).guiTexture.pixelInset = defaultRect5;

			}
		}
	}
	/// <summary>
	/// Does all its work only while SeaShipVoigrata.poslepukanje and iskluciSve are both false:
	/// refresh otkluc, capture defaults if needed, then handle each current touch in order.
	/// </summary>
	void Update ()
	{
		if(SeaShipVoigrata.poslepukanje == false && iskluciSve == false)
		{
			mrezaPukalce();
			count = Input.touchCount;
			if(mesto == true)
			{
					defaultRect1 = GameObject.Find ("Selectot" + 1).guiTexture.pixelInset;
					defaultRect2 = GameObject.Find ("Selectot" + 2).guiTexture.pixelInset;
					defaultRect3 = GameObject.Find ("Selectot" + 3).guiTexture.pixelInset;
					defaultRect4 = GameObject.Find ("Selectot" + 4).guiTexture.pixelInset;
					defaultRect5 = GameObject.Find ("Selectot" + 5).guiTexture.pixelInset;
					mesto = false;
			}
			for(i = 0; i < count; i++)
			{
				Touch touch = Input.GetTouch(i);
				// A touch on the menu button is no aim: when it ends there it opens the menu, the
				// reverse of pocekaj.
				if(GameObject.Find ("BtnManu").guiTexture.HitTest(touch.position))
				{
					if(touch.phase == TouchPhase.Ended)
					{
						iskluciSve = true;
						iskluciSve1 = true;
						GameObject.Find ("pozadina").guiTexture.enabled = true;
						GameObject.Find ("postpone").guiTexture.enabled = true;
						GameObject.Find ("forfeit").guiTexture.enabled = true;
						GameObject.Find ("cancelbtn").guiTexture.enabled = true;
					}
					continue;
				}
				// A marker covers a kockaXY square from its inset corner. The loop does not stop
				// at a match, so where squares overlap the highest-numbered marker is chosen.
				if(proverigo == true)
				{
					for(int k = 1; k < 6; k++)
					{
						if(touch.position.x >= GameObject.Find ("Selectot" + k).guiTexture.pixelInset.x)// left touch
						{
							if(touch.position.x < GameObject.Find ("Selectot" + k).guiTexture.pixelInset.x + kockaXY)// right touch
							{
								if(touch.position.y >= GameObject.Find ("Selectot" + k).guiTexture.pixelInset.y)// down touch
								{
									if(touch.position.y < GameObject.Find ("Selectot" + k).guiTexture.pixelInset.y + kockaXY)// top touch
									{
										proverigo = false;
										brTarget = k;
									}
								}
							}
						}
					}
				}
				// Dragging moves the marker's corner, not its centre, to the finger. Release snaps
				// it, checks for overlap, and sets mesto so the defaults are refreshed on the next
				// frame.
				if(proverigo == false)
				{
					Rect objektRect = GameObject.Find("Selectot" + brTarget).guiTexture.pixelInset;
					objektRect.x = touch.position.x;
					objektRect.y = touch.position.y;
					GameObject.Find("Selectot" + brTarget).guiTexture.pixelInset = objektRect;
					if(touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
					{
						proverigo = true;
						Namesti1();
						ProverijaPozicijata();// otkako ke pomoresh vo selekt, se vrakas i se provereva dal njegovata pozicija se preklopuva so drug selekt, pa se resetira 
						mesto = true;
						brTarget = 0;
					}
				}
				// While a marker is left to place and nothing is dragged, the touch carries
				// Selectot brojac. Release snaps it, checks it against earlier markers and
				// advances brojac. At 6, touches can only drag.
				if(brojac < 6 && proverigo == true)
				{
					Rect objektRect = GameObject.Find("Selectot"+brojac).guiTexture.pixelInset;
					objektRect.x = touch.position.x;
					objektRect.y = touch.position.y;
					GameObject.Find("Selectot"+brojac).guiTexture.pixelInset = objektRect;
					if(touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
					{
						Namesti ();
						IstaPozicija();
						mesto = true;
						brojac += 1;
					}
				}
			}
		}
	}
}
