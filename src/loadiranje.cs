/*
 * Works as a launcher: Start locks the screen to landscape-left, then each frame the latest touch
 * is tested against four GUITexture tiles and the matching scene is loaded. Two of those scenes
 * switch to portrait first.
 */
using UnityEngine;

public class loadiranje : MonoBehaviour {

	public GUITexture rps;
	public GUITexture kungfu;
	public GUITexture sea;
	public GUITexture hangman;

	// Use this for initialization
	void Start () {
		Screen.autorotateToPortrait = false;
		Screen.autorotateToLandscapeLeft = false;
		Screen.autorotateToLandscapeRight = false;
		Screen.autorotateToPortraitUpsideDown = false;
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.touchCount>0) {
			// Only index touchCount - 1 is tested, in any phase, so a touch that merely begins on
			// a tile loads its scene.
			if (rps.HitTest(Input.GetTouch(Input.touchCount-1).position))
			{
				Screen.orientation = ScreenOrientation.Portrait;
				Application.LoadLevel ("RPSmainMenu");
			}
			if (kungfu.HitTest(Input.GetTouch(Input.touchCount-1).position))
			{
				Application.LoadLevel ("KungFuSelect");
			}
			if (sea.HitTest(Input.GetTouch(Input.touchCount-1).position))
			{
				Application.LoadLevel ("SeaShipInGameScene");
			}
			if (hangman.HitTest(Input.GetTouch(Input.touchCount-1).position))
			{
				Screen.orientation = ScreenOrientation.Portrait;
				Application.LoadLevel ("HangmanSplash");
			}
		}
	}
}
