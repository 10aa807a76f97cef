using UnityEngine;

public class RPSMyUnitySingleton : MonoBehaviour {
	
	private static RPSMyUnitySingleton instance = null;
	
	public static RPSMyUnitySingleton Instance { get { return instance; } }
	void Awake () 
	{
		
		// A later copy destroys its object and returns early, so only the first instance is kept
		// across loads.
		if (instance != null && instance!= this)
		{
			Destroy(gameObject);
			return;
		}
		else
		{
			instance = this;
		}
		DontDestroyOnLoad(gameObject);
		
	}
	
	
	void Update()
	{
		// Only the object named "GENERAL BP sound" removes itself, once RPSGame or battlepalMain
		// is loaded.
		if (gameObject.name == "GENERAL BP sound") 
		{
			if(Application.loadedLevelName == "RPSGame" || Application.loadedLevelName == "battlepalMain")
			{
				Destroy(gameObject);
			}
		}
	}
}
