using UnityEngine;

public class RadioObjectC : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Received by name from RadioManagerC; plays this object's sound.
	/// </summary>
	void startradio()
	{
		GetComponent<AudioSource>().Play();
	}

	void stopradio()
	{
		GetComponent<AudioSource>().Stop();
	}
}
