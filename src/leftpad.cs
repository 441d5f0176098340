using UnityEngine;

public class leftpad : MonoBehaviour {

	public Transform target;

	public float x, y, nx, ny, transH,transV;
	private Animator anim;
	
	public bool isMove;
	public float playerSpeed = 5;


	// Update is called once per frame
	void Update () {
		// Speed is 5 while the button is held, so the target moves along nx, ny as long as it is
		// pressed.
		playerSpeed=0f;
		if (Input.GetMouseButton(0)) {
			playerSpeed=5f;
		}
		transV = ny * playerSpeed * Time.deltaTime;
		transH = nx * playerSpeed * Time.deltaTime;
		x += transH;
		y += transV;
		target.Translate (new Vector3 (transH, transV, 0));
	}
}
