using UnityEngine;

public class RadioButtonClicked : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick()
	{
		// Opens a Play Store app page when this NGUI button is clicked.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.radioapp&hl=en");
	}
}
