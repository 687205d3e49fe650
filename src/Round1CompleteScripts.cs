using UnityEngine;

public class Round1CompleteScripts : MonoBehaviour {

	public UILabel killslabel;
	public UILabel totalscorelabel;
	
	// Use this for initialization
	void Start () {
		killslabel.text = GameScoreManager.round1score.ToString ();
		
		// Round 1 starts the run, so the total is replaced, not added to, and saved for round 2 to
		// build on.
		GameScoreManager.totalscore = GameScoreManager.round1score;
		totalscorelabel.text = GameScoreManager.totalscore.ToString ();
		
		PlayerPrefs.SetInt ("totalscore",GameScoreManager.totalscore); //setting initial value after round1 as total score
		 
		// The ad shows only if it has already loaded.
		if (NewAdmob.Admob.Interstitial.IsLoaded())
        {
        	NewAdmob.Admob.ShowInterstitial();
        }
		
	}
	void Update () {
	
	}
}
