using UnityEngine;

/// <summary>
/// Loads scene 1 as soon as exit is set true.
/// </summary>
public class replacescr : MonoBehaviour {
    
    public bool exit;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    if (exit == true)
        {
            // Nothing here clears exit, so the load is asked for on every frame until the scene is
            // swapped.
            Application.LoadLevel(1);
        }
	}
}
