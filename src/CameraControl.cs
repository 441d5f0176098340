using UnityEngine;

/// <summary>
/// Camera over (cx, cy) at z distance. cx, cy are the point it looks at: it is carried along with
/// target, and changbutscript pans them between target and inviztarget while it zooms. In the
/// zoomed-out build view (dlanomod 1) it stands over inviztarget, which the joystick moves, and the
/// hero it followed goes back to its AI (not the second player's). A target that is gone falls
/// back to inviztarget.
/// </summary>
public class CameraControl : MonoBehaviour {

	public Transform target;
	public Transform inviztarget;
	public float cx, cy;
	public float distance = -3.2f;
	public int dlanomod; //1: build view
	public bool somevniz; //unit on a big tower: look further down

	private Transform sled;
	private float sledx, sledy;
	private int sledmod;

	void Start () {

	}

	// Update is called once per frame
	void Update () {
		if (target == null) {
			target = inviztarget;
		}
		if (dlanomod == 1) {
			cx = inviztarget.position.x;
			cy = inviztarget.position.y;
			PlayerControl left = target.GetComponent<PlayerControl>();
			if (target.tag == "Player" && !left.second_player) {
				left.incontrol = false;
			}
		} else {
			// Just out of the build view, changbutscript pans from here onto the target; otherwise
			// a new target is jumped onto, and the same one is followed by its movement.
			if (sledmod == 0) {
				if (target == sled) {
					cx = cx + target.position.x - sledx;
					cy = cy + target.position.y - sledy;
				} else {
					cx = target.position.x;
					cy = target.position.y;
				}
			}
			sled = target;
			sledx = target.position.x;
			sledy = target.position.y;
		}
		sledmod = dlanomod;

		// On a big tower the view drops by a quarter of the distance, toward the field below.
		float vniz = 0;
		if (somevniz) {
			vniz = distance / 4;
		}
		transform.position = new Vector3 (cx, cy + vniz, distance);
	}
}
