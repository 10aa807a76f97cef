/*
 * Writes gamexmldata.xml for a newly sent challenge when the object starts. The battlepal block
 * takes ids, names and points from the shared statics, fixes status at "1" and gid at "2", and
 * copies the winner from RPSMainMenu. Each of the three rounds carries only a challenger block,
 * holding the local player's move; there is no opponent block.
 */
using UnityEngine;
using System.Xml;
using System.IO;

public class RPSXmlChallengeSent : MonoBehaviour {

	XmlWriterSettings fragmentSettings;
	string logFilePath;
	public FileStream logfile;
	
	
	 public static string GetiPhoneDocumentsPath(){	
		 return "/mnt/sdcard/Android/data/";
	}
	
	// Use this for initialization
	void Start () {

		XmlWriterSettings settings = new XmlWriterSettings();
		settings.Indent = true;
		

		string path = GetiPhoneDocumentsPath() + "gamexmldata.xml";
		logFilePath = GetiPhoneDocumentsPath() + "gamexmldata.xml";

		string comment = string.Empty;
		using(XmlWriter writer = XmlWriter.Create(path, settings))
		{
		    writer.WriteStartDocument();
			writer.WriteRaw(comment);
			
			//Battlepal
			writer.WriteStartElement("challenge");
				    writer.WriteStartElement("battlepal");
					writer.WriteStartElement("cid"); writer.WriteValue(RPSSelectScr.cid); writer.WriteEndElement();
					writer.WriteStartElement("gid"); writer.WriteValue("2"); writer.WriteEndElement();
					writer.WriteStartElement("challenger"); writer.WriteValue(RPSSelectScr.battlepalchallenger); writer.WriteEndElement();
					writer.WriteStartElement("opponent"); writer.WriteValue(RPSSelectScr.battlepalopponent); writer.WriteEndElement();
					// Status "1" is the value on which RPSXmlReadData and RPSXmlReadChallenger
					// swap cname and oname for the reading side.
					writer.WriteStartElement("status"); writer.WriteValue("1"); writer.WriteEndElement();//challenge status
					writer.WriteStartElement("cname"); writer.WriteValue(RPSXmlReadData.moetoime); writer.WriteEndElement();//challenger name
					writer.WriteStartElement("oname"); writer.WriteValue(RPSXmlReadData.negovotoime); writer.WriteEndElement();//opponent name
					writer.WriteStartElement("winner"); writer.WriteValue(RPSMainMenu.winner); writer.WriteEndElement();//challenge winner
					writer.WriteStartElement("points"); writer.WriteValue(RPSSelectScr.points); writer.WriteEndElement();//challenge points
					writer.WriteEndElement();


			//Entry
			writer.WriteStartElement("entry");
		
			for (int i = 1; i < 4 ; i++)
			{
				    //ROUND
					writer.WriteStartElement("round");
					writer.WriteAttributeString("nbr",i.ToString());
						writer.WriteStartElement("challenger");//challenge
							// Round i writes playerMoves[i-1]. Once all three rows are chosen on
							// the selection screen, each element holds "1", "2" or "3".
							writer.WriteStartElement("value1"); writer.WriteValue(RPSSelectScr.playerMoves[i-1]); writer.WriteEndElement();//challenge value1
							writer.WriteStartElement("value2"); writer.WriteValue("0"); writer.WriteEndElement();//challenge value2
						writer.WriteEndElement();
					writer.WriteEndElement();
			}
			writer.WriteEndElement();
			writer.Close();
		}
		
		// Opened only after the writer is disposed, positioned at the end of the file, with reads
		// by other code allowed.
		logfile = new FileStream(logFilePath, FileMode.Append, FileAccess.Write,FileShare.Read);

		fragmentSettings = new XmlWriterSettings();
		fragmentSettings.ConformanceLevel = ConformanceLevel.Fragment;
		fragmentSettings.Indent = true;
		fragmentSettings.OmitXmlDeclaration = false;

	}

	void OnDestroy () {
		// The append stream opened in Start is released with this object.
		if (logfile != null) logfile.Close();
	}
}
