/*
 * Moves a projectile along its local x axis by a fixed step each frame until a frame count is
 * reached, then ends it. Start freezes the Animator and moves the projectile and both linked
 * objects to layer 20 when the linked script's user targets layer 20. While flying, Update turns
 * angle into direction codes on the linked objects; enemys picks which script type is read.
 */
using UnityEngine;

public class arrowFLY : MonoBehaviour {
	
	public float fly;
	public float speed_fly;

	public float dalnostpolyota;
	public Transform perarr;
	public Transform attarr;
	public bool enemys;
	public GameObject perarrG;
	public GameObject attarrG;
	public GameObject iam;
	public float angle;
	public bool animend;
	public bool animending;
	public bool real = true;
	
	
	// Use this for initialization
	void Start () {
	
		Animator anir = GetComponent<Animator> ();
		// The animation stays frozen during flight and only resumes in the animend branch of the
		// end phase.
		anir.speed = 0;
		if (enemys) {
			melescriptE meles = attarr.GetComponent<melescriptE> ();
			gameobjscript gameobjE = (meles.user.GetComponent<gameobjscript> ());
			if (gameobjE.target.layer == 20) {
				iam.layer = 20;
				attarrG.layer = 20;
				perarrG.layer = 20;
			}
		} else {
			melescriptP q = attarr.GetComponent<melescriptP> ();
			gameobjscript gameobjP = (q.user.GetComponent<gameobjscript> ());
			if (gameobjP.target.layer == 20) {
				iam.layer = 20;
				attarrG.layer = 20;
				perarrG.layer = 20;
			}
		}

	}
	
	// Update is called once per frame
	void Update () {

		// Once attarrG is gone, this pushes fly past the range so the end branch runs this same
		// frame.
		if (attarrG == null) {
			fly=dalnostpolyota+1;
		}
		// A range of zero disables all movement and cleanup.
		if (dalnostpolyota != 0) {
			if (fly < dalnostpolyota) {


				prearsc prers = perarr.GetComponent<prearsc>();
				// For example, angle -30 gives 1 here and 4 on the linked script below.
				if ((angle >= -45 ) && (angle < 45 )) {
					prers.anapr = 1;
				} else if ((angle >= 45) ||(angle < -225)) {
					prers.anapr = 4;
				} else if ((angle >= -225) && (angle < -135)) {
					prers.anapr = 1;
				} else if ((angle >= -135) && (angle < -45)) {
					prers.anapr = 4;
				}

				if (real) {
					if (enemys) {
						melescriptE meles = attarr.GetComponent<melescriptE> ();
						if ((angle >= -45 ) && (angle < 45 )) {
							meles.anapr = 4;
						} else if ((angle >= 45) ||(angle < -225)) {
							meles.anapr = 3;
						} else if ((angle >= -225) && (angle < -135)) {
							meles.anapr = 2;
						} else if ((angle >= -135) && (angle < -45)) {
							meles.anapr = 1;
						}
					} else {
						melescriptP q = attarr.GetComponent<melescriptP> ();
						if ((angle >= -45 ) && (angle < 45 )) {
							q.anapr = 4;
						} else if ((angle >= 45) ||(angle < -225)) {
							q.anapr = 3;
						} else if ((angle >= -225) && (angle < -135)) {
							q.anapr = 2;
						} else if ((angle >= -135) && (angle < -45)) {
							q.anapr = 1;
						}
					}
				}
				// The step is not scaled by frame time, so total distance is speed_fly times
				// dalnostpolyota frames.
				transform.Translate (new Vector3 (speed_fly, 0, 0));
				fly++;	
			} else {
				// With animend set, the animation plays while drifting at a fifth of the speed,
				// and iam is removed only once animending becomes true.
				if (animend) {
					Animator anir = GetComponent<Animator> ();
					anir.speed = 1;
					transform.Translate (new Vector3 (speed_fly/5, 0, 0));

					if (animending) {
						Destroy(iam);
					}
				} else {
					Destroy(iam);
				}

				
				Destroy(attarrG);
				Destroy(perarrG);
			}
		}
	}
}
