/*
 * On the fifth Update, status "1" decides the winner from the two hit counters. It then writes the
 * match to gamexmldata.xml in a fixed directory: ids, names, winner, points, both characters and
 * all five rounds' attack and defense codes. Status then moves to "2". A status of "2" found at
 * that frame becomes "4" and no file is written. After writing, an append stream is opened on the
 * same file, which OnDestroy closes.
 */
using UnityEngine;

using System.IO;
using System.Xml;

public class KungFuXmlAcceptWinner : MonoBehaviour {
	
		public FileStream logfile;
	XmlWriterSettings fragmentSettings;
	string logFilePath;
	
	public static string GetiPhoneDocumentsPath() {
  return "/mnt/sdcard/Android/data/";
}
	public int broj;
	// Use this for initialization
	void Start () {
		broj=0;
	}
	
	// Update is called once per frame
	void Update () {
		broj++;
		// broj only grows, so this block runs once, on the fifth frame.
		if(broj==5)
		{		
		        
				if(KungFuSplash.status=="1")
				{
				// The winner is battlepalopponent when pobediOponent is lower, battlepalchallenger
				// when higher, and "0" on a tie. Example: 2 against 3 gives battlepalopponent.
				if(KungFuPlayAnim.pobediOponent<KungFuPlayOpponent.pobediplayer)
				{
				KungFuSplash.winner=KungFuSplash.battlepalopponent;
				}
				if(KungFuPlayAnim.pobediOponent>KungFuPlayOpponent.pobediplayer)
				{
				KungFuSplash.winner=KungFuSplash.battlepalchallenger;
				}
				if(KungFuPlayAnim.pobediOponent==KungFuPlayOpponent.pobediplayer)
				{
				KungFuSplash.winner="0";
				}
				}		
		
		
		// This check runs before status "1" becomes "2" below, so a freshly written match is not
		// also advanced to "4" in the same frame.
		if(KungFuSplash.status=="2")
			  KungFuSplash.status="4";
		
		if(KungFuSplash.status=="1")
		{
			if(KungFuSplash.status=="1")
			 KungFuSplash.status="2";
		
				//KULA ZA POVRZUVANJE VO XML
		XmlWriterSettings settings=new XmlWriterSettings();
    	settings.Indent = true;
		// Kept so the append stream below targets the same file.
		logFilePath = GetiPhoneDocumentsPath()+"gamexmldata.xml";
    	// XmlWriter.Create with a path replaces any existing file there.
    	using(XmlWriter writer=XmlWriter.Create(GetiPhoneDocumentsPath()+"gamexmldata.xml", settings))

	     {
	        writer.WriteStartDocument();
  
            string fragment = string.Empty;
            writer.WriteRaw(fragment);
			
			
			// The challenge root holds a battlepal header and an entry element. It is not ended
			// explicitly; closing the writer ends any elements still open.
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
		    writer.WriteValue(KungFuSplash.status);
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
		    writer.WriteValue(KungFuSplash.points);//points
		    writer.WriteEndElement();		    
				
			writer.WriteEndElement();
			
			
			// STARTI ENTRY
			
			writer.WriteStartElement("entry");
			
				writer.WriteStartElement("character");
					writer.WriteStartElement("challenger");
					
						//Chuvaj go izborot na karacteri
						
						writer.WriteValue(KungFuOpponentMoves.chooseCharacter);
				    
					writer.WriteEndElement();

					writer.WriteStartElement("opponent");
					
						writer.WriteValue(KungFuSelect.chooseCharacter);

				    writer.WriteEndElement();
				writer.WriteEndElement();
			  
					  
					 // Rounds are numbered 1–5 in nbr and read from index i-1, so every move array
					 // needs five entries.
					 for (int i=1;i<6;i++)
					{
					   writer.WriteStartElement("round");
					   writer.WriteAttributeString("nbr",""+i+"");
					  
					   writer.WriteStartElement("challenger");
				   
				       //vo value1 mi e napad na opponent = za challenger odbrana value2 mi e odbrana na Oponentot= za challenger napad
						writer.WriteStartElement("value1");						
					    writer.WriteValue(KungFuOpponentMoves.OpponentAttacks[i-1]);					   
				        writer.WriteEndElement();
				  
                        writer.WriteStartElement("value2");						  
					    writer.WriteValue(KungFuOpponentMoves.OpponentDefenses[i-1]);					   
				        writer.WriteEndElement();
					   writer.WriteEndElement();
					   
					 //vo value1 mi e napad na player = za opponent odbrana value2 mi e odbrana na Oponentot = za opponent napad
					writer.WriteStartElement("opponent");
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

        }//using bracket	 
		 		// Opened after the using block has closed the writer. Append mode starts at the
		 		// end of the written file, and FileShare.Read lets others read it while open.
		 		logfile = new
			 FileStream(logFilePath,FileMode.Append,FileAccess.Write,FileShare.Read);
      		  fragmentSettings=new XmlWriterSettings();

   			     // Fragment conformance allows writing pieces without a single root element, as
   			     // appending to a finished document requires.
   			     fragmentSettings.ConformanceLevel = ConformanceLevel.Fragment;
        		fragmentSettings.Indent = true;
    			 fragmentSettings.OmitXmlDeclaration = false;
		}
		}
	}

	void OnDestroy () {
		// The append stream opened in Update is released with this object.
		if (logfile != null) logfile.Close();
	}
}
