using UnityEngine;

public class exit_zonescript : MonoBehaviour {
	public Transform schtar;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnTriggerEnter2D (Collider2D other){
		// An enemy entering the exit zone is marked as behind the wall and sent toward its flag.
		if (other.tag == "Enemy"){
 			schtar = other.transform ;
			PlayerControl CtargetUSER = schtar.GetComponent<PlayerControl>();
			CtargetUSER.behaynd_wall=true ; 
			EnemyAI CrichAI = schtar.GetComponent<EnemyAI>();
			CrichAI.target = CrichAI.flag;

		}
	}
}
