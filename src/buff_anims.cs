/*
 * Plays one-shot heal, poison and level-up effects. Setting a flag raises the matching animator
 * bool on the next frame, and on the frame after that both the bool and the flag are cleared, so
 * each request lasts one frame. animspeed is applied only while a flag is pending.
 */
using UnityEngine;

public class buff_anims : MonoBehaviour {

	public bool heal;
	public bool poison;
	public bool lvlup;
	public float animspeed = 1f;

	private Animator anim;

	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
		anim.SetBool("noth", true);
	}
	
	// Update is called once per frame
	void Update () {
		if (heal == true | poison == true | lvlup == true) {
			anim.speed = animspeed;
			if (anim.GetBool("heal")== true) {
				anim.SetBool ("heal", false);
				heal = false;
			}
			if (heal == true) {
				anim.SetBool ("heal", true);
			}
			if (anim.GetBool("poison")== true) {
				anim.SetBool("poison", false);
				poison = false;
			}
			if (poison == true) {
				anim.SetBool ("poison", true);
			}
			if (anim.GetBool("lvlup")== true) {
				anim.SetBool("lvlup", false);
				lvlup = false;
			}
			if (lvlup == true) {
				anim.SetBool ("lvlup", true);
			}
		}
	}
}
