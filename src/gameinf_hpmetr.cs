using UnityEngine;

public class gameinf_hpmetr : MonoBehaviour {
	public Transform user;
	public float hpMAX = 0.15f;
	public float h;
		public float hp;           
	public float hm = 0.15f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Moves the bar width 0.01 per frame toward hp/hpMAX*hm; e.g. hp 50 of 100 with hm 0.15
		// gives a target of 0.075.
		if (h > (hp/hpMAX*hm)){
			h=h-0.01f;
		} else if (h < (hp/hpMAX*hm)){
			h=h+0.01f;
		}
		transform.localScale = new Vector2 ( h, 0.15f );

	}
}
