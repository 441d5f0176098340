using UnityEngine;

public class nagrade_zone : MonoBehaviour {
	public float expP;
	public int selfdestr;
    public GameObject ME;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Exists for four frames, so only players already inside or entering at once get expP.
		if (selfdestr < 3){ 
			selfdestr++;
		}
		else Destroy(ME);
	}
	void OnTriggerEnter2D (Collider2D other)
	{
		if (other.tag == "Player")
			{
			PlayerControl PC = other.transform.GetComponent<PlayerControl>();
			PC.exp = PC.exp + expP;
			
			}
	}
}
