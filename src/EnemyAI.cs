using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Path follower of a unit not under control: every updateRate seconds it asks AstarPath for a
/// path from its position to target and walks the waypoints, taking the next one once within
/// nextWaypointDistance. It walks through the unit's PlayerControl joystick, so STOP, napr and
/// the AIs' attacks work as for a unit under control.
/// </summary>
public class EnemyAI : MonoBehaviour {

	public Transform target;
	public Transform nothing; //no target: what the AIs fall back to
	public Transform flag; //the castle flag, enemies head for it past the wall
	public float updateRate = 1.5f; //seconds between path requests
	public float nextWaypointDistance = 0.2f;

	private List<Vector3> path;
	private int currentWaypoint;
	private float pathTimer;
	private Transform pathTarget;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		PlayerControl pc = GetComponent<PlayerControl>();
		// A unit under control walks by the joystick.
		if (pc.incontrol) {
			return;
		}
		// Sent to its flag in control mode, the unit walks there.
		if (pc.GOtoTAR && pc.personalTAR != null) {
			target = pc.personalTAR;
		}
		// A target that is gone falls back to nothing.
		if (target == null) {
			target = nothing;
		}

		// The walk is on the plane: depth is left out.
		Vector3 pos = new Vector3(transform.position.x, transform.position.y, 0);

		// A new path every updateRate seconds, and at once for a new target.
		pathTimer -= Time.deltaTime;
		if (pathTimer <= 0 || target != pathTarget) {
			path = AstarPath.active.GetPath(pos, new Vector3(target.position.x, target.position.y, 0));
			currentWaypoint = 0;
			pathTarget = target;
			pathTimer = updateRate;
		}

		// Waypoints within nextWaypointDistance are passed; after the last one (or while staystop
		// holds it) the unit stands.
		while (currentWaypoint < path.Count && Vector3.Distance(pos, path[currentWaypoint]) < nextWaypointDistance) {
			currentWaypoint++;
		}
		if (currentWaypoint >= path.Count || pc.staystop) {
			pc.jostikX = 0;
			pc.jostikY = 0;
			return;
		}
		// A full step towards the waypoint: PlayerControl walks it at playerSpeed.
		Vector3 dir = (path[currentWaypoint] - pos).normalized;
		pc.jostikX = dir.x;
		pc.jostikY = dir.y;
	}
}
