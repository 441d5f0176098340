/*
 * Each frame, closeall hides a fixed set of sixteen UI objects and darkb shows the dark overlay.
 * Neither flag is cleared in this class, so both keep reapplying every frame while set.
 */
using UnityEngine;

public class losescr : MonoBehaviour {

    public GameObject dark;
    public bool darkb;
    public bool closeall;
    public GameObject status;
    public GameObject hero;
    public GameObject control;
    public GameObject shop;
    public GameObject shop2;
    public GameObject chan;
    public GameObject stbut;
    public GameObject resur;
    public GameObject flagic;
    public GameObject but1;
    public GameObject but2;
    public GameObject smalgame;
    public GameObject buildokn;
    public GameObject but2p;
    public GameObject butcontrol;
    public GameObject flaghp;


  void Start () {
       

    }


    void Update () {
        // Every field hidden here must be assigned; an unassigned one throws, which skips the
        // remaining hides and the overlay check for that frame.
        if (closeall)
        {
            status.SetActive(false);
            hero.SetActive(false);
            control.SetActive(false);
            shop.SetActive(false);
            shop2.SetActive(false);
            chan.SetActive(false);
            stbut.SetActive(false);
            resur.SetActive(false);
            but1.SetActive(false);
            but2.SetActive(false);
            flagic.SetActive(false);
            smalgame.SetActive(false);
            buildokn.SetActive(false);
            but2p.SetActive(false);
            butcontrol.SetActive(false);
            flaghp.SetActive(false);
        }
        // dark is not among the hidden objects, so closeall and darkb can be set together without
        // fighting each other.
        if(darkb)
        {
            dark.SetActive(true);

        }

     }


}
