/*
 * Spawns a deer at one of three randomly chosen points every 5 seconds, starting after a 2 second
 * delay, until GameManagers sends stopdeerlaunch at game over.
 */
using UnityEngine;

public class DeerLaunchers : MonoBehaviour {
	public Transform deer;
	public Transform position1;
	public Transform position2;
	public Transform position3;
	
	// Use this for initialization
	void Start () {
		InvokeRepeating ("Launchdeer",2f,5f);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void Launchdeer()
	{
		// Range excludes its upper bound, so chance is 0, 1 or 2; in 10_Round3Scene each pick also
		// spawns at the next point, e.g. 2 gives points 3 and 1.
		int chance = Random.Range (0,3);
		if(chance == 0){
			Instantiate(deer,position1.position,Quaternion.identity);
			if(Application.loadedLevelName == "10_Round3Scene"){
				Instantiate (deer,position2.position,Quaternion.identity);
			}
		}
		if(chance == 1){
			Instantiate(deer,position2.position,Quaternion.identity);
			if(Application.loadedLevelName == "10_Round3Scene"){
				Instantiate(deer,position3.position,Quaternion.identity);
			}
		}
		if(chance== 2){
			Instantiate(deer,position3.position,Quaternion.identity);
			if(Application.loadedLevelName == "10_Round3Scene"){
				Instantiate(deer,position1.position,Quaternion.identity);
			}
		}
	}
	void stopdeerlaunch(){
		
		CancelInvoke ("Launchdeer");
		
	}
}
