/*
 * Shows the end-of-battle screen. It maps the static character codes to resource names and labels,
 * then picks win or knockout animations from the two static round-win counters. Both clips are
 * instantiated, frozen, and started a few frames later. OnGUI draws names, a result texture and
 * round toggles until a four-second coroutine clears the shared static game state and loads the
 * main scene. Start runs its steps in a fixed order because each step fills strings that the next
 * one reads.
 */
using UnityEngine;
using System.Collections;

public class KungFuKrajWin : MonoBehaviour {
	#region Variables Declaration.
public GUISkin battlePalGUISkin;	
public MovieClipBehaviour animacija;
public MovieClipBehaviour animacijaLose;
public Object nova;
public string objektWin;
public string objektLose;
public string okarakterot;
public string karakterot;
public Object novaLose;
/// <summary>
/// OnGUI draws pobeda, izgubi or nereseno when pobediOponent is below, above or equal to
/// pobediplayer, respectively.
/// </summary>
public Texture pobeda,izgubi,nereseno;
/// <summary>
/// Frame counter that Update reads to delay starting both clips.
/// </summary>
public int broj;
public string alias, alias1;
public string imeAlias;
public string protivnikAlias;
public bool platforma;
/// <summary>
/// Gates all OnGUI drawing: Start sets it true and pocekaj sets it false just before the scene
/// changes.
/// </summary>
public bool isklucidraw;
	#endregion Variables Declaration.

	#region karakterOdluka.
	/// <summary>
	/// Codes "1" to "5" map to C1..C5 for the player and oC1..oC5 for the opponent; any other code
	/// leaves the field at its previous value.
	/// </summary>
	private void karakterOdluka(){
		if(KungFuOpponentMoves.chooseCharacter=="1"){
			okarakterot="oC1";
		}
		if(KungFuOpponentMoves.chooseCharacter=="2"){
			okarakterot="oC2";
		}
		if(KungFuOpponentMoves.chooseCharacter=="3"){
			okarakterot="oC3";
		}
		if(KungFuOpponentMoves.chooseCharacter=="4"){
			okarakterot="oC4";
		}
		if(KungFuOpponentMoves.chooseCharacter=="5"){
			okarakterot="oC5";
		}
		
	 if (KungFuSelect.chooseCharacter=="1"){
		karakterot="C1";			
	}
	if (KungFuSelect.chooseCharacter=="2"){
		karakterot="C2";			
	}
	if (KungFuSelect.chooseCharacter=="3"){
		karakterot="C3";			
	}	
	if (KungFuSelect.chooseCharacter=="4"){
		karakterot="C4";			
	}	
	if (KungFuSelect.chooseCharacter=="5"){
		karakterot="C5";			
	}
	}	
	#endregion karakterOdluka.
	#region AliasKarakter.
	/// <summary>
	/// alias comes from the player's code and alias1 from the opponent's. The status then decides
	/// which stored name heads each label; any status other than "1", "2" or "4" leaves both labels
	/// as they were.
	/// </summary>
	private void aliasKarakter(){
		if (KungFuSelect.chooseCharacter=="1"){
		alias="as WOLFGANG";			
	}
	if (KungFuSelect.chooseCharacter=="2"){
		alias="as ZENG SUM";			
	}
	if (KungFuSelect.chooseCharacter=="3"){
		alias="as RED SONJA";			
	}
	if (KungFuSelect.chooseCharacter=="4"){
		alias="as BLUES REE";			
	}
	if (KungFuSelect.chooseCharacter=="5"){
		alias="as TINA STONE";			
	}
	if (KungFuOpponentMoves.chooseCharacter=="1"){
		alias1="as WOLFGANG";			
	}
	if (KungFuOpponentMoves.chooseCharacter=="2"){
		alias1="as ZENG SUM";			
	}
	if (KungFuOpponentMoves.chooseCharacter=="3"){
		alias1="as RED SONJA";			
	}
	if (KungFuOpponentMoves.chooseCharacter=="4"){
		alias1="as BLUES REE";			
	}
	if (KungFuOpponentMoves.chooseCharacter=="5"){
		alias1="as TINA STONE";			
	}
	// Status "1" pairs the player's alias with negovotoime, while "2" and "4" swap which stored
	// name goes with each side.
	if(KungFuSplash.status=="1"){
		imeAlias=KungFuXmlReadData.negovotoime+"\n"+alias;
		protivnikAlias=KungFuXmlReadData.moetoime+"\n"+alias1;
	}
		if(KungFuSplash.status=="2" || KungFuSplash.status=="4"){
		imeAlias=KungFuXmlReadData.moetoime+"\n"+alias;
		protivnikAlias=KungFuXmlReadData.negovotoime+"\n"+alias1;
	}
	}
	#endregion AliasKarakter.
	
	#region LoadPlayer.
	/// <summary>
	/// Needs objektWin from odluka first; the loaded prefab must carry a MovieClipBehaviour, which
	/// is kept in animacija and stopped so it waits for Update to play it.
	/// </summary>
	private void LoadPlayer(){		
		nova = Object.Instantiate(Resources.Load(objektWin));
        MovieClipBehaviour o = (MovieClipBehaviour)((GameObject)nova).GetComponent ("MovieClipBehaviour");
		o.transform.Translate(0,0,0);
        animacija = o;
		o.movieClip.stop ();
	}			
	#endregion LoadPlayer.
	#region LoadOpponent.
	/// <summary>
	/// Same steps as LoadPlayer but for objektLose, keeping the clip in animacijaLose.
	/// </summary>
	private void LoadOpponent(){		
		novaLose = Object.Instantiate(Resources.Load(objektLose));
MovieClipBehaviour o = (MovieClipBehaviour)((GameObject)novaLose).GetComponent ("MovieClipBehaviour");
								o.transform.Translate(0,0,0);
								animacijaLose = o;
								o.movieClip.stop ();
	}				
	#endregion LoadOpponent.

	#region PlayPlayerAnim.
	private void PlayPlayer(){
		animacija.movieClip.stop();}
	#endregion PlayPlayerAnim.
	#region PlayOponentAnim.
	private void PlayOponent(){
		animacijaLose.movieClip.stop();}	
	
	#endregion PlayOponentAnim.
			#region Coroutine
	/// <summary>
	/// After four seconds, hides the GUI, turns off the main camera and clears the static state
	/// before loading battlepalMain, so the next scene starts without this battle's moves, flags or
	/// names.
	/// </summary>
	public IEnumerator pocekaj(){
		yield return new WaitForSeconds(4);
		isklucidraw=false;
		GameObject.Find("Main Camera").camera.enabled=false;
		ResetAll();

		NativeMethod.finished=true;
		Application.LoadLevel("battlepalMain");
	}
			#endregion Coroutine
	#region ResetAll.
	/// <summary>
	/// Each array is cleared at indices 0 to 4, matching five-slot arrays such as OpponentAttacks;
	/// a shorter array would throw an index exception here.
	/// </summary>
	void ResetAll(){
		KungFuChooseAttacks.PlayerAttacks[0]=string.Empty;
    	KungFuChooseAttacks.PlayerAttacks[1]=string.Empty;
    	KungFuChooseAttacks.PlayerAttacks[2]=string.Empty;
		KungFuChooseAttacks.PlayerAttacks[3]=string.Empty;
    	KungFuChooseAttacks.PlayerAttacks[4]=string.Empty;
		KungFuChooseDefenses.PlayerDefenses[0]=string.Empty;
    	KungFuChooseDefenses.PlayerDefenses[1]=string.Empty;
    	KungFuChooseDefenses.PlayerDefenses[2]=string.Empty;
		KungFuChooseDefenses.PlayerDefenses[3]=string.Empty;
    	KungFuChooseDefenses.PlayerDefenses[4]=string.Empty;
		KungFuOpponentMoves.chooseCharacter=string.Empty;
		KungFuOpponentMoves.OpponentAttacks[0]=string.Empty;
		KungFuOpponentMoves.OpponentAttacks[1]=string.Empty;
		KungFuOpponentMoves.OpponentAttacks[2]=string.Empty;
		KungFuOpponentMoves.OpponentAttacks[3]=string.Empty;
		KungFuOpponentMoves.OpponentAttacks[4]=string.Empty;
		KungFuOpponentMoves.OpponentDefenses[0]=string.Empty;
		KungFuOpponentMoves.OpponentDefenses[1]=string.Empty;
		KungFuOpponentMoves.OpponentDefenses[2]=string.Empty;
		KungFuOpponentMoves.OpponentDefenses[3]=string.Empty;
		KungFuOpponentMoves.OpponentDefenses[4]=string.Empty;
		KungFuPlayAnim.kamera=false;
		KungFuPlayAnim.Runda1p=false;
		KungFuPlayAnim.Runda2p=false;
		KungFuPlayAnim.Runda3p=false;
		KungFuPlayAnim.Runda4p=false;
		KungFuPlayAnim.Runda5p=false;
		KungFuPlayOpponent.Runda1=false;
		KungFuPlayOpponent.Runda2=false;
		KungFuPlayOpponent.Runda3=false;
		KungFuPlayOpponent.Runda4=false;
		KungFuPlayOpponent.Runda5=false;
		
		
		KungFuOpponentMoves.chooseCharacter=string.Empty;
		KungFuSplash.status=string.Empty;
		KungFuSplash.moeime=string.Empty;
		KungFuSplash.negovoime=string.Empty;
		KungFuSplash.cid=string.Empty;
		KungFuSplash.battlepalchallenger=string.Empty;
		KungFuSplash.battlepalopponent=string.Empty;
		KungFuSplash.points=string.Empty;
		KungFuSplash.winner=string.Empty;
		
		KungFuPlayAnim.pobediOponent=0;
		KungFuPlayOpponent.pobediplayer=0;
		KungFuSelect.zumirajkamerata=false;
		
		KungFuSelect.chooseCharacter=string.Empty;
		KungFuPlayAnim.Runda1pISKLUCI=false;
		KungFuPlayAnim.Runda2pISKLUCI=false;
		KungFuPlayAnim.Runda3pISKLUCI=false;
		KungFuPlayAnim.Runda4pISKLUCI=false;
		KungFuPlayAnim.Runda5pISKLUCI=false;
		KungFuPlayOpponent.Runda1pISKLUCI=false;
		KungFuPlayOpponent.Runda2pISKLUCI=false;
		KungFuPlayOpponent.Runda3pISKLUCI=false;
		KungFuPlayOpponent.Runda4pISKLUCI=false;
		KungFuPlayOpponent.Runda5pISKLUCI=false;
	}
	#endregion ResetAll.
	
	#region Start.
void Start () {
	Screen.orientation=ScreenOrientation.LandscapeLeft;
		isklucidraw=true;
	// Stretches the background's x scale to the screen's aspect ratio, e.g. 480x320 gives 1.5.
	Vector3 Scale=GameObject.Find("pozadina").transform.localScale;
     Scale.x = (float)Screen.width / Screen.height;
     GameObject.Find("pozadina").transform.localScale = Scale;
	
	// A screen with either side at 320 pixels selects the "challenged1"/"challenged2" label
	// styles; other screens use the "a" variants.
	if(Screen.width==320 || Screen.height==320){
		platforma=true;
	}else{
		platforma=false;
	}
	// Order matters: karakterOdluka fills karakterot and okarakterot, odluka joins them into
	// resource names, and LoadPlayer and LoadOpponent load those names.
	aliasKarakter();
	karakterOdluka();
	odluka();
	LoadPlayer();
	LoadOpponent();
	PlayPlayer();
	PlayOponent();
	StartCoroutine(pocekaj());
	}
	
	#endregion Start.
	#region odluka.
	/// <summary>
	/// If pobediOponent is below pobediplayer, the player's character gets WinAnim and the
	/// opponent's gets Knockout2Anim; above it, the reverse; a tie gives Knockout2Anim to both. For
	/// example, C2 and oC4 with counts 1 and 3 load "C2WinAnim" and "oC4Knockout2Anim".
	/// </summary>
	private void odluka(){
		if(KungFuPlayAnim.pobediOponent< KungFuPlayOpponent.pobediplayer){
		objektWin=karakterot+"WinAnim";
		objektLose=okarakterot+"Knockout2Anim";
		}	
	
		if(KungFuPlayAnim.pobediOponent>KungFuPlayOpponent.pobediplayer){
		objektWin=karakterot+"Knockout2Anim";
		objektLose=okarakterot+"WinAnim";
		}
			
		if(KungFuPlayAnim.pobediOponent==KungFuPlayOpponent.pobediplayer){
		objektWin=karakterot+"Knockout2Anim";
		objektLose=okarakterot+"Knockout2Anim";
		}
	}
	#endregion odluka.
	#region OnGUI.
void OnGUI()
	{	GUI.skin = battlePalGUISkin;
		// isklucidraw is true from Start until the coroutine ends, so everything below draws only
		// during the four-second wait.
		if(isklucidraw){
		if(platforma){
		// The opponent label's rect starts at a negative x of width/48 (10 pixels at 480 wide),
		// mirroring the player label's positive offset.
		GUI.Label (new Rect(Screen.width/48f, Screen.height/32f, Screen.width, Screen.height), imeAlias, "challenged1" );
		GUI.Label (new Rect(-Screen.width/48f, Screen.height/32f, Screen.width, Screen.height), protivnikAlias, "challenged2" );}else{
			GUI.Label (new Rect(Screen.width/48f, Screen.height/32f, Screen.width, Screen.height), imeAlias, "challenged1a" );
		GUI.Label (new Rect(-Screen.width/48f, Screen.height/32f, Screen.width, Screen.height), protivnikAlias, "challenged2a" );
		}
		// The result texture is width/3 wide and starts at width/2 minus width/6, so it is
		// centred; at 480 wide it spans 160 to 320. The toggles below ignore their return value,
		// so clicking them never changes the round flags they show.
		if(KungFuPlayAnim.pobediOponent<KungFuPlayOpponent.pobediplayer){
			GUI.DrawTexture(new Rect((Screen.width/2f-Screen.width/6f), Screen.height/30f, Screen.width/3f, Screen.height/12f), pobeda);
		}	
		if(KungFuPlayAnim.pobediOponent>KungFuPlayOpponent.pobediplayer){
			GUI.DrawTexture(new Rect(Screen.width/2f-Screen.width/6f, Screen.height/30f, Screen.width/3f, Screen.height/12f), izgubi);
		}
		if(KungFuPlayAnim.pobediOponent==KungFuPlayOpponent.pobediplayer){
			GUI.DrawTexture(new Rect(Screen.width/2f-Screen.width/6f, Screen.height/30f, Screen.width/3f, Screen.height/12f), nereseno);
		}
		//round1.
		GUI.Toggle(new Rect(Screen.width/1.12f, Screen.height/5.33f, Screen.width/12f, Screen.height/8f),KungFuPlayAnim.Runda1p,string.Empty, "toggle" );
        //round2.
         GUI.Toggle(new Rect(Screen.width/1.12f, Screen.height/2.91f, Screen.width/12f, Screen.height/8f),KungFuPlayAnim.Runda2p,string.Empty, "toggle" );
         //round3.
         GUI.Toggle(new Rect(Screen.width/1.12f, Screen.height/2f, Screen.width/12f, Screen.height/8f),KungFuPlayAnim.Runda3p,string.Empty, "toggle" );
         //round4.
         GUI.Toggle(new Rect(Screen.width/1.12f, Screen.height/1.52f, Screen.width/12f, Screen.height/8f),KungFuPlayAnim.Runda4p,string.Empty, "toggle" );
         //round5.
         GUI.Toggle(new Rect(Screen.width/1.12f, Screen.height/1.23f, Screen.width/12f, Screen.height/8f),KungFuPlayAnim.Runda5p,string.Empty, "toggle" );
		//round1.
		GUI.Toggle(new Rect(Screen.width/48f, Screen.height/5.33f, Screen.width/12f, Screen.height/8f),KungFuPlayOpponent.Runda1,string.Empty, "toggle" );
        //round2.
         GUI.Toggle(new Rect(Screen.width/48f, Screen.height/2.91f, Screen.width/12f, Screen.height/8f),KungFuPlayOpponent.Runda2,string.Empty, "toggle" );
         //round3.
         GUI.Toggle(new Rect(Screen.width/48f, Screen.height/2f, Screen.width/12f, Screen.height/8f),KungFuPlayOpponent.Runda3,string.Empty, "toggle" );
         //round4.
         GUI.Toggle(new Rect(Screen.width/48f, Screen.height/1.52f, Screen.width/12f, Screen.height/8f),KungFuPlayOpponent.Runda4,string.Empty, "toggle" );
         //round5.
         GUI.Toggle(new Rect(Screen.width/48f, Screen.height/1.23f, Screen.width/12f, Screen.height/8f),KungFuPlayOpponent.Runda5,string.Empty, "toggle" );
        
		}
	}
	#endregion OnGUI.
	#region Update.
/// <summary>
/// broj counts frames from its inspector value. When it reaches 5 (the sixth frame counting from
/// 0), both clips start; this happens only once, since broj keeps growing afterward.
/// </summary>
void Update () {
	if(broj==5){
		animacija.movieClip.play();
		animacijaLose.movieClip.play();
	}
	broj++;
	
	}
#endregion Update
}
