/*
 * Writes a fresh default challenge file, gamexmldata2.xml, under a fixed Android data folder when
 * the object starts, and then opens that same file for appending. The file holds a battlepal block
 * with cid, challenger, opponent and status all set to "-1" and gid set to "1". An entry of three
 * rounds follows the battlepal block.
 */
using UnityEngine;
using System.Xml;
using System.IO;

public class RPSXML : MonoBehaviour {

	
	XmlWriterSettings fragmentSettings;
	string logFilePath;
	public FileStream logfile;



	 /// <summary>
	 /// Returns a fixed folder with a trailing slash, so callers append the file name directly.
	 /// </summary>
	 public static string GetiPhoneDocumentsPath(){	
		 return "/mnt/sdcard/Android/data/";
	}

	// Use this for initialization
	void Start () {

		XmlWriterSettings settings = new XmlWriterSettings();
		settings.Indent = true;

		string path = GetiPhoneDocumentsPath() + "gamexmldata2.xml";
		logFilePath = GetiPhoneDocumentsPath() + "gamexmldata2.xml";

		string comment = string.Empty;
		// XmlWriter.Create overwrites any existing file at the path, and the using block disposes
		// the writer even if a write throws.
		using(XmlWriter writer = XmlWriter.Create(path, settings))
		{
		    writer.WriteStartDocument();
			writer.WriteRaw(comment);
			//Battlepal
			writer.WriteStartElement("challenge");
				    writer.WriteStartElement("battlepal");
					writer.WriteStartElement("cid"); writer.WriteValue("-1"); writer.WriteEndElement();
					writer.WriteStartElement("gid"); writer.WriteValue("1"); writer.WriteEndElement();
					writer.WriteStartElement("challenger"); writer.WriteValue("-1"); writer.WriteEndElement();
					writer.WriteStartElement("opponent"); writer.WriteValue("-1"); writer.WriteEndElement();
					writer.WriteStartElement("status"); writer.WriteValue("-1"); writer.WriteEndElement();
					writer.WriteEndElement();

//Entry
			writer.WriteStartElement("entry");
			// i runs from 1 to 3, so each round's nbr attribute and its value1 both hold the round
			// number. Round 2, for example, gets nbr="2" and value1 2. value2 is always "0".
			for (int i = 1; i < 4 ; i++)
			{
				    //ROUND
					writer.WriteStartElement("round");
					writer.WriteAttributeString("nbr",i.ToString());
							writer.WriteStartElement("value1"); writer.WriteValue(i.ToString()); writer.WriteEndElement();//challenge value1
							writer.WriteStartElement("value2"); writer.WriteValue("0"); writer.WriteEndElement();//challenge value2
					writer.WriteEndElement();

			}
			writer.WriteEndElement();
			writer.Close();
		}

		// Opened after the writer is disposed. Append positions the stream at the end of the file,
		// and FileShare.Read lets other code read the file while the stream stays open.
		logfile = new FileStream(logFilePath, FileMode.Append, FileAccess.Write,FileShare.Read);

		fragmentSettings = new XmlWriterSettings();
		// Fragment conformance lets a writer emit several top-level elements without a single
		// document root.
		fragmentSettings.ConformanceLevel = ConformanceLevel.Fragment;
		fragmentSettings.Indent = true;
		fragmentSettings.OmitXmlDeclaration = false;

	}

	void OnDestroy () {
		// The append stream opened in Start is released with this object.
		if (logfile != null) logfile.Close();
	}
}
