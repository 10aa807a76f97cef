/*
 * Each frame while KungFuPlayAnim.kamera is set, moves this object down and forward.
 */
using UnityEngine;

public class KungFuCameraMove : MonoBehaviour {
	void Update () {
		if (KungFuPlayAnim.kamera)
		{
			transform.Translate (0, -0.03f, 0.08f);
		}
	}
}
