/*
 * Round 3 version of the countdown and kill tally: Start resets only the round 3 score, and kills
 * are copied into it. When time runs out, all deer are destroyed, the launcher is stopped and the
 * round 3 complete scene always loads, with no failure threshold.
 */
using UnityEngine;

public class GameManagersroundthree : MonoBehaviour {
	
	public GameObject timelabelobject;
	public GameObject killslabelobject;
	public int time = 60;
	UILabel timelabel;
	UILabel killslabel;
	public int kills;
	bool isgameover;
	// Use this for initialization
	void Start () {
		GameScoreManager.round3score = 0;
		Time.timeScale = 1;
		timelabel = timelabelobject.GetComponent<UILabel>();
		killslabel = killslabelobject.GetComponent<UILabel>();
		timelabel.text = time.ToString ();
		isgameover = false;
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void startthetimer()
	{
		
		// The first tick comes after 0.5 s, then one each second; from 60 the game ends after
		// about 60.5 s.
		InvokeRepeating ("decreasetime",0.5f,1);
	}
	void increasekills(int points){
		kills = kills + points;
		killslabel.text = kills.ToString ();
        GameScoreManager.round3score = kills;
		
	}
	void decreasetime(){
		time = time - 1;
		timelabel.text = time.ToString ();
		if(time < 1){
			gameoverfunction ();
			CancelInvoke ("decreasetime");
		}
		
	}
	void gameoverfunction(){
		
		GameObject[] deersarray = GameObject.FindGameObjectsWithTag("deer");
		foreach (GameObject deer in deersarray)
		{
			Destroy (deer);
		}
		
		// set bool to gameover
		isgameover = true;
		GameObject.Find ("DeerLaunchers").SendMessage ("stopdeerlaunch");
		SMGameEnvironment.Instance.SceneManager.TransitionPrefab = "Transitions/SMFadeTransition";
		SMGameEnvironment.Instance.SceneManager.LoadScreen("11_Round3CompleteScene");
	}
}
