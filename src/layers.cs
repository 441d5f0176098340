/*
 * Keeps a Renderer's sortingOrder tied to world height, so objects lower on screen draw in front.
 * The order is 184 − round((y + 9.1 + DebagH − layUP) × 10), raised to 1 if it is not positive.
 * With onlystart, this runs once in Start and the component then disables itself. Otherwise Update
 * recomputes it every frame. With charac set, it also watches PlayerControl.dead: it moves the
 * gameobjscript target to layer 15 while dead and restores that layer afterwards.
 */
using UnityEngine;

public class layers : MonoBehaviour {

	public Renderer order;

	public float DebagH;
	public float layUP;
	private int times = 5;
    public bool animwont;
    public bool charac;
    int deadley;
    public bool onlystart;
    public bool deadbool;
	// Use this for initialization
	void Start () {
        if (onlystart)
        {
            // Example: y 0, DebagH 0 and layUP 0 give 184 − round(91) = 93.
            order.sortingOrder = 184 - (int)Mathf.Round((transform.position.y + 9.1f + DebagH - layUP) * 10);

            if (order.sortingOrder <= 0)
            {
                order.sortingOrder = 1;
            }
            enabled = false;
        }
    }
	
	// Update is called once per frame
	void Update () {
        if (charac)
        {
            PlayerControl dead1 = GetComponent<PlayerControl>();
            if (dead1.dead)
            {
                if(dead1.napr == 1 || dead1.napr == 3)
                {
                    if(!dead1.intrupovoz && !dead1.inbed)
                    {
                        deadbool = true;
                    }else
                    {
                        deadbool = false;
                    }
                }else
                {
                    deadbool = false;
                }

                // deadley is 0 while no layer is saved, so the original layer is stored only on
                // the first dead frame and then replaced with 15.
                if (deadley == 0)
                {
                    gameobjscript guid = GetComponent<gameobjscript>();
                    deadley = guid.target.layer;
                    guid.target.layer = 15;
                }

            }
            else
            {
                deadbool = false;
                // After revival, the saved layer is put back and deadley returns to 0, so a later
                // death saves the layer afresh.
                if (deadley != 0)
                {
                    gameobjscript guid = GetComponent<gameobjscript>();
                    guid.target.layer = deadley;
                    deadley = 0;
                }
            }
        }
        
        // A DebagH of exactly −1.111 is kept for five frames, counted by times, and then reset to
        // 0.
        if (DebagH == -1.111f)
        {
            if (times > 0)
            {
                times--;
            }
            else
            {
                DebagH = 0;
                times = 5;
            }
        }
        if(!deadbool)
        {
        order.sortingOrder = 184 - (int)Mathf.Round((transform.position.y + 9.1f + DebagH - layUP) * 10);
        }else  //sliping
        {
         // This branch is taken when dead with napr 1 or 3 and outside both intrupovoz and inbed.
         // Example: y 0 gives 1 − 91 = −90, which the clamp below raises to 1.
         order.sortingOrder = (1 - (int)Mathf.Round((transform.position.y + 9.1f + DebagH - layUP) * 10));
        }
        if (order.sortingOrder <= 0)
        {
            order.sortingOrder = 1;
        }
    }
}
