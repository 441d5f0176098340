using UnityEngine;

/// <summary>
/// On-screen joystick. target is the selected unit that the skill buttons, HUD and stats read; the
/// drag goes into its PlayerControl.jostikX (right +) and jostikY (up +) while it is under control.
/// The stick sits at its own position on the screen (a UI object, so in pixels).
/// </summary>
public class Joy : MonoBehaviour {

	public Transform target;
	public int joyban; //1: archer skill or low mana holds the stick back
	public bool four_ban; //medic carrying a body holds the stick back

	private bool drag;

	void Start () {

	}

	// Update is called once per frame
	void Update () {
		// The stick's reach: a sixth of the screen height, in pixels.
		float rad = Screen.height / 6f;
		float dx = Input.mousePosition.x - transform.position.x;
		float dy = Input.mousePosition.y - transform.position.y;

		// A touch that goes down on the stick drags it until the finger is lifted.
		if (Input.GetMouseButtonDown (0) && dx * dx + dy * dy < rad * rad) {
			drag = true;
		}
		if (!Input.GetMouseButton (0)) {
			drag = false;
		}

		// A full push gives 3, as GUI_Joistick's arrows do; at rest or held back, 0.
		float jx = 0;
		float jy = 0;
		if (drag && joyban == 0 && !four_ban) {
			jx = dx / rad * 3;
			jy = dy / rad * 3;
			if (jx > 3) jx = 3;
			if (jx < -3) jx = -3;
			if (jy > 3) jy = 3;
			if (jy < -3) jy = -3;
		}

		// Build marks and mini-games can be the target too; only a unit under control is driven.
		if (target.tag == "Player") {
			PlayerControl player = target.GetComponent<PlayerControl>();
			if (player.incontrol) {
				player.jostikX = jx;
				player.jostikY = jy;
			}
		}
	}
}
