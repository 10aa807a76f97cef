/*
 * Writes the finished match record when the current challenge has status "2", then always loads
 * KungFuGame. The record has the same shape as the one KungFuXmlChallengeSent writes, with three
 * differences: status "4", both characters, and an opponent block next to the challenger's in each
 * round, taken from KungFuOpponentMoves. As there, the file is overwritten and the open challenge
 * root is closed by Close. An append stream then stays in logfile until OnDestroy. For any other
 * status nothing is written and logfile stays null.
 */
using UnityEngine;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

public class KungFuXmlFinished : MonoBehaviour
{
	#region File paths
	XmlWriterSettings fragmentSettings = null;
	// Path of output file.
	private string logFilePath;
	// Handle to log file.
	public FileStream logfile;
	
	public static string GetiPhoneDocumentsPath()
	{
		return "/mnt/sdcard/Android/data/";
	}
	#endregion
	
	void Start()
	{
		// Only status "2" produces output; any other value, null included, falls straight through
		// to the scene load.
		if (KungFuSplash.status == "2")
		{
		XmlWriterSettings settings = new XmlWriterSettings();
		settings.Indent = true;

		string filePath = GetiPhoneDocumentsPath()+"gamexmldata.xml";

		logFilePath = GetiPhoneDocumentsPath() + "gamexmldata.xml";

		string stringData = string.Empty;
		
		using (XmlWriter writer = XmlWriter.Create(filePath, settings))
		{
	
			
			writer.WriteStartDocument();
		
			writer.WriteRaw(stringData);


			writer.WriteStartElement("challenge");
					
			writer.WriteStartElement("battlepal");
			writer.WriteStartElement("cid");
			writer.WriteValue(KungFuSplash.cid);
			writer.WriteEndElement();
			writer.WriteStartElement("gid");
			writer.WriteValue("1");
			writer.WriteEndElement();
			writer.WriteStartElement("challenger");
			writer.WriteValue(KungFuSplash.battlepalchallenger);
			writer.WriteEndElement();
			
			writer.WriteStartElement("opponent");
			writer.WriteValue(KungFuSplash.battlepalopponent);
			writer.WriteEndElement();
					
			writer.WriteStartElement("status");
			// KungFuXmlReadData handles "4" like "2": names are kept as written, and both
			// characters and both move sets are restored.
			writer.WriteValue("4");
			writer.WriteEndElement();

			writer.WriteStartElement("cname");
			writer.WriteValue(KungFuXmlReadData.moetoime);
			writer.WriteEndElement();
			
			writer.WriteStartElement("oname");
			writer.WriteValue(KungFuXmlReadData.negovotoime);
			writer.WriteEndElement();
			writer.WriteStartElement("winner");
			writer.WriteValue(KungFuSplash.winner);
			writer.WriteEndElement();
			writer.WriteStartElement("points");
			writer.WriteValue(KungFuSplash.points);
			writer.WriteEndElement();
			writer.WriteEndElement();

		
		writer.WriteStartElement("entry");
			
			writer.WriteStartElement("character");
					writer.WriteStartElement("challenger");
			writer.WriteValue(KungFuSelect.chooseCharacter);//lik moe
			writer.WriteEndElement();
				writer.WriteStartElement("opponent");
			writer.WriteValue(KungFuOpponentMoves.chooseCharacter);//lik negovo
			writer.WriteEndElement();

			writer.WriteEndElement();
	// Each round i reads index i-1 from four arrays, so PlayerAttacks, PlayerDefenses,
	// OpponentAttacks and OpponentDefenses all need at least five entries.
	for (int i = 1; i < 6; i++)
			{
				writer.WriteStartElement("round");
				writer.WriteAttributeString("nbr", i.ToString());

				writer.WriteStartElement("challenger");

				writer.WriteStartElement("value1");
				writer.WriteValue(KungFuChooseAttacks.PlayerAttacks[i-1]);
				writer.WriteEndElement();

				writer.WriteStartElement("value2");
				writer.WriteValue(KungFuChooseDefenses.PlayerDefenses[i-1]);
				writer.WriteEndElement();

				writer.WriteEndElement();

				writer.WriteStartElement("opponent");

				writer.WriteStartElement("value1");
				writer.WriteValue(KungFuOpponentMoves.OpponentAttacks[i-1]);
				writer.WriteEndElement();
				
				writer.WriteStartElement("value2");
				writer.WriteValue(KungFuOpponentMoves.OpponentDefenses[i-1]);
				writer.WriteEndElement();
				
				writer.WriteEndElement();
				
				writer.WriteEndElement();
				
			}
		
		// This closes entry; the challenge root opened earlier is closed by the writer's Close.
		writer.WriteEndElement();





			writer.Close();
		}

		logfile = new FileStream(logFilePath,FileMode.Append,FileAccess.Write,FileShare.Read);
		// Initialize writer settings.
		fragmentSettings = new XmlWriterSettings();
		fragmentSettings.ConformanceLevel = ConformanceLevel.Fragment;
		fragmentSettings.Indent = true;
		fragmentSettings.OmitXmlDeclaration = false;
		}
		
		// Runs whether or not the file was written; unlike KungFuXmlChallengeSent, this path does
		// not set NativeMethod.finished.
		Application.LoadLevel("KungFuGame");

		
	}

	void OnDestroy () {
		// The append stream opened in Start is released with this object.
		if (logfile != null) logfile.Close();
	}
}
