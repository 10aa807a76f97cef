using UnityEngine;

[RequireComponent( typeof( GUITexture ) )]
[System.Serializable]
public class movementJS : MonoBehaviour {


	
	private static movementJS[] joysticks;					// A static collection of all joysticks
	private static bool enumeratedJoysticks = false;		// Flag to indicate if the joysticks have been cached yet
	/// <summary>
	/// Time in seconds for a follow-up tap to count toward the same tap count.
	/// </summary>
	private static float tapTimeDelta = 0.3f;				// Time allowed between taps
	
	
	
	
	public Vector2						position;                       // [0...1] for the analog positions. coordinates (is computed by the script)
	public Vector2						deadZone = Vector2.zero;        // Control when position is output
	public bool							normalize = false;              // Normalize output after the dead-zone?
	public int                          tapCount;                       // Current tap count
	private int                         lastFingerId = -1;              // Finger last used for this joystick
	private float						tapTimeWindow;                  // How much time there is left for a tap to occur
	private GUITexture					gui;                            // Joystick graphic
	public Rect							defaultRect;                    // Default position / extents of the joystick graphic
	private Boundary					guiBoundary = new Boundary();   // Boundary for joystick graphic
	private Vector2						guiTouchOffset;                 // Offset to apply to touch input
	private Vector2						guiCenter;                      // Center of joystick
	
	public static bool vertikal = false;
	public static bool horizontal = false;
	
	/// <summary>
	/// Static length of the ship being handled, shared between Stavi and Svrti.
	/// </summary>
	public static float indeksot;
	
	
	public float ofset;
	public float kockaXY;
	
	public static Vector2 nova;
	public int broj=0;

	public bool drugiBrodovi=true;


	private static void SetInsetX(GUITexture tex, float x)
	{
		Rect r = tex.pixelInset;
		r.x = x;
		tex.pixelInset = r;
	}

	private static void SetInsetY(GUITexture tex, float y)
	{
		Rect r = tex.pixelInset;
		r.y = y;
		tex.pixelInset = r;
	}


	// Initialize values
	public void Start(){

		// A new scene's ships are collected afresh; the list of a scene left earlier holds only
		// destroyed ones.
		enumeratedJoysticks = false;

		// Board geometry scales with screen height. For example, at a height of 640, ofset is
		// about 14 pixels and each cell is about 68 pixels, so the nine cells span about 612
		// pixels.
		ofset = Screen.height / 45.714f;
		kockaXY = Screen.height / 9.4117f;
		
		gui = GetComponent( typeof( GUITexture ) ) as GUITexture;
		defaultRect = gui.pixelInset;

		
		// The touch is offset by half the graphic's size so the finger holds the graphic's centre.
		guiTouchOffset.x = defaultRect.width * 0.5f;
		guiTouchOffset.y = defaultRect.height * 0.5f;
			
		// Lets the graphic move one full screen in each direction from its starting position.
		guiBoundary.min.x = (defaultRect.x) - Screen.width;
		guiBoundary.max.x = (defaultRect.x) + Screen.width;
		guiBoundary.min.y = (defaultRect.y) - Screen.height;
		guiBoundary.max.y = (defaultRect.y) + Screen.height;
	}
	
	public void  Disable (){
		gameObject.active = false;
		enumeratedJoysticks = false;
	}
	
	public void Svrti () 
	{
		
			string naziv; 
			string naziv2;
			string prov;
			

			 naziv = this.gameObject.name;
		
			 naziv2 = naziv + "svrten";
			// This trims "svrten" off a turned ship's name to get the upright name. It assumes the
			// name is at least 6 characters long.
			prov = naziv.Remove(naziv.Length-6,6);
			GameObject kockav = GameObject.Find(naziv2);
			GameObject kockaho = GameObject.Find(prov);
			
			float xofk = 0; 
			float yofk = 0;
	
            // These offsets keep the turned ship pivoting about roughly the same cells. For
            // example, ship 5 shifts by 2 cells on each axis.
            if (naziv == "Brodoj0005" || naziv == "Brodoj0005svrten")
           {
			xofk = 2*kockaXY;
			yofk = 2*kockaXY;
		
		    }
	
		   if (naziv == "Brodoj0004" || naziv == "Brodoj0004svrten")
		  {
			xofk = 1*kockaXY;
			yofk = 2*kockaXY;
		
		    }
			
		if (naziv == "Brodoj0003" || naziv == "Brodoj0003svrten")
		{
			xofk = 1*kockaXY;
			yofk = 1*kockaXY;
		
		}
		
		if (naziv == "Brodoj0002" || naziv == "Brodoj0002svrten")
		{
			xofk = 1*kockaXY;
			yofk = 1*kockaXY;
		
		}	
			
		if  (naziv == "Brodoj0001" || naziv == "Brodoj0001svrten" )
		{
			xofk = 0;
			yofk = 1*kockaXY;

		}
			
	if ( this.gameObject.name == naziv)	// brodovi svrtno
	{
		
		// A 10-character name means the upright ship, and a 16-character name means the turned
		// one. The visible ship is pushed 10 units in x and its partner is pulled back by 10,
		// which swaps which one shows.
		if (naziv.Length == 10)
		{
		this.transform.Translate(10,0,0);
		kockav.transform.Translate(-10,0,0);
	
		
		SetInsetX(kockav.guiTexture, gui.pixelInset.x -xofk);
		SetInsetY(kockav.guiTexture, gui.pixelInset.y +yofk);
	
				
		
	// After pivoting, the partner is clamped to the board's left or bottom edge and kept from
	// running past the far edge by its length.
	if (kockav.guiTexture.pixelInset.x< ofset)
			SetInsetX(kockav.guiTexture, ofset);
		
	if (kockav.guiTexture.pixelInset.y< ofset)
			SetInsetY(kockav.guiTexture, ofset);
	
		
	if (movementJS.horizontal)
	{
		if (kockav.guiTexture.pixelInset.y+indeksot*kockaXY> ofset + (9*kockaXY))
		{
		SetInsetY(kockav.guiTexture, ofset + (9*kockaXY)-indeksot*kockaXY);	
		}
	}
		
		if (movementJS.vertikal)
	{
		if (kockav.guiTexture.pixelInset.x+indeksot*kockaXY> ofset + (9*kockaXY))
		{
		SetInsetX(kockav.guiTexture, ofset + (9*kockaXY)- indeksot*kockaXY);	
		}
		
	}
		
		}
		
		if (naziv.Length == 16)
		{
		this.transform.Translate(10,0,0);
		kockaho.transform.Translate(-10,0,0);
		
		
						
		
		SetInsetX(kockaho.guiTexture, gui.pixelInset.x +xofk);
		SetInsetY(kockaho.guiTexture, gui.pixelInset.y -yofk);
	
		
		if (kockaho.guiTexture.pixelInset.x< ofset)
			SetInsetX(kockaho.guiTexture, ofset);
		
		if (kockaho.guiTexture.pixelInset.y< ofset)
			SetInsetY(kockaho.guiTexture, ofset);
		
		if (movementJS.horizontal)
		{
		if (kockaho.guiTexture.pixelInset.y+indeksot*kockaXY> ofset + (9*kockaXY))
		{
		SetInsetY(kockaho.guiTexture, ofset + (9*kockaXY)-indeksot*kockaXY);	
		}
		}
		
		if (movementJS.vertikal)
		{
		if (kockaho.guiTexture.pixelInset.x+indeksot*kockaXY> ofset + (9*kockaXY))
		{
		SetInsetX(kockaho.guiTexture, ofset + (9*kockaXY)- indeksot*kockaXY);	
		}
		
		}
		
		}
		
		lastFingerId = -1;
	
	
	}
	
	}
	
	
	public void Reset()
	{
		lastFingerId = -1;
		broj=0;
		// Pushes the saved tap point off screen so the next lift cannot match it as a tap.
		movementJS.nova.x = -Screen.width/4f;
		movementJS.nova.y = -Screen.width/4f;
		
		
	}
	
	
	// Position the joystick graphic over the finger
	
	public void Stavi () 
	{
	
		// The name sets the ship length and its axis. The flags are reset every frame in Update.
		if (this.gameObject.name == "Brodoj0001")
			{
			indeksot = 2;
			movementJS.vertikal = true;
			}
		
		if (this.gameObject.name == "Brodoj0002" || this.gameObject.name == "Brodoj0003")
			{
			indeksot = 3;
			movementJS.vertikal = true;
			}
			
		if (this.gameObject.name == "Brodoj0004")
			{
			indeksot = 4;
			movementJS.vertikal = true;
			}
			
		if (this.gameObject.name == "Brodoj0005")
			{
			indeksot = 5;
			movementJS.vertikal = true;
			}
		
		if (this.gameObject.name == "Brodoj0001svrten")
			{
			indeksot = 2;
			movementJS.horizontal = true;
			}
		
		if (this.gameObject.name == "Brodoj0002svrten" || this.gameObject.name == "Brodoj0003svrten")
			{
			indeksot = 3;
			movementJS.horizontal = true;
			}
			
		if (this.gameObject.name == "Brodoj0004svrten")
			{
			indeksot = 4;
			movementJS.horizontal = true;
			}
			
		if (this.gameObject.name == "Brodoj0005svrten")
			{
			indeksot = 5;
			movementJS.horizontal = true;
			}
			
			// smestanje
			
	if (vertikal == true)
	{
		// Keeps the whole ship inside the nine cells. For example, a 5-long ship can start no
		// further in than cell 4.
		if (gui.pixelInset.y+indeksot*kockaXY >= ofset + (9*kockaXY))
		SetInsetY(gui, ofset + (9*kockaXY)-indeksot*kockaXY);
		
		if (gui.pixelInset.x >= ofset + 8*kockaXY)
		SetInsetX(gui, ofset + 8*kockaXY);	
	}


	if (horizontal == true)
	{
		if (gui.pixelInset.x+indeksot*kockaXY >= ofset + (9*kockaXY))
		SetInsetX(gui, ofset + (9*kockaXY)-indeksot*kockaXY);	
		
		if (gui.pixelInset.y >= ofset + 8*kockaXY)
		SetInsetY(gui, ofset + 8*kockaXY);	
	}	
			
		// Anything more than half a cell before the first cell snaps to cell 0.
		if (gui.pixelInset.x< ofset + (1*kockaXY) - kockaXY/2)
		SetInsetX(gui, ofset);	
		
		if (gui.pixelInset.y< ofset + (1*kockaXY) - kockaXY/2)
		SetInsetY(gui, ofset);	
		
		

		
		for (var indeks=0; indeks<9; indeks++)
		{
			for (var indeksomiljeni=0; indeksomiljeni<9; indeksomiljeni++)
			{
				
	// Rounds to the nearest cell: a position from half a cell before a cell's corner up to half a
	// cell before the next corner snaps to that corner.
	if (gui.pixelInset.x >= ofset + indeksomiljeni*kockaXY - kockaXY/2)
		if (gui.pixelInset.x < ofset + (indeksomiljeni+1)*kockaXY - kockaXY/2)
		SetInsetX(gui, ofset + (indeksomiljeni)*kockaXY);	
		
		
	if (gui.pixelInset.y >= ofset + indeks*kockaXY - kockaXY/2)
		if (gui.pixelInset.y < ofset + (indeks+1)*kockaXY - kockaXY/2)
		SetInsetY(gui, ofset + (indeks)*kockaXY);	

			}
		}
		
	}
	
	
	/// <summary>
	/// Another ship took this finger, so this one drops it and snaps into place.
	/// </summary>
	public void LatchedFinger( int fingerId )
	{
		// If another joystick has latched this finger, then we must release it
		
		if ( lastFingerId == fingerId ){
			Stavi();
			lastFingerId = -1;
			
			
			}
	
	}
	
	public void Update(  ){	
	
	// The axis flags are static and shared by all ships, so they are cleared each frame before
	// Stavi sets them again.
	vertikal = false;
	horizontal = false;
	
	
	// Cache the joystick list if it has not been done yet
	if (!enumeratedJoysticks)	{
		joysticks = (movementJS[])FindObjectsOfType(typeof(movementJS));
		enumeratedJoysticks = true;
	}
	
	int count = Input.touchCount;
	

	// Examine all joysticks to see if any of them have latched the current touch, and should therefore be restricted from
	// further processing this frame
	if ( count == 0 )
	{

		foreach ( movementJS j in joysticks )
			j.enabled = true;
	}
	
	// Decrement the tap time window while paying heed not to wrap around
	if ( tapTimeWindow > 0 )
		tapTimeWindow -= Time.deltaTime;
	else
		tapCount = 0;
	
	if ( count == 0 )
			Reset();
	else {
		for ( int i = 0 ; i < count ; i ++ )
		{
			Touch touch = Input.GetTouch(i);
			Vector2 guiTouchPos = touch.position - guiTouchOffset;
			// The touch point is recorded on the second and third moved frames. Lifting within a
			// 48th of the screen width of that point counts as a tap, which turns the ship.
			if (broj <=3 && broj>1)
			movementJS.nova = touch.position;
		
			if ( gui.HitTest( touch.position ) )
			{
				if ( lastFingerId == -1 || lastFingerId != touch.fingerId )
				{
					lastFingerId = touch.fingerId;
				
				// Update the tap count for this joystick if a new touch is detected
				// Increment the tap count if there is more than one tap, or if the time window has expired
					if ( tapTimeWindow > 0 )
						tapCount++;
					else 	{
						tapCount = 1;
						tapTimeWindow = tapTimeDelta;
					}
						
					// Tell other joysticks we got ourselves latched so they
					// won't interfere with our touch
					
					foreach ( movementJS j in joysticks )
						if ( j != this )
					{
							j.LatchedFinger( touch.fingerId );
						j.enabled = false;
					}
				}
			}
				
				if (lastFingerId == touch.fingerId)
				{
				
					// Override the tap count with what the iPhone SDK reports if it is greater
				// This is a workaround, since the iPhone SDK does not currently track taps
				// for multiple touches
					if ( touch.tapCount > tapCount )
						tapCount = touch.tapCount;
					
				
					
					// Change the location of the joystick graphic to match where the touch is
						
				SetInsetX(gui, Mathf.Clamp( guiTouchPos.x, guiBoundary.min.x, guiBoundary.max.x ));
 				SetInsetY(gui, Mathf.Clamp( guiTouchPos.y, guiBoundary.min.y, guiBoundary.max.y ));
 				broj++;
						
				Stavi();
				
				
				
				if (touch.position.x <= movementJS.nova.x + (Screen.width/48f))	
					if (touch.position.x >= movementJS.nova.x - (Screen.width/48f))	
						if (touch.position.y <= movementJS.nova.y + (Screen.width/48f))	
							if (touch.position.y >= movementJS.nova.y - (Screen.width/48f))
							if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled )
							{
								
							// Snapping before the turn anchors the pivot on a cell, and snapping
							// again fits the turned ship onto the board.
							Stavi();
							Svrti();
							Stavi();
							lastFingerId = -1;
							  
							  Reset();
							}

						
				// Mouse release in the editor also drops and snaps the ship.
				if (Input.GetMouseButtonUp(0))
					{
						Stavi();
						lastFingerId = -1;
						Reset();
					}
 				
 				
	} 					
	
}
}
		
		
						
	}
}
