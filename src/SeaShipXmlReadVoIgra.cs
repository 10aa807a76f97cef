/*
 * Restores a saved match when the scene starts. Start calls Procitaj, which reads gamexmldata.xml
 * from a fixed directory and copies its text into static string fields of SeaShipUkluciOK and
 * SeaShipSplash. If the round count is above 1, Start then calls NaPocetok, which parses those
 * strings into the static grids, missile coordinates and counters of other game classes. The two
 * methods share state only through those static fields, so Procitaj must run first. Which side's
 * data lands in which grid depends on SeaShipSplash.player being "1" or "2".
 */
using System.Xml;
using System.Xml.XPath;
using System.IO;
using UnityEngine;

public class SeaShipXmlReadVoIgra : MonoBehaviour
{

/// <summary>
/// Loop indices for NaPocetok's 9x9 walk; i is the inner (column) index and j the outer one.
/// </summary>
public int i;
	public int j;
	public int indeksot;
	public int k;

	
	/// <summary>
	/// Returns a fixed directory string, and Procitaj appends the file name to it.
	/// </summary>
	public static string GetiPhoneDocumentsPath()
	{
		return "/mnt/sdcard/Android/data/";
	}
	
	/// <summary>
	/// Procitaj has to run first, because the parse below and NaPocetok both read values it fills
	/// from the file.
	/// </summary>
	void Start () {
		
	Procitaj();
	
	
	i=0;
	indeksot=0;
		
		

		
		// int.Parse throws if nbr is null or not an integer, for example when no nbr element was
		// read.
		SeaShipSplash.broj=int.Parse(SeaShipSplash.nbr);
		
		// Uses the same threshold as Procitaj, which reads the round strings only when nbr is
		// above 1.
		if (SeaShipSplash.broj > 1) {
			
			
		NaPocetok();
		}
		
		 
		
	}
	
	/// <summary>
	/// Copies 81 cells from flat strings into 9x9 grids; calcind runs row by row, so cell (i, j)
	/// reads character j*9+i, e.g. i=3, j=2 gives index 21. Every string used needs at least 81
	/// characters, and each hit/miss character must be a single digit.
	/// </summary>
	private void NaPocetok(){
		
		int calcind = 0;
j = 0;
while (j < 9)
{
i = 0;
while (i < 9)
{
// For player "1", challenger ships fill the player's grid and opponent ships fill the opponent's
// grid, while the hit/miss strings cross over to the other side's logic grid.
if (SeaShipSplash.player == "1")
{
	SeaShipNamesti.mrezaPlayerBrodovi[i, j] = SeaShipUkluciOK.ShipsString[calcind].ToString();
	SeaShipVoigrata.opponentPlayerBrodovi[i, j] = SeaShipUkluciOK.opponentShipsString[calcind].ToString();
SeaShipOpponentMrezaLogika.mreza[i, j] = int.Parse(SeaShipUkluciOK.hitmissString[calcind].ToString());
SeaShipMrezaLogika.mreza[i, j] = int.Parse(SeaShipUkluciOK.opponenthitmissString[calcind].ToString());

}

// Player "2" mirrors this: the challenger's ships become the opponent's. Its own grids are filled
// only when broj exceeds 2, and otherwise keep whatever they held before.
if (SeaShipSplash.player == "2")
{
	SeaShipVoigrata.opponentPlayerBrodovi[i, j] = SeaShipUkluciOK.ShipsString[calcind].ToString();

	if (SeaShipSplash.broj > 2)
	{
		SeaShipMrezaLogika.mreza[i, j] = int.Parse(SeaShipUkluciOK.hitmissString[calcind].ToString());

	}


	if (SeaShipSplash.broj > 2)
	{
		SeaShipNamesti.mrezaPlayerBrodovi[i, j] = SeaShipUkluciOK.opponentShipsString[calcind].ToString();
		
		SeaShipOpponentMrezaLogika.mreza[i, j] = int.Parse(SeaShipUkluciOK.opponenthitmissString[calcind].ToString());
	}
}
// calcind advances on every cell whatever the player value, so it stays equal to j*9+i.
calcind++;
i++;
}
j++;
}
		
		
		
		

// Each targets string holds 10 digits read as five (X, Y) pairs: character 2n gives raketaX[n] and
// 2n+1 gives raketaY[n], so a string starting "47" sets X=4, Y=7 for missile 0.
if (SeaShipSplash.player == "1")
{
	SeaShipNamesteni.raketaX[0] = int.Parse(SeaShipUkluciOK.opponenttargetsString[0].ToString());
	SeaShipNamesteni.raketaY[0] = int.Parse(SeaShipUkluciOK.opponenttargetsString[1].ToString());
	SeaShipNamesteni.raketaX[1] = int.Parse(SeaShipUkluciOK.opponenttargetsString[2].ToString());
	SeaShipNamesteni.raketaY[1] = int.Parse(SeaShipUkluciOK.opponenttargetsString[3].ToString());
	SeaShipNamesteni.raketaX[2] = int.Parse(SeaShipUkluciOK.opponenttargetsString[4].ToString());
	SeaShipNamesteni.raketaY[2] = int.Parse(SeaShipUkluciOK.opponenttargetsString[5].ToString());
	SeaShipNamesteni.raketaX[3] = int.Parse(SeaShipUkluciOK.opponenttargetsString[6].ToString());
	SeaShipNamesteni.raketaY[3] = int.Parse(SeaShipUkluciOK.opponenttargetsString[7].ToString());
	SeaShipNamesteni.raketaX[4] = int.Parse(SeaShipUkluciOK.opponenttargetsString[8].ToString());
	SeaShipNamesteni.raketaY[4] = int.Parse(SeaShipUkluciOK.opponenttargetsString[9].ToString());

	SeaShipVoigrata.raketaX[0] = int.Parse(SeaShipUkluciOK.targetsString[0].ToString());
	SeaShipVoigrata.raketaY[0] = int.Parse(SeaShipUkluciOK.targetsString[1].ToString());
	SeaShipVoigrata.raketaX[1] = int.Parse(SeaShipUkluciOK.targetsString[2].ToString());
	SeaShipVoigrata.raketaY[1] = int.Parse(SeaShipUkluciOK.targetsString[3].ToString());
	SeaShipVoigrata.raketaX[2] = int.Parse(SeaShipUkluciOK.targetsString[4].ToString());
	SeaShipVoigrata.raketaY[2] = int.Parse(SeaShipUkluciOK.targetsString[5].ToString());
	SeaShipVoigrata.raketaX[3] = int.Parse(SeaShipUkluciOK.targetsString[6].ToString());
	SeaShipVoigrata.raketaY[3] = int.Parse(SeaShipUkluciOK.targetsString[7].ToString());
	SeaShipVoigrata.raketaX[4] = int.Parse(SeaShipUkluciOK.targetsString[8].ToString());
	SeaShipVoigrata.raketaY[4] = int.Parse(SeaShipUkluciOK.targetsString[9].ToString());
	// The hitships strings give five single-digit counters, one character each for br1 to br5.
	SeaShipMrezaLogika.br1 = int.Parse(SeaShipUkluciOK.hitshipString[0].ToString());
    SeaShipMrezaLogika.br2 = int.Parse(SeaShipUkluciOK.hitshipString[1].ToString());
	SeaShipMrezaLogika.br3 = int.Parse(SeaShipUkluciOK.hitshipString[2].ToString());
	SeaShipMrezaLogika.br4 = int.Parse(SeaShipUkluciOK.hitshipString[3].ToString());
	SeaShipMrezaLogika.br5 = int.Parse(SeaShipUkluciOK.hitshipString[4].ToString());
	SeaShipOpponentMrezaLogika.br1 = int.Parse(SeaShipUkluciOK.opponenthitshipString[0].ToString());
	SeaShipOpponentMrezaLogika.br2 = int.Parse(SeaShipUkluciOK.opponenthitshipString[1].ToString());
	SeaShipOpponentMrezaLogika.br3 = int.Parse(SeaShipUkluciOK.opponenthitshipString[2].ToString());
	SeaShipOpponentMrezaLogika.br4 = int.Parse(SeaShipUkluciOK.opponenthitshipString[3].ToString());
	SeaShipOpponentMrezaLogika.br5 = int.Parse(SeaShipUkluciOK.opponenthitshipString[4].ToString());
}

// Player "2" swaps sources: challenger targets go to SeaShipNamesteni. The opponent targets and
// both counter sets are loaded only when broj exceeds 2.
if (SeaShipSplash.player == "2")
{
	SeaShipNamesteni.raketaX[0] = int.Parse(SeaShipUkluciOK.targetsString[0].ToString());
	SeaShipNamesteni.raketaY[0] = int.Parse(SeaShipUkluciOK.targetsString[1].ToString());
	SeaShipNamesteni.raketaX[1] = int.Parse(SeaShipUkluciOK.targetsString[2].ToString());
	SeaShipNamesteni.raketaY[1] = int.Parse(SeaShipUkluciOK.targetsString[3].ToString());
	SeaShipNamesteni.raketaX[2] = int.Parse(SeaShipUkluciOK.targetsString[4].ToString());
	SeaShipNamesteni.raketaY[2] = int.Parse(SeaShipUkluciOK.targetsString[5].ToString());
	SeaShipNamesteni.raketaX[3] = int.Parse(SeaShipUkluciOK.targetsString[6].ToString());
	SeaShipNamesteni.raketaY[3] = int.Parse(SeaShipUkluciOK.targetsString[7].ToString());
	SeaShipNamesteni.raketaX[4] = int.Parse(SeaShipUkluciOK.targetsString[8].ToString());
	SeaShipNamesteni.raketaY[4] = int.Parse(SeaShipUkluciOK.targetsString[9].ToString());

	if (SeaShipSplash.broj > 2)
	{
		SeaShipVoigrata.raketaX[0] = int.Parse(SeaShipUkluciOK.opponenttargetsString[0].ToString());
		SeaShipVoigrata.raketaY[0] = int.Parse(SeaShipUkluciOK.opponenttargetsString[1].ToString());
		SeaShipVoigrata.raketaX[1] = int.Parse(SeaShipUkluciOK.opponenttargetsString[2].ToString());
		SeaShipVoigrata.raketaY[1] = int.Parse(SeaShipUkluciOK.opponenttargetsString[3].ToString());
		SeaShipVoigrata.raketaX[2] = int.Parse(SeaShipUkluciOK.opponenttargetsString[4].ToString());
		SeaShipVoigrata.raketaY[2] = int.Parse(SeaShipUkluciOK.opponenttargetsString[5].ToString());
		SeaShipVoigrata.raketaX[3] = int.Parse(SeaShipUkluciOK.opponenttargetsString[6].ToString());
		SeaShipVoigrata.raketaY[3] = int.Parse(SeaShipUkluciOK.opponenttargetsString[7].ToString());
		SeaShipVoigrata.raketaX[4] = int.Parse(SeaShipUkluciOK.opponenttargetsString[8].ToString());
		SeaShipVoigrata.raketaY[4] = int.Parse(SeaShipUkluciOK.opponenttargetsString[9].ToString());
	}

	if (SeaShipSplash.broj > 2)
	{
		SeaShipMrezaLogika.br1 = int.Parse(SeaShipUkluciOK.opponenthitshipString[0].ToString());
		SeaShipMrezaLogika.br2 = int.Parse(SeaShipUkluciOK.opponenthitshipString[1].ToString());
		SeaShipMrezaLogika.br3 = int.Parse(SeaShipUkluciOK.opponenthitshipString[2].ToString());
		SeaShipMrezaLogika.br4 = int.Parse(SeaShipUkluciOK.opponenthitshipString[3].ToString());
		SeaShipMrezaLogika.br5 = int.Parse(SeaShipUkluciOK.opponenthitshipString[4].ToString());

		SeaShipOpponentMrezaLogika.br1 = int.Parse(SeaShipUkluciOK.hitshipString[0].ToString());
		SeaShipOpponentMrezaLogika.br2 = int.Parse(SeaShipUkluciOK.hitshipString[1].ToString());
		SeaShipOpponentMrezaLogika.br3 = int.Parse(SeaShipUkluciOK.hitshipString[2].ToString());
		SeaShipOpponentMrezaLogika.br4 = int.Parse(SeaShipUkluciOK.hitshipString[3].ToString());
		SeaShipOpponentMrezaLogika.br5 = int.Parse(SeaShipUkluciOK.hitshipString[4].ToString());
	}
}
	}
	
	/// <summary>
	/// Loads the XML file if it exists; when it does not, no static field is changed.
	/// </summary>
	private void Procitaj(){
		string path=GetiPhoneDocumentsPath()+"gamexmldata.xml";

XmlDocument doc = new XmlDocument();
// With no resolver, the document loads without fetching external resources it references.
doc.XmlResolver = null;
if(File.Exists(path))
{
 doc.Load(path);
  // Each loop overwrites the field on every match, so the last matching element wins, and a
  // missing tag leaves the field unchanged.
  XmlNodeList cid = doc.GetElementsByTagName("cid");
 foreach (XmlNode c in cid)
  {
 SeaShipUkluciOK.cid =c.InnerText;

  }
  
  
 // The path is relative to the document, so the root element must be named challenge. Indexing a
 // missing child returns null, and reading its InnerText then throws.
 XmlNodeList chNode = doc.SelectNodes("challenge/battlepal");
  foreach (XmlNode ch in chNode)
  {
SeaShipUkluciOK.challenger = ch["challenger"].InnerText;
            SeaShipUkluciOK.opponent = ch["opponent"].InnerText;
            SeaShipUkluciOK.cname = ch["cname"].InnerText;
            SeaShipUkluciOK.oname = ch["oname"].InnerText;
            SeaShipUkluciOK.winner = ch["winner"].InnerText;
  }
  
XmlNodeList cc=doc.GetElementsByTagName("status");
 foreach (XmlNode cn in cc)
  {
    SeaShipSplash.status =cn.InnerText;
  }
  
  XmlNodeList daj=doc.GetElementsByTagName("player");
 foreach (XmlNode dn in daj)
  {
    SeaShipSplash.player =dn.InnerText;
  }

  XmlNodeList nbr=doc.GetElementsByTagName("nbr");
 foreach (XmlNode nn in nbr)
  {
    SeaShipSplash.nbr =nn.InnerText;
  }

	// This parse throws if no nbr element was found and the field holds no number.
	if (int.Parse(SeaShipSplash.nbr) > 1)
	{
		// Each matching round overwrites the strings, so only the last round's challenger data is
		// kept.
		XmlNodeList entryNode4 = doc.SelectNodes("challenge/entry/round/challenger");
		foreach (XmlNode eN in entryNode4)
		{
			SeaShipUkluciOK.ShipsString = eN["ships"].InnerText;

			SeaShipUkluciOK.hitmissString = eN["hitmiss"].InnerText;
			SeaShipUkluciOK.targetsString = eN["targets"].InnerText;
			SeaShipUkluciOK.hitshipString = eN["hitships"].InnerText;
		}

		// The opponent side follows the same rule: the last round element's ships, hitmiss,
		// targets and hitships win.
		XmlNodeList entryNode5 = doc.SelectNodes("challenge/entry/round/opponent");
		foreach (XmlNode eN in entryNode5)
		{
			SeaShipUkluciOK.opponentShipsString = eN["ships"].InnerText;

			SeaShipUkluciOK.opponenthitmissString = eN["hitmiss"].InnerText;
			SeaShipUkluciOK.opponenttargetsString = eN["targets"].InnerText;
			SeaShipUkluciOK.opponenthitshipString = eN["hitships"].InnerText;
		}
	}
	
  
}//if exist
 

	}
}
