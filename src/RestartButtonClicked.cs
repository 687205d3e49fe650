using UnityEngine;

public class RestartButtonClicked : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick()
	{
		// Loads the hunt scene directly, bypassing SMSceneManager and its transitions.
		Application.LoadLevel("newhuntscene");
	}
}
