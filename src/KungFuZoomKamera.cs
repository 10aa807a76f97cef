/*
 * While KungFuSelect.zumirajkamerata is set, moves the camera 25 frames by (0.075, 0, 0.1) and 25
 * frames back, then sets zumot and restarts at 0.
 */
using UnityEngine;

public class KungFuZoomKamera : MonoBehaviour
{
	public int broj;
	
	public static bool zumot;
	void Update()
	{

		

			if(KungFuSelect.zumirajkamerata && broj < 25)
			{
				zumot = false;
				broj++;
				transform.Translate(0.075f, 0.0f, 0.1f);
	
			}

			if(broj == 25)
			{
				zumot = true;
			}

			if(KungFuSelect.zumirajkamerata && broj >= 25 && broj < 50)
			{
				broj++;
				zumot = false;
				transform.Translate(-0.075f , 0.0f, -0.1f );
	
			}
		if(broj == 50)
		{
			zumot = true;
			broj = 0;
		}
	}
}
