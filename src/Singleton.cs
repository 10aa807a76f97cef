using UnityEngine;

public class Singleton : MonoBehaviour {
private static Singleton instance = null;
	
	public static Singleton Instance
	{
		get { return instance; }
	}
	
	/// <summary>
	/// The first instance becomes Instance and survives scene loads. A later copy destroys its object,
	/// returns early and leaves Instance unchanged.
	/// </summary>
	void Awake() 
	{
		if (instance != null && instance != this) 
		{
			Destroy(this.gameObject);
			return;
		} 
		instance = this;
		
		
		DontDestroyOnLoad(this.gameObject);
		
	}
	// Update is called once per frame
	void Update () {
	
	// Only the object with this exact name is removed, and only once WinScene or battlepalMain is
	// the loaded level.
	if(gameObject.name == "In Game Play Taja So Racete")
{
if(Application.loadedLevelName == "WinScene" || Application.loadedLevelName == "battlepalMain")
	{
	Destroy(this.gameObject);
	}
	}
}
}
