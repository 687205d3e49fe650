using UnityEngine;
using PathologicalGames;

/// <summary>
/// Reports a kill to "Game Managers" once, when the bot's health reaches zero.
/// </summary>
public class NewDeerScript : MonoBehaviour {
	AdvancedAiNpcPassive aiobject;
	bool isdead;
	// Use this for initialization
	void Start () {
		aiobject=gameObject.GetComponent<AdvancedAiNpcPassive>();
		isdead=false;
	}
	
	// Update is called once per frame
	void Update () {
		if(aiobject.generalParameters.botHealth<=0)
		{
			// isdead latches so the kill counts once, not on every frame while health stays at or
			// below zero.
			if(!isdead)
			{
				isdead=true;
				increasekill();
			}
		}
	}
	
	void increasekill()
	{
		GameObject.Find("Game Managers").SendMessage("increasekills",100);
	}
}
