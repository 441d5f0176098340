using UnityEngine;

/// <summary>
/// Carries num; no behaviour in this script.
/// </summary>
public class charcheng : MonoBehaviour {
	public int num = 1;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
