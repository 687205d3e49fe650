/*
 * Serializable pair of layer masks, for target and view-obstruction layers.
 */
using UnityEngine;

[System.Serializable]
public class laye {
		public LayerMask targetUniqueLayer;
		public LayerMask viewObstructionLayer;
}
