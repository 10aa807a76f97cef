using UnityEngine;

public class RPSPlayTheGame : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
		// Jumps straight to the game scene as soon as this object starts.
		Application.LoadLevel("RPSGame");
	}
}
