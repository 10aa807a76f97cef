/*
 * Plays one round of a five-round kung fu exchange from the opponent's side. At Start it turns the
 * loaded scene name into a round index x, picks the opponent's character prefix, and works out
 * that round's attack and whether the player's attack got through. It then instantiates stopped
 * animation clips from Resources, each pushed 10 units along z. Update advances the counter broj
 * and, at fixed counts, moves one clip back by -10 z, plays it and its sound, and pushes the
 * previous clip away again. Round results persist across scene loads in static flags, which OnGUI
 * draws as a five-slot scoreboard.
 */
using UnityEngine;

public class KungFuPlayOpponent : MonoBehaviour {
	
public GUISkin battlePalGUISkin;	
/// <summary>
/// Cue counter, raised by 2 each Update. The even cue values 0, 200, 260, 290, 300 and 360 each
/// match on one frame; for example, 200 matches on the 101st Update when starting from 0.
/// </summary>
public int broj;
public Object novaO;
public Object novaOstani;
public Object novaOidle;
public Object nova1;
public Object nova10;
public Object nova10stani;
public Object nova2;
public MovieClipBehaviour animacija;
public MovieClipBehaviour animacijastani;
public MovieClipBehaviour animacijaidle;
public MovieClipBehaviour animacijaOd;
public string objektot;
public string objektotnapad;
public string karakterot;
public Object novaOd;
public string objektidle;
public string objektstani;
/// <summary>
/// Round index 0–4 set by NarednaScena. It indexes the move arrays and chooses which round flags
/// poeniPlayer sets; a scene name matching no case leaves its previous value.
/// </summary>
public int x;
/// <summary>
/// At most one branch of odlukaOdbrana matches the player's attack code, so this ends at 0 or 1 for
/// the round, which is what poeniPlayer tests.
/// </summary>
public int playerPoint;
public bool prvaRunda;
public bool vtoraRunda;
public bool tretaRunda;
public bool cetvrtaRunda;
public bool pettaRunda;
/// <summary>
/// Static, so the flags outlive scene loads; each is true once the player has hit the opponent in
/// that round.
/// </summary>
public static bool Runda1;
public static bool Runda2;
public static bool Runda3;
public static bool Runda4;
public static bool Runda5;
public bool stani;
public AudioClip[] zvuci;
/// <summary>
/// Static running count of player hits across rounds; KungFuXmlAcceptWinner compares it with
/// KungFuPlayAnim.pobediOponent to pick the winner.
/// </summary>
public static int pobediplayer;
/// <summary>
/// Set when the opponent is hit; consumed once at cue 200 to run the pain flash, then cleared.
/// </summary>
public bool painot;
public MovieClipBehaviour crveno;
public Texture greylogo;
/// <summary>
/// Static flags marking a round as played, whatever its outcome; OnGUI shows the grey logo for a
/// slot until its flag is set.
/// </summary>
public static bool Runda1pISKLUCI;
public static bool Runda2pISKLUCI;
public static bool Runda3pISKLUCI;
public static bool Runda4pISKLUCI;
public static bool Runda5pISKLUCI;

void Start () 
{
   // Held stopped so the pain flash runs only from cue 200 when the opponent has been hit.
   crveno.movieClip.stop();
 
   painot=false;
    // Order matters: x and the prefix karakterot must exist before the decision methods build
    // resource names, and those names must exist before the Load methods use them.
    NarednaScena();
    karakterOdluka();
    odlukaNapad(x);
    odlukaOdbrana(x);
    LoadIdle();
    LoadAnima();
    LoadOdbrana();
    // Only a landed swipe sets stani and objektstani, so the stand-up clip is loaded only in that
    // case.
    if(stani)   
      LoadStani();   
    
}
	//kod za zacuvana runda
	void NarednaScena()
	{  if(Application.loadedLevelName=="KungFuGame")
	     x=0;
   	// Example: scene KungFuGame3 gives x=2, the third round, so moves are read from index 2.
   	if(Application.loadedLevelName=="KungFuGame2")
	     x=1;
    if(Application.loadedLevelName=="KungFuGame3")
	     x=2;
		if(Application.loadedLevelName=="KungFuGame4")
	     x=3;
		if(Application.loadedLevelName=="KungFuGame5")
	     x=4;
		 
		// Copies results of earlier rounds so their scoreboard toggles show the stored outcome.
		prvaRunda=Runda1;
		vtoraRunda=Runda2;
		tretaRunda=Runda3;
		cetvrtaRunda=Runda4;
		pettaRunda=Runda5;
	}
	
	void poeniPlayer()
	{   
		// Example: x=2 with a hit sets tretaRunda and the static Runda3.
		if(x==0&&playerPoint==1)
		{
			prvaRunda=true;
			Runda1=true;
		}
		if(x==1&&playerPoint==1)
		{
			vtoraRunda=true;
			Runda2=true;
		}
		if(x==2&&playerPoint==1)
		{
		    tretaRunda=true;
			Runda3=true;
		}	
		if(x==3&&playerPoint==1)
		{
			cetvrtaRunda=true;
			Runda4=true;
		}	
	
		if(x==4&&playerPoint==1)
		{
			pettaRunda=true;
			Runda5=true;
		}
		
		// Marks the current round as played even with no hit, switching its scoreboard slot from
		// logo to toggle.
		if(x==0)
		   Runda1pISKLUCI=true;
		if(x==1)
		   Runda2pISKLUCI=true;
		if(x==2)
		   Runda3pISKLUCI=true;
		if(x==3)
		   Runda4pISKLUCI=true;
		if(x==4)
		   Runda5pISKLUCI=true;
		
	}
	//Kod za napad plus odbrana
void LoadStani()
		{
		// The loaded asset is cast to GameObject, so the resource must be a prefab with a
		// MovieClipBehaviour. It starts stopped and offset +10 z until Update brings it back by
		// -10 at its cue.
		novaOstani= Instantiate(Resources.Load(objektstani));
		 MovieClipBehaviour moji2 = ((GameObject)novaOstani).GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
      	 moji2.transform.Translate( 0F, 0F, 10F );
          animacijastani = moji2;
	    moji2.movieClip.stop();
		}
			void LoadIdle()
		{	
		novaOidle= Instantiate(Resources.Load(objektidle));
		 MovieClipBehaviour moji2 = ((GameObject)novaOidle).GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
      	 moji2.transform.Translate( 0F, 0F, 10F );
          animacijaidle = moji2;
	   moji2.movieClip.stop();
		}
    void LoadAnima()
	{
		// Same load pattern for the attack clip named by odlukaNapad.
		novaO= Instantiate(Resources.Load(objektotnapad));
		MovieClipBehaviour moji = ((GameObject)novaO).GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
      	moji.transform.Translate( 0F, 0F, 10F );
        animacija = moji;
	 moji.movieClip.stop();
	}
	void LoadOdbrana()
	{	
		// Same load pattern for the block or hit-reaction clip named by odlukaOdbrana.
		novaOd= Instantiate(Resources.Load(objektot));
		 MovieClipBehaviour moji2 = ((GameObject)novaOd).GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
      	 moji2.transform.Translate( 0F, 0F, 10F );
          animacijaOd = moji2;
		moji2.movieClip.stop();
	}
	//Kod za pustanje animaicja
		void PlayStani()
	{   	
		animacijastani.movieClip.stop();
		// Records the clip in nova10stani; Update starts it with play right after this call.
		nova10stani=animacijastani;
	}
	void PlayIdle()
	{   	
		animacijaidle.movieClip.stop();
		nova10=animacijaidle;
	}
	void PlayAnima()
	{
     animacija.movieClip.stop();
		nova1=animacija;
	}
	
	void PlayOdbrana()
	{  
	animacijaOd.movieClip.stop();
		nova2=animacijaOd;	
	}

	
	//Zaradi karakterot odbrana
	void karakterOdluka()
	{
		// Maps choice "1"–"5" to prefix "oC1"–"oC5"; any other value leaves karakterot as it was.
		if(KungFuOpponentMoves.chooseCharacter=="1")
		{  
		karakterot="oC1";
		}	
		else if(KungFuOpponentMoves.chooseCharacter=="2")
		{	
			karakterot="oC2";
			
		}	
		else if(KungFuOpponentMoves.chooseCharacter=="3")
		{   
			karakterot="oC3";
		}
		else if(KungFuOpponentMoves.chooseCharacter=="4")
		{   
			karakterot="oC4";
		}		
		else if(KungFuOpponentMoves.chooseCharacter=="5")
		{   
			karakterot="oC5";
		}					
		}
	//Zaradi trkale na karakterot
	
	void odberiZvuk()
	{
	// Sound indices: high and mid punch zvuci[0], low kick zvuci[1], high kick and swipe zvuci[6];
	// zvuci needs at least seven entries.
	if(objektotnapad==karakterot+"HighPunchAnim" || objektotnapad==karakterot+"MidPunchAnim") 
	    audio.PlayOneShot(zvuci[0]);
	else if(objektotnapad==karakterot+"LowKickAnim")
	    audio.PlayOneShot(zvuci[1]);
	else if(objektotnapad==karakterot+"HighKickAnim" || objektotnapad==karakterot+"SwipeAnim")
	    audio.PlayOneShot(zvuci[6]); 
	
	}	
		
	void odberiZvukOdbrana()
	{	
		
	
		
			// Characters oC1, oC2 and oC4 use zvuci[2] and [3]; oC3 and oC5 use [4] and [5]. Block
			// clips match neither test and play no sound.
			if(karakterot=="oC1" || karakterot=="oC2" || karakterot=="oC4")
			{   if(objektot==(karakterot+"HitMidAnim"))
				      audio.PlayOneShot(zvuci[2]);
				 if(objektot==(karakterot+"HitHighAnim") || objektot==(karakterot+"HitLowAnim") || objektot==(karakterot+"SopkaAnim"))
				      audio.PlayOneShot(zvuci[3]);			
			}	
			else if(karakterot=="oC3" || karakterot=="oC5")
			{   if(objektot==(karakterot+"HitMidAnim"))
				      audio.PlayOneShot(zvuci[4]);
				 if(objektot==(karakterot+"HitHighAnim") || objektot==(karakterot+"HitLowAnim") || objektot==(karakterot+"SopkaAnim"))
				      audio.PlayOneShot(zvuci[5]);			
			}	
				
				
	}

	//odlukaNapad za napaGD , odlukaODbrana za odbraniu :D)
	void odlukaNapad(int i)
	{
	// Attack codes "1"–"5" map to HighPunch, MidPunch, HighKick, LowKick and Swipe clips. The idle
	// name is the same in every case; an unmatched code leaves both names unset.
	if (KungFuOpponentMoves.OpponentAttacks[i]=="1")
			{objektotnapad=karakterot+"HighPunchAnim";
			objektidle=karakterot+"idleAnim";
			}
		else if (KungFuOpponentMoves.OpponentAttacks[i]=="2")
			{objektotnapad=karakterot+"MidPunchAnim";
			objektidle=karakterot+"idleAnim";
			}
		else if (KungFuOpponentMoves.OpponentAttacks[i]=="3")
			{objektotnapad=karakterot+"HighKickAnim";
			objektidle=karakterot+"idleAnim";
			}
		else if (KungFuOpponentMoves.OpponentAttacks[i]=="4")
			{objektotnapad=karakterot+"LowKickAnim";
			objektidle=karakterot+"idleAnim";
			}
		else if (KungFuOpponentMoves.OpponentAttacks[i]=="5")
			{objektotnapad=karakterot+"SwipeAnim";
			objektidle=karakterot+"idleAnim";
} 
	}
		void odlukaOdbrana( int j)
	{  
	
	  // The player's attack code at index j is compared with the opponent's defense at the same
	  // index: equal codes give a block clip, anything else a hit. Example: attack "3" against
	  // defense "1" gives HitHighAnim, with playerPoint 1 and pobediplayer one higher.
	  if(KungFuChooseAttacks.PlayerAttacks[j]=="1")
	  {
		   if(KungFuOpponentMoves.OpponentDefenses[j]=="1")
			 {
			   objektot=karakterot+"HighPunchBlockAnim";
			}
			else  
			{painot=true;
			   objektot=karakterot+"HitHighAnim";		   
			   
			   playerPoint++;  // Poeni za player 
			     pobediplayer++;
			}
		}
		if(KungFuChooseAttacks.PlayerAttacks[j]=="2")
	 {
		   if(KungFuOpponentMoves.OpponentDefenses[j]=="2")
			 {
			   objektot=karakterot+"MidPunchBlockAnim";
			 }
			else  
			{painot=true;
			   objektot=karakterot+"HitMidAnim";		   
			   
				playerPoint++;  // Poeni za player 
				 pobediplayer++;
			}
		}
		if(KungFuChooseAttacks.PlayerAttacks[j]=="3")
	 {
		   if(KungFuOpponentMoves.OpponentDefenses[j]=="3")
			 {
			   objektot=karakterot+"HighKickBlockAnim";
			}
			else  
			{painot=true;
			   objektot=karakterot+"HitHighAnim";		   
			   
				playerPoint++;  // Poeni za player 
				 pobediplayer++;
			}
		}   
		if(KungFuChooseAttacks.PlayerAttacks[j]=="4")
	 {
		   if(KungFuOpponentMoves.OpponentDefenses[j]=="4")
			 {
			   objektot=karakterot+"LowBlockAnim";
			}
			else  
			{painot=true;
			   objektot=karakterot+"HitLowAnim";		   
			
				playerPoint++;  // Poeni za player 
				 pobediplayer++;
			}
		} 		
		if(KungFuChooseAttacks.PlayerAttacks[j]=="5")
	 {
		   if(KungFuOpponentMoves.OpponentDefenses[j]=="5")
			 {
			   objektot=karakterot+"SwipeBlockAnim";
			}
			else  
			{painot=true;
				// A missed swipe defence gives the only knockdown, hence the extra stand-up clip.
				stani=true;//Se sopnuva samo kaj swipe
			   objektot=karakterot+"SopkaAnim";	   
			 		 
			   objektstani=karakterot+"StandUpAnim";
				playerPoint++;  // Poeni za player 
				 pobediplayer++;
			}
		}
	
	}
	//Gui za score board
void OnGUI()
    {
        // Slots sit at x = width/48, each width/12 by height/8, with y at height divided by 5.33,
        // 2.91, 2, 1.52 and 1.23. For a height of 1080 the first slot starts near 203 and the last
        // near 878. The toggles' return values are discarded, so they only display the result.
        GUI.skin = battlePalGUISkin;
		
		//PRVA RUNDA
		if(!Runda1pISKLUCI)
			 GUI.DrawTexture (new Rect (Screen.width/48f, Screen.height/5.33f, Screen.width/12f, Screen.height/8f), greylogo);
		else
		    GUI.Toggle(new Rect ( Screen.width/48f, Screen.height/5.33f, Screen.width/12f, Screen.height/8f), prvaRunda, string.Empty, "toggle");
		//VTORA RUNDA
		if(!Runda2pISKLUCI)
			 GUI.DrawTexture (new Rect (Screen.width/48f, Screen.height/2.91f, Screen.width/12f, Screen.height/8f), greylogo);
		else
		    GUI.Toggle(new Rect ( Screen.width/48f, Screen.height/2.91f, Screen.width/12f, Screen.height/8f), vtoraRunda, string.Empty, "toggle");
		//TRETA RUNDA
		if(!Runda3pISKLUCI)
			 GUI.DrawTexture (new Rect (Screen.width/48f, Screen.height/2f, Screen.width/12f, Screen.height/8f), greylogo);
		else
		    GUI.Toggle(new Rect ( Screen.width/48f, Screen.height/2f, Screen.width/12f, Screen.height/8f), tretaRunda, string.Empty, "toggle");
		//CETVRTA RUNDA
		if(!Runda4pISKLUCI)
			 GUI.DrawTexture (new Rect (Screen.width/48f, Screen.height/1.52f, Screen.width/12f, Screen.height/8f), greylogo);
		else
		    GUI.Toggle(new Rect ( Screen.width/48f, Screen.height/1.52f, Screen.width/12f, Screen.height/8f), cetvrtaRunda, string.Empty, "toggle");
		//PETTA RUNDA
		if(!Runda5pISKLUCI)
			 GUI.DrawTexture (new Rect (Screen.width/48f, Screen.height/1.23f, Screen.width/12f, Screen.height/8f), greylogo);
		else
		    GUI.Toggle(new Rect ( Screen.width/48f, Screen.height/1.23f, Screen.width/12f, Screen.height/8f), pettaRunda, string.Empty, "toggle");		
		}
	
	void Update()
	{
	   // Timeline: 0 idle, 200 reaction with sound and optional pain flash, 260 score and stand-up
	   // or idle, 290 stand-up back to idle, 300 attack with sound, 360 idle again.
	   if(broj==0)
	   {
	       animacijaidle.transform.Translate( 0F, 0F, -10F );
		     PlayIdle();
          animacijaidle.movieClip.play();    
	   }
	   
	   
	   if(broj==200)
	   {
	        animacijaidle.transform.Translate( 0F, 0F, 10F );
			 animacijaOd.transform.Translate( 0F, 0F, -10F );
			   PlayOdbrana();
          animacijaOd.movieClip.play();

		  odberiZvukOdbrana();
		  
		  if(painot)
		  {
			// Looked up by name on each hit, replacing the reference stopped in Start.
			// gotoAndStop(1) followed by play restarts the flash from its first frame.
			crveno=GameObject.Find("painAnim").GetComponent("MovieClipBehaviour") as MovieClipBehaviour;

			crveno.movieClip.gotoAndStop(1);
			crveno.movieClip.play();
			painot=false;
		  }
	   }
	   if(broj==260)
	   {   poeniPlayer();
	        animacijaOd.transform.Translate( 0F, 0F, 10F );
			if(stani)
			{
			 animacijastani.transform.Translate( 0F, 0F, -10F );
			   PlayStani();
			animacijastani.movieClip.play();
			}
			else
			animacijaidle.transform.Translate( 0F, 0F, -10F );            
	   }   
	   if(stani)// else if ne raboti tuka, zatoa eve go dodavam ova
	   {
		   if(broj==290)
		     { animacijastani.transform.Translate( 0F, 0F, 10F );
			     // Swaps the stand-up clip out and brings idle back, 30 counts (15 frames) after
			     // it started.
			     animacijaidle.transform.Translate( 0F, 0F, -10F );
			 }
	   }	

 if(broj==300)
	   {
	        animacijaidle.transform.Translate( 0F, 0F, 10F );
			 // Idle is pushed away and the attack clip brought forward for the opponent's move.
			 animacija.transform.Translate( 0F, 0F, -10F );
			 PlayAnima();
			 animacija.movieClip.play();
			 odberiZvuk();
	   }
	   

if(broj==360)
	   {   
	              
	       animacija.transform.Translate( 0F, 0F, 10F );
	       
		     animacijaidle.transform.Translate( 0F, 0F, -10F );		   
	   }
	   
  	   
	  

	   // The counter keeps rising; past 360 no cue matches, so the last clip placed stays in
	   // front.
	   broj=broj+2;
	}
}
