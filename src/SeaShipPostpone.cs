/*
 * Sets NativeMethod.finished on start and immediately loads the battlepalMain scene.
 */
using UnityEngine;

public class SeaShipPostpone : MonoBehaviour {


	void Start () {
		NativeMethod.finished = true;
		Application.LoadLevel ("battlepalMain");
	}
}
