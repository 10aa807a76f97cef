/*
 * Restores game state from gamexmldata.xml into static fields of KungFuSplash, KungFuSelect,
 * KungFuChooseAttacks, KungFuChooseDefenses and KungFuOpponentMoves, plus its own moetoime and
 * negovotoime. Start resets the round index i and runs Procitaj once; a missing file leaves
 * everything untouched. Status decides the direction: "1" puts the sender's names and moves on the
 * opponent side, "2" and "4" restore both sides as written, and "-1" restores only the names.
 */
using UnityEngine;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

public class KungFuXmlReadData : MonoBehaviour {

	void Start ()

	{
		i = 0;
		Procitaj();
	}
	public static string GetiPhoneDocumentsPath()
	{
		return "/mnt/sdcard/Android/data/";
	}
	public int i;
	public static string moetoime;
	public static string negovotoime;
	
	public void Procitaj(){

		string filePath = GetiPhoneDocumentsPath()+"gamexmldata.xml";
		XmlDocument xmlDoc = new XmlDocument();

		if (File.Exists(filePath)){
			
			xmlDoc.Load(filePath);
			XmlNodeList nodeList;
			
			
			// When several cid or status elements exist, each loop overwrites the field, so the
			// last one in document order wins.
			nodeList = xmlDoc.GetElementsByTagName("cid");							
			foreach (XmlNode node in nodeList)
			{
				KungFuSplash.cid = node.InnerText;
			}		
			XmlNodeList nodeList0;
			nodeList0 = xmlDoc.SelectNodes ("challenge/battlepal");
			foreach (XmlNode node0 in nodeList0) 
			{
				// Each battlepal needs all four of these children; a missing one makes the indexer
				// return null, and reading InnerText then throws.
				KungFuSplash.battlepalchallenger=node0["challenger"].InnerText;
				KungFuSplash.battlepalopponent=node0["opponent"].InnerText;
				KungFuSplash.winner=node0["winner"].InnerText;
				KungFuSplash.points=node0["points"].InnerText;
			}
			XmlNodeList nodeList1;
			nodeList1 = xmlDoc.GetElementsByTagName("status");
			
			foreach (XmlNode node1 in nodeList1)
			{
			KungFuSplash.status = node1.InnerText;
		}
			XmlNodeList nodeList2;
			nodeList2 = xmlDoc.SelectNodes ("challenge/battlepal");
			foreach (XmlNode node2 in nodeList2)
			{
			moetoime=node2["cname"].InnerText;
			negovotoime=node2["oname"].InnerText;
			}
			if(KungFuSplash.status =="-1"||KungFuSplash.status =="2"||KungFuSplash.status =="4"){
			KungFuSplash.moeime = moetoime;
			KungFuSplash.negovoime = negovotoime;
			}
			// Example: a file from KungFuXmlChallengeSent has status "1", so its cname becomes
			// negovoime and its oname becomes moeime.
			if(KungFuSplash.status=="1"){
				KungFuSplash.moeime = negovotoime;
				KungFuSplash.negovoime = moetoime;
			}
			if(KungFuSplash.status == "1"||KungFuSplash.status == "2"||KungFuSplash.status == "4")
			{
				XmlNodeList nodeList3;
				nodeList3= xmlDoc.GetElementsByTagName("entry");
				
				// The inner queries search the whole document rather than node3, so with more than
				// one entry the same characters and rounds are read again.
				foreach (XmlNode node3 in nodeList3)
				{
					XmlNodeList nodeList5;
					nodeList5 = xmlDoc.SelectNodes ("challenge/entry/character");
					foreach (XmlNode node5 in nodeList5)
					{
						if(KungFuSplash.status == "1")
						{
							KungFuOpponentMoves.chooseCharacter = node5["challenger"].InnerText;
						}
						if(KungFuSplash.status == "2" || KungFuSplash.status == "4")
						{
							KungFuSelect.chooseCharacter = node5["challenger"].InnerText;
							KungFuOpponentMoves.chooseCharacter = node5["opponent"].InnerText;
						}
					}
			
			
				XmlNodeList nodeList4;
				// i is not reset here, so it must be 0 on entry, which Start ensures. Five rounds
				// fill indices 0 to 4 and leave i at 5, so the arrays must be at least as long as
				// the round count.
				nodeList4 = xmlDoc.SelectNodes ("challenge/entry/round/challenger");
				foreach (XmlNode node4 in nodeList4)
				{	
					
								if(KungFuSplash.status=="1")
								{
								KungFuOpponentMoves.OpponentAttacks[i]= node4["value1"].InnerText;	
								KungFuOpponentMoves.OpponentDefenses[i] = node4["value2"].InnerText;	
								}
							if(KungFuSplash.status == "2" || KungFuSplash.status == "4")
							{
								KungFuChooseAttacks.PlayerAttacks[i] = node4["value1"].InnerText;	
								KungFuChooseDefenses.PlayerDefenses[i] = node4["value2"].InnerText;
							}

					
				
				i++;
				}
				if(KungFuSplash.status=="2" || KungFuSplash.status == "4")
				{
					XmlNodeList nodeList6;
					nodeList6 = xmlDoc.SelectNodes ("challenge/entry/round/opponent");
					i=0;
				foreach (XmlNode node6 in nodeList6)
				{
						if(KungFuSplash.status=="2" || KungFuSplash.status == "4")
						{
									KungFuOpponentMoves.OpponentAttacks[i]= node6["value1"].InnerText;	
							KungFuOpponentMoves.OpponentDefenses[i] = node6["value2"].InnerText;	
						}
					i++;
				}
			}
			}
			}
		}
	}
}
