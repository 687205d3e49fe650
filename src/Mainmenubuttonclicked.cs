using UnityEngine;

public class Mainmenubuttonclicked : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick()
	{
		SMGameEnvironment.Instance.SceneManager.LoadScreen("01_MainMenuScene");
		// Time.timeScale is global, so a paused scene would stay paused without this.
		Time.timeScale=1;
	}
}
