using UnityEngine;

public class KungFuSingleton : MonoBehaviour {

    private static KungFuSingleton instance = null;  
   // public - we want to be able to access this through the static Instance parameter  
    public static KungFuSingleton Instance  
    {   get {  
            return instance;  
        }  
    }  
    // Awake is called when the script instance is being loaded.  
    void Awake()  
    {  
        // A later copy destroys its object and returns early without registering. Instance is
        // null until the first Awake.
        if (instance != null && instance != this)  
        {  
            Destroy(gameObject);
            return;  
        }  
        instance = this;  
        // Sets this to not be destroyed when reloading scene   
        DontDestroyOnLoad(gameObject);  
    }  

    
	// Update is called once per frame
	void Update () {
	 // Only an object with this name is destroyed, and only once the main scene is loaded.
	 if(gameObject.name=="Kung Fu In Game Play") 
		{
		  if(Application.loadedLevelName=="battlepalMain"){
        Destroy (gameObject);
		  }
		}
	}
}
