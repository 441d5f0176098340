using UnityEngine;

/// <summary>
/// Records that the upgrade menu was requested; another script has to read upgrmenuopened.
/// </summary>
public class upgradesbutt : MonoBehaviour {
    public bool upgrmenuopened;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void openthis()
    {
        upgrmenuopened = true;
    }
}
