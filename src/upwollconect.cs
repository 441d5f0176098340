/*
 * Connects wall pieces by trigger overlap. While another "wollcon" piece overlaps, this one sets
 * on that piece the flag for the side it lies on relative to this one. A "Woldown" piece above
 * hides the gameobjscript target it names. Once all four side flags on a piece are 1, Update hides
 * its target object.
 */
using UnityEngine;

public class upwollconect : MonoBehaviour {
    public Transform ctarget;
    public GameObject target;
    public GameObject starget;

    /// <summary>
    /// Side flags start at 0 and are only ever set to 1 in this class, so once a piece is hidden
    /// nothing here shows it again.
    /// </summary>
    public int UPC;
    public int LPC;
    public int DPC;
    public int RPC;
    public string st;

    public float sloy = 1f;
    // Use this for initialization
    void Start () {
	
	}

    void OnTriggerStay2D(Collider2D other)
    {
        if (other.tag == "Woldown")
        {
            ctarget = other.transform;
            // The 0.1 margin stops small offsets from counting, so only pieces clearly above hide
            // their target.
            if (ctarget.position.y > this.transform.position.y + 0.1f)
            {
                gameobjscript work = ctarget.GetComponent<gameobjscript>();
                this.starget = work.target;
                starget.SetActive(false);
            }

        }
        if (other.tag == "wollcon")
        {
            ctarget = other.transform;
            gameobjscript work = ctarget.GetComponent<gameobjscript>();
            upwollconect upsc = ctarget.GetComponent<upwollconect>();
            // Each axis is tested on its own: a diagonal neighbour sets two flags, and a neighbour
            // aligned within 0.1 on an axis sets none for that axis.
            if (ctarget.position.y > this.transform.position.y + 0.1f)
            {
                upsc.UPC = 1;
            }
            if (ctarget.position.y < this.transform.position.y - 0.1f)
            {
                upsc.DPC = 1;
            }
            if (ctarget.position.x > this.transform.position.x + 0.1f)
            {
                upsc.RPC = 1;
            }
            if (ctarget.position.x < this.transform.position.x - 0.1f)
            {
                upsc.LPC = 1;
            }
            this.starget = work.target;
        }
    }
    // Update is called once per frame
    void Update() {
        
        // All four flags are needed, so only a piece with neighbours on every side hides its
        // target.
        if (UPC == 1 && LPC == 1 && RPC == 1 && DPC == 1)
        {
            this.target.SetActive(false);
        }
    }
}
