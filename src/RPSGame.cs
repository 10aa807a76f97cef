/*
 * Clears static flags and the pobedi and izgubi counters of RPSPlayAnim, RPSPlayAnim2 and
 * RPSPlayAnim3 when the scene starts, then after one second sets NativeMethod.finished and returns
 * to battlepalMain.
 */
using UnityEngine;
using System.Collections;

public class RPSGame : MonoBehaviour {
	public GUISkin battlePalGUISkin;
	
	void Start () 
	{
		Screen.orientation = ScreenOrientation.Portrait;
		// Static fields keep their values across scene loads, so each class's six flags must be
		// cleared here.
		RPSPlayAnim.prvaBool = false;//Moeto, player1
		RPSPlayAnim.vtoraBool = false;
		RPSPlayAnim.tretaBool = false;
		//// Server Bool
		RPSPlayAnim.OprvaBool = false;
		RPSPlayAnim.OvtoraBool = false;
		RPSPlayAnim.OtretaBool = false;
		///// player 2
		RPSPlayAnim2.prvaBool = false;//Moeto, player1
		RPSPlayAnim2.vtoraBool = false;
		RPSPlayAnim2.tretaBool = false;
		//// Server Bool
		RPSPlayAnim2.OprvaBool = false;
		RPSPlayAnim2.OvtoraBool = false;
		RPSPlayAnim2.OtretaBool = false;
		///// player 3
		RPSPlayAnim3.prvaBool = false;//Moeto, player1
		RPSPlayAnim3.vtoraBool = false;
		RPSPlayAnim3.tretaBool = false;
		//// Server Bool
		RPSPlayAnim3.OprvaBool = false;
		RPSPlayAnim3.OvtoraBool = false;
		RPSPlayAnim3.OtretaBool = false;

		// The win and loss counters restart at zero for all three classes.
		RPSPlayAnim.pobedi = 0;
		RPSPlayAnim.izgubi = 0;
		RPSPlayAnim2.pobedi = 0;
		RPSPlayAnim2.izgubi = 0;
		RPSPlayAnim3.pobedi = 0;
		RPSPlayAnim3.izgubi = 0;

		// Each numbered flag variant is reset on one class only: tretaBool1 on RPSPlayAnim3,
		// vtoraBool1 on RPSPlayAnim2, prvaBool1 on RPSPlayAnim.
		RPSPlayAnim3.tretaBool1 = false;
		RPSPlayAnim3.OtretaBool1 = false;
		RPSPlayAnim2.vtoraBool1 = false;
		RPSPlayAnim2.OvtoraBool1 = false;
		RPSPlayAnim.prvaBool1 = false;
		RPSPlayAnim.OprvaBool1 = false;

		StartCoroutine (pocekaj ());
	}
	
	public IEnumerator pocekaj()
	{
		yield return new WaitForSeconds(1f);
		
		NativeMethod.finished = true;
		
		Application.LoadLevel("battlepalMain");
	}
	
	void OnGUI () 
	{
		GUI.skin = battlePalGUISkin;

	}
}
