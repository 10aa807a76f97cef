/*
 * Builds the outgoing challenge as an XML file and then returns control to the main scene. Start
 * overwrites gamexmldata.xml with a challenge root. The root holds a battlepal record with status
 * "1", filled from static fields of KungFuSplash and KungFuXmlReadData. It also holds an entry
 * with the player's character and five rounds of attacks and defenses. Start then opens an append
 * stream on the same file, which logfile keeps until OnDestroy, sets NativeMethod.finished and
 * loads battlepalMain. The pocekaj coroutine does the same hand-off after a three-second wait.
 */
using UnityEngine;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;

public class KungFuXmlChallengeSent : MonoBehaviour
{
	#region File paths
	XmlWriterSettings fragmentSettings = null;
	// Path of output file.
	private string logFilePath;
	// Handle to log file.
	public FileStream logfile;

	/// <summary>
	/// The data file path is this string plus gamexmldata.xml, so the trailing slash is required.
	/// </summary>
	public static string GetiPhoneDocumentsPath()
	{
		return "/mnt/sdcard/Android/data/";


	}
	#endregion

	public IEnumerator pocekaj()
	{
		yield return new WaitForSeconds(3f);

		NativeMethod.finished = true;

		Application.LoadLevel("battlepalMain");
	}

	void Start()
	{

		XmlWriterSettings settings = new XmlWriterSettings();
		settings.Indent = true;

		string filePath = GetiPhoneDocumentsPath()+"gamexmldata.xml";

		logFilePath = GetiPhoneDocumentsPath() + "gamexmldata.xml";

		string stringData = string.Empty;
		
		// XmlWriter.Create truncates an existing file, so whatever was there before, including
		// data KungFuXmlReadData read, is replaced rather than extended.
		using (XmlWriter writer = XmlWriter.Create(filePath, settings))
		{
			writer.WriteStartDocument();
			writer.WriteRaw(stringData);



			// The challenge root is never ended explicitly; Close at the end of the using block
			// closes it after entry.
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

			// KungFuXmlReadData treats status "1" by swapping cname and oname and loading the
			// challenger rounds below into the opponent arrays.
			writer.WriteStartElement("status");
			writer.WriteValue("1");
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
			writer.WriteValue(KungFuSelect.chooseCharacter);//karakter moe
			writer.WriteEndElement();

			writer.WriteEndElement();

			// The nbr attribute runs 1 to 5 while the arrays are read at 0 to 4, so PlayerAttacks
			// and PlayerDefenses need at least five entries; round 3, for example, reads index 2.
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

				writer.WriteEndElement();
				
			}
			
			writer.WriteEndElement();





			writer.Close();
		}

		// The stream is opened only after the writer has been closed and disposed, so the file is
		// complete when reopened; FileShare.Read still lets others read it.
		logfile = new FileStream(logFilePath,FileMode.Append,FileAccess.Write,FileShare.Read);
		// Initialize writer settings.
		fragmentSettings = new XmlWriterSettings();
		fragmentSettings.ConformanceLevel = ConformanceLevel.Fragment;
		fragmentSettings.Indent = true;
		fragmentSettings.OmitXmlDeclaration = false;


		// NativeMethod checks this flag in its Update and reports it through the
		// battlepal_reset_unity preference.
		NativeMethod.finished = true;

		Application.LoadLevel("battlepalMain");
	}

	void OnDestroy () {
		// The append stream opened in Start is released with this object.
		if (logfile != null) logfile.Close();
	}
}
