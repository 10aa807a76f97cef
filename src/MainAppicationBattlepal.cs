/*
 * Waits for NativeMethod.start and then reads gamexmldata.xml to pick the game scene to open.
 * Update clears the flag before calling Procitaj, so each request is handled once even if reading
 * throws. Values 1 to 4 in gameid or gid elements map to scenes: KungFuSplash and SeaShipSplash
 * open in landscape, RPSmainMenu and HangmanSplash in portrait. Any other value, or a missing
 * file, loads nothing.
 */
using UnityEngine;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

public class MainAppicationBattlepal : MonoBehaviour {

	void Start () 
	{
		i = 0;
	}
	public static string GetiPhoneDocumentsPath()
	{
		return "/mnt/sdcard/Android/data/";
	}
	public int i;

	void Update()
	{
		if(NativeMethod.start)
		{
			NativeMethod.start = false;
			Procitaj();
		}
	}
	public void Procitaj(){

		string filePath = GetiPhoneDocumentsPath()+"gamexmldata.xml";
		XmlDocument xmlDoc = new XmlDocument();
		
		if (File.Exists(filePath)){
			
			xmlDoc.Load(filePath);
			XmlNodeList nodeList;
			
			// gameid elements are checked before gid, and every matching element issues its own
			// orientation change and LoadLevel call.
			nodeList = xmlDoc.GetElementsByTagName("gid");							
			XmlNodeList nodeList1;
			
			nodeList1 = xmlDoc.GetElementsByTagName("gameid");	
			foreach (XmlNode node1 in nodeList1)
			{
				// Matching is exact on InnerText: a value of 2 selects portrait and RPSmainMenu,
				// but 02 or a padded 2 matches nothing.
				if (node1.InnerText == "1")
				{
					
					Screen.orientation = ScreenOrientation.LandscapeLeft;
					
					Application.LoadLevel ("KungFuSplash");
					
				}
				if (node1.InnerText == "2")
				{
					
					Screen.orientation = ScreenOrientation.Portrait;
					
					Application.LoadLevel ("RPSmainMenu");
				}
				if (node1.InnerText == "3")
				{
					
					Screen.orientation = ScreenOrientation.LandscapeLeft;
					
					Application.LoadLevel ("SeaShipSplash");
				}
				if (node1.InnerText == "4")
				{
					
					Screen.orientation = ScreenOrientation.Portrait;
					
					Application.LoadLevel ("HangmanSplash");
				}
			}
			
			foreach (XmlNode node in nodeList)
			{
				if (node.InnerText == "1")
				{
					
					Screen.orientation = ScreenOrientation.LandscapeLeft;
					
					Application.LoadLevel ("KungFuSplash");
					
				}
				if (node.InnerText == "2")
				{
					
					Screen.orientation = ScreenOrientation.Portrait;
					
					Application.LoadLevel ("RPSmainMenu");
				}
				if (node.InnerText == "3")
				{
					
					Screen.orientation = ScreenOrientation.LandscapeLeft;
					
					Application.LoadLevel ("SeaShipSplash");
				}
				if (node.InnerText == "4")
				{
					
					Screen.orientation = ScreenOrientation.Portrait;
					
					Application.LoadLevel ("HangmanSplash");
				}
			}
		}
	}
}
