/*
 * Signals through the battlepal_reset_unity preference: reading 123 clears it and raises start,
 * and finished is reported as 321 only on this instance's fifth Update.
 */
using System.Xml.Serialization;
using UnityEngine;

public class NativeMethod : MonoBehaviour 
{
	public string temp;
	public int i;

	public static bool start;
	public static bool finished;
	public bool pusti;
		
	void Start () 
	{
		start = false;
	}
	
	private void StartGame()
	{
		start = true;
	}


	void Update()
	{
		i++;
		int reset_unity = PlayerPrefs.GetInt ("battlepal_reset_unity");

		
		if (reset_unity == 123)
		{
			PlayerPrefs.SetInt ("battlepal_reset_unity", 0);
			
			StartGame();
		}
		if(i == 5 && finished)
		{
			PlayerPrefs.SetInt ("battlepal_reset_unity", 321);
			finished = false;
		}
	}
}
