/*
 * Adds the round 3 score to the total saved under "totalscore", e.g. 550 + 120 = 670, shows both,
 * stores the new total, then shows the interstitial if it is loaded.
 */
using UnityEngine;

public class Round3CompleteScripts : MonoBehaviour {

	public UILabel killslabel;
	public UILabel totalscorelabel;

	// Use this for initialization
	void Start () {
		int totalscore = PlayerPrefs.GetInt("totalscore");
		killslabel.text = GameScoreManager.round3score.ToString ();
		totalscore = GameScoreManager.round3score + totalscore;
		GameScoreManager.totalscore = totalscore;
		totalscorelabel.text = GameScoreManager.totalscore.ToString ();
		
		PlayerPrefs.SetInt ("totalscore",GameScoreManager.totalscore);

        if (NewAdmob.Admob.Interstitial.IsLoaded())
        {
        	NewAdmob.Admob.ShowInterstitial();
        }
		

	}
	

	void Update () {
	
	}
}
