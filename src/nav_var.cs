/*
 * Declares two serializable settings groups: layer masks for companions, targets and view
 * obstruction, and movement, sensing and wandering values with defaults.
 */
using UnityEngine;


//The layer mask class
[System.Serializable]
public class layergroup {
	public LayerMask CompanionUniqueLayer;
	public LayerMask targetUniqueLayer;
	public LayerMask viewObstructionLayer;
}

//Variables for the movement
[System.Serializable]
public class navmov {
	public float AiAcceleration=8.0f;
	public float alertDistance=12f;
	public float arrivalDistance= 1.5f;
	public float chasingSpeed=5.0f;
	public float goIdleRadius=20f;
	public float hearingDistance=12f;
	public float jumpSpeed=2;
	public float lookAtSpeed=6f;
	public float patrolSpeed=2.5f;
	public float rotationSpeed=120.0f;
	/// <summary>
	/// By default the sphere centre sits 5 along z, the same as the default view radius of 5.
	/// </summary>
	public Vector3 viewSphereCenter= new Vector3(0,0,5);
	public float viewSphereRadius=5f;
	public float wanderingIdleInterval =2f;
	public float wanderingRadius=10f;
}
