/*
 * Holds static opponent state: five attack slots, five defense slots, and the chosen character
 * code.
 */
using UnityEngine;

public class KungFuOpponentMoves : MonoBehaviour {

public static string[] OpponentAttacks=new string[5];
public static string[] OpponentDefenses=new string[5];
public static string chooseCharacter;

	// Use this for initialization
	void Start () {
	
	}
	
}
