using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Confirms a quest purchase once, disabling its button and telling charflood to hide the price.
/// </summary>
public class quest_button : MonoBehaviour {

    public string type;
    public Button ME;
    public Transform CONC;
    public bool conformied;
	void Start () 
    {
	
	}
	
	void Update () 
    {
	}

    public void buythis()
    {
        ME.interactable = false;
        conformied = true;
        charflood CF = CONC.GetComponent<charflood>();
        CF.hideprice = true;
    }
}
