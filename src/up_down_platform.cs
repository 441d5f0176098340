/*
 * Moves units between two layers when they enter this 2D trigger. It flips the unit's target
 * object between layers A and B, unless up_and_down is set. It then writes the matching
 * layers.layUP height: 100 for layer 11, 200 for layer 12, 0 for layer 13. A Player entering on
 * layer A toggles its tower or wall state, applying or removing a range and speed_fly bonus.
 * Update handles descents: while down is set, it waits for layers.animwont, then steps layUP one
 * level down and releases the unit.
 */
using UnityEngine;

public class up_down_platform : MonoBehaviour {

	public Transform starget;
	public GameObject onzoneGAMER;
	/// <summary>
	/// The two layer numbers the unit's target object is swapped between.
	/// </summary>
	public int A;
	public int B;

	public bool up_and_down;

	public bool stairtype;
	public float Y1;
	public float Y2;

	public Transform camtar;
	public bool centralstair;
	/// <summary>
	/// Frames counted since starget was stored; at 30 the unit is released even without animwont.
	/// </summary>
	public int restarget;
	public bool down;

	void Start () {
	
	}

	void OnTriggerEnter2D (Collider2D other){
		if (other.tag == "Player" || other.tag == "Enemy") {
			// starget is stored for any Player or Enemy, and Update uses it when down is set.
			starget = other.transform;
			gameobjscript objscript = starget.GetComponent<gameobjscript> ();
			layers sloj = starget.GetComponent<layers> ();
			onzoneGAMER = objscript.target;
			// The test reads the layer before the A/B swap below, so only a Player entering from
			// layer A gets the climb handling.
			if (other.tag == "Player" && onzoneGAMER.layer == A) {
				if (stairtype == true) {
					PlayerControl pl = starget.GetComponent<PlayerControl> ();
					if (pl.stairanim == false && centralstair==false) {
						if (pl.onTower == false) {
							// A Y2 of 0 means no vertical snap.
							if (Y2 != 0) {
								starget.transform.position = new Vector3 (starget.transform.position.x, Y2, 0);
							}
							Animator standim = objscript.GetComponent<Animator> ();
							standim.SetBool ("stair", true);
							standim.SetBool ("Down", false);
							standim.SetBool ("Up", false);
							standim.SetBool ("Left", false);
							standim.SetBool ("Right", false);
							pl.STOP = 1;
							pl.SKAZHI_SPIDU_STOP = 1;
							pl.onTower = true;


							// Entry and exit use matched amounts, so a repeated entry cancels the
							// bonus: rangper 100 becomes 120 then 100 again, or 140 then 100 when
							// camtar is set.
							if (camtar == null) {
								pl.rangper = pl.rangper + 20;
								pl.speed_fly = pl.speed_fly + 0.02f;
							} else {
								pl.rangper = pl.rangper + 40;
								CameraControl cc = camtar.GetComponent<CameraControl> ();
								cc.somevniz = true;
								pl.speed_fly = pl.speed_fly + 0.06f;
								pl.onBigTower = true;
							}
						} else {
							// Already on the tower, so this entry is the way down and the bonus is
							// removed.
							Animator standim2 = objscript.GetComponent<Animator> ();
							standim2.SetBool ("stairdown", true);

							if (camtar == null) {
								pl.rangper = pl.rangper - 20;
								pl.speed_fly = pl.speed_fly - 0.02f;
							} else {
								pl.rangper = pl.rangper - 40;
								CameraControl cc = camtar.GetComponent<CameraControl> ();
								cc.somevniz = false;
								pl.speed_fly = pl.speed_fly - 0.06f;
								pl.onBigTower = false;
							}

							standim2.SetBool ("Down", false);
							standim2.SetBool ("Up", false);
							standim2.SetBool ("Left", false);
							standim2.SetBool ("Right", false);
							pl.STOP = 1;
							pl.SKAZHI_SPIDU_STOP = 1;
							pl.onTower = false;
						}
					}
					// Central stairs track onWall instead of onTower and skip the stairanim check.
					if (centralstair == true) {
						if (pl.onWall == false) {
							if (Y2 != 0) {
								starget.transform.position = new Vector3 (starget.transform.position.x, Y2, 0);
							}
							Animator standim = objscript.GetComponent<Animator> ();
							standim.SetBool ("stair", true);
							standim.SetBool ("Down", false);
							standim.SetBool ("Up", false);
							standim.SetBool ("Left", false);
							standim.SetBool ("Right", false);
							pl.STOP = 1;
							pl.SKAZHI_SPIDU_STOP = 1;
							pl.onWall = true;
							if (camtar == null) {
								pl.rangper = pl.rangper + 20;
								pl.speed_fly = pl.speed_fly + 0.02f;
							} else {
								pl.rangper = pl.rangper + 40;
								CameraControl cc = camtar.GetComponent<CameraControl> ();
								cc.somevniz = true;
								pl.speed_fly = pl.speed_fly + 0.06f;
								pl.onBigTower = true;
							}
						} else {
							Animator standim2 = objscript.GetComponent<Animator> ();
							standim2.SetBool ("stairdown", true);

							if (camtar == null) {
								pl.rangper = pl.rangper - 20;
								pl.speed_fly = pl.speed_fly - 0.02f;
							} else {
								pl.rangper = pl.rangper - 40;
								CameraControl cc = camtar.GetComponent<CameraControl> ();
								cc.somevniz = false;
								pl.speed_fly = pl.speed_fly - 0.06f;
								pl.onBigTower = false;
							}

							standim2.SetBool ("Down", false);
							standim2.SetBool ("Up", false);
							standim2.SetBool ("Left", false);
							standim2.SetBool ("Right", false);
							pl.STOP = 1;
							pl.SKAZHI_SPIDU_STOP = 1;
							pl.onWall = false;
						}
					}
				} else {
					// A plain platform toggles onWall and the bonus without any animator changes.
					PlayerControl pl = starget.GetComponent<PlayerControl> ();
					if (pl.onWall == false) {
						if (Y2 != 0) {
							starget.transform.position = new Vector3 (starget.transform.position.x, Y2, 0);
						}

						pl.onWall = true;
						if (camtar == null) {
							pl.rangper = pl.rangper + 20;
							pl.speed_fly = pl.speed_fly + 0.02f;
						} else {
							pl.rangper = pl.rangper + 40;
							CameraControl cc = camtar.GetComponent<CameraControl> ();
							cc.somevniz = true;
							pl.speed_fly = pl.speed_fly + 0.06f;
							pl.onBigTower = true;
						}
					} else {
						if (camtar == null) {
							pl.rangper = pl.rangper - 20;
							pl.speed_fly = pl.speed_fly - 0.02f;
							print ("-20");
						} else {
							pl.rangper = pl.rangper - 40;
							print ("-40");
							CameraControl cc = camtar.GetComponent<CameraControl> ();
							cc.somevniz = false;
							pl.speed_fly = pl.speed_fly - 0.06f;
							pl.onBigTower = false;
						}
						pl.onWall = false;

					}
				}

			}





			// With up_and_down set, the layer is left unchanged and only layUP is rewritten from
			// the current layer.
			if (up_and_down == false) {
				if (onzoneGAMER.layer == A) {
					onzoneGAMER.layer = B;
				} else if (onzoneGAMER.layer == B) {
					onzoneGAMER.layer = A;
				}
			}
			// 11, 12 and 13 are the only layers handled; any other layer leaves layUP unchanged.
			switch (onzoneGAMER.layer) {
			case 11:
				if (stairtype == false || centralstair == true) {
					sloj.layUP = 100;
				} else {
					}
				break;
			case 12:
				sloj.layUP = 200;
				break;
			case 13:
				// A Player on a central stair keeps its layUP on layer 13, while DebagH is set for
				// every unit.
				if(centralstair==false ||other.tag=="Enemy"){
				sloj.layUP = 0;
				}
				sloj.DebagH = -1.111f;
				break;
			}
		}
	}





	void Update () {
				// Runs only on descending triggers, once a unit has entered.
				if (down == true && starget!=null) {
					layers sloj = starget.GetComponent<layers>();
				// Counts up to 30, then on the next frame drops starget; the animwont check still
				// runs that frame using the component fetched before.
				if(restarget<30){
					restarget++;
				}else{
					starget = null;
					restarget = 0;
				} 
					// Steps down one level per release, 200 to 100 or 100 to 0; a layUP of 0 stays
					// 0.
					if (sloj.animwont == true) {
						if (sloj.layUP == 200) {
							sloj.layUP = 100;
						} else {
							if (sloj.layUP == 100) {
								sloj.layUP = 0;
							}
						}

						// A Y1 of 0 means no vertical snap on descent.
						if (Y1 != 0) {
							sloj.transform.position = new Vector3 (sloj.transform.position.x, Y1, 0);
						}
						starget = null;
						restarget = 0;
					}


				
				}
	}
}
