using UnityEngine;

/// <summary>
/// Button handler that clears the cross-button click cooldown flag on a readtar component.
/// </summary>
public class readnamer_antiflag_scr : MonoBehaviour {

    public Transform readtarg;

	void Start () {
	
	}

	void Update () 
    {        
	}

    public void click()
    {
        readtar RTR = readtarg.GetComponent<readtar>();
        RTR.click_coldown_controlcrossB = false;
    }
}
