/*
 * Once begin is true, shows the starta, opti and optiflood objects and sets gerb's animator speed
 * to 1. It shows load only when PlayerPrefs has a "wave" key, and then destroys Rex and ME.
 */
using UnityEngine;

public class logo_scr : MonoBehaviour {
    public bool begin;
    public GameObject starta;
    public Animator gerb;
    public GameObject opti;
    public GameObject optiflood;
    public GameObject ME;
    public GameObject Rex; 
    public GameObject load;
    // Use this for initialization
    void Start () {
     }

    // Update is called once per frame
    void Update () {
        if (begin)
        {
            starta.SetActive(true);
            gerb.speed = 1;
            opti.SetActive(true);
            optiflood.SetActive(true);
            if(PlayerPrefs.HasKey("wave"))
            {
            load.SetActive(true);
            }
            Destroy(Rex);
            Destroy(ME);
        }
    }
}
