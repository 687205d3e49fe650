using UnityEngine;

public class nextbuttonround1completescript : MonoBehaviour {

    // Use this for initialization
    void Start () {
        
    }

    // Update is called once per frame
    void Update () {
        
    }

    /// <summary>
    /// NGUI click handler that moves on to round 2's mission screen.
    /// </summary>
    void OnClick()
    {
        SMGameEnvironment.Instance.SceneManager.LoadScreen("06_Round2MissionScene");
    }
}
