using UnityEngine;

public class nextbuttonround1missionscene : MonoBehaviour {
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
		SMGameEnvironment.Instance.SceneManager.LoadFirstLevel ();
		// Deactivated after the click, so NGUI sends no further OnClick and a second tap cannot
		// start another load.
		NGUITools.SetActive(gameObject,false);
	}
}
