/*
 * Plays one scripted round of a kung fu exchange. Start reads the loaded scene name to learn the
 * round index, builds the player's attack, defense and idle animation prefab names from static
 * choices, instantiates them from Resources and pushes each 10 units back along z. Update then
 * steps the counter broj by 2 per frame. At fixed counter values it brings one clip forward (z
 * -10), plays it with its sound, and sends the previous one back. OnGUI draws the names,
 * countdown, round banner and five round markers from the same counter and from static flags that
 * outlive scene loads; at 400 the next round scene is loaded.
 */
using UnityEngine;

public class KungFuPlayAnim : MonoBehaviour {

	public GUISkin battlePalGUISkin;
	/// <summary>
	/// Frame counter that drives both the Update timeline and the OnGUI countdown; it only grows by
	/// 2 per frame, so only even values are ever hit.
	/// </summary>
	public int broj;
	
	public static bool kamera=false;
	public Object nova, novastani,novaidle;

	public Object nova1, nova10, nova2;
	 public MovieClipBehaviour animacija, animacijastani,animacijaidle;
	 public MovieClipBehaviour animacijaOd;
	public string objektot, objektotstani, objektotnapad, karakterot;
	public Object novaOd;
	public string objektidle, naredna;
	public int q;
	
	public AudioClip[] zvuci;
	
	public bool kamerataBool;
	public int opponentPoint;
	public bool prvaRunda, vtoraRunda, tretaRunda, cetvrtaRunda, pettaRunda;
	/// <summary>
	/// Per-round "opponent scored" flags; being static they persist across the five round scenes
	/// and are copied into the instance bools in NarednaScena.
	/// </summary>
	public static bool Runda1p, Runda2p, Runda3p, Runda4p, Runda5p;
	
	public Texture Prepare, tri, dva, eden, rundaeden, rundadva, rundatri, rundacetiri, rundapet;
	
	/// <summary>
	/// Zero-based round index taken from the scene name; it also indexes the attack, defense and
	/// opponent choice arrays.
	/// </summary>
	public int x ;
	
	public bool stani;
	
	public static int pobediOponent;
	
	public string alias, alias1, imeAlias, protivnikAlias;
	
	
	public bool painot;
	public MovieClipBehaviour crveno;
	public bool platforma; 
	
	public Texture greylogo;
	/// <summary>
	/// Per-round "already played" flags, static so later scenes still know which markers to show as
	/// toggles instead of the grey logo.
	/// </summary>
	public static bool Runda1pISKLUCI, Runda2pISKLUCI, Runda3pISKLUCI, Runda4pISKLUCI, Runda5pISKLUCI;
	// Use this for initialization
	void Start () {
		
		// Exactly 320 pixels on either side selects the smaller "challenged1"/"challenged2" label
		// styles in OnGUI.
		if(Screen.width == 320f || Screen.height == 320f)
		{
			platforma = true;
		}
		
		else
		{
			platforma = false;
		}
		
		
		
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		crveno.movieClip.stop();
		Vector3 scale = GameObject.Find("pozadina").transform.localScale;
		
			// Stretches the background's x scale to the aspect ratio, e.g. a 480x320 screen gives
			// 1.5.
			scale.x = (float)Screen.width/Screen.height;
		
		
			GameObject.Find("pozadina").transform.localScale = scale;
		
		
		
		painot = false;
		
		// Order matters: NarednaScena sets x, and karakterOdluka sets the karakterot prefix that
		// odlukaNapad and odlukaOdbrana prepend to every resource name; the Load calls need those
		// names to be set already.
		aliasKarakter();
		
		NarednaScena();
		
		karakterOdluka();
		odlukaNapad(x);
		odlukaOdbrana(x);
		LoadIdle();
		LoadAnima();
		LoadOdbrana();
		
		
		
		// One-based round number for the banner, e.g. scene KungFuGame3 gives x 2 and q 3, which
		// shows rundatri.
		q = x + 1;
		// stani is only set by odlukaOdbrana when a swipe lands, so the stand-up clip is only
		// loaded for that case.
		if(stani)
		{
			LoadStani();
		}
			
	}
	
	/// <summary>
	/// Maps the character codes "1".."5" to display labels; an unmatched code leaves alias or
	/// alias1 unchanged.
	/// </summary>
	void aliasKarakter()
	{
		if(KungFuSelect.chooseCharacter =="1")
		{
			alias = "as WOLFGANG";
		}
		
		if(KungFuSelect.chooseCharacter =="2")
		{
			alias = "as ZENG SUM";
		}
		
		if(KungFuSelect.chooseCharacter =="3")
		{
			alias = "as RED SONJA";
		}
		
		if(KungFuSelect.chooseCharacter =="4")
		{
			alias = "as BLUES REE";
		}
		
		if(KungFuSelect.chooseCharacter =="5")
		{
			alias = "as TINA STONE";
		}
		
		
		if(KungFuOpponentMoves.chooseCharacter =="1")
		{
			alias1 = "as WOLFGANG";
		}
		
		if(KungFuOpponentMoves.chooseCharacter =="2")
		{
			alias1 = "as ZENG SUM";
		}
		
		if(KungFuOpponentMoves.chooseCharacter =="3")
		{
			alias1 = "as RED SONJA";
		}
		
		if(KungFuOpponentMoves.chooseCharacter =="4")
		{
			alias1 = "as BLUES REE";
		}
		
		if(KungFuOpponentMoves.chooseCharacter =="5")
		{
			alias1 = "as TINA STONE";
		}
		
		// Status "1" pairs negovotoime with the player's alias and "2" or "4" pairs moetoime with
		// it; any other status leaves both labels unset.
		if(KungFuSplash.status =="1")
		{
			imeAlias = KungFuXmlReadData.negovotoime+"\n"+alias;
			
			protivnikAlias = KungFuXmlReadData.moetoime+"\n"+alias1;
			
		}
		
		if(KungFuSplash.status =="2" || KungFuSplash.status == "4")
		{
			imeAlias = KungFuXmlReadData.moetoime+"\n"+alias;
			
			protivnikAlias = KungFuXmlReadData.negovotoime+"\n"+alias1;
			
		}
		
	}
	
	/// <summary>
	/// Called at counter 360. odlukaOdbrana adds at most one point per Start, because the five
	/// attack codes are distinct and only one branch can match. With a point in round x, that round
	/// is marked lost in both the instance and the static flag. The round is marked played in every
	/// case.
	/// </summary>
	void poeniOpponent()
	{
		
		if(x==0 && opponentPoint == 1)
		{
			prvaRunda = true;
			Runda1p =true;
		}
		if(x==1 && opponentPoint == 1)
		{
			vtoraRunda = true;
			Runda2p =true;
		}
		if(x==2 && opponentPoint == 1)
		{
			tretaRunda = true;
			Runda3p =true;
		}
		if(x==3 && opponentPoint == 1)
		{
			cetvrtaRunda = true;
			Runda4p =true;
		}
		if(x==4 && opponentPoint == 1)
		{
			pettaRunda= true;
			Runda5p =true;
		}
		
		
		if(x==0)
		{
			Runda1pISKLUCI=true;
		}
		if(x==1)
		{
			Runda2pISKLUCI=true;
		}
		if(x==2)
		{
			Runda3pISKLUCI=true;
		}
		if(x==3)
		{
			Runda4pISKLUCI=true;
		}
		if(x==4)
		{
			Runda5pISKLUCI=true;
		}
	}
	
	/// <summary>
	/// Maps the current scene to the following one and to the round index; only the first scene
	/// enables kamerataBool, so the camera flag in Update is raised in round one alone.
	/// </summary>
	void NarednaScena()
	{
		if(Application.loadedLevelName == "KungFuGame")
		{
			naredna = "KungFuGame2";
			x = 0;
			kamerataBool=true;
		}
		
		if(Application.loadedLevelName == "KungFuGame2")
		{
			naredna = "KungFuGame3";
			x = 1;
		}
		
		if(Application.loadedLevelName == "KungFuGame3")
		{
			naredna = "KungFuGame4";
			x = 2;
		}	

		if(Application.loadedLevelName == "KungFuGame4")
		{
			naredna = "KungFuGame5";
			x = 3;
		}	

		
		if(Application.loadedLevelName == "KungFuGame5")
		{
			naredna = "KungFuKraj";
			x = 4;
		}	
		
		// Restores earlier rounds' results from the statics so the markers drawn in OnGUI keep
		// them after each scene load.
		prvaRunda = Runda1p;
		vtoraRunda = Runda2p;
		tretaRunda = Runda3p;
		cetvrtaRunda = Runda4p;
		pettaRunda = Runda5p;
	}
	
	void LoadStani()
	{
		// Each Load method instantiates a prefab by name from Resources, takes its
		// MovieClipBehaviour, moves it 10 back on z out of view and keeps it stopped until Update
		// brings it forward.
		novastani=Instantiate(Resources.Load(objektotstani));
		
		MovieClipBehaviour mcb = ((GameObject) novastani).GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		
		mcb.transform.Translate(0.0f, 0.0f, 10.0f);
		
		animacijastani = mcb;
		
		mcb.movieClip.stop();
	}
	
	void LoadIdle()
	{
		novaidle=Instantiate(Resources.Load(objektidle));
		
		
		
		
		MovieClipBehaviour mcb = ((GameObject) novaidle).GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		
		
		
		mcb.transform.Translate(0.0f, 0.0f, 10.0f);
		
		
		
		
		
		animacijaidle = mcb;
		
		mcb.movieClip.stop();
		
	}
	
	
	void LoadAnima()
	{
		nova=Instantiate(Resources.Load(objektotnapad));
		
		
		
		
		MovieClipBehaviour mcb = ((GameObject) nova).GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		
		
		mcb.transform.Translate(0.0f, 0.0f, 10.0f);
		
		mcb.movieClip.stop();
		
		animacija = mcb;
		
		animacija.movieClip.stop();
		
	}
	
	void LoadOdbrana()
	{
		novaOd=Instantiate(Resources.Load(objektot));
		
		
		
		
		MovieClipBehaviour mcb = ((GameObject) novaOd).GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		
		
		mcb.transform.Translate(0.0f, 0.0f, 10.0f);
		
		mcb.movieClip.stop();
		
		animacijaOd = mcb;
		
		animacijaOd.movieClip.stop();
		
	}

	
	/// <summary>
	/// Update calls each Play method right before movieClip.play(), so these stop calls always run
	/// first.
	/// </summary>
	void PlayStani()
	{
		animacijastani.movieClip.stop();
		// Also replaces the stored instance reference with the component.
		novastani = animacijastani;
	}
	
	void PlayIdle()
	{
		animacijaidle.movieClip.stop();
	}
	
	void PlayAnima()
	{
		animacija.movieClip.stop();
	}
	
	void PlayOdbrana()
	{
		animacijaOd.movieClip.stop();
	}
	
	void karakterOdluka()
	{
		if(KungFuSelect.chooseCharacter =="1")
		{
			karakterot = "C1";
		}
		
		if(KungFuSelect.chooseCharacter =="2")
		{
			karakterot = "C2";
		}
		
		if(KungFuSelect.chooseCharacter =="3")
		{
			karakterot = "C3";
		}
		
		if(KungFuSelect.chooseCharacter =="4")
		{
			karakterot = "C4";
		}
		
		if(KungFuSelect.chooseCharacter =="5")
		{
			karakterot = "C5";
		}
	}
	
	void odberiGong()
	{
		// zvuci must hold at least eight clips: 0 for punches, 1 for the low kick, 6 for the gong,
		// 7 for the swipe and high kick, and 2 to 5 for hits.
		audio.PlayOneShot(zvuci[6]);
	}
	
	void odberiZvuk()
	{
		
		// Matches on the full prefab name chosen in odlukaNapad, e.g. "C2MidPunchAnim" plays clip
		// 0.
		if(objektotnapad == karakterot+"HighPunchAnim" || objektotnapad == karakterot+"MidPunchAnim")
		{
			audio.PlayOneShot(zvuci[0]);
		}
		
		if(objektotnapad == karakterot+"LowKickAnim")
		{
			audio.PlayOneShot(zvuci[1]);
		}
		
		if(objektotnapad == karakterot+"SwipeAnim" || objektotnapad == karakterot+"HighKickAnim")
		{
			audio.PlayOneShot(zvuci[7]);
		}
		
		
	}
	
	/// <summary>
	/// Characters C1, C2 and C4 use hit sounds 2 and 3, while C3 and C5 use 4 and 5; block
	/// animations play no sound.
	/// </summary>
	void odberiZvukOdbrana()
	{
		if(karakterot == "C1" || karakterot == "C2" || karakterot == "C4" )
		{
			if(objektot == karakterot+"HitMidAnim")
			{
				audio.PlayOneShot(zvuci[2]);
			}
			
			if(objektot == karakterot+"HitHighAnim" || objektot == karakterot+"HitLowAnim" || objektot == karakterot+"SopkaAnim")
			{
				audio.PlayOneShot(zvuci[3]);
			}
			
		}
		
		if(karakterot == "C3" || karakterot == "C5")
		{
			
			if(objektot == karakterot+"HitMidAnim")
			{
				audio.PlayOneShot(zvuci[4]);
			}
			
			if(objektot == karakterot+"HitHighAnim" || objektot == karakterot+"HitLowAnim" || objektot == karakterot+"SopkaAnim")
			{
				audio.PlayOneShot(zvuci[5]);
			}
			
		}
		
	}
	
	/// <summary>
	/// Turns the player's attack code for round i into a prefab name, e.g. prefix "C2" with code
	/// "4" gives "C2LowKickAnim". The idle name is only set when a code matches.
	/// </summary>
	void odlukaNapad(int i)
	{
		if(KungFuChooseAttacks.PlayerAttacks[i] == "1") // visok udar
		{
			objektotnapad = karakterot+"HighPunchAnim";
			objektidle = karakterot +"idleAnim";
		}
		
		if(KungFuChooseAttacks.PlayerAttacks[i] == "2") // sreden udar
		{
			objektotnapad = karakterot+"MidPunchAnim";
			objektidle = karakterot +"idleAnim";
		}
		
		if(KungFuChooseAttacks.PlayerAttacks[i] == "3") // visoka brca
		{
			objektotnapad = karakterot+"HighKickAnim";
			objektidle = karakterot +"idleAnim";
		}
		
		if(KungFuChooseAttacks.PlayerAttacks[i] == "4") // niska brca
		{
			objektotnapad = karakterot+"LowKickAnim";
			objektidle = karakterot +"idleAnim";
		}
		
		if(KungFuChooseAttacks.PlayerAttacks[i] == "5") // swipe
		{
			objektotnapad = karakterot+"SwipeAnim";
			objektidle = karakterot +"idleAnim";
		}
		
	}
	
	/// <summary>
	/// A block happens only when the player's defense code equals the opponent's attack code in the
	/// same round; any other defense plays a hit animation, flags the pain flash and scores a
	/// point.
	/// </summary>
	void odlukaOdbrana(int j)
	{
		if(KungFuOpponentMoves.OpponentAttacks[j] == "1")
		{
			
			if(KungFuChooseDefenses.PlayerDefenses[j] == "1")
			{
				objektot = karakterot+"HighPunchBlockAnim";
			}
			
			else 
			{
				
				painot = true;
				objektot = karakterot+"HitHighAnim";
				
				opponentPoint = opponentPoint + 1;
				
				// Static running total across rounds; it is not reset in this class.
				pobediOponent = pobediOponent+1;
				
				
			}
			
		}
		
		if(KungFuOpponentMoves.OpponentAttacks[j] == "2")
		{
			
			if(KungFuChooseDefenses.PlayerDefenses[j] == "2")
			{
				objektot = karakterot+"MidPunchBlockAnim";
			}
			
			else 
			{
				
				painot = true;
				objektot = karakterot+"HitMidAnim";
				
				opponentPoint = opponentPoint + 1;
				
				pobediOponent = pobediOponent+1;
				
			}
			
		}
		
		
		if(KungFuOpponentMoves.OpponentAttacks[j] == "3")
		{
			
			if(KungFuChooseDefenses.PlayerDefenses[j] == "3")
			{
				objektot = karakterot+"HighKickBlockAnim";
			}
			
			else 
			{
				
				painot = true;
				objektot = karakterot+"HitHighAnim";
				
				opponentPoint = opponentPoint + 1;
				
				pobediOponent = pobediOponent+1;
				
			}
			
		}
		
		
		if(KungFuOpponentMoves.OpponentAttacks[j] == "4")
		{
			
			if(KungFuChooseDefenses.PlayerDefenses[j] == "4")
			{
				objektot = karakterot+"LowBlockAnim";
			}
			
			else 
			{
				
				painot = true;
				objektot = karakterot+"HitLowAnim";
				
				opponentPoint = opponentPoint + 1;
				
				pobediOponent = pobediOponent+1;
				
			}
			
		}
		
		if(KungFuOpponentMoves.OpponentAttacks[j] == "5")
		{
			
			if(KungFuChooseDefenses.PlayerDefenses[j] == "5")
			{
				objektot = karakterot+"SwipeBlockAnim";
			}
			
			else 
			{
				
				painot = true;
				// A missed swipe defense knocks the fighter down and also queues the stand-up
				// clip, which Start loads and Update shows at 360.
				objektot = karakterot+"SopkaAnim";
				
				objektotstani = karakterot+"StandUpAnim";
				
				opponentPoint = opponentPoint + 1;
				
				pobediOponent = pobediOponent+1;
				
				stani = true;
				
			}
			
		}
		
	}
	
	
	void OnGUI()
	{
		
		GUI.skin= battlePalGUISkin;
		
		if(platforma)
		{
			// Both labels span the full screen and are offset by plus or minus a 48th of the
			// width; the style decides alignment.
			GUI.Label(new Rect(Screen.width/48f, Screen.height/32f, Screen.width, Screen.height), imeAlias,"challenged1");
			GUI.Label(new Rect(-Screen.width/48f, Screen.height/32f, Screen.width, Screen.height), protivnikAlias,"challenged2");
		}
		
		else
		{
			GUI.Label(new Rect(Screen.width/48f, Screen.height/32f, Screen.width, Screen.height), imeAlias,"challenged1a");
			GUI.Label(new Rect(-Screen.width/48f, Screen.height/32f, Screen.width, Screen.height), protivnikAlias,"challenged2a");
		}
		
		if(broj>495 && Application.loadedLevelName != "KungFuGame5")
		{
				GUI.DrawTexture(new Rect(Screen.width/2f-Screen.width/4f, Screen.height/2f-Screen.height/10f, Screen.width/2f, Screen.height/5f), Prepare);
		}
		
		
		// Countdown over the counter: Prepare up to 65, then three, two and one in steps of about
		// 34 values; at 2 per frame that is roughly 17 frames each.
		if(broj >= 0 && broj <= 65)
		{
			
			GUI.DrawTexture(new Rect(Screen.width/2f-Screen.width/4f, Screen.height/2f-Screen.height/10f, Screen.width/2f, Screen.height/5f), Prepare);
			
			
		}
		
		
		if(broj >= 66 && broj <= 99)
		{
			
			
			GUI.DrawTexture(new Rect(Screen.width/2f - Screen.width/20f, Screen.height/2f - Screen.height/20f, Screen.width/10f, Screen.height/10f), tri);
			
			
			
		}
		
		
		if(broj >= 100 && broj <= 133)
		{
			GUI.DrawTexture(new Rect(Screen.width/2f - Screen.width/20f, Screen.height/2f - Screen.height/20f, Screen.width/10f, Screen.height/10f), dva);
			
			
		}
		
		
		
		
		if(broj >= 133 && broj <= 166)
		{
			
			
			GUI.DrawTexture(new Rect(Screen.width/2f - Screen.width/20f, Screen.height/2f - Screen.height/20f, Screen.width/10f, Screen.height/10f), eden);
			
			
		}
		
		
		
		
		// Round banner is shown from 167 through 390, covering the attack and defense part of the
		// timeline.
		if(broj >=167 && broj<=390)
		{
			
			if(q==1)
			{
				GUI.DrawTexture(new Rect(Screen.width/2f - Screen.width/6f, Screen.height/30f, Screen.width/3f, Screen.height/12f), rundaeden);
			}
			
			if(q==2)
			{
				GUI.DrawTexture(new Rect(Screen.width/2f - Screen.width/6f, Screen.height/30f, Screen.width/3f, Screen.height/12f), rundadva);
			}
			
			if(q==3)
			{
				GUI.DrawTexture(new Rect(Screen.width/2f - Screen.width/6f, Screen.height/30f, Screen.width/3f, Screen.height/12f), rundatri);
			}
			
			if(q==4)
			{
				GUI.DrawTexture(new Rect(Screen.width/2f - Screen.width/6f, Screen.height/30f, Screen.width/3f, Screen.height/12f), rundacetiri);
			}
			if(q==5)
			{
				GUI.DrawTexture(new Rect(Screen.width/2f - Screen.width/6f, Screen.height/30f, Screen.width/3f, Screen.height/12f), rundapet);
			}
		}
		
		
		// Five markers down the right edge, one per round: grey logo until the round has been
		// played, then a toggle showing whether it was lost. The toggle's return value is
		// discarded, so clicking cannot change the flag.
		if(!Runda1pISKLUCI)
		{
			GUI.DrawTexture(new Rect(Screen.width/1.12f, Screen.height/5.33f, Screen.width/12f, Screen.height/8f), greylogo);
			
		}
		
		else
		{
			GUI.Toggle(new Rect(Screen.width/1.12f, Screen.height/5.33f, Screen.width/12f, Screen.height/8f), prvaRunda, string.Empty,"toggle");
		}
		
		if(!Runda2pISKLUCI)
		{
			GUI.DrawTexture(new Rect(Screen.width/1.12f, Screen.height/2.91f, Screen.width/12f, Screen.height/8f), greylogo);
			
		}
		
		else
		{
			GUI.Toggle(new Rect(Screen.width/1.12f, Screen.height/2.91f, Screen.width/12f, Screen.height/8f), vtoraRunda, string.Empty,"toggle");
		}
		
		if(!Runda3pISKLUCI)
		{
			GUI.DrawTexture(new Rect(Screen.width/1.12f, Screen.height/2f, Screen.width/12f, Screen.height/8f), greylogo);
			
		}
		
		else
		{
			GUI.Toggle(new Rect(Screen.width/1.12f, Screen.height/2f, Screen.width/12f, Screen.height/8f), tretaRunda, string.Empty,"toggle");
		}
		
		if(!Runda4pISKLUCI)
		{
			GUI.DrawTexture(new Rect(Screen.width/1.12f, Screen.height/1.52f, Screen.width/12f, Screen.height/8f), greylogo);
			
		}
		
		else
		{
			GUI.Toggle(new Rect(Screen.width/1.12f, Screen.height/1.52f, Screen.width/12f, Screen.height/8f), cetvrtaRunda, string.Empty,"toggle");
		}
		
		if(!Runda5pISKLUCI)
		{
			GUI.DrawTexture(new Rect(Screen.width/1.12f, Screen.height/1.23f, Screen.width/12f, Screen.height/8f), greylogo);
			
		}
		
		else
		{
			GUI.Toggle(new Rect(Screen.width/1.12f, Screen.height/1.23f, Screen.width/12f, Screen.height/8f), pettaRunda, string.Empty,"toggle");
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		// The timeline runs on frames, not time: at 2 per frame, 400 is reached after 200 frames,
		// so pacing follows the frame rate.
		if(broj==0)
		{
			animacijaidle.transform.Translate(0.0f, 0.0f, -10.0f);
			
			
			PlayIdle();
			
			
			
			animacijaidle.movieClip.play();
			
			
			
		}
		
		// Static kamera is raised from 50 to 150, only in the first round scene.
		if(broj==50 && kamerataBool)
		{
			kamera = true;
		}
		
		if(broj==150)
		{
			kamera =false;
		}
		
		
		if(broj==150)
		{
			odberiGong();
		}
		
		// Attack phase: idle goes back and the attack clip comes forward with its sound until 230,
		// when idle returns.
		if(broj==200)
		{
			animacijaidle.transform.Translate(0.0f, 0.0f, 10.0f);
			
			animacija.transform.Translate(0.0f, 0.0f, -10.0f);
			
			PlayAnima();
			
			animacija.movieClip.play();
			
			odberiZvuk();
		}
		
		if(broj==230)
		{
			animacija.movieClip.stop();
			
			animacija.transform.Translate(0.0f, 0.0f, 10.0f);
	
	
			animacijaidle.transform.Translate(0.0f, 0.0f, -10.0f);
		}
		
		
		
		// Defense phase: block or hit clip plus its sound. On a hit, the "painAnim" object is
		// looked up by name and its clip is rewound to frame 1 and played once.
		if(broj==300)
		{
			
			animacijaidle.transform.Translate(0.0f, 0.0f, 10.0f);
	
			
			animacijaOd.transform.Translate(0.0f, 0.0f, -10.0f);
			
			PlayOdbrana();
			
			animacijaOd.movieClip.play();
			
			odberiZvukOdbrana();
			
			if(painot)
			{
				crveno = (GameObject.Find("painAnim").GetComponent("MovieClipBehaviour") as MovieClipBehaviour);
				crveno.movieClip.gotoAndStop(1);
				crveno.movieClip.play();
				painot = false;
			}
			
		}
		
		// Scoring happens here, after the defense clip has played for 60 counter steps. Then
		// either the stand-up clip or idle comes forward.
		if(broj==360)
		{
			poeniOpponent();
			
			animacijaOd.transform.Translate(0.0f, 0.0f, 10.0f);
			
			if(stani)
			{
				animacijastani.transform.Translate(0.0f, 0.0f, -10.0f);
			
				PlayStani();
				
				animacijastani.movieClip.play();
				
			}
			
			else
			{
				animacijaidle.transform.Translate(0.0f, 0.0f, -10.0f);
			}
			
		}
		
		// The stand-up clip is shown for 30 counter steps before idle returns.
		if(stani && broj==390)
		{
			animacijastani.transform.Translate(0.0f, 0.0f, 10.0f);
			
			animacijaidle.transform.Translate(0.0f, 0.0f, -10.0f);
		}
		
		if(broj==400)
		{
			// naredna was set in NarednaScena; after KungFuGame5 it names KungFuKraj.
			Application.LoadLevel(naredna);
		}
		
		broj = broj +2;
		
	}
}
