using UnityEngine;

public class rekl_scr : MonoBehaviour {

	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
        
	}

    /// <summary>
    /// Hooked to a UI button. It shows an AdBuddiz ad.
    /// </summary>
    public void click()
    {
        AdBuddizBinding.ShowAd();   
    }
    
    void OnGUI()
    {
    }

}
