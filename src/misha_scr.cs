using UnityEngine;

public class misha_scr : MonoBehaviour {
	/// <summary>
	/// Only holds a flag; the methods do nothing.
	/// </summary>
	public bool dvig;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
