using UnityEngine;

public class gamecenterbuttonclicked : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
        // An inactive object gets no clicks, so the button is hidden and unusable.
        gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
        
	}

	void OnClick()
	{
		
	}
}
