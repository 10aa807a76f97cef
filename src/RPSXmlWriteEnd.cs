/*
 * Writes the finished game's record as an XML file on the device, then loads the RPSGame level.
 * Start runs once: it overwrites gamexmldata.xml with a challenge element holding a battlepal
 * summary built from static fields of RPSSelectScr, RPSXmlReadData and RPSMainMenu, followed by an
 * entry element with three rounds of moves. It then opens the same file for appending and keeps
 * that stream in logfile until OnDestroy closes it.
 */
using UnityEngine; using System; using System.Collections; using System.ComponentModel; 
using System.Data; using System.Xml;

public class RPSXmlWriteEnd : MonoBehaviour {
	XmlWriterSettings fragmentSettings;
    string logFilePath;
    public System.IO.FileStream logfile;

    // Return the data folder on the device's SD card
	public static string GetiPhoneDocumentsPath() 
	{
		// Fixed directory string; Start appends the file name to it directly, so the trailing
		// slash is what separates folder and file.
		return "/mnt/sdcard/Android/data/";
	}

    // Delay on loss
    public IEnumerator DelayLost(){
		// Waits half a second and then ends; nothing else happens in this coroutine.
		yield return new WaitForSeconds( 0.5f ) ;
	}

    // Start Creates XML file ending with level complete or game over
	void Start () {
		
		
		StartCoroutine(DelayLost());
	   
    	XmlWriterSettings settings = new XmlWriterSettings();
    	settings.Indent = true;
		
		string pathOpen = GetiPhoneDocumentsPath()+"gamexmldata.xml";
		logFilePath = GetiPhoneDocumentsPath()+"gamexmldata.xml";

	   String comment = String.Empty;		
	
		// XmlWriter.Create with a path creates or truncates the file, so each run replaces the
		// previous record rather than adding to it; the using block disposes the writer even if a
		// WriteValue call throws.
		using(XmlWriter writer = XmlWriter.Create(pathOpen, settings)) {
		    writer.WriteStartDocument();
			writer.WriteRaw(comment);
			  writer.WriteStartElement("challenge");
				  writer.WriteStartElement("battlepal");
				  writer.WriteStartElement("cid");
				  writer.WriteValue( RPSSelectScr.cid );
				  writer.WriteEndElement();
				  writer.WriteStartElement("gid");
				  writer.WriteValue( "2" );
				  writer.WriteEndElement();
				  writer.WriteStartElement("challenger");
				  writer.WriteValue( RPSSelectScr.battlepalchallenger );
				  writer.WriteEndElement();
				  writer.WriteStartElement("opponent");
				  writer.WriteValue( RPSSelectScr.battlepalopponent );
				  writer.WriteEndElement();
				  writer.WriteStartElement("status");
				  writer.WriteValue( "4" );
				  writer.WriteEndElement();
				  writer.WriteStartElement("cname");
				  writer.WriteValue( RPSXmlReadData.moetoime );
				  writer.WriteEndElement();
				  writer.WriteStartElement("oname");
				  writer.WriteValue( RPSXmlReadData.negovotoime );
				  writer.WriteEndElement();
				  writer.WriteStartElement("winner");
				  writer.WriteValue( RPSMainMenu.winner );
				  writer.WriteEndElement();
				  writer.WriteStartElement("points");
				  writer.WriteValue( RPSSelectScr.points );
				  writer.WriteEndElement();	  
				  writer.WriteEndElement();
			  writer.WriteStartElement("entry");	  			  
				// Round numbers run 1 to 3 and index the move arrays at i-1, so playerMoves and
				// oponentMoves must each hold at least three entries or an
				// IndexOutOfRangeException ends Start before the level change.
				for(int i = 1; i < 4; i++){
				  writer.WriteStartElement("round");
				   writer.WriteAttributeString("nbr",i.ToString());
				   writer.WriteStartElement("challenger");
				     writer.WriteStartElement("value1");
				     writer.WriteValue( RPSSelectScr.playerMoves[i-1] );
				     writer.WriteEndElement();
				     writer.WriteStartElement("value2");
				     writer.WriteValue( "0" );
				     writer.WriteEndElement();
				   writer.WriteEndElement();
				   writer.WriteStartElement("opponent");
				     writer.WriteStartElement("value1");
				     writer.WriteValue(RPSSelectScr.oponentMoves[i-1] );
				     writer.WriteEndElement();
				     writer.WriteStartElement("value2");
				     writer.WriteValue( "0" );
				     writer.WriteEndElement();
				   writer.WriteEndElement();
				  writer.WriteEndElement();
				 }
			   writer.WriteEndElement();

		    writer.Close();   
		}
		// Opened with FileShare.Read and held until OnDestroy closes it at the level change.
		logfile = new System.IO.FileStream(logFilePath, System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.Read);
    	
    	fragmentSettings = new XmlWriterSettings();
        fragmentSettings.ConformanceLevel = ConformanceLevel.Fragment;
        fragmentSettings.Indent = true;
    	fragmentSettings.OmitXmlDeclaration = false;
	
		// Loading RPSGame replaces the current scene, which ends this object's life and lets
		// OnDestroy release logfile.
		Application.LoadLevel("RPSGame");

	}

	void OnDestroy () {
		// The append stream opened in Start is released with this object.
		if (logfile != null) logfile.Close();
	}
}
