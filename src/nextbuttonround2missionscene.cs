using UnityEngine;

public class nextbuttonround2missionscene : MonoBehaviour {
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
		SMGameEnvironment.Instance.SceneManager.LoadLevel ("07_Round2Scene");
		// Hidden once clicked, so only one load of round two is requested.
		NGUITools.SetActive(gameObject,false);
	}
}
