using UnityEngine;

/// <summary>
/// On-screen joystick. target is the selected unit that the skill buttons, HUD and stats read; the
/// drag goes into its PlayerControl.jostikX (right +) and jostikY (up +), which walk it while it
/// is under control (and which sled_script copies into the view marker in the build view). A new
/// target, a unit, is taken under control, and the unit picked before goes back to its AI (not the
/// second player's). A target that is gone falls back to the view marker, inviztarget.
/// The stick sits at its own position on the screen (a UI object, so in pixels).
/// </summary>
public class Joy : MonoBehaviour {

	public Transform target;
	public Transform inviztarget;
	public Transform CONC;
	public int joyban; //1: archer skill or low mana holds the stick back
	public bool four_ban; //medic carrying a body: the stick moves along one axis only

	private bool drag;
	private Transform picked;

	void Start () {

	}

	// Update is called once per frame
	void Update () {
		if (target == null) {
			target = inviztarget;
		}
		if (target != picked) {
			if (picked != null && picked.tag == "Player") {
				PlayerControl left = picked.GetComponent<PlayerControl>();
				if (!left.second_player) {
					left.incontrol = false;
				}
			}
			if (target.tag == "Player") {
				target.GetComponent<PlayerControl>().incontrol = true;
			}
			picked = target;
		}

		// The stick's reach: a sixth of the screen height, in pixels.
		float rad = Screen.height / 6f;
		float dx = Input.mousePosition.x - transform.position.x;
		float dy = Input.mousePosition.y - transform.position.y;

		// A touch that goes down on the stick drags it until the finger is lifted; one that goes
		// down elsewhere does not.
		bool was = drag;
		if (Input.GetMouseButtonDown (0)) {
			drag = dx * dx + dy * dy < rad * rad;
		}
		if (!Input.GetMouseButton (0)) {
			drag = false;
		}
		// While dragged, the view button is locked.
		if (drag != was) {
			CONC.GetComponent<charflood>().joyactive = drag;
		}

		// A full push gives 3, as GUI_Joistick's arrows do; at rest or held back, 0.
		float jx = 0;
		float jy = 0;
		if (drag && joyban == 0) {
			jx = dx / rad * 3;
			jy = dy / rad * 3;
			if (jx > 3) jx = 3;
			if (jx < -3) jx = -3;
			if (jy > 3) jy = 3;
			if (jy < -3) jy = -3;
			if (four_ban) {
				if (Mathf.Abs (jx) > Mathf.Abs (jy)) jy = 0; else jx = 0;
			}
		}

		// Build marks and game buttons carry a PlayerControl too; only a unit under control walks.
		PlayerControl player = target.GetComponent<PlayerControl>();
		player.jostikX = jx;
		player.jostikY = jy;
	}
}
