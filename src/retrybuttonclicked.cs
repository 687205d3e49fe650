using UnityEngine;

public class retrybuttonclicked : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
        
	}
	
	/// <summary>
	/// Same call the round 1 mission screen uses to start play.
	/// </summary>
	void OnClick(){
		SMGameEnvironment.Instance.SceneManager.LoadFirstLevel();
	}
}
