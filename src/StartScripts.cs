using UnityEngine;

public class StartScripts : MonoBehaviour {

	int temp;
	public GameObject startsprite;
	public GameObject sprite1;
	public GameObject sprite2;
	public GameObject sprite3;
	// Use this for initialization
	void Start () {
		// temp is the countdown step. The first tick comes at 0.5 s, then one every second: start
		// sprite, sprite3, sprite2, sprite1, then cleared at 4.5 s.
		temp=0;
		InvokeRepeating("tempfunction",0.5f,1.0f);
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
	/// temp never passes 5, because step 4 cancels the repeating call.
	/// </summary>
	void tempfunction()
	{
		if(temp==0)
		{
			NGUITools.SetActive(startsprite,true);
			NGUITools.SetActive(sprite1,false);
			NGUITools.SetActive(sprite2,false);
			NGUITools.SetActive(sprite3,false);
			temp+=1;
		}
		else if(temp==1)
		{
			NGUITools.SetActive(startsprite,false);
			NGUITools.SetActive(sprite1,false);
			NGUITools.SetActive(sprite2,false);
			NGUITools.SetActive(sprite3,true);
			temp+=1;
		}
		else if(temp==2)
		{
			NGUITools.SetActive(startsprite,false);
			NGUITools.SetActive(sprite1,false);
			NGUITools.SetActive(sprite2,true);
			NGUITools.SetActive(sprite3,false);
			temp+=1;
		}
		else if(temp==3)
		{
			NGUITools.SetActive(startsprite,false);
			NGUITools.SetActive(sprite1,true);
			NGUITools.SetActive(sprite2,false);
			NGUITools.SetActive(sprite3,false);
			temp+=1;
		}
		else if(temp==4)
		{
			NGUITools.SetActive(startsprite,false);
			NGUITools.SetActive(sprite1,false);
			NGUITools.SetActive(sprite2,false);
			NGUITools.SetActive(sprite3,false);
			temp+=1;
			CancelInvoke("tempfunction");
			// Sent to this GameObject, so the component with startthetimer must sit on the same
			// object.
			SendMessage("startthetimer");
			EasyTouch.SetEnabled(true);
		}
	}
}
