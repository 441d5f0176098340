/*
 * Drives an archer attack. skill() raises all four d* animator flags and locks the other controls.
 * Update then watches the player's current sprite frame, using animstarted as the state. At 0 it
 * waits for one of four start frames, then instantiates Attakuyashaya_zona into EBANY_UNTY with
 * its melescriptP.user set to the player. At 1 it keeps that object next to the player and waits
 * for one of four end frames, which destroy it, freeze the animator on a facing flag and re-enable
 * the controls. The button is shown for archers and moved off-screen otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
public class button_2 : MonoBehaviour {
	public Transform target;
	public Transform netarget;
	public GameObject Attakuyashaya_zona;
	public GameObject EBANY_UNTY;
	public string  gg; //гамнокод но работает
	
	public Sprite rend;
	public int animstarted; //проверяет старто ли анимация
	
	public Button skillB;
	public GameObject chr; //чар
	public Transform s1; //кнопки скилов
	public Button s2;
	public Button s3;
	
	
	void Start () 
	{
		// Resolves skillB to the Button component on the object that skillB points at.
		skillB = skillB.GetComponent<Button>();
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
		if (gg == "archer")
		{
			transform.localScale = new Vector3(Screen.width/480, Screen.height/270,1);//масштабируем до нужного размера
			// On 1920x1080 the position is (1280,180,0), to the left of button_1.
			transform.position = new Vector3(Screen.width - ((Screen.width/3)),(Screen.height/6),0);
			//зона атаки создаётся по кадру анимации игрока
			if (animstarted == 0 && chr.GetComponent<SpriteRenderer>().sprite.ToString() == "archer2_37 (UnityEngine.Sprite)")
			{
				// The object is spawned at (-100,-100) and then moved next to the player. Each
				// start frame's offset matches one napr case in the tracking switch at the end of
				// Update: archer2_37 matches case 3.
				GameObject wallattack =  Instantiate (Attakuyashaya_zona, new Vector3(-100, -100, 0), Quaternion.identity) as GameObject;
				wallattack.transform.position = new Vector3(netarget.position.x, netarget.position.y-0.3f, 0);
				EBANY_UNTY = wallattack;
				wallattack.GetComponent<arrowFLY>().attarr.GetComponent<melescriptP>().user = netarget;
				// Setting animstarted to 1 makes the remaining start checks fail in the same
				// frame, so one object is spawned per attack.
				animstarted = 1;
			}
			
			if (animstarted == 0 && chr.GetComponent<SpriteRenderer>().sprite.ToString() == "archer2_40 (UnityEngine.Sprite)")
			{
				GameObject wallattack =  Instantiate (Attakuyashaya_zona, new Vector3(-100, -100, 0), Quaternion.identity) as GameObject;
				// Both side frames, archer2_40 and archer2_43, rotate the object 90 degrees about
				// z; archer2_40 matches napr case 4.
				wallattack.transform.rotation = Quaternion.Euler (0, 0, 90);
				wallattack.transform.position = new Vector3(netarget.position.x-0.1f, netarget.position.y-0.2f, 0);
				EBANY_UNTY = wallattack;
				wallattack.GetComponent<arrowFLY>().attarr.GetComponent<melescriptP>().user = netarget;
				animstarted = 1;
			}
			
			if (animstarted == 0 && chr.GetComponent<SpriteRenderer>().sprite.ToString() == "archer2_43 (UnityEngine.Sprite)")
			{
				GameObject wallattack =  Instantiate (Attakuyashaya_zona, new Vector3(-100, -100, 0), Quaternion.identity) as GameObject;
				wallattack.transform.rotation = Quaternion.Euler (0, 0, 90);
				// This offset matches napr case 2.
				wallattack.transform.position = new Vector3(netarget.position.x+0.1f, netarget.position.y-0.1f, 0);
				EBANY_UNTY = wallattack;
				wallattack.GetComponent<arrowFLY>().attarr.GetComponent<melescriptP>().user = netarget;
				animstarted = 1;
			}
			
			if (animstarted == 0 && chr.GetComponent<SpriteRenderer>().sprite.ToString() == "archer2_46 (UnityEngine.Sprite)")
			{
				GameObject wallattack =  Instantiate (Attakuyashaya_zona, new Vector3(-100, -100, 0), Quaternion.identity) as GameObject;
				// This offset matches napr case 1.
				wallattack.transform.position = new Vector3(netarget.position.x, netarget.position.y+0.15f, 0);
				EBANY_UNTY = wallattack;
				wallattack.GetComponent<arrowFLY>().attarr.GetComponent<melescriptP>().user = netarget;
				animstarted = 1;
			}

			
			
			// The four end blocks differ only in the facing flag they set: archer2_1 sets Down,
			// archer2_15 Up, archer2_7 Left and archer2_11 Right.
			if (animstarted == 1 && chr.GetComponent<SpriteRenderer>().sprite.ToString() == "archer2_1 (UnityEngine.Sprite)")
			{
				
				anim.SetBool("dDown", false);
				anim.SetBool("dUp", false);
				
				anim.SetBool("dLeft", false);
				anim.SetBool("dRight", false);
				playerctrl.SKAZHI_SPIDU_STOP = 0;
				anim.speed = 0;
				Destroy(EBANY_UNTY);
				//анимация заморожена,чтение цикла кадров останавливается
				//возврат в первоначальную позицию и возвращение  управления
				anim.SetBool("Down", true);
				s2.enabled = true;
				s3.enabled = true;
				archjoy joyskill = s1.GetComponent<archjoy>();
				// joyen 1 turns the archjoy on s1 back on after skill() set it to 0.
				joyskill.joyen = 1;
				// Returning to 0 lets the next skill() press spawn a new object.
				animstarted = 0;
			}
			if (animstarted == 1 && chr.GetComponent<SpriteRenderer>().sprite.ToString() == "archer2_15 (UnityEngine.Sprite)")
			{
				anim.SetBool("dDown", false);
				anim.SetBool("dUp", false);

				anim.SetBool("dLeft", false);
				anim.SetBool("dRight", false);
				playerctrl.SKAZHI_SPIDU_STOP = 0;
				anim.speed = 0;
				Destroy(EBANY_UNTY);
				anim.SetBool("Up", true);
				s2.enabled = true;
				s3.enabled = true;
				archjoy joyskill = s1.GetComponent<archjoy>();
				joyskill.joyen = 1;
				animstarted = 0;
			}
			if (animstarted == 1 && chr.GetComponent<SpriteRenderer>().sprite.ToString() == "archer2_7 (UnityEngine.Sprite)")
			{
				anim.SetBool("dDown", false);
				anim.SetBool("dUp", false);

				anim.SetBool("dLeft", false);
				anim.SetBool("dRight", false);
				playerctrl.SKAZHI_SPIDU_STOP = 0;
				Destroy(EBANY_UNTY);
				anim.speed = 0;
				anim.SetBool("Left", true);
				s2.enabled = true;
				s3.enabled = true;
				archjoy joyskill = s1.GetComponent<archjoy>();
				joyskill.joyen = 1;
				animstarted = 0;
			}
			if (animstarted == 1 && chr.GetComponent<SpriteRenderer>().sprite.ToString() == "archer2_11 (UnityEngine.Sprite)")
			{
				anim.SetBool("dDown", false);
				anim.SetBool("dUp", false);

				anim.SetBool("dLeft", false);
				anim.SetBool("dRight", false);
				playerctrl.SKAZHI_SPIDU_STOP = 0;
				anim.speed = 0;
				Destroy(EBANY_UNTY);
				anim.SetBool("Right", true);
				s2.enabled = true;
				s3.enabled = true;
				archjoy joyskill = s1.GetComponent<archjoy>();
				joyskill.joyen = 1;
				animstarted = 0;	
			}
			
			
		}
		else
		{
			// Moved off-screen for non-archer classes.
			transform.position = new Vector3(-Screen.width,-Screen.height,0);
		}
		
		// Runs outside the archer check, so the object keeps following the player as long as
		// animstarted is 1, using the offsets chosen at spawn.
		if (animstarted == 1)
		{
			
			switch(playerctrl.napr)
			{
			case 1:	EBANY_UNTY.transform.position = new Vector3(netarget.position.x, netarget.position.y+0.15f, 0); break;
			case 2: EBANY_UNTY.transform.position = new Vector3(netarget.position.x+0.1f, netarget.position.y-0.1f, 0); break;
			case 3: EBANY_UNTY.transform.position = new Vector3(netarget.position.x, netarget.position.y-0.3f, 0); break;
			case 4: EBANY_UNTY.transform.position = new Vector3(netarget.position.x-0.1f, netarget.position.y-0.2f, 0); break;
			}
		}
	}
	
	public void skill ()
	{
		
		// s3 and the archjoy on s1 are switched off on every call, even when the check below stops
		// the attack from starting.
		s3.enabled = false;
		archjoy joyskill = s1.GetComponent<archjoy>();
		joyskill.joyen = 0;
		// The attack starts only while s2 is active and enabled. s2 is then disabled until an end
		// frame in Update turns it back on, so repeated presses do not restart it.
		if (s2.isActiveAndEnabled ) {
			PlayerControl playerctrl = netarget.GetComponent<PlayerControl> (); 
			gameobjscript objscript = netarget.GetComponent<gameobjscript> ();
			chr = objscript.target;
			s2.enabled = false;
			Animator anim = chr.GetComponent<Animator> (); //анимы
			playerctrl.SKAZHI_SPIDU_STOP = 1;
			anim.speed = 1;
			anim.SetBool ("Right", false);
			anim.SetBool ("Left", false);
			anim.SetBool ("Up", false);
			anim.SetBool ("Down", false);
			// All four d* flags are set together; the Animator decides which clip plays, and
			// Update clears all four at the end frame.
			anim.SetBool ("dDown", true);
			anim.SetBool ("dUp", true);
			anim.SetBool ("dLeft", true);
			anim.SetBool ("dRight", true);
		}
		
	}
	
}
