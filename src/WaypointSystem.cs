using UnityEngine;

/// <summary>
/// The waypoint view; it holds the camera that tesits1 hands it.
/// </summary>
public class WaypointSystem : MonoBehaviour {

	public Camera Camera;
}
