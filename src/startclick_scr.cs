/*
 * Runs the start button: clicking hides the options panel, plays this object's "start" animation,
 * hides the two loading objects and spawns the starting party on the shared charflood object. Two
 * characters are spawned when charflood.can2p is set, otherwise one, each time revealing that
 * class's help object and raising charflood.population. Update then deactivates ME one frame after
 * end is raised, and created keeps the spawn from running twice.
 */
using UnityEngine;

public class startclick_scr : MonoBehaviour {

	public Transform CONC;
	/// <summary>
	/// Raised from outside this script; Update consumes it by clearing it and deactivating ME.
	/// </summary>
	public bool end;
	public GameObject ME;

	public Animator optianim;

	/// <summary>
	/// Guards click so the starting characters are spawned at most once, even if the button is
	/// pressed again.
	/// </summary>
	public bool created;

	public GameObject squaier;
	public GameObject archer;
	public GameObject medic;
	public GameObject wizard;

	private GameObject prefab;
	public Transform cam;
	public Transform joy;

	public GameObject loa;
	public GameObject load;

	void Start () {
	
	}
	
	void Update () {
		if (end == true) {
			end = false;
			ME.SetActive(false);


		}
	}

	public void click(){

		Animator this_anim = ME.GetComponent<Animator>();
		optianim.SetBool ("hide", true);


		this_anim.SetBool("start",true);
		loa.SetActive (false);
		load.SetActive (false);
		charflood flood = CONC.GetComponent<charflood> ();

		// can2p is toggled by the two-player checkbox script; when set, a second character is
		// spawned with incontrol off.
		if (!created) {
			if (flood.can2p) {
				int randchar = 0;
				// The int overload of Random.Range excludes its maximum, so randchar is 1 to 5;
				// case 5 repeats squaier, making it 2/5 likely and each other class 1/5.
				randchar = Random.Range (1, 6);
				switch (randchar) {
				case 1:
					prefab = squaier;
					flood.viz_halp_sq = true;
					flood.GM_halp_sq.SetActive (true);
					break;
				case 2:
					prefab = archer;
					flood.viz_halp_arch = true;
					flood.GM_halp_arch.SetActive (true);
					break;
				case 3:
					prefab = medic;
					flood.viz_halp_med = true;
					flood.GM_halp_med.SetActive (true);
					break;
				case 4:
					prefab = wizard;
					flood.viz_halp_wiz = true;
					flood.GM_halp_wiz.SetActive (true);
					break;
				case 5:
					prefab = squaier;
					flood.viz_halp_sq = true;
					flood.GM_halp_sq.SetActive (true);
					break;
				}
				// The spawn position is passed to Instantiate and also assigned on the clone.
				GameObject charM = Instantiate(prefab ,new Vector3(0,4,0),Quaternion.identity) as GameObject;
				charM.transform.position = new Vector3 (0, 4, 0);
				charM.SetActive (true);
				flood.population++;
				// Only this first character is wired to the joystick and camera.
				Joy j = joy.GetComponent<Joy> ();
				j.target = charM.transform;
				CameraControl cameracont = cam.GetComponent<CameraControl> ();
				cameracont.target = charM.transform;
				PlayerControl playercont = charM.GetComponent<PlayerControl> ();
				playercont.start_char = true;
				created = true;
				int randchar2 = 0;
				randchar2 = Random.Range (1, 6);
				switch (randchar2) {
				case 1:
					prefab = squaier;
					flood.viz_halp_sq = true;
					flood.GM_halp_sq.SetActive (true);
					break;
				case 2:
					prefab = archer;
					flood.viz_halp_arch = true;
					flood.GM_halp_arch.SetActive (true);
					break;
				case 3:
					prefab = medic;
					flood.viz_halp_med = true;
					flood.GM_halp_med.SetActive (true);
					break;
				case 4:
					prefab = wizard;
					flood.viz_halp_wiz = true;
					flood.GM_halp_wiz.SetActive (true);
					break;
				case 5:
					prefab = squaier;
					flood.viz_halp_sq = true;
					flood.GM_halp_sq.SetActive (true);
					break;
				}
				GameObject charM2 = Instantiate(prefab ,new Vector3(0,4,0),Quaternion.identity) as GameObject;
				charM2.transform.position = new Vector3 (0, 4, 0);
				charM2.SetActive (true);
				PlayerControl playercont2 = charM2.transform.GetComponent<PlayerControl> ();
				// The second character starts with incontrol false, so the joystick and camera
				// stay on the first character.
				playercont2.incontrol = false;
				playercont2.start_char = true;
				flood.population++;
				created = true;
			} else {
				int randchar = 0;
				// Here only squaier (cases 1, 2, 5, so 3/5) or wizard (cases 3 and 4, so 2/5) can
				// be picked.
				randchar = Random.Range (1, 6);
				switch (randchar) {
				case 1:
					prefab = squaier;
					flood.viz_halp_sq = true;
					flood.GM_halp_sq.SetActive (true);
					break;
				case 2:
					prefab = squaier;
					flood.viz_halp_sq = true;
					flood.GM_halp_sq.SetActive (true);
					break;
				case 3:
					prefab = wizard;
					flood.viz_halp_wiz = true;
					flood.GM_halp_wiz.SetActive (true);
					break;
				case 4:
					prefab = wizard;
					flood.viz_halp_wiz = true;
					flood.GM_halp_wiz.SetActive (true);
					break;
				case 5:
					prefab = squaier;
					flood.viz_halp_sq = true;
					flood.GM_halp_sq.SetActive (true);
					break;
				}
				resurs ressur = flood.resurse.GetComponent<resurs>();
				// The single-player start also grants 150 gold on the resurs component.
				ressur.gold = ressur.gold + 150;
				GameObject charM = Instantiate(prefab ,new Vector3(0,4,0),Quaternion.identity) as GameObject;
				charM.transform.position = new Vector3 (0, 4, 0);
				charM.SetActive (true);
				flood.population++;
				Joy j = joy.GetComponent<Joy> ();
				j.target = charM.transform;
				PlayerControl playercont = charM.GetComponent<PlayerControl> ();
				playercont.start_char = true;
				CameraControl cameracont = cam.GetComponent<CameraControl> ();
				cameracont.target = charM.transform;
				created = true;
			}
		}
	}
}
