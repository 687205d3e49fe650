/*
 * Clicking loads the main menu scene through the shared scene manager.
 */
using UnityEngine;

public class homebuttonclicked : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
        
	}
	
	void Update () {
        
	}
	
	void OnClick(){
		SMGameEnvironment.Instance.SceneManager.LoadScreen("01_MainMenuScene");
	}
    
    
}
