using UnityEngine;

public class TwitterButtonClicked : MonoBehaviour {
	/// <summary>
	/// Label whose text holds the total score.
	/// </summary>
	public GameObject Totallabel;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnClick()
	{
		// Reads the total as it is currently shown on the label.
		string message=Totallabel.GetComponent<UILabel>().text;
		Twitter.Post(message);
	}
}
