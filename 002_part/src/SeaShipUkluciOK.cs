using UnityEngine;

[System.Serializable]
public class SeaShipUkluciOK : MonoBehaviour{ 
	
	
	[System.NonSerialized]
	public static bool UklOK;

	public GUITexture BtnOKDugme;
	public AudioClip[] zvuci;
	
	
	[System.NonSerialized]
	public static int[,] mrezaPlayerBrodovi = new int[9,9];
	
	
	public int iNOV;
	public int jNOV;
	
	public float ofset;
	public float kockaXY;
	public int brod;
	public int indeksot;
	/// <summary>
	/// Tests whether any visible ships overlap on screen and stores the result in UklOK.
	/// </summary>
	public void  Preklop (){
	      var x1=new float[10];
		var y1=new float[10];
		var a1=new float[10];
		var b1=new float[10];
		var x2=new float[10];
		var y2=new float[10];
		var a2=new float[10];
		var b2=new float[10];
		var indeks=0;
		var indeksomiljeni=0;
		var x=false;
		var y=false;
		var xpom=false;
		var ypom=false;
		var Presek=false;
		var bVertE = new string[10];
	
	bVertE[0] = "Brodoj0001";
	bVertE[1] = "Brodoj0002";
	bVertE[2] = "Brodoj0003";
	bVertE[3] = "Brodoj0004";
	bVertE[4] = "Brodoj0005";
	bVertE[5] = "Brodoj0001svrten";
	bVertE[6] = "Brodoj0002svrten";
	bVertE[7] = "Brodoj0003svrten";
	bVertE[8] = "Brodoj0004svrten";
	bVertE[9] = "Brodoj0005svrten";
	
	// Compares every unordered pair of the ten ship graphics, five upright and five turned, once.
	// Presek is never reset inside the loop, so any single overlapping pair sets it.
	for (indeks=0; indeks<9; indeks++)
	{
	 for (indeksomiljeni=indeks+1; indeksomiljeni<10; indeksomiljeni++)
	 {
	 
		x1[indeks] = GameObject.Find(bVertE[indeks]).guiTexture.pixelInset.x;
		y1[indeks] = GameObject.Find(bVertE[indeks]).guiTexture.pixelInset.y;
		a1[indeks] = GameObject.Find(bVertE[indeks]).guiTexture.pixelInset.width -1;
		b1[indeks] = GameObject.Find(bVertE[indeks]).guiTexture.pixelInset.height -1;

		x2[indeksomiljeni] = GameObject.Find(bVertE[indeksomiljeni]).guiTexture.pixelInset.x;
		y2[indeksomiljeni] = GameObject.Find(bVertE[indeksomiljeni]).guiTexture.pixelInset.y;
		a2[indeksomiljeni] = GameObject.Find(bVertE[indeksomiljeni]).guiTexture.pixelInset.width -1;
		b2[indeksomiljeni] = GameObject.Find(bVertE[indeksomiljeni]).guiTexture.pixelInset.height -1;
			
			// Only pairs where both ships have transform x equal to 0 are tested. Svrti moves the
			// hidden orientation of each ship by 10 in x, so this limits the test to ships that
			// are currently shown.
			if (GameObject.Find(bVertE[indeks]).guiTexture.transform.position.x == 0)
			xpom=true;
			else
			xpom=false;
			
			if (GameObject.Find(bVertE[indeksomiljeni]).guiTexture.transform.position.x == 0)
			ypom=true;
			else
			ypom=false;
				
		// Two spans overlap on an axis when either one's start falls inside the other. The width
		// and height already had 1 subtracted, so ships that only touch edge to edge do not count
		// as overlapping.
		if ((x2[indeksomiljeni] >= x1[indeks]) && x2[indeksomiljeni] <= x1[indeks] + a1[indeks]  || (x1[indeks] >= x2[indeksomiljeni]) && x1[indeks] <= x2[indeksomiljeni] + a2[indeksomiljeni])
			x = true;
		else
			x = false;
				
		if ((y2[indeksomiljeni] >= y1[indeks])  && y2[indeksomiljeni] <= y1[indeks] + b1[indeks] || (y1[indeks] >= y2[indeksomiljeni])  && y1[indeks] <= y2[indeksomiljeni] + b2[indeksomiljeni])
			y = true;
		else
			y = false;
				
		if (x == true)
		{
		 if (y == true)
		 {
		  if (xpom == true)
		  {
		   if (ypom == true)
		    Presek = true;
		  }
		 }
		}
	  }		
	}
	
	 // UklOK ends up true when at least one pair of visible ships overlaps. Update reads it to
	 // hide the confirm button.
	 SeaShipUkluciOK.UklOK = Presek;
	
	}
	
	
	/// <summary>
	/// The grid is static, so it outlives scene loads. It has to be cleared every time this stage
	/// starts.
	/// </summary>
	public void  Start (){
		// do match all of the times you restart the game
		iNOV=0;
		while (iNOV<9)
		{
			jNOV=0;
			while (jNOV<9)
			{
				mrezaPlayerBrodovi[iNOV,jNOV] =0;
				jNOV++;
			}				
			iNOV++;
		}									
	}
		

	/// <summary>
	/// Writes each ship's number, 1 to 5, into the cells it covers. The ship lengths are 2, 3, 3, 4
	/// and 5.
	/// </summary>
	public void  Mreza (){
			brod=1;
			while(brod<6)
			{
				if(brod==1)
					indeksot=2;
				
				if(brod==2 || brod==3)
					indeksot=3;
				
				if(brod==4)
					indeksot=4;
				
				if(brod==5)
					indeksot=5;
				
				
			iNOV=0;
			while (iNOV<9)
			{
				jNOV=0;
				
				
				
				while (jNOV<9)
				{
				
				
				
				// A ship counts as sitting on cell (iNOV, jNOV) when its inset corner is within 2
				// pixels of that cell's corner, which is where Stavi snaps it. Upright ships fill
				// indeksot cells along the second index, and turned ships fill them along the
				// first.
				if(GameObject.Find("Brodoj000"+brod).guiTexture.pixelInset.x >= ofset+(iNOV)*kockaXY -2)
					if(GameObject.Find("Brodoj000"+brod).guiTexture.pixelInset.x < ofset+(iNOV)*kockaXY + 2)
						if(GameObject.Find("Brodoj000"+brod).guiTexture.pixelInset.y >= ofset+(jNOV)*kockaXY -2)
							if(GameObject.Find("Brodoj000"+brod).guiTexture.pixelInset.y < ofset+(jNOV)*kockaXY + 2)
									{
										// This writes past index 8 if a ship is anchored too close
										// to the edge. It relies on Stavi having already clamped
										// the ship inside the board.
										for (var i=jNOV; i<jNOV+indeksot;i++)
										mrezaPlayerBrodovi[iNOV,i]=brod;
									}			
						
				
				if(GameObject.Find("Brodoj000"+brod+"svrten").guiTexture.pixelInset.x >= ofset+(iNOV)*kockaXY -2)
					if(GameObject.Find("Brodoj000"+brod+"svrten").guiTexture.pixelInset.x < ofset+(iNOV)*kockaXY + 2)
						if(GameObject.Find("Brodoj000"+brod+"svrten").guiTexture.pixelInset.y >= ofset+(jNOV)*kockaXY -2)
							if(GameObject.Find("Brodoj000"+brod+"svrten").guiTexture.pixelInset.y < ofset+(jNOV)*kockaXY + 2)
								 {
										for (var j=iNOV; j<iNOV+indeksot;j++)
										mrezaPlayerBrodovi[j,jNOV]=brod;
								
								}

				jNOV++;
				}
				iNOV++;
			}
		brod++;	
	}
	}
	
	
	
	
	
	public void  Update (){
	Preklop();
	
	var axj = Input.touchCount;
		// The overlap result drives two mutually exclusive graphics: BtnOK is shown while ships do
		// not overlap, and OK1 is shown while they do.
		if (UklOK==true)
		{
			GameObject.Find("BtnOK").guiTexture.enabled = false;
			GameObject.Find("OK1").guiTexture.enabled = true;
		}
		else
		{
			GameObject.Find("BtnOK").guiTexture.enabled = true;
			GameObject.Find("OK1").guiTexture.enabled = false;
		}
		
		
		
		
		
	for (var ii=0; ii<axj; ii++)
	{
		Touch termi = Input.GetTouch(ii);
	
	
		// A confirm touch only counts when no ships overlap and only when the finger lifts, so a
		// drag across the button does not fire it.
		if (UklOK == false)
		{
			if ( BtnOKDugme.HitTest( termi.position ) )
				{
					if(termi.phase == TouchPhase.Ended)
					{
						
						/*
						 * OVDE ZAVRSAVA PLAY A POCINJE IGRA
						 * 
						 * */
						
						Mreza();
						
						audio.PlayOneShot(zvuci[0]);
				
				Application.LoadLevel("SeaShipPukanje");
				
						
					}
				}
			}
	}
		
		
		
}
}
