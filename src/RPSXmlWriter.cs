/*
 * Rewrites an existing XML game record in the project's Data folder with a fixed battlepal header
 * and three rounds of moves. Start stamps basename with the current local time and calls
 * WriteToXml once; WriteToXml loads the file, empties its root element, appends a battlepal
 * element and an entry element, and saves over the same path. If the file does not exist, nothing
 * is created or written.
 */
using UnityEngine;
using System.Data; using System.Xml;
using System.IO;


public class RPSXmlWriter : MonoBehaviour
{

/// <summary>
/// Set in Start from DateTime.Now.ToString(), so its format follows the current culture; it becomes
/// the date element's text.
/// </summary>
public string basename; 

 void Start()
    {
	     basename = System.DateTime.Now.ToString();
		 WriteToXml();
    }
	public void WriteToXml(){
		string xmlFileDir= Application.dataPath + @"/Data/gamexmldata1.xml";
        //Create an xml document containing the details of the current game
        XmlDocument xmlDoc = new XmlDocument();
        // With no resolver, Load does not fetch external DTDs or entities referenced by the file.
        xmlDoc.XmlResolver = null;

		
		if(File.Exists(xmlFileDir)){ 
            //Load the current xml file
            xmlDoc.Load(xmlFileDir);

            XmlElement elmRoot = xmlDoc.DocumentElement;
            // RemoveAll drops the root's attributes as well as its children, so only the root
            // element's name survives from the loaded file.
            elmRoot.RemoveAll();

            //Create our new nodes containing relevant player data
            XmlElement node_player = xmlDoc.CreateElement("battlepal");
			 XmlElement player_sessionid = xmlDoc.CreateElement("sessionid");
                 player_sessionid.InnerText = "001";
             XmlElement player_game = xmlDoc.CreateElement("gameid");
                 player_game.InnerText = "2";
             XmlElement player_challenger = xmlDoc.CreateElement("challenger");
                 player_challenger.InnerText = "1";
             XmlElement player_opponent = xmlDoc.CreateElement("opponent");
                 player_opponent.InnerText = "2";
			 XmlElement player_date = xmlDoc.CreateElement("date");
                 player_date.InnerText = (basename);
			XmlElement player_status = xmlDoc.CreateElement("status");
                 player_status.InnerText = "1";
			XmlElement battlepal_overallwinner = xmlDoc.CreateElement("overallwinner");
                 battlepal_overallwinner.InnerText = "opponent(id)";

            //Construct our battlepal node from the individual item nodes we have at this point
            node_player.AppendChild(player_sessionid);
            node_player.AppendChild(player_game);
            node_player.AppendChild(player_challenger);
            node_player.AppendChild(player_opponent);
            node_player.AppendChild(player_date);
            node_player.AppendChild(player_status);
            node_player.AppendChild(battlepal_overallwinner);
            //Assign the battlepal node as a child of the root node
            elmRoot.AppendChild(node_player);
			

			
			XmlElement node_entry = xmlDoc.CreateElement("entry");	
				// Round i reads moves at i-1, so rounds 1 to 3 use indices 0 to 2. Here the
				// challenger's attack comes from oponentMoves and the opponent's from playerMoves;
				// both defense elements are left empty.
				for(int i = 1; i < 4; i++){
				 XmlElement node_round = xmlDoc.CreateElement("round");
				   node_round.SetAttribute("nr", i.ToString() );
					 XmlElement node_challenger = xmlDoc.CreateElement("challenger");
					   XmlElement challenger_attack = xmlDoc.CreateElement("attack");
					       challenger_attack.InnerText = RPSSelectScr.oponentMoves[i-1];
					   XmlElement challenger_defense = xmlDoc.CreateElement("defense");
					       challenger_defense.InnerText = "";
				     XmlElement node_opponent = xmlDoc.CreateElement("opponent");
					   XmlElement opponent_attack = xmlDoc.CreateElement("attack");
					       opponent_attack.InnerText = RPSSelectScr.playerMoves[i-1];
					   XmlElement opponent_defense = xmlDoc.CreateElement("defense");
					       opponent_defense.InnerText ="";
				
				  node_challenger.AppendChild(challenger_attack);
				  node_challenger.AppendChild(challenger_defense);	 
				 node_round.AppendChild(node_challenger);
				 
				  node_opponent.AppendChild(opponent_attack);
				  node_opponent.AppendChild(opponent_defense);
				
				 node_round.AppendChild(node_opponent);
				 
				node_entry.AppendChild(node_round);
			}
		    elmRoot.AppendChild(node_entry);
		
		
		
            //Save the xml
            xmlDoc.Save(xmlFileDir);
		}
		}    
}
