using UnityEngine;

/// <summary>
/// Holds two flags only. It has no behaviour of its own.
/// </summary>
public class readygo_sc : MonoBehaviour {

    public bool GO;
    public bool closethisbuullshit;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
