using UnityEngine;

public class Round2missionscenescript : MonoBehaviour {

    // Use this for initialization
    void Start () {
        
    }

    // Update is called once per frame
    void Update () {
        // Only a single finger's first touch frame starts round 2.
        if(Input.touchCount == 1){
            if(Input.GetTouch(0).phase == TouchPhase.Began){
                SMGameEnvironment.Instance.SceneManager.LoadLevel("07_Round2Scene");
            }
        }
    }
}
