using UnityEngine;

public class KungFuMyUnitySingleton : MonoBehaviour {
 
private static KungFuMyUnitySingleton instance = null;
public static KungFuMyUnitySingleton Instance {
get {
return instance;
}
}
	void Awake () {
	// A later duplicate destroys its object and returns without registering itself, so the first
	// instance stays in Instance and alone in the scene.
	if (instance != null && instance != this) {
	Destroy(this.gameObject);
	return;
	}
	instance = this;
	DontDestroyOnLoad(this.gameObject);
	}
	
	// Update is called once per frame
	void Update () {
		// Only the object named "Kung Fu Menu" removes itself, once a game or main level is
		// loaded.
		if(this.gameObject.name=="Kung Fu Menu"){
		if(Application.loadedLevelName=="KungFuGame" || Application.loadedLevelName=="battlepalMain"){
		Destroy (this.gameObject);}}
	}
}
