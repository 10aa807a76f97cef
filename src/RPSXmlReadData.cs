/*
 * Loads gamexmldata.xml into the shared statics when the object starts, from the side that answers
 * a challenge. It copies ids, points, status and the two names, and sets moeime and negovoime from
 * cname and oname depending on status. Round values under challenger go into oponentMoves and
 * those under opponent into playerMoves, the same crossing that RPSXmlChallengeAccept applies when
 * it writes the moves back.
 */
using UnityEngine;
using System.IO;
using System.Xml;

public class RPSXmlReadData : MonoBehaviour {

	
		public int i;
	//BattlePal variables
		public static string moetoime;
		public static string negovotoime;
	
	 public static string GetiPhoneDocumentsPath(){	
		 return "/mnt/sdcard/Android/data/";
	}

	// Use this for initialization
	void Start () {
	
		
		i = 0;
		Procitaj();
	
	}
	
	public void Procitaj()
	{
		string path = GetiPhoneDocumentsPath() + "gamexmldata.xml";
		
		XmlDocument xmlDoc = new XmlDocument();
		// When the file is missing, every static keeps its earlier value.
		if (File.Exists(path))
		{
			xmlDoc.Load(path);
			//cid
			XmlNodeList listcid = xmlDoc.GetElementsByTagName("cid");
			foreach (XmlNode cidData in listcid)
			{
				RPSSelectScr.cid = cidData.InnerText;
			}
			
			//challenger and opponent
			XmlNodeList listch = xmlDoc.SelectNodes("challenge/battlepal");
			foreach (XmlNode chData in listch)
			{
				 RPSSelectScr.battlepalchallenger = chData["challenger"].InnerText;
				 RPSSelectScr.battlepalopponent = chData["opponent"].InnerText;
				RPSSelectScr.points = chData["points"].InnerText;
			}
			
			//status
			XmlNodeList list = xmlDoc.GetElementsByTagName("status");
			foreach (XmlNode statusData in list)
			{
				RPSSelectScr.status = statusData.InnerText;
			}
			
			XmlNodeList listime = xmlDoc.SelectNodes("challenge/battlepal");
			foreach (XmlNode imeData in listime)
			{
				moetoime = imeData["cname"].InnerText;
				negovotoime = imeData["oname"].InnerText;
			}
			// Only "-1" and "2" keep the file's order, and "1" swaps it. Status "4" changes
			// neither name here.
			if(RPSSelectScr.status == "-1" || RPSSelectScr.status == "2")  //-1 e sent  2 e pocetok novo
			{  //moo ime
				RPSSelectScr.moeime = moetoime;
				RPSSelectScr.negovoime = negovotoime;
			}
			if(RPSSelectScr.status == "1") //1 kako accept a 2 novo
			{  //ogla obrnato
				RPSSelectScr.moeime = negovotoime;
				RPSSelectScr.negovoime = moetoime;
			}
			

			//nizata
			XmlNodeList listarray = xmlDoc.GetElementsByTagName("entry");
			foreach (XmlNode arrayData in listarray)
			{
				i = 0;
				XmlNodeList array1 = xmlDoc.SelectNodes("challenge/entry/round/challenger");
				foreach (XmlNode array1Data in array1)
				{
					// Round i lands at index i-1, so more than three challenger blocks would
					// overrun the three-slot array.
					RPSSelectScr.oponentMoves[i] = array1Data["value1"].InnerText;
					i++;
				}
				
				XmlNodeList array2 = xmlDoc.SelectNodes("challenge/entry/round/opponent");
				i = 0;
				foreach (XmlNode	array2Data in array2)
				{
					RPSSelectScr.playerMoves[i] = array2Data["value1"].InnerText;
					i++;
				}
			
			}	
		}
		
	}

}
