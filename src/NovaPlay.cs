using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(GUITexture))]
public class NovaPlay : MonoBehaviour
{
	
	// INSPECTOR PARAMETERS
	public Vector2 position;
	public Vector2 deadZone = Vector2.zero;
	public bool normalize;
	public int tapCount;			// Current number of taps
	
	private int lastFingerId = -1;	// Finger last used for this joystick
	private float tapTimeWindow;	// How much time there is left for a tap to occur
	
	// STATIC DATA
	private static NovaPlay[] joysticks;					// A list of joysticks in the scene
	private static bool enumeratedJoysticks = false;
	private static float tapTimeDelta = 0.3f; 	// Time allowed between taps
	
	// INTERNAL GUI-RELATED SETTINGS
	private GUITexture gui;
	public Rect defaultRect;		// The defaultRect size of this touch area
	private Boundary1 guiBoundary = new Boundary1();	// Boundary for GUI (i.e. arena this control works in)
	private Vector2 guiTouchOffset;	// Offset from finger to center of GUI control
	private Vector2 guiCenter;		// Centre point of control

	[System.NonSerialized]
	public static bool vertikal = false;
	[System.NonSerialized]
	public static bool horizontal = false;
	[System.NonSerialized]
	public static float indeksot = 0.0f;
	
	public float ofset;
	public float kockaXY=0.0f; //velicina kocke u velostlucima

	[System.NonSerialized]
	public static Vector2 nova;
 
	public int broj=0;

	public void Start()
	{
		// A new scene's joysticks are collected afresh; the list of a scene left earlier holds only
		// destroyed ones.
		enumeratedJoysticks = false;

		// Grid size scales with screen height. At 640 px, ofset ≈ 14 and kockaXY ≈ 68, so nine
		// cells span 14 to 626, leaving equal margins.
		ofset=(Screen.height)/45.714f;
		kockaXY=(Screen.height)/9.4117f;


		gui = (GUITexture)GetComponent(typeof(GUITexture));
		defaultRect = gui.pixelInset;

		// Half the control size; subtracting it from the touch puts the control's centre under the
		// finger.
		guiTouchOffset.x = defaultRect.width * 0.5f;
		guiTouchOffset.y = defaultRect.height * 0.5f;
		
		// Let's add some tolerance to the sides of the screen!
		guiBoundary.min.x = defaultRect.x - Screen.width;
		guiBoundary.max.x = defaultRect.x + Screen.width;
		guiBoundary.min.y = defaultRect.y - Screen.height;
		guiBoundary.max.y = defaultRect.y + Screen.height;
	}
	
	/// <summary>
	/// Clearing the flag makes the next Update collect the joysticks again, and FindObjectsOfType
	/// skips inactive objects.
	/// </summary>
	public void Disable()
	{
		gameObject.active = false;
		enumeratedJoysticks = false;
	}
	
	/// <summary>
	/// Releases the finger. nova is parked at minus a quarter of Screen.width on both axes.
	/// </summary>
	public void Reset()
	{
		lastFingerId = -1;
		broj = 0;
		nova.x =-Screen.width/4f;
		nova.y =-Screen.width/4f;
	}
	
	private void SetInsetX(float x)
	{
		Rect inset = gui.pixelInset;
		inset.x = x;
		gui.pixelInset = inset;
	}
	
	private void SetInsetY(float y)
	{
		Rect inset = gui.pixelInset;
		inset.y = y;
		gui.pixelInset = inset;
	}
	
	/// <summary>
	/// Snaps each axis to the nearest of nine cells at ofset + k·kockaXY, cutting at cell
	/// midpoints. For example, x = 100 with ofset 14 and kockaXY 68 falls in [48, 116) and snaps to
	/// 82. Values below minus the screen size are left alone. A snapped value stays inside its own
	/// band, so the later checks never move it again.
	/// </summary>
	public void Stavi()
	{
		if(gui.pixelInset.x < -Screen.width){}
		else if(gui.pixelInset.x < ((ofset+1*kockaXY)-(kockaXY/2))) SetInsetX(ofset+(0));

		if(gui.pixelInset.x >= ((ofset+1*kockaXY)-(kockaXY/2)) && gui.pixelInset.x < ((ofset+2*kockaXY)-(kockaXY/2))) SetInsetX(ofset+(1*kockaXY));
	
		if(gui.pixelInset.x >= ((ofset+2*kockaXY)-(kockaXY/2)) && gui.pixelInset.x < ((ofset+3*kockaXY)-(kockaXY/2))) SetInsetX(ofset+(2*kockaXY));

		if(gui.pixelInset.x >= ((ofset+3*kockaXY)-(kockaXY/2)) && gui.pixelInset.x < ((ofset+4*kockaXY)-(kockaXY/2))) SetInsetX(ofset+(3*kockaXY));
		
		if(gui.pixelInset.x >= ((ofset+4*kockaXY)-(kockaXY/2)) && gui.pixelInset.x < ((ofset+5*kockaXY)-(kockaXY/2))) SetInsetX(ofset+(4*kockaXY));
		
		if(gui.pixelInset.x >= ((ofset+5*kockaXY)-(kockaXY/2)) && gui.pixelInset.x < ((ofset+6*kockaXY)-(kockaXY/2))) SetInsetX(ofset+(5*kockaXY));
		
		if(gui.pixelInset.x >= ((ofset+6*kockaXY)-(kockaXY/2)) && gui.pixelInset.x < ((ofset+7*kockaXY)-(kockaXY/2))) SetInsetX(ofset+(6*kockaXY));
		
		if(gui.pixelInset.x >= ((ofset+7*kockaXY)-(kockaXY/2)) && gui.pixelInset.x < ((ofset+8*kockaXY)-(kockaXY/2))) SetInsetX(ofset+(7*kockaXY));
		
		if(gui.pixelInset.x >= ((ofset+8*kockaXY)-(kockaXY/2)) ) SetInsetX(ofset+(8*kockaXY));


		if(gui.pixelInset.y < -Screen.height){}
		else if(gui.pixelInset.y < ((ofset+1*kockaXY)-(kockaXY/2))) SetInsetY(ofset+(0));
		
		if(gui.pixelInset.y >= ((ofset+1*kockaXY)-(kockaXY/2)) && gui.pixelInset.y < ((ofset+2*kockaXY)-(kockaXY/2))) SetInsetY(ofset+(1*kockaXY));
		
		if(gui.pixelInset.y >= ((ofset+2*kockaXY)-(kockaXY/2)) && gui.pixelInset.y < ((ofset+3*kockaXY)-(kockaXY/2))) SetInsetY(ofset+(2*kockaXY));
		
		if(gui.pixelInset.y >= ((ofset+3*kockaXY)-(kockaXY/2)) && gui.pixelInset.y < ((ofset+4*kockaXY)-(kockaXY/2))) SetInsetY(ofset+(3*kockaXY));
		
		if(gui.pixelInset.y >= ((ofset+4*kockaXY)-(kockaXY/2)) && gui.pixelInset.y < ((ofset+5*kockaXY)-(kockaXY/2))) SetInsetY(ofset+(4*kockaXY));
		
		if(gui.pixelInset.y >= ((ofset+5*kockaXY)-(kockaXY/2)) && gui.pixelInset.y < ((ofset+6*kockaXY)-(kockaXY/2))) SetInsetY(ofset+(5*kockaXY));
		
		if(gui.pixelInset.y >= ((ofset+6*kockaXY)-(kockaXY/2)) && gui.pixelInset.y < ((ofset+7*kockaXY)-(kockaXY/2))) SetInsetY(ofset+(6*kockaXY));
		
		if(gui.pixelInset.y >= ((ofset+7*kockaXY)-(kockaXY/2)) && gui.pixelInset.y < ((ofset+8*kockaXY)-(kockaXY/2))) SetInsetY(ofset+(7*kockaXY));
		
		if(gui.pixelInset.y >= ((ofset+8*kockaXY)-(kockaXY/2)) ) SetInsetY(ofset+(8*kockaXY));
		lastFingerId = -1;

	}
	
	/// <summary>
	/// Called by another joystick that has just latched fingerId. If this one held that finger, it
	/// snaps and lets go, so one finger drives only one control.
	/// </summary>
	public void LatchedFinger(int fingerId)
	{
		// Further work needed if there are more than 2 per screen side :)
		if (lastFingerId == fingerId)
		{
			Stavi();
			lastFingerId = -1;
		}
	}
	
	public void Update()
	{
		
		// Every instance clears these statics every frame.
		vertikal=false;
		horizontal=false;
		// cache the very first array...
		if (!enumeratedJoysticks) {
			// Collect all joysticks in the game, so we can relay finger latching messages
			joysticks = (NovaPlay[]) FindObjectsOfType(typeof(NovaPlay));
			enumeratedJoysticks = true;
		}
		int count = Input.touchCount;

		// Adjust the tap time window while it still available
		if(tapTimeWindow > 0)
			tapTimeWindow -= Time.deltaTime;
		else
			tapCount = 0;
		
		// With no touches at all, the finger is released even if no Ended phase was seen.
		if (0 == count)
			Reset();
		else
		{
			for(int i = 0; i < count; i++)
			{
				Touch touch = Input.GetTouch(i);
				Vector2 guiTouchPos = touch.position - guiTouchOffset;

				if (gui.HitTest(touch.position))
				{
						if (lastFingerId == -1 || lastFingerId != touch.fingerId)
						{
							lastFingerId = touch.fingerId;
							
							// Accumulate taps if it is within the time window
							if(tapTimeWindow > 0)
								tapCount++;
							else
							{
								tapCount = 1;
								tapTimeWindow = tapTimeDelta;
							}
							
							// Tell other joysticks we've latched this finger
							foreach (NovaPlay j in joysticks)
								if (j != this)
									j.LatchedFinger(touch.fingerId);							
						}
				}
				
				if (lastFingerId == touch.fingerId)
				{
						// Override the tap count with what the iPhone SDK reports if it is greater
						// This is a workaround, since the iPhone SDK does not currently track taps
						// for multiple touches
						if (touch.tapCount > tapCount)
							tapCount = touch.tapCount;

						// guiBoundary allows one screen width or height of travel on either side
						// of the starting inset.
						SetInsetX(Mathf.Clamp(guiTouchPos.x, guiBoundary.min.x, guiBoundary.max.x));
						SetInsetY(Mathf.Clamp(guiTouchPos.y, guiBoundary.min.y, guiBoundary.max.y));
						
						// On release the control snaps to the grid, and then Reset frees it for
						// the next touch.
						if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
						{
							Stavi();
							Reset();
						}					
				}
			}
		}
	}
}
