using UnityEngine;

public class StartScripts : MonoBehaviour {

	int step;
	public GameObject startsprite;
	public GameObject sprite1;
	public GameObject sprite2;
	public GameObject sprite3;
	// Use this for initialization
	void Start () {
		// The countdown begins at step 0. The first tick comes at 0.5 s, then one every second: start
		// sprite, sprite3, sprite2, sprite1, then cleared at 4.5 s.
		step=0;
		InvokeRepeating("countdown",0.5f,1.0f);
		// Touch stays off during the countdown so the player cannot act before the round begins.
		EasyTouch.SetEnabled(false);
		NGUITools.SetActive(startsprite,false);
		NGUITools.SetActive(sprite1,false);
		NGUITools.SetActive(sprite2,false);
		NGUITools.SetActive(sprite3,false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// step never passes 5, because step 4 cancels the repeating call.
	/// </summary>
	void countdown()
	{
		if(step==0)
		{
			NGUITools.SetActive(startsprite,true);
			NGUITools.SetActive(sprite1,false);
			NGUITools.SetActive(sprite2,false);
			NGUITools.SetActive(sprite3,false);
			step+=1;
		}
		else if(step==1)
		{
			NGUITools.SetActive(startsprite,false);
			NGUITools.SetActive(sprite1,false);
			NGUITools.SetActive(sprite2,false);
			NGUITools.SetActive(sprite3,true);
			step+=1;
		}
		else if(step==2)
		{
			NGUITools.SetActive(startsprite,false);
			NGUITools.SetActive(sprite1,false);
			NGUITools.SetActive(sprite2,true);
			NGUITools.SetActive(sprite3,false);
			step+=1;
		}
		else if(step==3)
		{
			NGUITools.SetActive(startsprite,false);
			NGUITools.SetActive(sprite1,true);
			NGUITools.SetActive(sprite2,false);
			NGUITools.SetActive(sprite3,false);
			step+=1;
		}
		else if(step==4)
		{
			NGUITools.SetActive(startsprite,false);
			NGUITools.SetActive(sprite1,false);
			NGUITools.SetActive(sprite2,false);
			NGUITools.SetActive(sprite3,false);
			step+=1;
			CancelInvoke("countdown");
			// Sent to this GameObject, so the component with startthetimer must sit on the same
			// object.
			SendMessage("startthetimer");
			EasyTouch.SetEnabled(true);
		}
	}
}
