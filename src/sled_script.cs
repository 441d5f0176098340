/*
 * While the sled's own PlayerControl is in control, each frame copies jostikX and jostikY from
 * whatever object the CameraControl on camtar targets.
 */
using UnityEngine;

public class sled_script : MonoBehaviour {

	
	public Transform target;
	public Transform MEtarget;
	public Transform camtar;

	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		PlayerControl sledcon = MEtarget.GetComponent<PlayerControl>();
		// The camera target must carry a PlayerControl.
		if(sledcon.incontrol==true){

			CameraControl cam = camtar.GetComponent<CameraControl> ();
			target = cam.target;

			PlayerControl camplcon = target.GetComponent<PlayerControl>();
			sledcon.jostikX=camplcon.jostikX;
			sledcon.jostikY = camplcon.jostikY;
		}
	}


}
