/*
 * Counts frames; at frame 100 it spawns the JumpAnim1 resource at this object's pose and plays its
 * movie clip, and at frame 200 it destroys the spawned object.
 */
using UnityEngine;

public class KungFuskriptabe : MonoBehaviour {
public int broj;
	
	public Object nova;
	public Object nova1;
	// Use this for initialization
	void Start () {
	
	}
	
	
	void pusti()
	{
		nova = Instantiate(Resources.Load("JumpAnim1"), transform.position, transform.rotation);
		MovieClipBehaviour MV = ((GameObject)nova).GetComponent("MovieClipBehaviour") as MovieClipBehaviour;
		MV.movieClip.play();
		nova1 = MV;
	}
	void Update()
	{
		broj++ ;
		if(broj == 100 )
		{
			pusti();
		}
		if(broj == 200)
		{

			Destroy(nova);
		}
	}
	
}
