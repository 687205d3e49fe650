/*
 * Runs round two's score and end: kill messages add points to kills and the shared round2score, a
 * once-per-second countdown ends the round at zero, and empty ammo or five shot presses end it two
 * seconds later. Ending removes every deer-tagged object, stops the launchers and fades to the
 * round-two results screen.
 */
using UnityEngine;
using System;
using PathologicalGames;

public class GameManagersroundtwo : MonoBehaviour {
	public GameObject killslabelobject;
	UILabel timelabel;
	UILabel killslabel;
	public int kills;
	public int time=99999;
	bool isgameover;
	bool isammonull;
	vp_FPPlayerEventHandler m_Player;
	int ammo;
	// Use this for initialization
	void Start () {
		GameScoreManager.round2score = 0;
		isammonull=false;
		Time.timeScale=1;//for time purpose
		killslabel=killslabelobject.GetComponent<UILabel>();
		isgameover=false;
		m_Player = GameObject.Find("AdvancedDemoPlayer").transform.GetComponent<vp_FPPlayerEventHandler>();
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void checkscene()
	{
		if(m_Player.CurrentWeaponAmmoCount.Get()<=0&&!isammonull)
		{
			// isammonull is shared with shootbuttondown, so whichever trips first schedules the
			// only delayed game over of the two.
			isammonull=true;
			Invoke("gameoverfunction",2);
		}
	}
	
	void startthetimer()
	{
		InvokeRepeating("decreasetime",0.5f,1.0f);
	}
	
	/// <summary>
	/// points is the score for one kill. Two deer at 100 each make 200.
	/// </summary>
	void increasekills(int points)
	{
		kills+=points;
		killslabel.text=kills+"";//for kill count
		GameScoreManager.round2score=kills;
	}

	void decreasetime()
	{
		time-=1;
		if(time<=0)
		{
			gameoverfunction();
			CancelInvoke("decreasetime");
		}
	}
	
	void gameoverfunction()
	{
		GameObject[] deersarray = GameObject.FindGameObjectsWithTag ("deer");
		foreach (GameObject deer in deersarray)
		{
			Destroy (deer);
		}
		isgameover=true;
		GameObject.Find("DeerLaunchers").SendMessage("stopdeerlaunch");
		SMGameEnvironment.Instance.SceneManager.TransitionPrefab = "Transitions/SMFadeTransition";
		SMGameEnvironment.Instance.SceneManager.LoadScreen("08_Round2CompleteScene");
	}
	void shootbuttondown(String buttonName)
	{
		ammo++;
		// Counts presses, not hits: the fifth call makes ammo 5 and ends the round two seconds
		// later.
		if(ammo>=5&&!isammonull)
		{
			isammonull=true;
			Invoke("gameoverfunction",2);
		}
	}

}
