/*
 * Reads gamexmldata.xml when the object starts and copies its status into RPSSelectScr.status; if
 * several status elements exist, the last one in document order wins. A missing file leaves the
 * status unchanged.
 */
using UnityEngine;
using System.IO;
using System.Xml;

public class RPSXmlReader : MonoBehaviour {

	
		public int i;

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
		if (File.Exists(path))
		{
			xmlDoc.Load(path);
		
			//status
			XmlNodeList list = xmlDoc.GetElementsByTagName("status");
			foreach (XmlNode statusData in list)
			{
				RPSSelectScr.status = statusData.InnerText;
			}
		}
	}
}
