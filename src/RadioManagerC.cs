/*
 * Keeps a radio toggle in step with a flag: one of two buttons is shown and RadioObject is told to
 * start or stop.
 */
using UnityEngine;

public class RadioManagerC : MonoBehaviour {
	
	public GameObject radioonobject;
	public GameObject radiooffobject;
	bool isradioon;
	// Use this for initialization
	void Start () {
		radioonobject=GameObject.Find("Radio Off Button");
		radiooffobject=GameObject.Find("Radio On Button");
		
		NGUITools.SetActive(radioonobject,false);
		NGUITools.SetActive(radiooffobject,false);
		// The radio starts off, so opening the scene sends stopradio.
		isradioon=false;
		syncstate();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void syncstate()
	{
		if(isradioon==true)
		{
			NGUITools.SetActive(radioonobject,true);
			NGUITools.SetActive(radiooffobject,false);
			GameObject.Find("RadioObject").SendMessage("startradio");
		}
		else
		{
			NGUITools.SetActive(radiooffobject,true);
			NGUITools.SetActive(radioonobject,false);
			GameObject.Find("RadioObject").SendMessage("stopradio");
		}
	}
	
	/// <summary>
	/// Flips the flag and lets syncstate apply both the buttons and the message.
	/// </summary>
	void radiochange()
	{
		if(isradioon==true)
		{
			isradioon=false;
			syncstate();
		}
		else{
			isradioon=true;
			syncstate();
		}
	}
}
