using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Path follower of a unit not under control: every updateRate seconds it asks AstarPath for a
/// path from its position to target and walks the waypoints, taking the next one once within
/// nextWaypointDistance. It asks PlayerControl for each step (walkX, walkY: the joystick's scale,
/// kept apart from the joystick's own values), so STOP, napr and the AIs' attacks work as for a
/// unit under control.
/// </summary>
public class EnemyAI : MonoBehaviour {

	public Transform target;
	public Transform nothing; //no target: what the AIs fall back to
	public Transform flag; //the castle flag, enemies head for it past the wall
	public float updateRate = 1.5f; //seconds between path requests
	public float nextWaypointDistance = 0.2f;
	public float reach = 0.25f; //how far off a unit the AI strikes, lined up with it on one axis
	public float walkX, walkY; //the step asked of PlayerControl this frame

	private List<Vector3> path;
	private int currentWaypoint;
	private float pathTimer;
	private Transform pathTarget;
	private Vector3 side;
	private bool reached;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		PlayerControl pc = GetComponent<PlayerControl>();
		walkX = 0;
		walkY = 0;
		// A unit under control walks by the joystick.
		if (pc.incontrol) {
			return;
		}
		// Sent to its flag in control mode, the unit walks there.
		if (pc.GOtoTAR && pc.personalTAR != null) {
			target = pc.personalTAR;
		}
		// A target that is gone falls back to nothing. So does a dead unit of the other side, but an enemy
		// past the wall goes on for the flag, where the exit zone sent it. A dead friend (the medic's) is
		// left to the unit's AI.
		if (target == null) {
			target = nothing;
		}
		PlayerControl unit = target.GetComponent<PlayerControl>();
		if (unit != null && unit.dead && unit.tag != tag) {
			target = pc.behaynd_wall && flag != null ? flag : nothing;
		}

		// The walk is on the plane: depth is left out.
		Vector3 pos = new Vector3(transform.position.x, transform.position.y, 0);

		// A new path every updateRate seconds, and at once for a new target. A unit (a hero, an
		// enemy, the flag, a gate) is struck from reach away, lined up with it on the axis the
		// walker comes from (the AIs' strike bands): that spot is the goal.
		pathTimer -= Time.deltaTime;
		if (pathTimer <= 0 || target != pathTarget) {
			Vector3 d = pos - new Vector3(target.position.x, target.position.y, 0);
			side = Vector3.zero;
			if (target.GetComponent<PlayerControl>() != null) {
				if (Mathf.Abs(d.x) > Mathf.Abs(d.y)) {
					side = new Vector3(d.x > 0 ? reach : -reach, 0, 0);
				} else {
					side = new Vector3(0, d.y > 0 ? reach : -reach, 0);
				}
			}
			path = AstarPath.active.GetPath(pos, Goal());
			reached = path[path.Count - 1] == Goal();
			currentWaypoint = 0;
			pathTarget = target;
			pathTimer = updateRate;
		}
		// The goal, when the path reaches it, follows the target as it moves.
		if (reached) {
			path[path.Count - 1] = Goal();
		}

		// Waypoints within nextWaypointDistance are passed; the goal is walked onto. After it (or
		// while staystop holds it) the unit stands.
		while (currentWaypoint < path.Count - 1 && Vector3.Distance(pos, path[currentWaypoint]) < nextWaypointDistance) {
			currentWaypoint++;
		}
		Vector3 to = path[currentWaypoint] - pos;
		if (pc.staystop || to.magnitude < 0.001f) {
			return;
		}
		// A full step towards the waypoint (PlayerControl walks it at playerSpeed), shortened to land
		// on the goal.
		float step = (pc.playerSpeed + pc.walkspeed) * Time.deltaTime;
		Vector3 dir = to.normalized;
		if (currentWaypoint == path.Count - 1 && to.magnitude < step) {
			dir = to / step;
		}
		walkX = dir.x;
		walkY = dir.y;
	}

	Vector3 Goal () {
		return new Vector3(target.position.x, target.position.y, 0) + side;
	}
}
