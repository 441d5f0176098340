using UnityEngine;

/// <summary>
/// The archer's aiming joystick. The archer buttons switch it on and off through joyen; UPD is 1
/// while it is being dragged and 0 otherwise. It sits at its own position on the screen (pixels).
/// </summary>
public class archjoy : MonoBehaviour {

	public int joyen; //1: enabled
	public int UPD; //1: being dragged

	private bool drag;

	void Start () {

	}

	// Update is called once per frame
	void Update () {
		// Same reach as the movement stick: a sixth of the screen height.
		float rad = Screen.height / 6f;
		float dx = Input.mousePosition.x - transform.position.x;
		float dy = Input.mousePosition.y - transform.position.y;

		// A touch that goes down on the enabled stick drags it until the finger is lifted.
		if (joyen == 1 && Input.GetMouseButtonDown (0) && dx * dx + dy * dy < rad * rad) {
			drag = true;
		}
		if (joyen == 0 || !Input.GetMouseButton (0)) {
			drag = false;
		}

		if (drag) {
			UPD = 1;
		} else {
			UPD = 0;
		}
	}
}
