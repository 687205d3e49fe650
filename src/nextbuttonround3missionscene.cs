using UnityEngine;

public class nextbuttonround3missionscene : MonoBehaviour {
	Texture2D texturetemp;
	public Texture2D staticimage;
	bool isDone;
	// Use this for initialization
	void Start () {
		isDone=true;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnClick()
	{
		SMGameEnvironment.Instance.SceneManager.LoadLevel ("10_Round3Scene");
		// Hidden once clicked, so only one load of round three is requested.
		NGUITools.SetActive(gameObject,false);
	}
}
