/*
 * Settles a challenge when the object starts. It reads gamexmldata.xml into the shared statics,
 * scores the three rounds, rewrites the file with status "4" and the winner, and then loads the
 * RPSGame scene. The order in Start matters, because Pobednik scores the arrays that Procitaj
 * fills and Zapisi writes the winner that Pobednik sets. Here the file's challenger moves become
 * playerMoves and its opponent moves become oponentMoves, the reverse of what RPSXmlReadData does.
 */
using UnityEngine;
using System.IO;
using System.Xml;

public class RPSXmlReadChallenger : MonoBehaviour {
	XmlWriterSettings fragmentSettings;
	string logFilePath;
	public FileStream logfile;
	
	//player 1 da pobedi
	public string winner;
	
		/// <summary>
		/// Running index into the move arrays while Procitaj copies the round values.
		/// </summary>
		public int i;
	//BattlePal variables
		public string moetoime;
		public string negovotoime;
	
	 public static string GetiPhoneDocumentsPath(){	
		 return "/mnt/sdcard/Android/data/";
	}

	// Use this for initialization
	void Start () {
	
		
		i = 0;
		Procitaj();
		Pobednik();
		Zapisi();
		// Called after Zapisi has closed its XmlWriter.
		Application.LoadLevel("RPSGame");
	
	}
	
	/// <summary>
	/// Scores each round from the challenger's side: "1" beats "2", "2" beats "3", "3" beats "1",
	/// and equal codes draw. Any other pairing, such as a null move, adds to no count. For example,
	/// 1,1,3 against 2,3,1 gives 2 wins to 1, so the challenger wins; 1,2,3 against 2,2,2 gives 1
	/// to 1 and winner "0".
	/// </summary>
	void Pobednik(){
		//da go presmetame pobednikot
		string player;
		string oponent;
		int pobedniplayerbroj = 0; //dali igracot pobedi
		int pobednioponentbroj = 0;     //dali protivnikot pobedi
		int nereseno = 0;
		
		
		for(int a = 0; a < 3; a++) //koj si pobedil
		{
			//read
			
			 player = RPSSelectScr.playerMoves[a];
			 oponent = RPSSelectScr.oponentMoves[a];
			//provera -player
			if(player == "1" && oponent == "2")
			{pobedniplayerbroj++;}
			if(player == "1" && oponent == "3")
			{pobednioponentbroj++;}
			if(player == "1" && oponent == "1")
			{nereseno++;}
			
			
			if(player == "2" && oponent == "1")
			{pobednioponentbroj++;}
			if(player == "2" && oponent == "2")
			{nereseno++;}
			if(player == "2" && oponent == "3")
			{pobedniplayerbroj++;}
			
			
			if(player == "3" && oponent == "1")
			{pobedniplayerbroj++;}
			if(player == "3" && oponent == "2")
			{pobednioponentbroj++;}
			if(player == "3" && oponent == "3")
			{nereseno++;}
		}
		
		// The three comparisons are exclusive, so exactly one branch sets winner. Drawn rounds add
		// to neither tally.
		if(pobedniplayerbroj > pobednioponentbroj)
		{
		winner = RPSSelectScr.battlepalchallenger;
		}
		if(pobednioponentbroj > pobedniplayerbroj)
		{
		winner = RPSSelectScr.battlepalopponent;
		}
		if(pobedniplayerbroj == pobednioponentbroj)
		{
		winner = "0";
		}
		
	}
	
	
	/// <summary>
	/// Rewrites gamexmldata.xml with the same layout as the sent and accept writers, but with
	/// status "4" and the computed winner, and then opens the file for appending.
	/// </summary>
	public void Zapisi()
	{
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
					writer.WriteStartElement("status"); writer.WriteValue("4"); writer.WriteEndElement();//status promena 
					writer.WriteStartElement("cname"); writer.WriteValue(moetoime); writer.WriteEndElement();//imenata
					writer.WriteStartElement("oname"); writer.WriteValue(negovotoime); writer.WriteEndElement();//imenata
					writer.WriteStartElement("winner"); writer.WriteValue(winner); writer.WriteEndElement();
					writer.WriteStartElement("points"); writer.WriteValue(RPSSelectScr.points); writer.WriteEndElement();
					writer.WriteEndElement();

					

			//Entry
			writer.WriteStartElement("entry");
		
			for (int i = 1; i < 4 ; i++)
			{
				    //ROUND
					writer.WriteStartElement("round");
					writer.WriteAttributeString("nbr",i.ToString());
						
						writer.WriteStartElement("challenger"); //ovde degijat vrednotite
							// Challenger values come from playerMoves and opponent values from
							// oponentMoves, matching how Procitaj loaded them, so each move stays
							// under the same element when the file is read and then rewritten.
							writer.WriteStartElement("value1"); writer.WriteValue(RPSSelectScr.playerMoves[i-1]); writer.WriteEndElement();//challenge value1
							writer.WriteStartElement("value2"); writer.WriteValue("0"); writer.WriteEndElement();//challenge value2
						writer.WriteEndElement();
						
						writer.WriteStartElement("opponent"); //ovde degijat vrednotite
							writer.WriteStartElement("value1"); writer.WriteValue(RPSSelectScr.oponentMoves[i-1]); writer.WriteEndElement();//opponent value1
							writer.WriteStartElement("value2"); writer.WriteValue("0"); writer.WriteEndElement();//opponent value2
						writer.WriteEndElement();

					writer.WriteEndElement();
			}
			writer.WriteEndElement();
			writer.Close();
		}
		
		logfile = new FileStream(logFilePath, FileMode.Append, FileAccess.Write,FileShare.Read);

		fragmentSettings = new XmlWriterSettings();
		fragmentSettings.ConformanceLevel = ConformanceLevel.Fragment;
		fragmentSettings.Indent = true;
		fragmentSettings.OmitXmlDeclaration = false;
		

	}
	
	/// <summary>
	/// When the file is missing, the statics keep their earlier values, yet Start still scores and
	/// writes. Where a tag occurs more than once, each loop overwrites the field, so the last match
	/// in document order wins.
	/// </summary>
	public void Procitaj()
	{
		string path = GetiPhoneDocumentsPath() + "gamexmldata.xml";
		
		XmlDocument xmlDoc = new XmlDocument();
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
				 // Each battlepal element must hold challenger, opponent, points, cname and oname
				 // children. The indexer yields null for a missing child, and reading InnerText
				 // from null throws.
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
			// Status "-1", "2" or "4" keeps cname as the local name, and status "1" swaps the
			// pair. Any other value leaves moeime and negovoime as they were.
			if(RPSSelectScr.status == "-1" || RPSSelectScr.status == "2"  || RPSSelectScr.status == "4" )  //-1 e sent  2 e pocetok novo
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
			// The inner queries use absolute paths, so each entry element reruns the same full
			// reads; with one entry they run once. The arrays have three slots, so more than three
			// rounds would index past the end.
			foreach (XmlNode arrayData in listarray)
			{
				i = 0;
				XmlNodeList array1 = xmlDoc.SelectNodes("challenge/entry/round/challenger");
				foreach (XmlNode array1Data in array1)
				{
					RPSSelectScr.playerMoves[i] = array1Data["value1"].InnerText;
					i++;
				}
				
				XmlNodeList array2 = xmlDoc.SelectNodes("challenge/entry/round/opponent");
				i = 0;
				foreach (XmlNode	array2Data in array2)
				{
					RPSSelectScr.oponentMoves[i] = array2Data["value1"].InnerText;
					i++;
				}
			
			}	
		}
		
	}

	void OnDestroy () {
		// The append stream opened in Zapisi is released with this object.
		if (logfile != null) logfile.Close();
	}
}
