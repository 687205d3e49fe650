/*
 * Runs the round 1 countdown and kill tally; at zero it clears all deer, stops the launcher and
 * loads the failed or complete scene by score. Start resets the shared round 1 and total scores,
 * and the countdown runs only once startthetimer is called.
 */
using UnityEngine;

public class GameManagers : MonoBehaviour {

	public GameObject timelabelobject;
	public GameObject killslabelobject;
	public int time = 60;
	UILabel timelabel;
	UILabel killslabel;
	public int kills;
	bool isgameover;
	bool isrewardcomplete;
	// Use this for initialization
	void Start () {
		
		Time.timeScale = 1;
		timelabel = timelabelobject.GetComponent<UILabel>();
		killslabel = killslabelobject.GetComponent<UILabel>();
		timelabel.text = time.ToString ();
		isgameover = false;
        GameScoreManager.round1score = 0;
        GameScoreManager.totalscore = 0;
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void startthetimer()
	{
		
		// The first tick comes after 0.5 s, then one per second, so a 60 second round ends after
		// about 60.5 s.
		InvokeRepeating ("decreasetime",0.5f,1);
	}
	void increasekills(int points){
		// Kills accumulate by points and the round score mirrors them each time.
		kills = kills + points;
		killslabel.text = kills.ToString ();
        GameScoreManager.round1score = kills;

	}
	void decreasetime(){
		time = time - 1;
		timelabel.text = time.ToString ();
		// Cancelling right after game over stops further ticks, so game over runs once.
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
		// Under 300 points the round fails, e.g. 290 loads the failed scene and 300 the complete
		// one; the interstitial shows only on Android and only when loaded.
		if(kills < 300){
			SMGameEnvironment.Instance.SceneManager.LoadScreen("EXTRA_Round1FailedScene");	
			 if(Application.platform == RuntimePlatform.Android)
                    {
                        if (NewAdmob.Admob.Interstitial.IsLoaded())
                        {
                            NewAdmob.Admob.ShowInterstitial();
                        }
                    }
                    else
                    {
                        print("Over Ads Showing");
                    }
		}else{
			SMGameEnvironment.Instance.SceneManager.LoadScreen("05_Round1CompleteScene");
		}

	}
}
