/*
 * Shows round 2 kills and the running total: the total saved under "totalscore" after round 1 plus
 * the round 2 score, e.g. 350 + 200 = 550, is saved back, then a loaded interstitial shows.
 */
using UnityEngine;

public class Round2CompleteScripts : MonoBehaviour {

	public UILabel killslabel;
	public UILabel totalscorelabel;
	
	// Use this for initialization
	void Start () {
		
		int totalscore = PlayerPrefs.GetInt("totalscore");
		killslabel.text = GameScoreManager.round2score.ToString ();
		totalscore = GameScoreManager.round2score + totalscore;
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
