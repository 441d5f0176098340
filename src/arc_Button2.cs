/*
 * While the player picked by Joy is an archer, decides every frame whether the skill controls are
 * usable. When any skill is in use, damage is being taken or STAP_ME is set, it locks s11, s2, s3
 * and the archjoy on s1 and marks the charflood on CONC as active. Otherwise it unlocks them by
 * mp. skill() raises the d* animator flag that matches napr and takes 10 mp. Update clears those
 * flags again when USEsk2 or STAP_ME comes on.
 */
using UnityEngine;
using UnityEngine.UI;
public class arc_Button2 : MonoBehaviour {
	public Transform target;
	public Transform netarget;
	public Transform CONC;
	public string  gg; //гамнокод но работает
	
	public Sprite rend;
	public int one;
	
	public bool animNOW;
	
	public Button skillB;
	public GameObject chr; //чар
	public Transform s1; //кнопки скилов
	public Button s11;
	public Button s2;
	public Button s3;
	
	
	void Start () 
	{
	}
	
	void Update ()
	{
		Joy joyscr = target.GetComponent<Joy>(); //выбираем ближайшего игрока
		netarget = joyscr.target;
		PlayerControl playerctrl= netarget.GetComponent<PlayerControl>(); //переменные игрока
		gg =  playerctrl.class_name;
		
		//переменные отжатия и прицела
		if (gg == "archer")
		{
			gameobjscript objscript = netarget.GetComponent<gameobjscript>();
			chr = objscript.target;
			Animator anim = chr.GetComponent<Animator>(); //анимы 
			// Busy branch: every control is locked and charflood.skilactive is set; the else
			// branch clears it.
			if (playerctrl.USEsk1 == true || playerctrl.USEsk2 == true || playerctrl.USEsk3 == true || playerctrl.haveadamage == true || playerctrl.STAP_ME == true)
			{//выбор кнопок и поля
				archjoy joyskill = s1.GetComponent<archjoy>();
				s11.interactable = false;
				joyskill.joyen = 0;
				s2.interactable = false;
				s3.interactable = false;
				charflood conc = CONC.GetComponent<charflood>();
				conc.skilactive = true;
				
			}
			else
			{
				archjoy joyskill = s1.GetComponent<archjoy>();
				// At exactly 25 mp neither this check nor the one below runs, so s11, joyen and
				// joyban keep their values from the previous frame.
				if (playerctrl.mp > 25)
				{
					s11.interactable = true;
					joyskill.joyen = 1;
					joyscr.joyban = 0;
				}
				if (playerctrl.mp < 25)
				{
					s11.interactable = false;
					joyskill.joyen = 0;
					joyscr.joyban = 1;
				}
				// s2 unlocks above 10 mp and s3 above 50 mp, but this branch never locks them
				// again; only the busy branch above does.
				if (playerctrl.mp > 10)
				{
					s2.interactable = true;
				}
				if (playerctrl.mp > 50)
				{
					s3.interactable = true;
				}
				charflood conc = CONC.GetComponent<charflood>();
				conc.skilactive = false;
			}
			
			// All four d* flags are cleared because skill() may have set any one of them depending
			// on napr.
			if (playerctrl.USEsk2 == true)
			{
				anim.SetBool("dDown", false);
				anim.SetBool("dUp", false);

				anim.SetBool("dLeft", false);
				anim.SetBool("dRight", false);
			}
			
			if (playerctrl.STAP_ME == true)
			{
				anim.SetBool("dDown", false);
				anim.SetBool("dUp", false);

				anim.SetBool("dLeft", false);
				anim.SetBool("dRight", false);
				playerctrl.SKAZHI_SPIDU_STOP = 0;
				anim.speed = 1;
				switch(playerctrl.napr)
				{
				case 1:	anim.SetBool("1Up", true);break;
				case 2: anim.SetBool("1Right", true); break;
				case 3: anim.SetBool("1Down", true); break;
				case 4: anim.SetBool("1Left", true); break;
				}
				// enabled turns the Button components back on after skill() switched them off;
				// this is separate from the interactable flags set above.
				s2.enabled = true;
				s3.enabled = true;
			}
		}
	}
	
	/// <summary>
	/// Does not check gg, mp or the lock state itself; it depends on the button having been usable
	/// when pressed.
	/// </summary>
	public void skill ()
	{
		PlayerControl playerctrl = netarget.GetComponent<PlayerControl>(); 
		gameobjscript objscript = netarget.GetComponent<gameobjscript>();
		chr = objscript.target;
		Animator anim = chr.GetComponent<Animator>(); //анимы
		playerctrl.SKAZHI_SPIDU_STOP = 1;
		anim.speed = 1;
		s3.enabled = false;
		s2.enabled = false;
		anim.SetBool ("Right", false);
		anim.SetBool ("Left", false);
		anim.SetBool ("Up", false);
		anim.SetBool ("Down", false);

		switch(playerctrl.napr)
		{//отжатия
		case 1:	anim.SetBool("dUp", true); break;
		case 2: anim.SetBool("dRight", true); break;
		case 3: anim.SetBool("dDown", true); break;
		case 4: anim.SetBool("dLeft", true); break;
		}
		
		// 10 mp is also the level above which Update makes s2 interactable.
		playerctrl.mp -= 10;
		
	}
	
}
