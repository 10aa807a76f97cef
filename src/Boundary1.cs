/*
 * Holds a serializable min and max 2D corner, both starting at zero.
 */
using UnityEngine;

[System.Serializable]
public class Boundary1
{
	public Vector2 min = Vector2.zero;
	public Vector2 max = Vector2.zero;
}
