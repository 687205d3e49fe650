/*
 * Draws a full-screen background with one invisible full-screen button, starts ads on the first
 * launch, and on a tap opens the tutorial or round one by a stored launch count.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
	public Texture2D bg;//bg
	public int temp;
	// Use this for initialization
	void Start(){
		// Under 10 s since app start means the first entry; later returns show the interstitial
		// instead.
		if(Time.realtimeSinceStartup<10){
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
			
			NewAdmob.Admob.BannerStart("YOUR_ADMOB_BANNER_UNIT_ID");
			
			NewAdmob.Admob.InterstitialStart ("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
		}
		else{
			NewAdmob.Admob.ShowInterstitial();
		}
	}
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape)){
			if(NewAdmob.Admob.Interstitial.IsLoaded()){
				NewAdmob.Admob.ShowExitInterstitial();
			}
			else{
				Application.Quit();
			}
		}
	}
	
	void OnGUI () {
		GUI.DrawTexture (new Rect(0,0,Screen.width,Screen.height),bg);
		if (GUI.Button (new Rect (0,0,Screen.width,Screen.height), string.Empty, GUIStyle.none))
		{
			print ("Pressed");
			temp=PlayerPrefs.GetInt("launchcount");
			// A missing key reads 0, so the first two taps ever open the tutorial while the count
			// goes to 2; afterwards the tap opens round one.
			if(temp==0)
			{
				temp++;
				PlayerPrefs.SetInt("launchcount",temp);
				SMGameEnvironment.Instance.SceneManager.LoadScreen("022_TutorialScene");
			}
			else if(temp==1)
			{
				temp++;
				PlayerPrefs.SetInt("launchcount",temp);
				SMGameEnvironment.Instance.SceneManager.LoadScreen("022_TutorialScene");
			}
			else
			{
				SMGameEnvironment.Instance.SceneManager.LoadScreen("021_BeforeRound1Scene");
			}
		}
	}
	
}
