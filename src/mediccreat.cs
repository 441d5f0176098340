/*
 * Creates a medic pair at the point where a left-click ray from the main camera hits the object
 * named "creamedic": prefabcube becomes the front object and prefab the linked copy, both placed
 * at z 0. Start reads the class name once from the assigned PlayerControl.
 */
using UnityEngine;

public class mediccreat : MonoBehaviour {
	private Ray ray;
	private RaycastHit hit;
	public GameObject prefab;
	public GameObject prefabcube;
	public Transform target;
	public Transform zetarget;
	public string class_name;
	public PlayerControl PlayerControl;
	int n = 0;
	int b = 0;
	public RuntimeAnimatorController anim;
	// Use this for initialization
	void Start () {
		class_name = PlayerControl.class_name;
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetMouseButtonDown (0)) {

			RaycastHit hit;  
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit,Mathf.Infinity) &&hit.transform.name == "creamedic") {
				GameObject front = Instantiate (prefabcube, new Vector3 (hit.point.x, hit.point.y, 0), Quaternion.identity) as GameObject;
				GameObject copied = Instantiate (prefab, new Vector3 (hit.point.x, hit.point.y, 0), Quaternion.identity) as GameObject;
				zetarget = copied.transform;
				target = front.transform;
				// Each spawn numbers both names from its own counters, e.g. medik0 with medikCUB0,
				// then medik1 with medikCUB1.
				zetarget.transform.name = "medikCUB" +b;
				b++;
				target.transform.name = "medik" + n;
				n ++;
				PlayerControl frontControl = target.GetComponent<PlayerControl> ();
				build_mod_on copiedBuildMod = zetarget.GetComponent<build_mod_on> ();
				frontControl.CONC = zetarget;
				frontControl.class_name = class_name;
				
				copiedBuildMod.class_name = class_name;

			}
		}
	}

}
