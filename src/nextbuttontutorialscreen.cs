using UnityEngine;

public class nextbuttontutorialscreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick()
	{
		// The tutorial always leads to the round-one mission screen.
		SMGameEnvironment.Instance.SceneManager.LoadScreen("021_BeforeRound1Scene");
	}
} 
