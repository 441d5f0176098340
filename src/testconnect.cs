/*
 * Raycasts from the mouse each frame and, while the left button is held and something is hit,
 * copies the hit x and y into the readtar on cutarget. When that readtar has hide set, 999 is
 * written to both instead.
 */
using UnityEngine;

public class testconnect : MonoBehaviour {

	public Transform target;
	public Transform cutarget;
	public Transform zetarget;
	void Start () {
	}
	private float x;
	private float y;
	public bool hidezone;
	void Update () {
		

		RaycastHit hit = new RaycastHit ();
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		if (Physics.Raycast (ray, out hit, float.PositiveInfinity)&&Input.GetKey(KeyCode.Mouse0)) {
			readtar myscript = cutarget.GetComponent<readtar>();
			x = hit.point.x;
			y = hit.point.y;
			// A hidden readtar gets 999 for both coordinates, whichever way hidezone is set.
			if(myscript.hide==false){
			myscript.xor = x;
			myscript.yor = y;
			}else{
				x=999;
				if(hidezone==false){
					myscript.xor= x;
				}else{
					myscript.xor = 999;
				}
				y=999;
				if(hidezone==false){
					myscript.yor = y;
				}else{
					myscript.yor = 999;
				}

			}


		}
	}
	void OnTriggerStay2D (Collider2D other){
	}
}
