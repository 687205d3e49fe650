using UnityEngine;
using System.Collections;

/// <summary>
/// Downloads an XML file at scene start, waits, then logs and parses it, or logs the error.
/// </summary>
public class XMLParseScript : MonoBehaviour {

	// Use this for initialization
	IEnumerator Start () {
		string url = "http://books.example/files/2010/UnityExternalJSONXML/books.xml";
		WWW  www = new WWW(url);
		yield return www;
		if (www.error == null)
		{
			Debug.Log("Loaded following XML "  + www.data);
			var xmlDoc = new System.Xml.XmlDocument();
			// A null resolver stops the parser from fetching external DTDs or entities.
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml(www.data);
		}
		else
		{
			Debug.Log("ERROR: " + www.error);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
