using UnityEngine;

public class PrivacyButtonClicked : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick()
	{
		// Opens the privacy document through the platform's URL handler on click.
		Application.OpenURL("http://apps.example/phoneapps/privacy.pdf");
	}
}
