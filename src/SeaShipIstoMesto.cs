using UnityEngine;

/// <summary>
/// Repeats the duplicate check over all placed pairs, moving the later marker off screen when two
/// share a cell.
/// </summary>
public class SeaShipIstoMesto : MonoBehaviour {
public int w;
	public int n;
	
	void Mesto(){
		w = 1;
		while(w < SeaShipIgra.brojac -1){
			n = w+1;
			while(n < SeaShipIgra.brojac){
				if(GameObject.Find("Selectot" + w).guiTexture.pixelInset == GameObject.Find("Selectot" + n).guiTexture.pixelInset){
					
					Rect cb = GameObject.Find("Selectot"+n).guiTexture.pixelInset;
					cb.x = -100;
					cb.y = 7;
					GameObject.Find("Selectot"+n).guiTexture.pixelInset  = cb;
					// Same one-step back as in SeaShipIgra, relying on its release increment.
					SeaShipIgra.brojac = SeaShipIgra.brojac - 1;
				}
				n++;}
			w++;}
	}
	// Update is called once per frame
	void Update () {
		if(SeaShipIgra.brojac > 2){
			Mesto();
		}
	}
}
