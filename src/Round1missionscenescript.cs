using UnityEngine;

public class Round1missionscenescript : MonoBehaviour {

    // Use this for initialization
    void Start () {
        
    }

    // Update is called once per frame
    void Update () {
        // Only a single finger's first touch frame counts; multi-touch is ignored.
        if(Input.touchCount == 1){
            if(Input.GetTouch(0).phase == TouchPhase.Began){
			SMGameEnvironment.Instance.SceneManager.LoadFirstLevel();
            }
        }
    }
}
