/*
 * Writes gamexmldata.xml for the accepting side when the object starts, taking every value from
 * the shared static fields. Status "1" is promoted to "2" before writing, and any other status is
 * written unchanged. Each of the three rounds gets a challenger block and an opponent block, and
 * the winner element is written empty. After writing, the same file is opened for appending.
 */
using UnityEngine;
using System.Xml;
using System.IO;

public class RPSXmlChallengeAccept : MonoBehaviour {

	XmlWriterSettings fragmentSettings;
	string logFilePath;
	public FileStream logfile;
	/// <summary>
	/// Local copy of the shared status, so the promotion below leaves RPSSelectScr.status
	/// unchanged.
	/// </summary>
	public string statuspromenliva;
	
	 public static string GetiPhoneDocumentsPath(){	
		 return "/mnt/sdcard/Android/data/";
	}
	
	// Use this for initialization
	void Start () {
	// For example, "1" becomes "2", while "-1" or "2" passes through as it is.
	statuspromenliva = RPSSelectScr.status;
   if(statuspromenliva == "1")
   {statuspromenliva = "2";}
	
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
					writer.WriteStartElement("status"); writer.WriteValue(statuspromenliva); writer.WriteEndElement();
					// These names come from the statics that RPSXmlReadData.Procitaj fills from
					// cname and oname.
					writer.WriteStartElement("cname"); writer.WriteValue(RPSXmlReadData.moetoime); writer.WriteEndElement();//challenger name
					writer.WriteStartElement("oname"); writer.WriteValue(RPSXmlReadData.negovotoime); writer.WriteEndElement();//opponent name
					writer.WriteStartElement("winner"); writer.WriteValue(string.Empty); writer.WriteEndElement();//challenge winner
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
							// The moves are crossed on this side. oponentMoves, which
							// RPSXmlReadData filled from the file's challenger values, goes back
							// under challenger, and the local playerMoves goes under opponent.
							// Round i uses index i-1, so round 1 reads index 0.
							writer.WriteStartElement("value1"); writer.WriteValue(RPSSelectScr.oponentMoves[i-1]); writer.WriteEndElement();//challenge value1
							writer.WriteStartElement("value2"); writer.WriteValue("0"); writer.WriteEndElement();//challenge value2
						writer.WriteEndElement();
						
					writer.WriteStartElement("opponent");//opponent
							writer.WriteStartElement("value1"); writer.WriteValue(RPSSelectScr.playerMoves[i-1]); writer.WriteEndElement();//nova vrednost za value1
							writer.WriteStartElement("value2"); writer.WriteValue("0"); writer.WriteEndElement();
						writer.WriteEndElement();

					writer.WriteEndElement();
			}
			writer.WriteEndElement();
			writer.Close();
		}
		
		// Opened only after the writer is disposed. It appends at the end of the file and lets
		// other code read the file meanwhile.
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
