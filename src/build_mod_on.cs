/*
 * On mouse press and while the button is held, casts a 3D physics ray from the main camera through
 * the cursor. It tests the hit for a Player tag or for a collider named cube, but neither match
 * changes any state.
 */
using UnityEngine;

public class build_mod_on : MonoBehaviour {

	public Transform target;
	public Transform chartarget;
	public Transform camtarget;
	public Transform joytarget;
	public float x;
	public float y;
	public float z;

	public int numgamechar = 1;
	public string class_name;

	void Update() {
		if (Input.GetMouseButtonDown (0)) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			
			if(Physics.Raycast (ray, out hit, Mathf.Infinity))
			{
				if (hit.transform.tag == "Player") {
				
				}
			}
		}

		if(Input.GetMouseButton(0)){
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

			if(Physics.Raycast (ray, out hit, Mathf.Infinity))
			{
				if(hit.collider.name == "cube") {

				}
			}
		}
	}
}
