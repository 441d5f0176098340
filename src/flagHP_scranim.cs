using UnityEngine;

/// <summary>
/// Holds the HP the flag bar animation currently shows; compared against the real HP.
/// </summary>
public class flagHP_scranim : MonoBehaviour {
	public float HP ;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
