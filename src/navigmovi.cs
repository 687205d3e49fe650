/*
 * Serializable movement and perception settings with defaults: acceleration, speeds, alert and
 * hearing distances, radii, a view sphere and a wandering idle interval.
 */
using UnityEngine;


[System.Serializable]
public class navigmovi {
		public float AiAcceleration = 8.0f;
		public float alertDistance = 12.0f;
		public float arrivalDistance = 1.0f;
		public float chasingSpeed = 5.0f;
		public float goIdleRadius = 20.0f;
		public float hearingDistance = 12.0f;
		public float jumpSpeed = 2.0f;
		public float lookAtSpeed = 6.0f;
		public float patrolSpeed = 2.5f;
		public float rotationSpeed = 120.0f;
		/// <summary>
		/// Default centre sits five units along z, paired with the five-unit radius below.
		/// </summary>
		public Vector3 viewSphereCenter = new Vector3(0, 0, 5);
		public float viewSphereRadius = 5.0f;
		public float wanderingIdleInterval = 2.0f;
		public float wanderingRadius = 10.0f;
	}
