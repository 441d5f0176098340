using UnityEngine;

/// <summary>
/// Holds the state of one ladder place: zanyato while occupied, onstair once the ladder has
/// arrived, and laztar as the exit while it climbs.
/// </summary>
public class stair_slot_sc : MonoBehaviour {

	public bool zanyato;

	public bool central;
	public bool onstair;
	public Transform laztar;
	public Transform centrholl;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
