/*
 * A trigger zone that sets an enemy's EnemyAI nextWaypointDistance to 3 on entry unless its
 * PlayerControl is flagged invalid, and back to 0.2 on exit for every enemy.
 */
using UnityEngine;

public class antistart_stack_scr : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnTriggerEnter2D (Collider2D other ){
		if(other.tag == "Enemy"){
			PlayerControl e = other.GetComponent<PlayerControl>();
			if(!e.invalid){
				EnemyAI ai = other.transform.GetComponent<EnemyAI>();
				ai.nextWaypointDistance =3;
			}
		}
	}
	void OnTriggerExit2D (Collider2D other ){
		if(other.tag == "Enemy"){
			EnemyAI ai = other.transform.GetComponent<EnemyAI>();
			ai.nextWaypointDistance =0.2f;
		}
	}
}
