/*
 * Each frame, reads the player chosen by the Joy on target and keeps that player's animator and
 * the s1, s2 and s3 buttons in step with a toggled state held in loaded and in readtar.baff_mode.
 * The first skill() call charges 20 mp, writes a baff_mode value, freezes the animator and locks
 * s1 and s3. The next call undoes all of that. Update also ends the state when baff_mode reads 0
 * while loaded is still true, and unlocks buttons by mp whenever PlayerControl.STAP_ME is set.
 */
using UnityEngine;
using UnityEngine.UI;
public class WizButton_2 : MonoBehaviour {
	public Transform target;
	public Transform netarget;
	public Transform readtartarget;
	public string  gg; //гамнокод но работает
	public Sprite rend;
	public int animstarted; //проверяет старто ли анимация
	
	public GameObject chr; //чар
	public Button s1; //кнопки скилов
	public Button s2;
	public Button s3;
	public int debcadr;
	public bool loaded;
	void Start () 
	{
	}
	
	void Update ()
	{
		Joy joyscr = target.GetComponent<Joy>(); //выбираем ближайшего игрока
		netarget = joyscr.target;
		PlayerControl playerctrl= netarget.GetComponent<PlayerControl>(); //переменные игрока
		gg =  playerctrl.class_name;
		gameobjscript objscript = netarget.GetComponent<gameobjscript>();
		chr = objscript.target;
        Animator anim = chr.GetComponent<Animator>(); //анимы
		//баффы и их дизактивация
		readtar readtarscr = readtartarget.GetComponent<readtar>();
        // dUp is cleared every frame, so the true set just below lasts only for the frame in which
        // the state ends.
        anim.SetBool("dUp", false);
		// baff_mode reaching 0 while loaded is true means the value written by skill() was cleared
		// from outside this class; resetting loaded makes this block run once.
		if (readtarscr.baff_mode == 0 && loaded == true) {
			playerctrl.SKAZHI_SPIDU_STOP = 1;
			anim.SetBool("dUp", true);
			anim.speed = 1;
			loaded = false;
		}
		//выбор кнопок после молитвы
		if (playerctrl.STAP_ME == true)
		{
			// s1 unlocks above 15 mp and s3 above 100 mp; at exactly 15 or 100 they stay as they
			// were.
			if (playerctrl.mp > 15) {
					s1.interactable = true;
			}
			if (playerctrl.mp > 100) {
					s3.interactable = true;
			}
			playerctrl.SKAZHI_SPIDU_STOP = 0;
			playerctrl.STOP = 0;
			switch(playerctrl.napr)
			{//анимации ходьбы
			case 1:	anim.SetBool("1Up", true);break;
			case 2: anim.SetBool("1Right", true); break;
			case 3: anim.SetBool("1Down", true); break;
			case 4: anim.SetBool("1Left", true); break;
			}
		}
		// The 20 mp threshold is the same amount skill() takes when it turns the state on.
		if (playerctrl.mp < 20) {
			s2.interactable = false;
		}
	}
	
	public void skill ()
	{
		// Uses netarget as stored by the last Update, so Update must have run at least once before
		// this is called.
		PlayerControl playerctrl = netarget.GetComponent<PlayerControl>(); 
		gameobjscript objscript = netarget.GetComponent<gameobjscript>();
		readtar readtarscr = readtartarget.GetComponent<readtar>();
		chr = objscript.target;
		Animator anim = chr.GetComponent<Animator>(); //анимы
		playerctrl.STOP = 1; //остановка
		anim.speed = 1;
		anim.SetBool ("Right", false);
		anim.SetBool ("Left", false);
		anim.SetBool ("Up", false);
		anim.SetBool ("Down", false);
		if (loaded == false) {
			// Example: sk2up 0 gives 5 and sk2up 2 gives 5 + 16 = 21.
			readtarscr.baff_mode = 5 + playerctrl.sk2up*8;
			playerctrl.mp -= 20f;
			loaded = true;
			s1.interactable = false;
			s3.interactable = false;
			// Speed 0 holds the current frame for as long as the state lasts; both ways out set it
			// back to 1.
			anim.speed = 0;
			playerctrl.STOP = 1;
		} else {
			loaded = false;
			readtarscr.baff_mode = 0;
			anim.speed = 1;
			if (playerctrl.mp > 15) {
				s1.interactable = true;
			}
			if (playerctrl.mp > 100) {
				s3.interactable = true;
			}
			playerctrl.STOP = 0; //остановка
			playerctrl.SKAZHI_SPIDU_STOP = 0;
		}



	}
}
