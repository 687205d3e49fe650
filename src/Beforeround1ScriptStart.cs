using UnityEngine;

public class Beforeround1ScriptStart : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// After five seconds, moves on to round 1's mission screen.
		Invoke ("nextlevel",5);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void nextlevel (){
		
		SMGameEnvironment.Instance.SceneManager.LoadScreen("03_Round1MissionScene");
		
	}
}
