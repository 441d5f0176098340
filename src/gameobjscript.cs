using UnityEngine;

/// <summary>
/// Data holder for a target reference and a layer number.
/// </summary>
public class gameobjscript : MonoBehaviour {
	public GameObject target;
	public int sloy=1 ; 
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
