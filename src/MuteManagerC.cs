using UnityEngine;

public class MuteManagerC : MonoBehaviour {

	public GameObject muteonobject;
	public GameObject muteoffobject;
	// Use this for initialization
	void Start () {
		// The names are crossed: "Music Off Button" is the one shown while muted.
		muteonobject=GameObject.Find("Music Off Button");
		muteoffobject=GameObject.Find("Music On Button");

		// Both are hidden first so syncstate leaves exactly one visible.
		NGUITools.SetActive(muteonobject,false);
		NGUITools.SetActive(muteoffobject,false);
		syncstate();
		SMGameEnvironment.Instance.SceneManager.TransitionPrefab = "Transitions/SMFadeTransition";
	}
	
	// Update is called once per frame
	void Update () {

	}

	void syncstate()
	{
		if(AudioListener.volume==0)
		{
			NGUITools.SetActive(muteonobject,true);
			NGUITools.SetActive(muteoffobject,false);
		}
		else
		{
			NGUITools.SetActive(muteoffobject,true);
			NGUITools.SetActive(muteonobject,false);
		}
	}
	
	/// <summary>
	/// Received by name. Any nonzero volume counts as unmuted and is set to 0.
	/// </summary>
	void mutechange()
	{
		if(AudioListener.volume==0)
		{
			AudioListener.volume=1;
			syncstate();	
		}
		else{
			AudioListener.volume=0;
			syncstate();
		}
	}
}
