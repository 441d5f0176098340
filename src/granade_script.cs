/*
 * Moves a thrown grenade along its local x axis over dalnost_broska units. On expltrue it shows
 * EXPLODE, and on endexpltrue it destroys both objects.
 */
using UnityEngine;

public class granade_script : MonoBehaviour {
	
	public bool expltrue, endexpltrue;
	public GameObject ME, EXPLODE;
	public float dalnost_broska, animsp, fly, u = 0.1f, angle;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		Animator gran_anim = GetComponent<Animator>();

		gran_anim.speed = animsp;
		
		angle = transform.rotation.z;
			

		if (dalnost_broska != 0 && fly < dalnost_broska){
			
			transform.Translate(new Vector3(u, 0f, 0f));
			fly = fly + u;
			// Past half the remaining range, speed and range both halve and the count restarts.
			// With range 4, the grenade slows after covering 2, then 1, then 0.5.
			if(fly > dalnost_broska/2){
				u = u/2;
				fly = 0;
				dalnost_broska = dalnost_broska/2;
			}
			
			
		}
		if(expltrue){
			transform.rotation = Quaternion.Euler(0f,0f,0f);
			animsp = 1;
			fly = dalnost_broska+1;
			EXPLODE.SetActive(true);
		}
		if(endexpltrue){
			Destroy(EXPLODE);
			Destroy(ME);
		}
		
	}
}
