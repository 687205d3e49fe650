using UnityEngine;

/// <summary>
/// Scores are static so they outlive scene loads. No instance state holds them.
/// </summary>
public class GameScoreManager : MonoBehaviour {
	
	public static int round1score;//score for each game independently
	public static int totalscore;//total score for the entire game
	public static int round2score;
	public static int round3score;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
