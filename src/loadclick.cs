using UnityEngine;

/// <summary>
/// Load button: it sets charflood.loaded, shows the load screen and hides itself.
/// </summary>
public class loadclick : MonoBehaviour {


    public GameObject loadi;
    public GameObject me;
    public Transform CONC;
    // Use this for initialization
    void Start () {
       
     }
	
	// Update is called once per frame
	void Update () {
	
	}
    public void click()
    {
        charflood ENEMYS = CONC.GetComponent<charflood>();
        ENEMYS.loaded = true;
        loadi.SetActive(true);
        me.SetActive(false);
    }

}
