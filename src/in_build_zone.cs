using UnityEngine;

public class in_build_zone : MonoBehaviour {

	public Transform starget;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

		/// <summary>
		/// The build prompt appears only for a Player that is under control, and it is never turned
		/// off here.
		/// </summary>
		public void OnTriggerEnter2D(Collider2D other){

		
		if(other.tag == "Player"){
			
			starget = other.transform;
			PlayerControl player = starget.GetComponent<PlayerControl>();

			if(player.incontrol){
			Animator butanim = GetComponent<Animator>();
			butanim.SetBool("goproz", true);
			butanim.SetBool("gono", false);
			}
		}
}
}
