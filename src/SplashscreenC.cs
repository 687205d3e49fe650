using UnityEngine;

public class SplashscreenC : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The splash stays for three seconds, then fades to the main menu.
		Invoke("nextlevel",3);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void nextlevel()
	{
		SMGameEnvironment.Instance.SceneManager.TransitionPrefab = "Transitions/SMFadeTransition";
		SMGameEnvironment.Instance.SceneManager.LoadScreen("01_MainMenuScene");
	}
}
