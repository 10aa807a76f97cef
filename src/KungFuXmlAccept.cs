/*
 * On Start, immediately loads the first round scene, KungFuGame.
 */
using UnityEngine;
using System.Xml;
using System.IO;

public class KungFuXmlAccept : MonoBehaviour {
	
	
	public FileStream logfile;
	XmlWriterSettings fragmentSettings;
	string logFilePath;
	
	public static string GetiPhoneDocumentsPath() {
  return "/mnt/sdcard/Android/data/";
}
	// Use this for initialization
void Start () {
	Application.LoadLevel("KungFuGame");
	}
}
