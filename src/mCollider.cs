/*
 * Adds a MeshCollider at start and uses the assigned terrain1 mesh as its collision shape.
 */
using UnityEngine;

public class mCollider : MonoBehaviour {

	// Use this for initialization
	public Mesh terrain1;

	void Start () {
		MeshCollider ColliderB = gameObject.AddComponent(typeof(MeshCollider)) as MeshCollider;
		ColliderB.sharedMesh = terrain1;
	}

	
}
