/*
 * Shows the status object only while the object selected by target's Joy component is tagged
 * Player.
 */
using UnityEngine;

public class hidehpbar : MonoBehaviour {
	public Transform target, netarget;
	public GameObject status;
	
	void Start () {

	}
	
	// Update is called once per frame
	
	void Update () {
		
		Joy joy = target.GetComponent<Joy>();
		netarget = joy.target;
		
		if(netarget.tag == "Player"){
			status.SetActive(true);
		} else {
			status.SetActive(false);
		}
	}
}
