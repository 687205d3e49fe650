using UnityEngine;

public class mainmenuround1completescript : MonoBehaviour {

	
    // Use this for initialization
    void Start () {
        
    }

    // Update is called once per frame
    void Update () {
        
    }

    /// <summary>
    /// NGUI click handler that returns to the main menu.
    /// </summary>
    void OnClick()
    {
        SMGameEnvironment.Instance.SceneManager.LoadScreen("01_MainMenuScene");
    }

}
