/*
 * On click, posts the current text of the assigned label to Facebook; the completion handler logs
 * any error string and otherwise prints RESULT.
 */
using UnityEngine;

public class FacebookButtonClicked : MonoBehaviour {
	
	public GameObject Totallabel;
	private bool _hasPublishPermission = false;
	private bool _hasPublishActions = false;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnClick(){
		var label=Totallabel.GetComponent<UILabel>();
		string messagefacebook = label.text;
		Facebook.Post(messagefacebook, completionHandlerfacebook);
	}
	
	private void completionHandlerfacebook(string error, object result) 
	{
		// A non-null error string is treated as failure.
		if (error != null) 
		{
			Debug.LogError(error);
		} 
		else 
		{
			print("RESULT");
		}
	}
	
}
