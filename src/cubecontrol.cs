/*
 * Moves target each frame by the joystick values jostikX and jostikY times playerSpeed and frame
 * time, adding each step to x and y; keyboard axes are stored in clavX and clavY.
 */
using UnityEngine;

public class cubecontrol : MonoBehaviour {

	public float playerSpeed = 5;

	public float x, y, clavX, clavY;
	private Animator anim;
	
	public bool isMove;
	public float jostikY, jostikX,transV, transH;
	public Transform target, diftarget;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetMouseButton (0)) {
			
			
			
		}
		clavX = Input.GetAxis ("Vertical");
		clavY = Input.GetAxis ("Horizontal");
		// With jostikY 1, speed 5 and a 0.02 s frame, the step is 0.1 units.
		transV = jostikY * playerSpeed * Time.deltaTime;
		transH = jostikX * playerSpeed * Time.deltaTime;
		x += transH;
		y += transV;
		target.transform.Translate (new Vector3 (transH, transV, 0));
		
	}
}
