using UnityEngine;

public class wallconnect : MonoBehaviour {
	
	public Transform ctarget;
	public GameObject target;
	public GameObject starget;
	public string st;
	public int sloy=1;
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// When two wall joints overlap, both joint objects are hidden. The other collider must carry a
	/// wallconnect whose target is set.
	/// </summary>
	void OnTriggerStay2D(Collider2D other) {
		if(other.tag=="wallcon"){
			ctarget = other.transform;
			wallconnect witar = ctarget.GetComponent<wallconnect>();
			starget = witar.target;
			starget.SetActive(false);
			target.SetActive(false);
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
