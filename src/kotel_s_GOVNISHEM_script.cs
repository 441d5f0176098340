/*
 * Each frame, turns public bools into an Animator "click" bool and the govno object's state. A
 * click plays only while reload is true, and playing it clears both click and reload. perprerel
 * blocks further clicks by moving into prerel, and rel together with prerel re-arms reload. govno
 * is active exactly while creatGAVNINOOOO is true, which also clears the animator's click bool.
 */
using UnityEngine;

public class kotel_s_GOVNISHEM_script : MonoBehaviour {
    public bool reload = true;
    public bool click;
    public bool creatGAVNINOOOO;
    public bool rel;
    public bool prerel;
    public bool perprerel;
    public GameObject govno;
    // Use this for initialization
    void Start () {

    }
	
	// Update is called once per frame
	void Update () {
        if(perprerel)
        {
            prerel = true;
            click = false;
            reload = false;
        }
        if (rel && prerel)
        {
            reload = true;
            prerel = false;
        }
        if(click && reload)
        {
            click = false;
            reload = false;           
            Animator anim = GetComponent<Animator>();
            anim.SetBool("click", true);
        }
        if(creatGAVNINOOOO)
        {
            Animator anim = GetComponent<Animator>();
            anim.SetBool("click", false);
            govno.SetActive(true);
        }else
        {
            govno.SetActive(false);
        }
    }
}
