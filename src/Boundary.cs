/*
 * Holds min and max corners that movementJS uses to clamp its graphic's pixel position.
 */
using UnityEngine;

[System.Serializable]
public class Boundary 
{
	/// <summary>
	/// Both corners start at zero until movementJS.Start sets them from the screen size.
	/// </summary>
	public Vector2 min = Vector2.zero;
	public Vector2 max = Vector2.zero;
}
