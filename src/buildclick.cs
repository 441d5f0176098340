using UnityEngine;
using Pathfinding;

/// <summary>
/// Adds up horizontal mouse movement in x.
/// </summary>
public class buildclick : MonoBehaviour {

	
	public Transform camtar;
	public GameObject stonewall;
	public GameObject stonewall3d;
	public float x;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// x has no bound and is never reset here.
		x=x+Input.GetAxis("Mouse X");

	}
}
