using UnityEngine;
using PathologicalGames;

public class removedeerscript : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name=="endoftheway")
		{
			// Returns the parent, the pooled deer root, to the "Objects" pool for reuse instead of
			// destroying it.
			PathologicalGames.PoolManager.Pools["Objects"].Despawn(gameObject.transform.parent.transform);
		}
	}
}
