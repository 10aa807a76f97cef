using UnityEngine;

/// <summary>
/// Reads its own MovieClipBehaviour at start and keeps no reference.
/// </summary>
public class SeaShipMyScript : MonoBehaviour {
	 
	// Use this for initialization
	void Start () {
		MovieClipBehaviour clip = GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
