using UnityEngine;

/// <summary>
/// Empty component.
/// </summary>
public class gatefro_scr : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
}
