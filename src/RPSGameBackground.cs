/*
 * Each frame, sets the material's _MainTex to Background[0], [1] or [2] when RPSPlayAnim.broj is
 * exactly 0, 190 or 380; any other value keeps the current texture.
 */
using UnityEngine;

public class RPSGameBackground : MonoBehaviour {
	public Texture[] Background;
	// Use this for initialization
	void Start () {
		Screen.orientation = ScreenOrientation.Portrait;
		}
	public void Smeni()
	{
		if(RPSPlayAnim.broj == 0)
		{
			renderer.material.SetTexture("_MainTex", Background[0]);
		}
		if(RPSPlayAnim.broj == 190)
		{
			renderer.material.SetTexture("_MainTex", Background[1]);
		}
		if(RPSPlayAnim.broj == 380)
		{
			renderer.material.SetTexture("_MainTex", Background[2]);
		}
		
	}
	void Update()
	{
		Smeni();
	}
}
